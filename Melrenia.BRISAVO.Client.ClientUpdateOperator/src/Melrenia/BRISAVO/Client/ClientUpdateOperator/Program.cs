/*
 * Runs once and acts only when SysInfo.SysType equals SystypeEnum.Client. It reads the install
 * folder from the registry, removes obsolete Start-menu shortcuts, creates the current set in
 * their place, renames or deletes outdated desktop shortcuts, and registers a message-manager
 * executable in the machine-wide Run key. The static InstallStr feeds the icon folder and every
 * shortcut's target and working directory, so it must be read before any CreateShortCut call. All
 * the steps share one try with an empty catch, so the first failure silently skips everything
 * after it.
 */
using System;
using System.IO;
using Melrenia.BRISAVO.Client.WPF.SysInfo;
using IWshRuntimeLibrary;
using Microsoft.Win32;
using File = System.IO.File;

namespace Melrenia.BRISAVO.Client.ClientUpdateOperator
{
    internal class Program
    {
       

        /// <summary>
        /// Stays null if the InstallString value is absent; string concatenation treats null as
        /// empty, so InstallStr + @"\Icons" then becomes just "\Icons".
        /// </summary>
        public static string InstallStr;

        private static void Main(string[] args)
        {
            #region  清理老版本 已经 创建后的快捷方式

            if (SysInfo.SysType == SystypeEnum.Client) //只有商道通内执行
            {
                try
                {
                    #region  清理原有快捷方式
  
                        // The null check means a missing value leaves InstallStr null instead of
                        // throwing here.
                        if (SysInfo.softwareReg.GetValue("InstallString") != null)
                        {
                            InstallStr = SysInfo.softwareReg.GetValue("InstallString").ToString();
                        }
                      
                        string allProgramsPath = Environment.GetFolderPath(Environment.SpecialFolder.Programs) +
                                                 @"\商道通\商道通应用";
                        string desktopPath = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    
                        string iconsFolder = InstallStr + @"\Icons";
                        // Old names are removed before the new set is created: 聚客.lnk and 看道商机.lnk
                        // appear in both lists, so deleting after creating would remove the fresh
                        // shortcuts.
                        DeleteShortCut(allProgramsPath, "精算.lnk");
                        DeleteShortCut(allProgramsPath, "移动门店.lnk");
                        DeleteShortCut(allProgramsPath, "聚客.lnk");
                        DeleteShortCut(allProgramsPath, "记账.lnk");
                        DeleteShortCut(allProgramsPath, "企宣.lnk");
                        DeleteShortCut(allProgramsPath, "微博推广.lnk");
                        DeleteShortCut(allProgramsPath, "营销锦囊.lnk");
                        
                        DeleteShortCut(allProgramsPath, "商业资讯.lnk");
                        DeleteShortCut(allProgramsPath, "看道商机.lnk");
                        DeleteShortCut(allProgramsPath, "企业名录.lnk");
                        DeleteShortCut(allProgramsPath, "开放基金.lnk");
                        DeleteShortCut(allProgramsPath, "黄金行情.lnk");
                        DeleteShortCut(allProgramsPath, "常用软件.lnk");
                        DeleteShortCut(allProgramsPath, "货币基金.lnk");
                        DeleteShortCut(allProgramsPath, "看道相册.lnk");
                        DeleteShortCut(allProgramsPath, "一键推广.lnk"); 
                    #endregion
                        #region 创建新快捷方式
                        // Each call passes the .lnk path, a target file inside the install folder,
                        // a description, an argument string and an icon from the Icons folder. For
                        // example, with InstallStr "D:\App" this shortcut targets
                        // "D:\App\Melrenia.BRISAVO.Client.WPF.exe" with no arguments and uses the
                        // icon "D:\App\Icons\JingSuan.ico".
                        CreateShortCut(allProgramsPath.GetRealPath("竞价排名锁定.lnk"), @"Melrenia.BRISAVO.Client.WPF.exe",
                                       "竞价排名锁定", "", iconsFolder.GetRealPath("JingSuan.ico"));
                        CreateShortCut(allProgramsPath.GetRealPath("搜索营销卫士.lnk"), "商道通.exe", "搜索营销卫士",
                                       "21", iconsFolder.GetRealPath("SouSuoYingXiaoWeiShi.ico"));
                        CreateShortCut(allProgramsPath.GetRealPath("移动站.lnk"), "商道通.exe",
                                       "商道通移动站", "5", iconsFolder.GetRealPath("YiDongZhan.ico"));
                        CreateShortCut(allProgramsPath.GetRealPath("企业站.lnk"), "商道通.exe",
                                       "商道通企业站", "20", iconsFolder.GetRealPath("QiYeZhan.ico"));
                        CreateShortCut(allProgramsPath.GetRealPath("聚客.lnk"), "商道通.exe",
                                       "商道通聚客", "15", iconsFolder.GetRealPath("JuKe.ico"));
                        CreateShortCut(allProgramsPath.GetRealPath("企宣宝.lnk"), "商道通.exe",
                                       "商道通企宣宝", "6", iconsFolder.GetRealPath("QiXuan.ico"));
                        CreateShortCut(allProgramsPath.GetRealPath("一键群发.lnk"), "商道通.exe",
                                       "商道通一键群发", "16", iconsFolder.GetRealPath("WeiBoTuiGuang.ico"));
                        CreateShortCut(allProgramsPath.GetRealPath("看道商机.lnk"), "商道通.exe",
                                       "商道通看道商机", "7", iconsFolder.GetRealPath("DorraLiaShangJi.ico"));
                        #endregion 

                    #region  清理老版桌面快捷方式 重命名快捷方式
                        // Renaming keeps a user's desktop shortcut under its new name. File.Move
                        // throws if the new name already exists, which lands in the empty catch
                        // and skips every later step, including the Run-key registration.
                        RenameShortCut(desktopPath, "精算.lnk", "竞价排名锁定.lnk");
                        RenameShortCut(desktopPath, "移动门店.lnk", "移动站.lnk");
                        // Shortcuts with no successor are only deleted; a missing file is skipped
                        // by DeleteShortCut's existence check.
                        DeleteShortCut(desktopPath,"记账.lnk");
                        RenameShortCut(desktopPath, "企宣.lnk", "企宣宝.lnk");
                        RenameShortCut(desktopPath, "微博推广.lnk", "一键群发.lnk");
                        DeleteShortCut(desktopPath, "营销锦囊.lnk");
                        DeleteShortCut(desktopPath, "商业资讯.lnk");
                        DeleteShortCut(desktopPath, "企业名录.lnk");
                        DeleteShortCut(desktopPath, "开放基金.lnk");
                        DeleteShortCut(desktopPath, "黄金行情.lnk");
                        DeleteShortCut(desktopPath, "常用软件.lnk");
                        DeleteShortCut(desktopPath, "货币基金.lnk");
                        DeleteShortCut(desktopPath, "看道相册.lnk");
                    #endregion


                    #region 安装消息管理器自启动


                    // CreateSubKey opens the key if it exists and creates it otherwise. Writing
                    // under HKEY_LOCAL_MACHINE needs write access there, and a denial throws into
                    // the empty catch.
                    RegistryKey runKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\run");
                    // This read has no null check, so a missing InstallString value throws here
                    // and nothing is written to the Run key.
                    string installPath = SysInfo.softwareReg.GetValue("InstallString").ToString();
                    // The value name identifies the entry, so repeated runs overwrite the same Run
                    // value instead of adding another.
                    runKey.SetValue("商道通消息管理器", installPath + @"\商道通消息管理器.exe");
                    #endregion
                }
                catch
                {
                }
            }
            #endregion
        }



