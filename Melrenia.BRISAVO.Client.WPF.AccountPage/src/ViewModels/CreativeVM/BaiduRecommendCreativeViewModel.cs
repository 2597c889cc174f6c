namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Text;
    using System.Threading;
    using System.Windows;
    using Melrenia.BRISAVO.Client.DataModels;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
    using Melrenia.BRISAVO.Client.WPF.AccountPage.CreativesComponent.Algorithm;
    using Melrenia.BRISAVO.Client.WPF.Business;
    using Melrenia.BRISAVO.Client.WPF.Common;
    using Melrenia.BRISAVO.Client.WPF.Common.Interface;
    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

    /// <summary>
    /// The "recommended creatives" dialog's context: the keyword the creatives are recommended for
    /// and the campaign node whose ad groups can take them. FetchCommand reads the creatives the
    /// search engine's results page shows for the keyword (BaiduAlgorithm); AddCommand adds the
    /// chosen one to the chosen ad group. Confirmed tells the caller a creative was added.
    /// </summary>
    public class BaiduRecommendCreativeViewModel : Confirmation, INotifyPropertyChanged
    {
        private INode accordingNode;
        private CreativeInfo selectedCreative;
        private INode selectedAdGroup;
        private bool isFetching;
        private bool? closeWindow;

        public BaiduRecommendCreativeViewModel(string keywordName)
        {
            KeywordName = keywordName;
            Title = "推荐创意";
            CreativeList = new ObservableCollection<CreativeInfo>();
            AdGroupList = new ObservableCollection<INode>();
            FetchCommand = new DelegateCommand(Fetch);
            AddCommand = new DelegateCommand(Add);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string KeywordName { get; private set; }

        /// <summary>
        /// The campaign node; setting it loads its ad groups.
        /// </summary>
        public INode AccordingNode
        {
            get { return accordingNode; }
            set
            {
                accordingNode = value;
                RaisePropertyChanged("AccordingNode");
                if (value != null)
                {
                    value.LoadDatas(value, false, value.IsLoaded, node =>
                    {
                        AdGroupList.Clear();
                        foreach (INode child in node.Children)
                        {
                            AdGroupList.Add(child);
                        }
                        SelectedAdGroup = AdGroupList.Count > 0 ? AdGroupList[0] : null;
                    });
                }
            }
        }

        public ObservableCollection<CreativeInfo> CreativeList { get; private set; }

        public ObservableCollection<INode> AdGroupList { get; private set; }

        public CreativeInfo SelectedCreative
        {
            get { return selectedCreative; }
            set
            {
                selectedCreative = value;
                RaisePropertyChanged("SelectedCreative");
                if (value != null)
                {
                    URL = value.URL;
                    ShowURL = value.URL;
                    RaisePropertyChanged("URL");
                    RaisePropertyChanged("ShowURL");
                }
            }
        }

        public INode SelectedAdGroup
        {
            get { return selectedAdGroup; }
            set
            {
                selectedAdGroup = value;
                RaisePropertyChanged("SelectedAdGroup");
            }
        }

        /// <summary>
        /// The new creative's address and shown address, taken from the chosen creative and
        /// editable.
        /// </summary>
        public string URL { get; set; }

        public string ShowURL { get; set; }

        public bool IsFetching
        {
            get { return isFetching; }
            private set
            {
                isFetching = value;
                RaisePropertyChanged("IsFetching");
            }
        }

        public bool? CloseWindow
        {
            get { return closeWindow; }
            set
            {
                closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }

        public DelegateCommand FetchCommand { get; private set; }

        public DelegateCommand AddCommand { get; private set; }

        private void Fetch()
        {
            IsFetching = true;
            ThreadPool.QueueUserWorkItem(state =>
            {
                ICreative algorithm = new BaiduAlgorithm { RequestTimeOut = 10000, Encoding = Encoding.UTF8 };
                IList<CreativeInfo> creatives = algorithm.SnifCreativeInfo(KeywordName);
                Action show = () =>
                {
                    CreativeList.Clear();
                    foreach (CreativeInfo creative in creatives)
                    {
                        CreativeList.Add(creative);
                    }
                    IsFetching = false;
                };
                if (Application.Current != null)
                {
                    Application.Current.Dispatcher.BeginInvoke(show);
                }
                else
                {
                    show();
                }
            });
        }

        private void Add()
        {
            if (SelectedCreative == null || SelectedAdGroup == null)
            {
                MessageBoxInDispatcher.Show("请选择创意和推广单元！");
                return;
            }
            Creative creative = new Creative
            {
                AdGroupID = SelectedAdGroup.ID,
                CreativeTitle = SelectedCreative.CreativeTitle,
                Description1 = SelectedCreative.Description,
                URL = URL,
                ShowURL = ShowURL,
                IsEnabled = true,
                SearchEngineID = (long)SearchEngineType.Baidu
            };
            OperationResult result = new CreativeBusiness().AddCreativeModel(creative);
            if (result.IfOk)
            {
                Confirmed = true;
                CloseWindow = true;
            }
            else
            {
                MessageBoxInDispatcher.Show(result.ErrorMessage);
            }
        }

        private void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
