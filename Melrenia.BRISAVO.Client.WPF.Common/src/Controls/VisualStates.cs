using System.Windows;
using System.Windows.Controls;

namespace Melrenia.BRISAVO.Client.WPF.Common.Controls
{
    /// <summary>
    /// Contains strings that represent the names of visual states used in the
    /// Visual State Manager for the controls contained in this library.
    /// </summary>
    internal static class VisualStates
    {
        /// <summary>
        /// These names must match the VisualStateManager group and state names in the control
        /// templates exactly, or GoToState will not find the state.
        /// </summary>
        public const string MessageBoxButtonsGroup =  "MessageBoxButtonsGroup";
        public const string OK = "OK";
        public const string OKCancel = "OKCancel";
        public const string YesNo = "YesNo";
        public const string YesNoCancel = "YesNoCancel";
        /// <summary>
        /// The group names differ from the constant names, so the string values are what templates
        /// must use.
        /// </summary>
        public const string GroupBusyStatus =        "BusyStatusStates";
        public const string StateBusy =              "Busy";
        public const string StateIdle =              "Idle";
        public const string GroupVisibility =        "VisibilityStates";
        public const string StateVisible =           "Visible";
        public const string StateHidden =            "Hidden";
    }
}
