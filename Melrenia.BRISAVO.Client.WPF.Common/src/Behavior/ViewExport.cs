using System;
using System.ComponentModel.Composition;

namespace Melrenia.BRISAVO.Client.WPF.Common.Behavior
{
    /// <summary>
    /// Exports a view under its view name, so navigation and the service locator find it by that
    /// name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ViewExportAttribute : ExportAttribute
    {
        public ViewExportAttribute(string viewName)
            : base(viewName, typeof(object))
        {
            ViewName = viewName;
        }

        public string ViewName { get; private set; }
    }
}
