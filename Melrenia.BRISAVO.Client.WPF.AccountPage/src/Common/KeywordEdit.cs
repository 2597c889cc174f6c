using Melrenia.BRISAVO.Client.DataModels;
using Microsoft.Practices.Prism.ViewModel;

namespace Melrenia.BRISAVO.Client.WPF.AccountPage.Common
{
    /// <summary>
    /// A keyword as the keyword list shows and edits it.
    /// </summary>
    public class KeywordEdit : NotificationObject
    {
        private bool isUseAdgroupPrice;
        private bool isSelected;

        public KeywordEdit(Keyword keyword)
        {
            Entity = keyword;
            isUseAdgroupPrice = keyword != null && keyword.Price == 0;
        }

        public Keyword Entity { get; private set; }

        public long KeywordID
        {
            get { return Entity.KeywordID; }
        }

        public string KeywordName
        {
            get { return Entity.KeywordName; }
            set
            {
                Entity.KeywordName = value;
                RaisePropertyChanged("KeywordName");
            }
        }

        public string URL
        {
            get { return Entity.URL; }
            set
            {
                Entity.URL = value;
                RaisePropertyChanged("URL");
            }
        }

        public int OperationStatus
        {
            get { return Entity.OperationStatus; }
            set
            {
                Entity.OperationStatus = value;
                RaisePropertyChanged("OperationStatus");
            }
        }

        /// <summary>
        /// Whether the keyword takes its ad group's price: its own price is 0.
        /// </summary>
        public bool IsUseAdgroupPrice
        {
            get { return isUseAdgroupPrice; }
            set
            {
                isUseAdgroupPrice = value;
                if (value)
                {
                    Entity.Price = 0;
                }
                RaisePropertyChanged("IsUseAdgroupPrice");
            }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                RaisePropertyChanged("IsSelected");
            }
        }
    }
}
