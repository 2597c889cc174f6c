/*
 * Shows a grid of application tiles and a bottom menu for making Windows shortcuts to them. A
 * tile's Click opens its application. A right click selects the tile into currentMetorCell, plays
 * the opening storyboard and shows the tile's icon parsed from XAML text. The desktop and
 * start-menu buttons then call CreateShortCut, which reads the selected tile from that field, so a
 * selection must come first. Messages from MessageSender can open the menu for 移动站 or close it,
 * and a left click anywhere or a second right click on the same tile closes it and clears the
 * selection.
 */
using Melrenia.BRISAVO.Client.SDT.Common;
using Melrenia.BRISAVO.Client.SDT.Controls;
using Melrenia.BRISAVO.Client.SDT.ViewModels;
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.Xml;

namespace Melrenia.BRISAVO.Client.SDT.Views
{
    /// <summary>
    /// Interaction logic for MetroViewPage.xaml
    /// </summary>
    public partial class MetroViewPage : Page
    {
        /// <summary>
        /// Looked up once in the constructor by resource key; the Start storyboard is begun when a
        /// tile is selected, and the End storyboard whenever the selection is dropped or a menu
        /// button is pressed.
        /// </summary>
        private Storyboard bottomMenuStoryBoardStart;
        private Storyboard bottomMenuStoryBoardEnd;

        /// <summary>
        /// Tile whose module the menu buttons make a shortcut for, or null when nothing is
        /// selected. It is set by a right click or NvgStart, and cleared by a left click, by a
        /// right click off any other tile, and by DesktopButton_Click.
        /// </summary>
        private MetroCellView currentMetorCell;
        public MetroViewPage()
        {
            this.InitializeComponent();
            this.DataContext = new MetroViewPageModel();
            this.bottomMenuStoryBoardStart = (Storyboard)this.Resources["BottomMenuStoryBoardStart"];
            this.bottomMenuStoryBoardEnd = (Storyboard)this.Resources["BottomMenuStoryBoardEnd"];
            // "NvgNext" opens the menu as if the 移动站 tile were selected, and "NvgOK" closes it;
            // any other message is ignored.
            MessageSender.Singleton.Recive += delegate(object a)
            {
                if (a == "NvgNext")
                {
                    NvgStart();
                }
                else if (a == "NvgOK")
                {
                    NvgClose();
                }
            };
        }

        private void NvgStart()
        {
            // The new tile is never added to the page; it only carries 移动站 so that the menu
            // buttons make a shortcut for that module.
            this.currentMetorCell = new MetroCellView { AppModule = AppModuleEnum.移动站 };
            bottomMenuStoryBoardStart.Begin();
        }


        private void NvgClose()
        {
            bottomMenuStoryBoardEnd.Begin();
        }

        /// <summary>
        /// A tile opens its application: 竞价排名锁定 starts the client, any other opens in the
        /// browser page as its number given at start does.
        /// </summary>
        private void MetroCellView_Click(object sender, RoutedEventArgs e)
        {
            AppModuleEnum appModule = ((MetroCellView)sender).AppModule;
            // The cast requires the page to be hosted in a MainWindow. The app id is the enum's
            // integer value as text, the same value CreateShortCut writes as the shortcut's
            // argument.
            if (appModule == AppModuleEnum.竞价排名锁定)
                AppBrowserViewPage.LoginJingSuan(JingSuanModuleEnum.LockKeyword, "");
            else
                ((MainWindow)Window.GetWindow(this)).OpenApp(((int)appModule).ToString(), null);
        }

        private void scroll_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {

        }

        private void Page_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // A right click on the tile that is already selected falls to the else branch, so a
            // second right click toggles the menu closed.
            if ((e.Source is MetroCellView) && (e.Source as MetroCellView) != this.currentMetorCell)
            {
                MetroCellView m = e.Source as MetroCellView;
                // 派克 tiles get no menu: the selection is left unchanged, yet the event is still
                // marked handled below.
                if (m.AppModule != AppModuleEnum.派克)
                {
                    this.currentMetorCell = m;
                    bottomMenuStoryBoardStart.Begin();
                    // Clearing first keeps exactly one icon in gridIcon, the one for the newly
                    // selected tile.
                    this.gridIcon.Children.Clear();
                    this.gridIcon.Children.Add(LoadEmbeddedXaml(GetShortCutXaml(this.currentMetorCell.AppModule)));
                }
            }
            else
            {
                // A right click on anything other than a new tile drops the selection, so the menu
                // buttons then show the prompt instead.
                bottomMenuStoryBoardEnd.Begin();
                this.currentMetorCell = null;
            }

            e.Handled = true;
        }

