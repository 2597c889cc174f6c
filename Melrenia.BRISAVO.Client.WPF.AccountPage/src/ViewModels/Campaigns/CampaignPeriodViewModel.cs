/*
 * Holds the state of a time-period discount dialog for one campaign: the campaign being edited,
 * its list of period discount entries and the cell marking mode. Each setter stores the value and
 * raises PropertyChanged with the property's name so bound views refresh. The object does no
 * loading or saving itself; callers fill CurrentCampaign and CampaignPeriodList and read the list
 * back afterwards.
 */
using Melrenia.BRISAVO.Client.WPF.AccountPage.Common;
using System.Collections.Generic;
using Melrenia.BRISAVO.Client.WPF.Common.Controls;
using Melrenia.BRISAVO.Client.DataModels;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.Campaigns
{
    public class CampaignPeriodViewModel : DataErrorInfoBase
    {
        private Campaign _currentCampaign;
        private List<CampaignPeriod> _campaignPeriodList;
        private SelectType _selectType;
        private bool? _closeWindow;

        /// <summary>
        /// 当前选择计划
        /// </summary>
        public Campaign CurrentCampaign
        {
            get { return _currentCampaign; }
            set
            {
                _currentCampaign = value;
                RaisePropertyChanged("CurrentCampaign");
            }
        }
        /// <summary>
        /// 分时折扣组（同时用于显示与存储选择的时间折扣组）
        /// </summary>
        public List<CampaignPeriod> CampaignPeriodList
        {
            get { return _campaignPeriodList; }
            set
            {
                _campaignPeriodList = value;
                RaisePropertyChanged("CampaignPeriodList");
            }
        }

        /// <summary>
        /// 标记单元格的状态
        /// </summary>
        public SelectType SelectType
        {
            get { return _selectType; }
            set
            {
                _selectType = value;
                RaisePropertyChanged("SelectType");
            }
        }

        /// <summary>
        /// 是否关闭窗口
        /// </summary>
        public bool? CloseWindow
        {
            get { return _closeWindow; }
            set
            {
                _closeWindow = value;
                RaisePropertyChanged("CloseWindow");
            }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public CampaignPeriodViewModel()
        {
            // Null means no close request yet; the other dialogs in this document set CloseWindow
            // to true when they finish, and binding code watching this property reacts to that
            // change.
            CloseWindow = null;
        }
    }
}
