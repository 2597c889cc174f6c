using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace Melrenia.BRISAVO.Client.SDT.ViewModels
{
    /// <summary>
    /// ED口微信推广效果信息
    /// </summary>
    public class WeiXinViewModel : Confirmation
    {
        ///构造函数
        public WeiXinViewModel()
        {
        }
    }
}
