namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Input;
    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
    using Melrenia.BRISAVO.Client.WPF.Business;
    using Melrenia.BRISAVO.Client.WPF.Common;
    using Melrenia.BRISAVO.Client.WPF.Common.DataGridPager;
    using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
    using Melrenia.BRISAVO.Client.WPF.Common.Interface;
    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

    /// <summary>
    /// The creative list of the creative page (the other half holds the advanced link edit and
    /// the word replace): the creatives under the node the tree selected, a page at a time, and
    /// the dialogs' requests.
    /// </summary>
    [Export]
    public partial class CreativeListViewModel
    {
        public const int PageSize = 50;

        private List<Creative> allCreatives = new List<Creative>();
        private ObservableCollection<Creative> creativeList = new ObservableCollection<Creative>();
        private int currentIndex = 1;

        public CreativeListViewModel()
        {
            Instance = this;
            PageChangedCommand = new PageChangeCommand(page => ShowPage(Convert.ToInt32(page)));
            SendCreativeWordReplaceRequest = new InteractionRequest<WordReplaceViewModel>();
            SendCreativeAdvanceWebModifyRequest = new InteractionRequest<AdvanceWebModifyViewModel>();
            QueryMatchStringCommand = new DelegateCommand(Yes_Click);
            OpenCreativeWordReplaceCommand = new DelegateCommand(openCreativeWordReplaceParameter);
            OpenCreativeAdvanceWebModifyCommand = new DelegateCommand(openCreativeAdvanceWebModify);
        }

        public static CreativeListViewModel Instance { get; private set; }

        public INode AccordingNode { get; set; }

        public CreativeBusiness CreativeBll
        {
            get { return new CreativeBusiness(); }
        }

        public ICommand PageChangedCommand { get; private set; }

        public ObservableCollection<Creative> CreativeList
        {
            get { return creativeList; }
            set
            {
                creativeList = value;
                RaisePropertyChanged("CreativeList");
            }
        }

        /// <summary>
        /// The creatives of the page shown; the ones the user ticked have IsSelected set.
        /// </summary>
        public ObservableCollection<Creative> SelectedCreativeList
        {
            get { return CreativeList; }
        }

        public int CurrentIndex
        {
            get { return currentIndex; }
            set
            {
                currentIndex = value;
                RaisePropertyChanged("CurrentIndex");
            }
        }

        public int TotalCount
        {
            get { return allCreatives.Count; }
        }

        public List<string> CreativeReplaceComboBoxItem { get; set; }

        public WordReplaceViewModel CreativeWrodReplaceParameter { get; set; }

        public AdvanceWebModifyViewModel CreativeAdvanceWebModifyParameter { get; set; }

        public InteractionRequest<WordReplaceViewModel> SendCreativeWordReplaceRequest { get; private set; }

        public InteractionRequest<AdvanceWebModifyViewModel> SendCreativeAdvanceWebModifyRequest { get; private set; }

        public DelegateCommand QueryMatchStringCommand { get; private set; }

        public DelegateCommand OpenCreativeWordReplaceCommand { get; private set; }

        public DelegateCommand OpenCreativeAdvanceWebModifyCommand { get; private set; }

        /// <summary>
        /// Marks an edited creative for the next upload: a new one stays new (1), any other
        /// becomes modified (2).
        /// </summary>
        void ModleStateDirty(Creative creative)
        {
            if (creative.OperationStatus != (int)OperationStatus.New)
            {
                creative.OperationStatus = (int)OperationStatus.Modified;
            }
        }

        /// <summary>
        /// Opens the advanced link edit for the ticked creatives; its OK applies it.
        /// </summary>
        void openCreativeAdvanceWebModify()
        {
            List<Creative> selected = SelectedCreativeList.Where(c => c.IsSelected).ToList();
            if (selected.Count == 0)
            {
                MessageBoxInDispatcher.Show("请选中要修改的记录,再进行修改操作.");
                return;
            }
            CreativeAdvanceWebModifyParameter = new AdvanceWebModifyViewModel();
            AdvanceWebModifyViewModel dialog = CreativeAdvanceWebModifyParameter;
            dialog.ModifyAdvanceWebCommand = new DelegateCommand(() =>
            {
                // A checked replace or append option needs its text, as the dialog's rules say.
                if (!dialog.Validate(new[] { "ReplaceWrodWeb", "InsertWrodAfterWeb" }))
                {
                    MessageBoxInDispatcher.Show(dialog.Error);
                    return;
                }
                dialog.Confirmed = true;
                dialog.CloseWindow = true;
            });
            SendCreativeAdvanceWebModifyRequest.Raise(CreativeAdvanceWebModifyParameter, parameter =>
            {
                if (parameter.Confirmed)
                {
                    dealCreativeAdvanceModify(selected, parameter);
                }
            });
        }

        /// <summary>
        /// Reads the creatives under AccordingNode again and shows the current page.
        /// </summary>
        public void refreshCreative()
        {
            INode node = AccordingNode ?? NavigatTree.AccordingPageService.GetCurrentNode();
            int page = CurrentIndex;
            GoToBusyState("正在加载创意...");
            ThreadPool.QueueUserWorkItem(state =>
            {
                List<Creative> creatives = null;
                Exception error = null;
                try
                {
                    creatives = ReadCreatives(node);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                Action done = () =>
                {
                    ReleaseBusyState();
                    if (error != null)
                    {
                        ExceptionCommon.ExceptionCatch(error);
                        return;
                    }
                    allCreatives = creatives;
                    RaisePropertyChanged("TotalCount");
                    ShowPage(page);
                };
                if (Application.Current == null)
                {
                    done();
                }
                else
                {
                    Application.Current.Dispatcher.BeginInvoke(done);
                }
            });
        }

        private void ShowPage(int pageIndex)
        {
            int pages = Math.Max(1, (allCreatives.Count + PageSize - 1) / PageSize);
            CurrentIndex = Math.Min(Math.Max(1, pageIndex), pages);
            CreativeList = new ObservableCollection<Creative>(allCreatives.Skip((CurrentIndex - 1) * PageSize).Take(PageSize));
            RaisePropertyChanged("SelectedCreativeList");
        }

        private static List<Creative> ReadCreatives(INode node)
        {
            var adGroupIDs = new List<long>();
            if (node != null)
            {
                var adGroups = new AdGroupBusiness();
                if (node.NodeType == NodeType.AdGroup)
                {
                    adGroupIDs.Add(((AdGroup)node.Entity).ParentID);
                }
                else if (node.NodeType == NodeType.Campaign)
                {
                    adGroupIDs.AddRange(adGroups.GetAdGroupByCampaignId(((Campaign)node.Entity).ParentID).Select(a => a.ParentID));
                }
                else if (node.NodeType == NodeType.Account)
                {
                    foreach (Campaign campaign in new CampaignBusiness().GetCampaignsByAccountId(((Account)node.Entity).ParentID))
                    {
                        adGroupIDs.AddRange(adGroups.GetAdGroupByCampaignId(campaign.ParentID).Select(a => a.ParentID));
                    }
                }
            }
            // Deleted creatives (OperationStatus 3) wait for the next upload and are not listed.
            return adGroupIDs.Count == 0 ? new List<Creative>()
                : new CreativeBusiness().BatchInputCreative(adGroupIDs).Where(c => c.OperationStatus != (int)OperationStatus.Deleted).ToList();
        }
    }
}
