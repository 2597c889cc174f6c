namespace Melrenia.BRISAVO.Client.WPF.AccountPage.ViewModels.CreativeVM
{
    using System.ComponentModel;
    using Melrenia.BRISAVO.Client.WPF.Common.Interface;
    using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

    /// <summary>
    /// The "recommended creatives" dialog's context: the keyword the creatives are recommended for
    /// and the campaign node whose ad groups can take them. Confirmed tells the caller a creative
    /// was added.
    /// </summary>
    public class BaiduRecommendCreativeViewModel : Confirmation, INotifyPropertyChanged
    {
        private INode accordingNode;

        public BaiduRecommendCreativeViewModel(string keywordName)
        {
            KeywordName = keywordName;
            Title = "推荐创意";
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string KeywordName { get; private set; }

        public INode AccordingNode
        {
            get { return accordingNode; }
            set
            {
                accordingNode = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("AccordingNode"));
            }
        }
    }
}
