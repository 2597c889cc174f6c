using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Modularity;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock
{
    /// <summary>
    /// The rank-lock module. Its views are MEF exports: the shell's navigation to "KeywordLockView"
    /// in the "Content" region creates the page when it is first shown, so nothing is placed in a
    /// region at start.
    /// </summary>
    [ModuleExport(typeof(KeywordLockModule))]
    public class KeywordLockModule : IModule
    {
        public void Initialize()
        {
        }
    }
}