        /// <summary>
        /// Joins the folder and name with a backslash and deletes the file only if it exists, so an
        /// absent shortcut is not an error.
        /// </summary>
        private static void DeleteShortCut(string path,string linkName)
        {
            if (File.Exists(path + @"\" + linkName))
            {
                File.Delete(path + @"\" + linkName);
            } 
        }

        /// <summary>
        /// Moves only when the old name exists; File.Move does not overwrite, so it throws when the
        /// new name is already taken.
        /// </summary>
        private static void RenameShortCut(string path, string oldLinkName, string newLinkName)
        {
            if (File.Exists(path + @"\" + oldLinkName))
            {
                File.Move(path + @"\" + oldLinkName, path + @"\" + newLinkName);
            } 
        }

        /// <summary>
        /// Gets a shortcut object for shortCutCreatedPath from a late-bound COM shell object, fills
        /// it in through the IWshShortcut dispatch interface and writes it with Save. targetPath is
        /// relative to InstallStr, which also becomes the working directory.
        /// </summary>
        private static void CreateShortCut(string shortCutCreatedPath,string targetPath, string description, string arguments = "", string icons = "")
        {
            // A new COM object is created from the CLSID on every call; dynamic defers the
            // CreateShortcut lookup to run time.
            dynamic shell = Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("72C24DD5-D70A-438B-8A42-98424B88AFB8")));

            IWshShortcut shortCut = (IWshShortcut)shell.CreateShortcut(shortCutCreatedPath);

            shortCut.TargetPath = InstallStr +"\\"+ targetPath;
            shortCut.WorkingDirectory = InstallStr;
            shortCut.WindowStyle = 1;
            shortCut.Description = description;
            // An empty icons argument leaves IconLocation as the shortcut object already has it,
            // whereas Arguments is always written, so an empty string leaves the shortcut with no
            // arguments.
            string tmpIcons = icons;
            if (!string.IsNullOrEmpty(tmpIcons))
            {
                shortCut.IconLocation = tmpIcons;
            }
            shortCut.Arguments = arguments;
            // Nothing reaches disk until Save; an exception before this line leaves no new .lnk
            // behind.
            shortCut.Save();
        }
    }
}