        private void Page_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Marking the event handled stops it from reaching any other handler after the
            // selection has been cleared.
            bottomMenuStoryBoardEnd.Begin();
            this.currentMetorCell = null;
            e.Handled = true;
        }

        private void StartMenuButton_Click(object sender, RoutedEventArgs e)
        {
            bottomMenuStoryBoardEnd.Begin();
            if (this.currentMetorCell != null)
            {
                // Resulting folder: <Start Menu>\Programs\商道通\<StartMenuChildFolderName>. The
                // setting must be present, since Path.Combine throws on a null part.
                string StartMenuPath = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
                // Creates the start menu folder and copies the shortcut that CreateShortCut
                // writes on the desktop into it.
                string programsPath = StartMenuPath + "\\Programs\\商道通";
                string childFolderPath = System.IO.Path.Combine(programsPath,
                    ConfigurationManager.AppSettings["StartMenuChildFolderName"]);
                if (!Directory.Exists(childFolderPath))
                {
                    Directory.CreateDirectory(childFolderPath);
                }
                string lnkName = this.currentMetorCell.AppModule.ToString() + ".lnk";
                string desktopLnk = System.IO.Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.Desktop), lnkName);
                // Recorded before CreateShortCut runs, because that call always writes the .lnk
                // file on the desktop.
                bool desktopLnkExisted = File.Exists(desktopLnk);
                CreateShortCut(this.currentMetorCell.AppModule);
                // Overwrite is true, so a shortcut copied earlier for the same module is replaced.
                File.Copy(desktopLnk, System.IO.Path.Combine(childFolderPath, lnkName), true);
                // Removes the desktop shortcut only when it was made just for this copy, so a
                // shortcut the user already had on the desktop stays.
                if (!desktopLnkExisted)
                {
                    File.Delete(desktopLnk);
                }
            }
            else
            {
                MessageBox.Show("请右击要创建快捷方式的功能单元！");
            }
            e.Handled = true;
        }

        private void DesktopButton_Click(object sender, RoutedEventArgs e)
        {
            bottomMenuStoryBoardEnd.Begin();
            if (this.currentMetorCell != null)
            {
                CreateShortCut(this.currentMetorCell.AppModule);
                this.currentMetorCell = null;
            }
            else
            {
                MessageBox.Show("请右击要创建快捷方式的功能单元！");
            }
            e.Handled = true;

        }


        /// <summary>
        /// Writes &lt;module name&gt;.lnk on the desktop; Save replaces an existing file of that
        /// name. The icon and argument are read from currentMetorCell rather than the parameter, so
        /// that field must be non-null. Both callers pass its own module, which keeps the two in
        /// step.
        /// </summary>
        private void CreateShortCut(AppModuleEnum appModule)
        {
            string desktopFilePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop)
                + "\\" + appModule.ToString() + ".lnk";
            // Creates the shell COM object by class ID at run time and casts it to WshShell, which
            // supplies CreateShortcut.
            Type shellType = Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8"));
            IWshRuntimeLibrary.WshShell shell = (IWshRuntimeLibrary.WshShell)Activator.CreateInstance(shellType);
            IWshRuntimeLibrary.IWshShortcut lnk = (IWshRuntimeLibrary.IWshShortcut)shell.CreateShortcut(desktopFilePath);
            if (appModule == AppModuleEnum.竞价排名锁定)
            {
                // 竞价排名锁定 points at a separate client executable in the base directory and, as the
                // check below shows, gets no argument.
                lnk.TargetPath = AppDomain.CurrentDomain.BaseDirectory + "\\Melrenia.BRISAVO.Client.WPF.exe";
            }
            else
            {
                lnk.TargetPath = System.Reflection.Assembly.GetExecutingAssembly().Location;
            }
            // Uses the process's current directory at the time the shortcut is made, which need
            // not be the base directory.
            lnk.WorkingDirectory = Environment.CurrentDirectory;
            // A WshShortcut window style of 1 opens the target in a normal window.
            lnk.WindowStyle = 1;
            lnk.Description = "SDT 快捷方式";
            // For a module without an icon the empty result leaves IconLocation unset, so the
            // shortcut keeps the target's default icon.
            string iconFileName = GetShortCutIcon(this.currentMetorCell.AppModule);
            if (!string.IsNullOrEmpty(iconFileName))
            {
                lnk.IconLocation = iconFileName;
            }
            if (appModule != AppModuleEnum.竞价排名锁定)
            {
                // For example, a module whose enum value is 5 gets the argument "5", which matches
                // the id MetroCellView_Click passes to OpenApp.
                lnk.Arguments = ((int)this.currentMetorCell.AppModule).ToString();
            }
            lnk.Save();
        }


        /// <summary>
        /// Builds a full path under the base directory's Icons folder; the file's existence is not
        /// checked. Unlisted modules yield an empty string.
        /// </summary>
        private string GetShortCutIcon(AppModuleEnum appModule)
        {
            string basePath = AppDomain.CurrentDomain.BaseDirectory;
            switch (appModule)
            {
                case AppModuleEnum.竞价排名锁定:
                    return System.IO.Path.Combine(basePath, "Icons\\JingSuan.ico");
                case AppModuleEnum.记账:
                    return System.IO.Path.Combine(basePath, "Icons\\JiZhang.ico");
                case AppModuleEnum.营销锦囊:
                    return System.IO.Path.Combine(basePath, "Icons\\YingXiaoJinNang.ico");
                case AppModuleEnum.商业资讯:
                    return System.IO.Path.Combine(basePath, "Icons\\ShangYeZiXun.ico");
                case AppModuleEnum.移动站:
                    return System.IO.Path.Combine(basePath, "Icons\\YiDongZhan.ico");
                case AppModuleEnum.企宣宝:
                    return System.IO.Path.Combine(basePath, "Icons\\QiXuan.ico");
                case AppModuleEnum.看道商机:
                    return System.IO.Path.Combine(basePath, "Icons\\DorraLiaShangJi.ico");
                case AppModuleEnum.企业名录:
                    return System.IO.Path.Combine(basePath, "Icons\\QiYeMingLu.ico");
                case AppModuleEnum.黄金行情:
                    return System.IO.Path.Combine(basePath, "Icons\\HuangJinHangQing.ico");
                case AppModuleEnum.一键群发:
                    return System.IO.Path.Combine(basePath, "Icons\\WeiBoTuiGuang.ico");
                case AppModuleEnum.常用软件:
                    return System.IO.Path.Combine(basePath, "Icons\\ChangYongRanJian.ico");
                case AppModuleEnum.聚客:
                    return System.IO.Path.Combine(basePath, "Icons\\JuKe.ico");
                case AppModuleEnum.派克:
                    return System.IO.Path.Combine(basePath, "Icons\\PaiKe.ico");
                case AppModuleEnum.看道相册:
                    return System.IO.Path.Combine(basePath, "Icons\\Kandaoxiangce.ico");
                case AppModuleEnum.货币基金:
                    return System.IO.Path.Combine(basePath, "Icons\\Huobijijin.ico");
                case AppModuleEnum.企业站:
                    return System.IO.Path.Combine(basePath, "Icons\\QiYeZhan.ico");
                case AppModuleEnum.搜索营销卫士:
                    return System.IO.Path.Combine(basePath, "Icons\\SouSuoYingXiaoWeiShi.ico");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns XAML markup from MetroDictionary for the icon shown in the bottom menu, or an
        /// empty string for a module that is not listed.
        /// </summary>
        private string GetShortCutXaml(AppModuleEnum appModule)
        {
            switch (appModule)
            {
                case AppModuleEnum.竞价排名锁定:
                    return MetroDictionary.SDTIconJingSuan;
                case AppModuleEnum.记账:
                    return MetroDictionary.SDTIconJiZhang;
                case AppModuleEnum.营销锦囊:
                    return MetroDictionary.SDTIconYingXiaoJinNang;
                case AppModuleEnum.商业资讯:
                    return MetroDictionary.SDTIconShangYeZiXun;
                case AppModuleEnum.移动站:
                    return MetroDictionary.SDTIconYiDongZhan;
                case AppModuleEnum.企宣宝:
                    return MetroDictionary.SDTIconQiXuan;
                case AppModuleEnum.看道商机:
                    return MetroDictionary.SDTIconDorraLiaShangJi;
                case AppModuleEnum.企业名录:
                    return MetroDictionary.SDTIconQiYeMingLu;
                case AppModuleEnum.黄金行情:
                    return MetroDictionary.SDTIconHuangJinHangQing;
                case AppModuleEnum.一键群发:
                    return MetroDictionary.SDTIconWeiBoTuiGuang;
                case AppModuleEnum.常用软件:
                    return MetroDictionary.SDTIconChangYongRuanJian;
                case AppModuleEnum.聚客:
                    return MetroDictionary.SDTIconJuKe;
                case AppModuleEnum.派克:
                    return MetroDictionary.SDTIconPaiKe;
                case AppModuleEnum.看道相册:
                    return MetroDictionary.SDTIconDorraLiaXiangCe;
                case AppModuleEnum.货币基金:
                    return MetroDictionary.SDTIconHuoBiJiJin;
                case AppModuleEnum.企业站:
                    return MetroDictionary.SDTIconEnterprise;
                case AppModuleEnum.搜索营销卫士:
                    return MetroDictionary.SDTIconPreventClick;
                default:
                    return string.Empty;
            }
        }

        public UIElement LoadEmbeddedXaml(string xaml)
        {
            var stringReader = new StringReader(xaml);
            var xmlReader = new XmlTextReader(stringReader);
            // Any document type declaration in the markup makes the reader throw, so no DTD or
            // entity is processed before XamlReader builds the element.
            xmlReader.DtdProcessing = DtdProcessing.Prohibit;
            return (UIElement)XamlReader.Load(xmlReader); //Read Xaml 
        }
    }
}
