using System;
using System.Windows;
using System.Windows.Media;

namespace Melrenia.BRISAVO.Client.WPF.Common.Controls
{
    public static class TreeHelper
    {
        /// <summary>
        /// Get the first parent of giving parent type of the sender.
        /// </summary>
        /// <returns>The parent object if found; null otherwise.</returns>
        public static DependencyObject GetFirstParentByType(this DependencyObject sender, Type parentType)
        {
            var dpObj = sender;
            while (dpObj != null)
            {
                // Exact type match only, so a subclass of parentType is not found; the sender
                // itself is checked first and may be returned.
                if (dpObj.GetType() == parentType)
                    return dpObj;
                // VisualTreeHelper.GetParent throws for non-visual elements such as content
                // elements.
                dpObj = VisualTreeHelper.GetParent(dpObj);
            }

            return null;
        }
    }
}
