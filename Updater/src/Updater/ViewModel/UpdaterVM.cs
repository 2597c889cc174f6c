/*
 * Runs a two-stage client update from a WPF view model. Started without arguments, it closes
 * running client copies, asks the update service whether a newer version exists and, if the update
 * goes ahead, copies its own executable, config and locally referenced assemblies into a shared
 * update folder. It then relaunches that copy with eight arguments. The relaunched copy takes the
 * eight-argument constructor, which sets CommonInfo.ifExecuteInTemp, so it downloads the package
 * instead of copying itself again. From there each worker's finished event starts the next step:
 * download, unzip, file update, version write and cleanup, then the client is launched and the
 * updater shuts down.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;

using System.IO;
using System.Reflection;
using Melrenia.BRISAVO.Client.WPF.SysInfo;
using Melrenia.BRISAVO.Client.AutoUpdater.Common;

using System.Windows.Controls;
using Microsoft.Win32;
using System.Threading;
using System.ServiceModel;
using Melrenia.BRISAVO.Client.CheckUpdate;
using System.Net;
using static Melrenia.BRISAVO.Client.WPF.Common.CommandLineArguments;

namespace Updater.ViewModel
{
    /// <summary>
    /// Its properties are also set from the version-check thread, not only from the UI thread that
    /// builds it.
    /// </summary>
    public class UpdaterVM : INotifyPropertyChanged
    {
        #region 变量

        //消息
        private String mMessage;
        public String Message
        {
            get { return mMessage; }
            set
            {
                mMessage = value;
                NotifyPropertyChanged("Message");
            }
        }
        //详细信息
        private String mDetailMessage;
        public string DetailMessage
        {
            get { return mDetailMessage; }
            set
            {
                mDetailMessage = value;
                NotifyPropertyChanged("DetailMessage");
            }
        }
        //最大进度
        private Int64 mMaxProgress;
        /// <summary>
        /// Upper bound for ProgressValue. Both are fed from the downloader's event arguments in the
        /// same unit, which the status texts divide by 1024 to show as KB.
        /// </summary>
        public Int64 MaxProgress
        {
            get { return mMaxProgress; }
            set
            {
                mMaxProgress = value;
                NotifyPropertyChanged("MaxProgress");
            }
        }
        //当前进度
        private Int64 mProgressValue;
        public Int64 ProgressValue
        {
            get { return mProgressValue; }
            set
            {
                mProgressValue = value;
                NotifyPropertyChanged("ProgressValue");
            }
        }
        //错误信息
        private String mErrorInfo;
        /// <summary>
        /// Set when a step fails (the cleanup error is the one exception). Nothing in this class
        /// clears it, and setting it does not by itself stop other steps already started.
        /// </summary>
        public String ErrorInfo
        {
            get { return mErrorInfo; }
            set
            {
                mErrorInfo = value;
                NotifyPropertyChanged("ErrorInfo");
            }
        }


        //下载器

        FileDownloader mFileDownloader;
        //解压器

        UnZipFile mUnZipFile;
        //更新器
        FileUpdate mFileUpdate;
        //清理资源

        ClearResource mClearResource;

        #endregion

        #region 构造函数

        /// <summary>
        /// Interactive entry. It builds the four workers and asks about running client copies on
        /// the calling thread before the version check begins.
        /// </summary>
        public UpdaterVM()
        {
            mFileDownloader = new FileDownloader();
            mUnZipFile = new UnZipFile();
            mFileUpdate = new FileUpdate();
            mClearResource = new ClearResource();
            Message = "正在查找更新项";
            this.CheckProcess(true);
            // Started even if CheckProcess has already asked for shutdown. Being a background
            // thread, it does not keep the process alive once the application exits.
            new Thread(new ThreadStart(CheckVersionThread)){IsBackground=true}.Start();
        }

        /// <summary>
        /// With alert false, matching client copies are killed without asking. With alert true, the
        /// user may refuse, which shuts the updater down.
        /// </summary>
        public void CheckProcess(bool alert)
        {
            string processName = "EM_Client_Winform";
            // Only copies launched from this updater's own folder match. For example, base
            // directory C:\App\ gives C:\App\EM_Client_Winform.exe.
            string realPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, processName + ".exe");

            Process[] ps = Process.GetProcesses();
            MessageBoxResult mResult;
            foreach (var item in ps)
            {
                // A same-named process whose MainModule cannot be read is taken as another copy.
                string fileName = null;
                try { fileName = processName == item.ProcessName ? item.MainModule.FileName : null; } catch (Exception) { }
                if (processName == item.ProcessName && fileName == realPath)
                {
                    if (alert)
                    {
                        mResult = MessageBox.Show("发现“" + processName + "”正在运行，请关闭后再更新，\r\n强行结束程序，可能造成数据丢失", "更新提示?", MessageBoxButton.YesNo);
                        if (mResult == MessageBoxResult.Yes)
                        {
                            item.Kill();
                        }
                        else
                        {
                            // Shutdown is queued through the dispatcher. The return skips the
                            // remaining processes and the helper run below, but the caller still
                            // continues after CheckProcess returns.
                            Application.Current.Dispatcher.Invoke(new Action(() => { Application.Current.Shutdown(); }));
                            return;
                        }
                    }
                    else
                    {
                        item.Kill();
                    }
                }

                try
                {
                    // Tool processes are killed whatever folder they run from. A failure here ends
                    // the whole updater, not just this check.
                    if (item.ProcessName == "Melrenia.BRISAVO.Sems.Tools")
                    {
                        item.Kill();
                        // Waits at most five seconds, then carries on even if the process is still
                        // exiting.
                        item.WaitForExit(5000);
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        // Logging is guarded separately so that a logging failure cannot stop the
                        // message box and shutdown below.
                        MelreniaLogger.Log_Error(this, "\r\n" + ex.Message);
                    }
                    catch
                    {                        
                    }

                    MessageBox.Show("Melrenia.BRISAVO.Sems.Tools被占用，请重启电脑后再操作");
                    Application.Current.Dispatcher.Invoke(new Action(() => { Application.Current.Shutdown(); }));
                    return;
                }
            }
            
            try
            {
                //--自动注销
                Process p = new Process();
                // The helper in the base directory runs hidden and is waited on with no timeout. A
                // missing file or any start failure is ignored.
                p.StartInfo.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "21E51936-8B38-4B9C-BF3A-3E71A61CB43D.exe");
                p.StartInfo.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.Start();
                p.WaitForExit();
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Decides between updating and launching the current client, asking the user where the
        /// service allows a choice. Every failure, including those thrown while preparing the
        /// second stage, ends up in ErrorInfo.
        /// </summary>
        public void CheckVersionThread()
        {
            try
            {
                #region 检查客户端最新版本
                // The instance is discarded; only the static UpdateService members read below are
                // used afterwards.
                new UpdateService();
                #endregion

                #region 检查客户端最新版本
                if (VersionHelper.NeedUpdate(UpdateService.InstalledVersion, UpdateService.LatestVersion))
                {

                    if (VersionHelper.CanUpdate(UpdateService.InstalledVersion, UpdateService.LowestVersion))
                    {
                        // A fatal update gives the user no choice: the notice is shown and the
                        // update starts.
                        if (UpdateService.IsFatal)
                        {
                            MessageBox.Show(VersionHelper.GetUpdateDesc(true,true));
                            this.StartUpdateSEMApplication(false);
                        }
                        else
                        {
                            MessageBoxResult messageBoxResult = MessageBox.Show(VersionHelper.GetUpdateDesc(false, true), "提醒", MessageBoxButton.YesNo);
                            if (messageBoxResult == MessageBoxResult.Yes)
                            {
                                this.StartUpdateSEMApplication(false);
                            }
                            else
                            {
                                // Declining a non-fatal update launches the client as currently
                                // installed.
                                this.StartSEMApplication();
                            }
                        }
                    }
                    else
                    {
                        // No update and no launch follow, so the updater window stays open.
                        MessageBox.Show("您当前的客户端版本为" + UpdateService.LatestVersion + ",该版本与最新客户端版本相差过大,请联系管理员，使用最新客户端");
                    }
                    #endregion
                }
                else
                    #region 提示dll是否有更新
                {
                    // Even when already current, Yes still runs the full update path, while No
                    // launches the client directly.
                    MessageBoxResult messageBoxResult = MessageBox.Show("应用程序已经是最新版本序,是否检查接口文件是否更新?", "提醒", MessageBoxButton.YesNo);

                    if (messageBoxResult == MessageBoxResult.Yes)
                    {
                        this.StartUpdateSEMApplication(false);
                    }
                    else
                    {
                        try
                        {
                            this.StartApplicationProcess();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
                #endregion
            }
            catch (Exception e)
            {
                string errStr = "";
                // EndpointNotFoundException derives from CommunicationException, so it must be
                // tested first or its finer messages would never be reached.
                if (e is System.ServiceModel.EndpointNotFoundException)
                {
                    if (e.InnerException != null && e.InnerException is System.Net.WebException)
                    {
                        // A WebException with no inner exception, or one reporting 404, counts as
                        // an unreachable server before the name-resolution text is looked at.
                        if (e.InnerException.InnerException == null || e.InnerException.Message.IndexOf("(404) Not Found") >= 0)
                        {
                            errStr = "无法连接到服务器！";
                        }
                        else if (e.InnerException.Message.IndexOf("无法解析该远程名称") >= 0)
                        {
                            errStr = "客户端无法解析服务器名称，请设置客户端系统网络参数！";
                        }
                        else
                        {
                            errStr = "客户端无法连接到服务器，未知错误，请尝试重启程序！";
                        }
                    }
                    else
                    {
                        errStr = "无法连接到服务器，请确认与服务器之间的网络通畅！";
                    }
                }
                else if (e is System.ServiceModel.CommunicationException)
                {
                    errStr = "网络可能发生中断，请重试！";
                }
                else
                {
                    errStr = e.Message;
                }

                ErrorInfo = "初始化系统更新模块错误：" + errStr;
            }
        }

        /// <summary>
        /// Entry for command-line runs. Any argument list that matches none of the three branches
        /// leaves the view model idle, with no message or error set.
        /// </summary>
        public UpdaterVM(String[] args)
        {
            mFileDownloader = new FileDownloader();
            mUnZipFile = new UnZipFile();
            mFileUpdate = new FileUpdate();
            mClearResource = new ClearResource();
            try
            {
                if (args.Count() == 7 && args[0] == "sem_update")
                {
                    // The seven-argument form kills running copies without asking. The
                    // eight-argument form, produced by this class's own relaunch, skips that
                    // check.
                    this.CheckProcess(false);
                    new UpdateService(args[1], args[2], args[3], args[4], args[5], args[6]);
                    StartUpdateSEMApplication(false);
                    
                }
                else if (args.Count() == 8 && args[0] == "sem_update")
                {
                    CommonInfo.ifExecuteInTemp = true;//--for while type transforming from SDT to SEM typeof User
                    // bool.Parse ignores case, so "True" or "False" both work. Other text throws,
                    // lands in ErrorInfo below, and no update starts.
                    CommonInfo.ifSemToSdtUpdate = bool.Parse(args[7]);

                    // The six values arrive in the order JoinArguments wrote them: latest version,
                    // update date, patch path, description, installed version, IsFatal.
                    new UpdateService(args[1], args[2], args[3], args[4], args[5], args[6]);
                    StartUpdateSEMApplication(false);
                    
                }
                else if (args.Count() == 2 && args[0] == "SDT_sem_update")
                {
                    try
                    {
                        // A malformed id is ignored, and semUserId keeps whatever value it already
                        // had.
                        CommonInfo.semUserId = new Guid(args[1]);
                    }
                    catch
                    { }
                    new UpdateService(true);
                    // Passing true changes nothing about the update folder, since both branches of
                    // each folder choice below build the same path.
                    StartUpdateSEMApplication(true);
                    
                }
            }
            catch (Exception ex)
            {
                ErrorInfo = ex.Message;
            }
        }

        #endregion

        #region 方法
        /// <summary>
        /// 启动应用程序
        /// </summary>
        public void StartSEMApplication()
        {
            #region for while type transforming from SDT to SEM typeof User
            // The SDT migration must succeed before anything is launched. On failure it logs and
            // returns without starting any program.
            if (CommonInfo.ifSemToSdtUpdate)
            {
                Message = "正在处理SDT-配置文件，移动SEM到SDT方案数据...";
                try
                {

                    new Melrenia.BRISAVO.Client.AutoUpdater.Common.SemToSDT().MigrateToSdt(UpdateService.LatestVersion, GetLatestVisionInfo.GetSDTUpdateUrl());
                    //--更新SDT自动更新时间
                    GetLatestVisionInfo.UpdateSDTUpdateTime(CommonInfo.semUserId);
                }
                catch (Exception ex)
                {
                    Message = "SDT-配置文件，移动SEM到SDT方案数据出错!" + ex.Message + ex.StackTrace;
                    MelreniaLogger.Log_Error(this, Message);
                    return;
                }
            }
            #endregion

            Message = "正在启动应用程序...";
            try
            {
                StartApplicationProcess();
            }
            catch (Exception ex)
            {
                MelreniaLogger.Log_Error(this,ex.Message+"\r\n"+ex.StackTrace);
                Message = "启动应用程序失败，请重启";
            }
            
        }

        /// <summary>
        /// Picks the SDT client or the regular product depending on CommonInfo.ifSemToSdtUpdate,
        /// starts it, then closes the updater.
        /// </summary>
        private void StartApplicationProcess()
        {
            string fileName = "";
            string workingDirectory = "";

            if (CommonInfo.ifSemToSdtUpdate)
            {
                fileName = "Melrenia.BRISAVO.Sys.Client";
                workingDirectory = GetLatestVisionInfo.GetSdtInstallDir();
            }
            else
            {
                fileName = SysInfo.ProductName;
                workingDirectory = GetLatestVisionInfo.GetInstallDir();
            }

            // The path is directory plus backslash plus name, with no extension added. For
            // example, D:\Sdt and Melrenia.BRISAVO.Sys.Client give
            // D:\Sdt\Melrenia.BRISAVO.Sys.Client.
            Process.Start(new ProcessStartInfo(workingDirectory + "\\" + fileName) { WorkingDirectory = workingDirectory });

            // Reached only if Process.Start did not throw, so a failed launch leaves the updater
            // open for the caller's catch.
            Application.Current.Dispatcher.Invoke(new Action(() => { Application.Current.Shutdown(); }));
        }
        /// <summary>
        /// 启动更新过程
        /// </summary>
        /// <param name="isSemToSdtUpdate">是否是SEMToSDT升级</param>
        public void StartUpdateSEMApplication(bool isSemToSdtUpdate)
        {

            // True only in the relaunched copy (eight-argument form), which downloads and applies
            // the package. Otherwise this run prepares and starts that copy.
            if (CommonInfo.ifExecuteInTemp)
            {
                //--停止服务
                ServiceCommon.StopService(true);

                //--更新次数统计
                new UserTrack().UserTrackUpdate();

                Message = "开始下载更新包";
                // Handlers are attached before BeginDownload so that no early event is missed.
                // Each later step is wired from inside the handler of the step before it.
                mFileDownloader.OnGetFileSize += new EventHandler<GetFileSizeArgs>(FileDownloader_OnGetFileSize);
                mFileDownloader.OnFinished += new EventHandler<Melrenia.BRISAVO.Client.AutoUpdater.Common.FinishedArgs>(FileDownloader_OnFinished);
                mFileDownloader.OnProgressChanged += new EventHandler<Melrenia.BRISAVO.Client.AutoUpdater.Common.ProgressChangedArgs>(FileDownloader_OnProgressChanged);

                if ((isSemToSdtUpdate) || (SysInfo.SysType==SystypeEnum.DESKTOP))
                    CommonInfo.UpdateFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MelreniaSEM_Update");
                else
                    CommonInfo.UpdateFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MelreniaSEM_Update");

                // For example, LatestVersion 2.1 gives MelreniaSEM_2.1.zip and a MelreniaSEM_2.1
                // folder inside MelreniaSEM_Update.
                CommonInfo.ZipFile = Path.Combine(CommonInfo.UpdateFolder, String.Format(@"MelreniaSEM_{0}.zip", UpdateService.LatestVersion));
                CommonInfo.UnZipFolder = Path.Combine(CommonInfo.UpdateFolder, String.Format(@"MelreniaSEM_{0}", UpdateService.LatestVersion));
                CommonInfo.BackUpFolder = Path.Combine(CommonInfo.UpdateFolder, String.Format(@"MelreniaSEM_{0}", UpdateService.LatestVersion));

                // The package is fetched from UpdateService.PatchPath into CommonInfo.ZipFile.
                // Progress arrives through the three handlers attached above.
                mFileDownloader.BeginDownload(CommonInfo.ZipFile, UpdateService.PatchPath);
            }
            else
            {
                //--停止服务
                ServiceCommon.StopService(false);
                String updateFolder = "";
                if ((isSemToSdtUpdate) || (SysInfo.SysType==SystypeEnum.DESKTOP))
                    updateFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MelreniaSEM_Update");
                else
                    updateFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MelreniaSEM_Update");

                // The shared folder may not exist on a first update, and File.Copy below needs it.
                if (!Directory.Exists(updateFolder))
                {
                    Directory.CreateDirectory(updateFolder);
                }

                Assembly assembly = Assembly.GetExecutingAssembly();
                string fileName = assembly.Location;
                // Overwrites copies left there by an earlier update run.
                File.Copy(fileName, Path.Combine(updateFolder, Path.GetFileName(fileName)), true);
                CopyRerenceAssemblies(assembly, updateFolder);

                // Throws if the config file is missing, which aborts the relaunch before any
                // process is started.
                File.Copy(fileName + ".config", Path.Combine(updateFolder, Path.GetFileName(fileName + ".config")), true);

                // Eight values, so the new copy takes the eight-argument constructor, with
                // isSemToSdtUpdate arriving as args[7].
                String arguments = JoinArguments(new object[] { "sem_update", UpdateService.LatestVersion, UpdateService.UpdateDate, UpdateService.PatchPath, UpdateService.VersionDescription, UpdateService.InstalledVersion, UpdateService.IsFatal.ToString(),isSemToSdtUpdate.ToString() });
                Process.Start(new ProcessStartInfo(Path.Combine(updateFolder, Path.GetFileName(fileName)), arguments) { WorkingDirectory = updateFolder });

                // This copy exits right after starting the relaunched one, leaving the update to
                // it.
                Application.Current.Dispatcher.Invoke(new Action(() => { Application.Current.Shutdown(); }));
            }
        }

        /// <summary>
        /// The command line of the second stage: the values joined by spaces, each one that is
        /// empty or holds a space or a quote put in quotes, so the second stage gets them back one
        /// by one (an update description with spaces stays one argument).
        /// </summary>
        public static string JoinArguments(object[] values)
        {
            // Convert.ToString turns null into an empty string and booleans into True or False,
            // which bool.Parse on the receiving side accepts.
            return String.Join(" ", values.Select(value => QuoteArgument(Convert.ToString(value))));
        }

        /// <summary>
        /// Copies every assembly this one depends on, directly or through other dependencies, as
        /// long as it was loaded from the base directory.
        /// </summary>
        private void CopyRerenceAssemblies(Assembly assembly, string updateFolder)
        {
            AssemblyName[] rerenceAssemblies = assembly.GetReferencedAssemblies();
            Assembly rerenceAssembly;

            string rerenceLocation;
            foreach (AssemblyName item in rerenceAssemblies)
            {
                // Loads each reference into this process and throws if it cannot be resolved,
                // which aborts the copy.
                rerenceAssembly = Assembly.Load(item);
                rerenceLocation = rerenceAssembly.Location;
                // Framework and other assemblies outside the base directory are skipped.
                if (rerenceLocation.StartsWith(AppDomain.CurrentDomain.BaseDirectory, StringComparison.OrdinalIgnoreCase))
                {
                    // Dependencies are copied before the referencing assembly. There is no record
                    // of visited assemblies, so a shared one is copied once per path that reaches
                    // it.
                    CopyRerenceAssemblies(rerenceAssembly, updateFolder);
                    File.Copy(rerenceLocation, Path.Combine(updateFolder, Path.GetFileName(rerenceLocation)), true);
                }
            }
        }

        void FileDownloader_OnProgressChanged(object sender, Melrenia.BRISAVO.Client.AutoUpdater.Common.ProgressChangedArgs e)
        {
            ProgressValue = e.TransferLength;
            // Integer division truncates, so 1,536,000 gives 1500KB and 1,023 gives 0KB.
            DetailMessage = "已下载大小：" + e.TransferLength / 1024 + "KB 下载速度：" + e.Rate + "KB/S";
        }

        void FileDownloader_OnGetFileSize(object sender, GetFileSizeArgs e)
        {
            if (e.IsSuccess)
            {
                // Sets the bar's maximum in the same unit as ProgressValue, so the bar fills as
                // TransferLength approaches FileSize.
                MaxProgress = e.FileSize;
                Message = "更新包大小:" + e.FileSize / 1024 + "KB";
            }
            else
                ErrorInfo = "获取文件长度失败，请检查网络连接！";
        }

        void FileDownloader_OnFinished(object sender, Melrenia.BRISAVO.Client.AutoUpdater.Common.FinishedArgs e)
        {
            // Only a successful download starts unzipping; a failure stops the chain here with an
            // error.
            if (e.IsSuccess)
            {
                Message = "下载完成，正在解压文件";
                mUnZipFile.OnUnZipFileChanged += new EventHandler<OperatFileArgs>(UnZipFile_OnUnZipFileChanged);
                mUnZipFile.OnUnZipFileFinished += new EventHandler<Melrenia.BRISAVO.Client.AutoUpdater.Common.FinishedArgs>(UnZipFile_OnUnZipFileFinished);
                mUnZipFile.OnUnZipFileError += new EventHandler<OperateFileErrorArgs>(UnZipFile_OnUnZipFileError);
                // The unzip handlers are attached only now, so they exist only once the download
                // has succeeded.
                mUnZipFile.BeginUnZipFile();
            }
            else
                ErrorInfo = "下载更新文件失败，请检查网络连接！";
        }

        void UnZipFile_OnUnZipFileError(object sender, OperateFileErrorArgs e)
        {
            // No further step is started after an unzip error, so the client is not launched.
            ErrorInfo = "解压文件失败，错误信息：" + e.ErrorInfo;
            MelreniaLogger.Log_Error(this, ErrorInfo);
        }

        void UnZipFile_OnUnZipFileChanged(object sender, OperatFileArgs e)
        {
            DetailMessage = "文件操作类型：" + e.Operation.ToString() + " 文件名：" + e.FileName;
        }

        /// <summary>
        /// Unlike the download step, this handler does not look at e.IsSuccess; reaching it always
        /// moves on to replacing files.
        /// </summary>
        void UnZipFile_OnUnZipFileFinished(object sender, Melrenia.BRISAVO.Client.AutoUpdater.Common.FinishedArgs e)
        {
            Message = "解压文件完成";

            mFileUpdate.OnUpdateFileChanged += new EventHandler<OperatFileArgs>(mFileUpdate_OnUpdateFileChanged);
            mFileUpdate.OnUpdateFileError += new EventHandler<OperateFileErrorArgs>(mFileUpdate_OnUpdateFileError);
            mFileUpdate.OnUpdateFileFinished += new EventHandler<Melrenia.BRISAVO.Client.AutoUpdater.Common.FinishedArgs>(mFileUpdate_OnUpdateFileFinished);
            mFileUpdate.BeginUpdateFile();
        }

        void mFileUpdate_OnUpdateFileFinished(object sender, Melrenia.BRISAVO.Client.AutoUpdater.Common.FinishedArgs e)
        {
            Message = "完成更新";
            // The new version is written before cleanup starts, so a cleanup failure cannot undo
            // it.
            UpdateVersion();
            mClearResource.OnClearFileChanged += new EventHandler<OperatFileArgs>(mClearResource_OnClearFileChanged);
            mClearResource.OnClearFileError += new EventHandler<OperateFileErrorArgs>(mClearResource_OnClearFileError);
            mClearResource.OnClearFileFinished += new EventHandler<Melrenia.BRISAVO.Client.AutoUpdater.Common.FinishedArgs>(mClearResource_OnClearFileFinished);
            mClearResource.BeginClear();
        }

        void mClearResource_OnClearFileFinished(object sender, Melrenia.BRISAVO.Client.AutoUpdater.Common.FinishedArgs e)
        {
            DetailMessage = "";

            this.StartSEMApplication();
        }

        void mClearResource_OnClearFileError(object sender, OperateFileErrorArgs e)
        {
            // A cleanup failure still launches the client, without setting ErrorInfo.
            this.StartSEMApplication();
        }

        void mClearResource_OnClearFileChanged(object sender, OperatFileArgs e)
        {
            DetailMessage = "文件操作类型：" + e.Operation.ToString() + " 文件名：" + e.FileName;
        }

        void mFileUpdate_OnUpdateFileError(object sender, OperateFileErrorArgs e)
        {
            // As with unzip errors, the chain ends here and the client is not launched.
            ErrorInfo = "更新文件失败，错误信息：" + e.ErrorInfo;
            MelreniaLogger.Log_Error(this, ErrorInfo);
        }

        void mFileUpdate_OnUpdateFileChanged(object sender, OperatFileArgs e)
        {
            DetailMessage = "文件操作类型：" + e.Operation.ToString() + " 文件名：" + e.FileName;
        }

        /// <summary>
        /// 升级完成后更新本地版本号
        /// </summary>
        public void UpdateVersion()
        {
            try
            {

                DetailMessage = "正在写入版本号";

                // Writes UpdateService.LatestVersion as the InstalledVersion value of the registry
                // key returned by SysInfo.GetUpdateSoftWareReg.
                SysInfo.GetUpdateSoftWareReg().SetValue("InstalledVersion", UpdateService.LatestVersion);

                DetailMessage = "完成写入版本号";
            }
            catch (Exception ex)
            {
                // A failed write is only reported; the caller still goes on to cleanup and launch.
                ErrorInfo = ex.Message;
            }
        }
        #endregion

        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(String propertyName)
        {
            // Without subscribers there is nothing to raise, so the null check keeps setters from
            // throwing.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
