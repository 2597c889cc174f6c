// Stand-in for Prism 4's IActiveAware: regions set IsActive on a view (and on its DataContext)
// when they activate or deactivate it.
using System;

namespace Microsoft.Practices.Prism
{
    public interface IActiveAware
    {
        bool IsActive { get; set; }

        event EventHandler IsActiveChanged;
    }
}
