/*
 * Backs the shell window with bindable title, tooltip and icon values and with a first-run guide
 * made of numbered background images. The constructor sets defaults. For the Fish system type it
 * then checks a stored flag through LockKeywordBusiness. If the flag is already set, it only hides
 * the guide's close control. Otherwise it wires the close and next commands, shows page 1 and
 * writes the flag, so later starts skip the guide. RunNvgNextCommand steps the page forward and
 * swaps next for finish on the last page, while RunNvgCloseCommand hides the guide.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Melrenia.BRISAVO.Client.WPF.Common.ViewModel;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
using System;
using Melrenia.BRISAVO.Client.WPF.Business;

namespace Melrenia.BRISAVO.Client.WPF
{
    /// <summary>
    /// Export makes this class available to MEF composition under its own type.
    /// </summary>
    [Export]
    public class ShellViewModel : BusyViewModel
    {
        private DelegateCommand visibleChangeCommand;
        /// <summary>
        /// Bound to toggle the shell window's shown state; the constructor points it at SetVisible.
        /// </summary>
        public DelegateCommand VisibleChangeCommand
        {
            get
            {
                return this.visibleChangeCommand;
            }

            set
            {
                this.visibleChangeCommand = value;
                this.RaisePropertyChanged("VisibleChangeCommand");
            }
        }

        private string title;
        public string Title
        {
            get { return this.title; }
            set
            {
                this.title = value;
                this.RaisePropertyChanged("Title");
            }
        }

        private string toolTipText;
        public string ToolTipText
        {
            get { return this.toolTipText; }
            set
            {
                this.toolTipText = value;
                this.RaisePropertyChanged("ToolTipText");
            }
        }

        private string path;
        public string WindowsTitleIconPath
        {
            get { return path; }
            set
            {
                this.path = value;
                this.RaisePropertyChanged("WindowsTitleIconPath");
            }
        }

    
        /// <summary>
        /// The order of steps matters: the guide fields must be set before the switch, because the
        /// Fish branch formats the first page image from them.
        /// </summary>
        public ShellViewModel() : base()
        {
            // Guide pages run from 1 to NvgPageCount inclusive; only RunNvgNextCommand moves the
            // index forward.
            NvgIndex = 1;
            NvgPageCount = 10;
            // A pack URI format string whose placeholder is the page number, e.g. NvgIndex 3 gives
            // ".../services/3.jpg".
            NvgCovertPath = "pack://application:,,,/Melrenia.BRISAVO.Client.WPF.Technique;component/Resources/services/{0}.jpg";
            // Key under which LockKeywordBusiness records that the guide has already been shown.
            NvgFlag = "NvgFlag";
            VisibleChangeCommand = new DelegateCommand(SetVisible);

            //要显示的内容
            Title = "无创无线血小板识别分析系统";
            ToolTipText = "无创无线血小板识别分析系统";
            WindowsTitleIconPath = "/Melrenia.BRISAVO.Client.WPF;component/UI/ShellUI/icon_fish.ico";
           
            // Only the Fish system type overrides the defaults above; any other type keeps them
            // and just hides the guide.
            switch (SysInfo.SysInfo.SysType)
            {
                case SysInfo.SystypeEnum.Fish:
                    Title = "东区";
                    WindowsTitleIconPath = "/Melrenia.BRISAVO.Client.WPF;component/UI/ShellUI/icon_fish.ico";
                    ToolTipText = "无创无线血小板识别分析系统";
                    // A true result means an earlier start recorded the flag, so the guide stays
                    // hidden and both guide commands are left null.
                    if (LockKeywordBusiness.isNvgShow(NvgFlag))
                    {
                        CloseVisibility = Visibility.Collapsed;
                    }
                    else
                    {
                        // The guide commands are created only in this branch, which is also the
                        // only place NvgBg is created, so RunNvgNextCommand always finds a brush
                        // to update.
                        NvgCloseCommand = new DelegateCommand(RunNvgCloseCommand);
                        NvgNextCommand = new DelegateCommand(RunNvgNextCommand);
                        //导航关闭按钮
                        CloseVisibility = NextVisibility = System.Windows.Visibility.Visible;
                        FinishVisibility = Visibility.Collapsed;
                        //导航窗体背景
                        NvgBg = new ImageBrush();
                        // The format string is an absolute pack URI, so the Uri constructor
                        // accepts it as written.
                        NvgBg.ImageSource = new BitmapImage(new Uri(string.Format(NvgCovertPath, NvgIndex)));
                        //记录本次导航已经启动
                        LockKeywordBusiness.SetNvgShow(NvgFlag);
                    }
                    break;
                default:
                    // Without this, closeVisibility keeps its default enum value, which is
                    // Visible.
                    CloseVisibility = Visibility.Collapsed;
                    break;
            }
        }


        private InteractionRequest<QuitAlertViewModel> showQuitAlertRequest;
        public InteractionRequest<QuitAlertViewModel> ShowQuitAlertRequest
        {
            get { return showQuitAlertRequest; }
            set
            {
                showQuitAlertRequest = value; RaisePropertyChanged("ShowQuitAlertRequest");
            }
        }

        private Visibility closeVisibility;
        public Visibility CloseVisibility
        {
            get { return closeVisibility; }
            set
            {
                closeVisibility = value; RaisePropertyChanged("CloseVisibility");
            }
        }

        private Visibility finishVisibility;
        public Visibility FinishVisibility
        {
            get { return finishVisibility; }
            set
            {
                finishVisibility = value; RaisePropertyChanged("FinishVisibility");
            }
        }

        private Visibility nextVisibility;
        public Visibility NextVisibility
        {
            get { return nextVisibility; }
            set
            {
                nextVisibility = value; RaisePropertyChanged("NextVisibility");
            }
        }



        private ImageBrush nvgBg;
        public ImageBrush NvgBg
        {
            get
            {
                return nvgBg;
            }
            set
            {
                nvgBg = value; RaisePropertyChanged("NvgBg");
            }
        }

        /// <summary>
        /// Returns a new LockKeywordBusiness on every read, so this view model holds no instance of
        /// it between calls.
        /// </summary>
        public LockKeywordBusiness LockKeywordBusiness
        {
            get { return new LockKeywordBusiness(); }
        }

        private int NvgIndex;
        private int NvgPageCount;
        private string NvgCovertPath;
        private String NvgFlag;
        private DelegateCommand nvgCloseCommand;
        public DelegateCommand NvgCloseCommand
        {
            get { return this.nvgCloseCommand; }
            set
            {
                this.nvgCloseCommand = value;
                this.RaisePropertyChanged("NvgCloseCommand");
            }
        }
        private DelegateCommand nvgNextCommand;
        public DelegateCommand NvgNextCommand
        {
            get { return this.nvgNextCommand; }
            set
            {
                this.nvgNextCommand = value;
                this.RaisePropertyChanged("NvgNextCommand");
            }
        }

        /// <summary>
        /// Hides the guide's close control and records the flag again, as the constructor did when
        /// the guide opened.
        /// </summary>
        private void RunNvgCloseCommand()
        {
            CloseVisibility = System.Windows.Visibility.Collapsed;
            LockKeywordBusiness.SetNvgShow(NvgFlag);
        }
        private void RunNvgNextCommand()
        {
            // This guard keeps the index from passing the last page if the command fires again
            // after finish is shown.
            if (NvgIndex == NvgPageCount) { return; }
            NvgIndex++;
            // For example, at index 9 a click makes it 10, which equals the page count, so next is
            // hidden, finish is shown and 10.jpg is loaded below.
            if (NvgIndex == NvgPageCount)
            {
                NextVisibility = Visibility.Collapsed;
                FinishVisibility = Visibility.Visible;
            }
            // Setting ImageSource on the existing brush refreshes the bound background without
            // assigning a new NvgBg.
            NvgBg.ImageSource = new BitmapImage(new Uri(string.Format(NvgCovertPath, NvgIndex)));
        }

        /// <summary>
        /// 置最小化区显示值
        /// </summary>
        public void SetVisible()
        {
            // Each run inverts the window flag, so two runs restore the original value.
            Shell.ShellWindow.WindowIsShow = !Shell.ShellWindow.WindowIsShow;
        }
    }
}
