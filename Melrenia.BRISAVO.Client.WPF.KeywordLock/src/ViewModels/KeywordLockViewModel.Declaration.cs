using Microsoft.Practices.Prism;
using Melrenia.BRISAVO.Client.WPF.KeywordLock.Common;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.ViewModels
{
    public partial class KeywordLockViewModel : KeywordViewModelBase, IActiveAware
    {
    }
}
