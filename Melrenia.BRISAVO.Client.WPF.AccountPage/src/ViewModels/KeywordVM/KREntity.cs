/*
 * Wraps a KRResult for binding and changes the passed object in place. Its broadPV becomes the sum
 * of the broad, exact and phrase counts, so 10, 5 and 2 give 17, and the keyword starts checked.
 */
using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.KeywordVM
{
    public class KREntity : NotificationObject
    {
        #region 私有成员
        KRResult _entity;
        #endregion

        #region 构造函数
        public KREntity(KRResult keyword)
        {
            Entity = keyword;
            //关键词展现量为3个匹配方式总和
            Entity.broadPV = keyword.broadPV + keyword.exactPV + keyword.phrasePV;
            Entity.IsChecked = true;
        }
        #endregion

        #region  公共属性
        public KRResult Entity
        {
            get { return _entity; }
            set
            {
                _entity = value;
                RaisePropertyChanged("Entity");
            }
        }



        public DelegateCommand<KREntity> AddKeywordCommand { get; set; }

        
        #endregion
    }
}
