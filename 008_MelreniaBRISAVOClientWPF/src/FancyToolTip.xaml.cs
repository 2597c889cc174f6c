/*
 * A user control whose InfoText dependency property carries bindable text, and whose constructor
 * sets the title and a run's text according to the build type.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Melrenia.BRISAVO.Client.WPF.SysInfo;

namespace Melrenia.BRISAVO.Client.WPF
{
    public partial class FancyToolTip : UserControl
    {
        /// <summary>
        /// Registered with a default of "" so InfoText reads as empty rather than null until it is
        /// set.
        /// </summary>
        public static readonly DependencyProperty InfoTextProperty = DependencyProperty.Register(
            "InfoText", typeof(string), typeof(FancyToolTip), new FrameworkPropertyMetadata(""));

        public string InfoText
        {
            get { return (string)GetValue(InfoTextProperty); }
            set { SetValue(InfoTextProperty, value); }
        }

        public FancyToolTip()
        {
            InitializeComponent();
            // The named elements exist only after InitializeComponent, so the branding is set
            // after that call.
            if (SysInfo.SysInfo.SysType == SystypeEnum.SEM)
            {
                lblTitle.Text = "MELRENIA SEMT";
                run.Text = "SEMT";
            }
            else
            {
                lblTitle.Text = "ESEM Traffic Manager";
                run.Text = "BRISAVO";
            }
        }
    }
}
