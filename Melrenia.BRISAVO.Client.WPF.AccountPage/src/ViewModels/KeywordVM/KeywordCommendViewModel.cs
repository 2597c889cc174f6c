using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using Melrenia.BRISAVO.Client.WPF.AccountPage.Validation;
using Melrenia.BRISAVO.Client.WPF.Common.Interface;
using Microsoft.Practices.Prism.Commands;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    /// <summary>
    /// 关键词推荐: the keywords a recommendation starts from (at most 10) and the campaign and ad
    /// group that the chosen recommendations go into.
    /// </summary>
    public class KeywordCommendViewModel : DataErrorInfoBase
    {
        /// <summary>
        /// Length limit of a keyword in units: a character above 255 counts two, others one (30
        /// Chinese or 60 Latin characters).
        /// </summary>
        public const int MaxKeywordNameUnits = 60;

        private ObservableCollection<Keyword> searchKeywordList = new ObservableCollection<Keyword>();
        private ObservableCollection<INode> campaignNodeList = new ObservableCollection<INode>();
        private ObservableCollection<INode> adgroupNodeList = new ObservableCollection<INode>();
        private INode selectedCampaignNode;
        private INode selectedAdgroupNode;
        private bool? closeWindow;

        public KeywordCommendViewModel()
        {
            CancleCommand = new DelegateCommand(() =>
            {
                Confirmed = false;
                CloseWindow = true;
            });
        }

        /// <summary>
        /// True when the keyword is longer than 30 Chinese or 60 Latin characters.
        /// </summary>
        public static bool IsKeywordNameTooLong(string keywordName)
        {
            int length = 0;
            foreach (char chr in keywordName)
            {
                length += chr > 255 ? 2 : 1;
            }
            return length > MaxKeywordNameUnits;
        }

        public INode AccordingNode { get; set; }

        public ObservableCollection<Keyword> SearchKeywordList
        {
            get { return searchKeywordList; }
            set
            {
                searchKeywordList = value;
                RaisePropertyChanged("SearchKeywordList");
            }
        }

        public ObservableCollection<INode> CampaignNodeList
        {
            get { return campaignNodeList; }
            set
            {
                campaignNodeList = value;
                RaisePropertyChanged("CampaignNodeList");
            }
        }

        public ObservableCollection<INode> AdgroupNodeList
        {
            get { return adgroupNodeList; }
            set
            {
                adgroupNodeList = value;
                RaisePropertyChanged("AdgroupNodeList");
            }
        }

        [CustomValidation(typeof(KeywordViewModelValidation), "ValidateSelectedCampaignNode")]
        public INode SelectedCampaignNode
        {
            get { return selectedCampaignNode; }
            set
            {
                selectedCampaignNode = value;
                RaisePropertyChanged("SelectedCampaignNode");
                AdgroupNodeList = new ObservableCollection<INode>(value == null ? Enumerable.Empty<INode>() : value.Children);
            }
        }

        [CustomValidation(typeof(KeywordViewModelValidation), "ValidateSelectedAdgroupNode")]
        public INode SelectedAdgroupNode
        {
            get { return selectedAdgroupNode; }
            set
            {
                selectedAdgroupNode = value;
                RaisePropertyChanged("SelectedAdgroupNode");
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

        public DelegateCommand CancleCommand { get; private set; }

        /// <summary>
        /// Fills the campaign list from the account of the node, and preselects the node's
        /// campaign and ad group.
        /// </summary>
        public void GetClientData()
        {
            INode node = AccordingNode;
            INode account = node;
            while (account != null && account.NodeType != NodeType.Account)
            {
                account = account.Parent;
            }
            CampaignNodeList = new ObservableCollection<INode>(account == null ? Enumerable.Empty<INode>() : account.Children);
            if (node != null && node.NodeType == NodeType.Campaign)
            {
                SelectedCampaignNode = node;
            }
            else if (node != null && node.NodeType == NodeType.AdGroup)
            {
                SelectedCampaignNode = node.Parent;
                SelectedAdgroupNode = node;
            }
        }
    }
}
