/*
 * Applies an update described by an XML manifest to the installed program and can undo the file
 * changes. BeginUpdateFile normally runs DoUpdateFiles on a BackgroundWorker. DoUpdateFiles stops
 * the service, walks the manifest entries and resolves each against the install, unzip and backup
 * roots. It then dispatches by operation name to the add, delete, replace, SQLite-script or
 * executable handlers. Progress and failures go out through the four events, and per-entry errors
 * are reported while the loop moves on. Forward file operations append UpdateFileRecord entries to
 * fileInfos, which RollFiles replays to restore or remove files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Melrenia.BRISAVO.Client.AutoUpdater.Common;
using System.Xml;
using System.IO;
using System.Data.SQLite;
using System.Diagnostics;

namespace Updater
{
    public class FileUpdate
    {

        /// <summary>
        /// All four events are raised on the thread that runs DoUpdateFiles; through
        /// BeginUpdateFile that is a BackgroundWorker thread, so WPF subscribers must marshal to
        /// the dispatcher before touching UI.
        /// </summary>
        public event EventHandler<OperatFileArgs> OnUpdateFileChanged;
        public event EventHandler<FinishedArgs> OnUpdateFileFinished;
        public event EventHandler<OperateFileErrorArgs> OnUpdateFileError;
        /// <summary>
        /// Raised for failures of both database-script entries and executable entries.
        /// </summary>
        public event EventHandler<OperateFileErrorArgs> OnUpdateDataBaseError;


        public void RaiseUpdateFileChanged(OperatFileArgs args)
        {
            if (this.OnUpdateFileChanged != null)
                this.OnUpdateFileChanged(this, args);
        }

        public void RaiseUpdateFileFinished(FinishedArgs args)
        {
            if (this.OnUpdateFileFinished != null)
                this.OnUpdateFileFinished(this, args);
        }

        public void RaiseUpdateFileError(OperateFileErrorArgs args)
        {
            if (this.OnUpdateFileError != null)
                this.OnUpdateFileError(this, args);
        }

        public void RaiseUpdateDataBaseError(OperateFileErrorArgs args)
        {
            if (this.OnUpdateDataBaseError != null)
                this.OnUpdateDataBaseError(this, args);
        }

        public BackgroundWorker bw;

        public FileUpdate()
        {
            bw = new BackgroundWorker();
        }
        /// <summary>
        /// Handlers are attached on each call and detached in bw_RunWorkerCompleted, so a later run
        /// after completion starts with exactly one handler of each kind.
        /// </summary>
        public void BeginUpdateFile()
        {
            bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

            bw.RunWorkerAsync();


        }


        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bw.DoWork -= new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);

        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            DoUpdateFiles();

        }

        /// <summary>
        /// StopService runs outside the try, so an exception from it escapes this method instead of
        /// raising OnUpdateFileError. Inside the try, a manifest load failure, a malformed entry or
        /// a path rejected by EnsureWithinFolder ends the whole loop and is reported once with an
        /// empty file name. Failures inside an operation handler are reported for that entry, and
        /// the loop continues.
        /// </summary>
        public void DoUpdateFiles()
        {

            ServiceCommon.StopService(true);
            try
            {
                DateTime start = DateTime.Now;

                XmlDocument xmlDoc = new XmlDocument();

                xmlDoc.Load(CommonInfo.UpdateFileConfig);

                string errorMessage = "";

                // Each child of the selected node is one entry; a missing name, folder or
                // operation child throws on InnerText and aborts the remaining entries through the
                // outer catch.
                foreach (XmlNode xmlNode in xmlDoc.SelectSingleNode(EncodedStrings.Get(5512)).ChildNodes)
                {
                    string fileName = xmlNode.SelectSingleNode(EncodedStrings.Get(5534)).InnerText.Trim();
                    string folderPath = xmlNode.SelectSingleNode(EncodedStrings.Get(5554)).InnerText.Trim();
                    string operation = xmlNode.SelectSingleNode(EncodedStrings.Get(5582)).InnerText.Trim();

                    // The three roots are read again for every entry and kept unchanged in
                    // oriRoot, unZipRoot and backUpRoot as the bounds for EnsureWithinFolder.
                    string OriFolder = GetLatestVisionInfo.GetInstallDir();
                    string UnZipFolder = CommonInfo.UnZipFolder;
                    string BackUpFolder = CommonInfo.BackUpFolder;

                    string oriRoot = OriFolder;
                    string unZipRoot = UnZipFolder;
                    string backUpRoot = BackUpFolder;

                    // folderPath is checked against each root before any directory is created, so
                    // a relative path with .. segments cannot create folders outside the roots; an
                    // empty folderPath leaves the files directly in the roots.
                    if (!string.IsNullOrEmpty(folderPath))
                    {
                        EnsureWithinFolder(oriRoot, Path.Combine(oriRoot, folderPath));
                        EnsureWithinFolder(unZipRoot, Path.Combine(unZipRoot, folderPath));
                        EnsureWithinFolder(backUpRoot, Path.Combine(backUpRoot, folderPath));

                        OriFolder = Path.Combine(OriFolder, folderPath);

                        if (!Directory.Exists(OriFolder))
                        {
                            Directory.CreateDirectory(OriFolder);
                        }

                        UnZipFolder = Path.Combine(UnZipFolder, folderPath);
                        if (!Directory.Exists(UnZipFolder))
                        {
                            Directory.CreateDirectory(UnZipFolder);
                        }

                        BackUpFolder = Path.Combine(BackUpFolder, folderPath);
                        if (!Directory.Exists(BackUpFolder))
                        {
                            Directory.CreateDirectory(BackUpFolder);
                        }
                    }

                    // tempOriFolder keeps the install-side directory without the file name; the
                    // database and executable handlers use it as install folder and working
                    // directory.
                    string tempOriFolder = OriFolder;


                    OriFolder = OriFolder + EncodedStrings.Get(5612) + fileName;

                    UnZipFolder = UnZipFolder + EncodedStrings.Get(5618) + fileName;

                    BackUpFolder = BackUpFolder + EncodedStrings.Get(5624) + fileName;

                    // Checked again after fileName is appended, so a file name with
                    // parent-directory segments is rejected here even when folderPath passed.
                    EnsureWithinFolder(oriRoot, OriFolder);
                    EnsureWithinFolder(unZipRoot, UnZipFolder);
                    EnsureWithinFolder(backUpRoot, BackUpFolder);


                    // Operation names are compared in lower case; an entry that matches none of
                    // the five names is skipped without any event.
                    if (operation.ToLower() == EncodedStrings.Get(5630))
                    {
                        try
                        {
                            DoAddFile(UnZipFolder, OriFolder, fileName, false);



                        }
                        catch (Exception e1)
                        {
                            MelreniaLogger.Log_Error(this, errorMessage + e1.Message);
                            RaiseUpdateFileError(new OperateFileErrorArgs(fileName, e1.Message, FileOperation.新增文件));


                        }

                        continue;
                    }




                    if (operation.ToLower() == EncodedStrings.Get(5640))
                    {
                        try
                        {
                            DoDelFile(OriFolder, BackUpFolder, fileName, false);




                        }
                        catch (Exception e5)
                        {

                            MelreniaLogger.Log_Error(this, EncodedStrings.Get(5656) + e5.Message);
                            RaiseUpdateFileError(new OperateFileErrorArgs(fileName, e5.Message, FileOperation.删除文件));
                        }
                        continue;
                    }


                    if (operation.ToLower() == EncodedStrings.Get(5686))
                    {
                        try
                        {
                            DoUpdateFile(UnZipFolder, OriFolder, fileName, BackUpFolder, false);




                        }
                        catch (Exception e3)
                        {
                            MelreniaLogger.Log_Error(this, fileName + EncodedStrings.Get(5702) + e3.Message);
                            RaiseUpdateFileError(new OperateFileErrorArgs(fileName, e3.Message, FileOperation.更新文件));


                        }
                        continue;
                    }


                    if (operation.ToLower() == EncodedStrings.Get(5732))
                    {
                        try
                        {
                            // Gets the unzipped script path and the entry's install directory; the
                            // database file name is appended inside DoUpdateDataBase.
                            DoUpdateDataBase(UnZipFolder, tempOriFolder);




                        }
                        catch (Exception e7)
                        {


                            MelreniaLogger.Log_Error(this, EncodedStrings.Get(5752) + e7.Message);
                            RaiseUpdateDataBaseError(new OperateFileErrorArgs(fileName, e7.Message, FileOperation.更新数据库));
                        }
                        continue;
                    }


                    if (operation.ToLower() == EncodedStrings.Get(5784))
                    {
                        try
                        {
                            // Runs the unzipped file itself, with the entry's install directory as
                            // its working directory.
                            DoExecutable(UnZipFolder, tempOriFolder);
                        }
                        catch (Exception e3)
                        {
                            MelreniaLogger.Log_Error(this, EncodedStrings.Get(5796) + e3.Message);
                            RaiseUpdateDataBaseError(new OperateFileErrorArgs(fileName, e3.Message, FileOperation.执行应用程序));

                        }
                        continue;

                    }





                }

                DateTime end = DateTime.Now;

                // Success is reported as true with the elapsed time even when some entries raised
                // errors, because those errors are caught inside the loop.
                RaiseUpdateFileFinished(new FinishedArgs(true, null, end - start));
            }
            catch (Exception e)
            {

                RaiseUpdateFileError(new OperateFileErrorArgs("", e.Message, FileOperation.更新文件));
            }





        }

        /// <summary>
        /// Throws IOException unless path resolves inside baseFolder or to baseFolder itself. Both
        /// sides go through GetFullPath, so .. segments collapse before comparing, and root ends in
        /// one separator so C:\AppOld does not count as inside C:\App. Example: base C:\App gives
        /// root C:\App\. C:\App\bin\a.dll passes, C:\App passes through the second test, and
        /// C:\App\..\x.dll becomes C:\x.dll and throws. The comparison ignores case, and an empty
        /// base means the current directory.
        /// </summary>
        private static void EnsureWithinFolder(string baseFolder, string path)
        {
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase)
                && !string.Equals(full.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar, root, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("Path is outside of the target folder: " + path);
            }
        }

        /// <summary>
        /// Copies the unzipped file over the install path, replacing any existing file. The forward
        /// record stores an empty original location and puts the installed path in the backup slot,
        /// which is the path RollFiles' delete branch removes.
        /// </summary>
        private void DoAddFile(string unZipFile, string originalFile, string fileName, bool isRollBack)
        {

            File.Copy(unZipFile, originalFile, true);

            if (!isRollBack)
            {
                FileRecord(fileName, "", originalFile, EncodedStrings.Get(5830));
                RaiseUpdateFileChanged(new OperatFileArgs(true, fileName, null, FileOperation.新增文件));
            }
            else
            {
                RaiseUpdateFileChanged(new OperatFileArgs(true, fileName, null, FileOperation.回滚文件));
            }
        }



        /// <summary>
        /// Forward, this copies an existing installed file to the backup path and records both
        /// paths, raising the changed event even when there was nothing to copy. On rollback it
        /// deletes originalFile, which RollFiles fills from a record's backup location.
        /// </summary>
        private void DoDelFile(string originalFile, string backupFile, string fileName, bool isRollBack)
        {

            if (!isRollBack)
            {
                if (File.Exists(originalFile))
                {
                    File.Copy(originalFile, backupFile, true);
                    FileRecord(fileName, originalFile, backupFile, EncodedStrings.Get(5846));
                }
                RaiseUpdateFileChanged(new OperatFileArgs(true, fileName, null, FileOperation.删除文件));
            }
            else
            {
                File.Delete(originalFile);
                RaiseUpdateFileChanged(new OperatFileArgs(true, fileName, null, FileOperation.回滚文件));
            }


        }


        /// <summary>
        /// Forward, the installed file is backed up when present and then overwritten from the
        /// unzipped copy; the record keeps both paths so RollFiles' fallback branch can copy the
        /// backup back. On rollback the call gets backup, original, name and an empty string, and
        /// no backup or record is made.
        /// </summary>
        private void DoUpdateFile(string unzipFile, string originalFile, string fileName, string backupFile, bool isRollBack)
        {

            if (!isRollBack)
            {
                if (File.Exists(originalFile))
                    File.Copy(originalFile, backupFile, true);
            }

            try
            {

                File.Copy(unzipFile, originalFile, true);


            }
            catch (Exception e)
            {
                throw e;
            }

            if (!isRollBack)
            {
                FileRecord(fileName, originalFile, backupFile, EncodedStrings.Get(5856));
                RaiseUpdateFileChanged(new OperatFileArgs(true, fileName, null, FileOperation.更新文件));
            }
            else
            {
                RaiseUpdateFileChanged(new OperatFileArgs(true, fileName, null, FileOperation.回滚文件));
            }


        }




        /// <summary>
        /// upDataBaseScript is the script file and installFolder is the install directory. It throws if
        /// either the script or the database file is absent.
        /// </summary>
        private void DoUpdateDataBase(string upDataBaseScript, string installFolder)
        {

            // Needs a database file under installFolder and a script file, and throws if either is
            // missing; an empty or whitespace-only script returns without opening the database.
            if (File.Exists(installFolder + EncodedStrings.Get(5872)))
            {

                string sqls = "";

                if (File.Exists(upDataBaseScript))
                {
                    sqls = File.ReadAllText(upDataBaseScript).Trim();

                    if (sqls.Trim().Length > 0)
                    {
                        // The text is split on every ';', so a semicolon inside a string literal
                        // would split that statement; blank pieces, such as the one after a
                        // trailing ';', are skipped.
                        string[] ssqls = sqls.Split(';');

                        string s = installFolder + EncodedStrings.Get(5910);

                        SQLiteConnection conn = new SQLiteConnection();
                        SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
                        builder.DataSource = s;
                        builder.Password = EncodedStrings.Get(5948);

                        conn.ConnectionString = builder.ToString();
                        conn.Open();


                        // Statements run one at a time on one connection with no transaction, so
                        // statements before a failing one stay applied.
                        foreach (string eachsql in ssqls)
                        {
                            if (!string.IsNullOrEmpty(eachsql.Trim()))
                            {
                                try
                                {
                                    SQLiteCommand cmd = new SQLiteCommand()
                                    {

                                        CommandText = eachsql.Trim(),
                                        Connection = conn

                                    };

                                    cmd.ExecuteNonQuery();

                                }

                                catch (Exception e)
                                {
                                    // A failing statement that contains this marker string is
                                    // ignored whatever the error message says; any other failure
                                    // is rethrown and ends the script run.
                                    if (eachsql.IndexOf(EncodedStrings.Get(5976)) >= 0)
                                    {

                                        if (e.Message.IndexOf(EncodedStrings.Get(6000)) >= 0)
                                        {
                                            //column is existed
                                        }
                                    }
                                    else
                                    {
                                        throw e;
                                    }


                                }
                            }


                        }

                        conn.Close();
                    }

                }
                else
                {
                    throw new Exception(EncodedStrings.Get(6046));
                }



            }
            else
            {
                throw new Exception(EncodedStrings.Get(6064));
            }





        }

        /// <summary>
        /// Starts execFile in workingDirectory with a hidden window and blocks the update thread
        /// until it exits. Start errors are logged and swallowed, so the caller raises no event for
        /// them. The finally kills a process that is still running, and the
        /// InvalidOperationException catch covers HasExited on a process that never started.
        /// </summary>
        private void DoExecutable(string execFile, string workingDirectory)
        {
            Process process = new Process();
            try
            {
                process.StartInfo.FileName = execFile;
                process.StartInfo.WorkingDirectory = workingDirectory;
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process.Start();
                process.WaitForExit();


            }
            catch (Exception e)
            {
                MelreniaLogger.Log_Error(this, EncodedStrings.Get(6084) + e.Message);
                return;
            }
            finally
            {
                if (process != null)
                {
                    try
                    {
                        if (!process.HasExited)
                            process.Kill();
                    }
                    catch (InvalidOperationException)
                    {
                    }
                }
            }

        }

        /// <summary>
        /// Appends in operation order and the list is never cleared; database and executable
        /// entries add nothing, so RollFiles restores files only.
        /// </summary>
        private void FileRecord(string fileName, string oriLocation, string backupLocation, string roll)
        {
            fileInfos.Add(new UpdateFileRecord(fileName, oriLocation, backupLocation, roll));

        }

        private List<UpdateFileRecord> fileInfos = new List<UpdateFileRecord>();


        /// <summary>
        /// Replays fileInfos in recorded order, not reversed, and chooses an action by
        /// RollBackOperation. One marker copies BackUpLocation over OriLocation, another deletes
        /// BackUpLocation, and any other value copies the backup over OriLocation through
        /// DoUpdateFile. Exceptions propagate, so the rollback stops at the first failing record.
        /// </summary>
        public void RollFiles()
        {
            foreach (UpdateFileRecord info in fileInfos)
            {

                if (info.RollBackOperation == EncodedStrings.Get(6106))
                {
                    DoAddFile(info.BackUpLocation, info.OriLocation, info.FileName, true);
                    continue;
                }


                if (info.RollBackOperation == EncodedStrings.Get(6116))
                {
                    DoDelFile(info.BackUpLocation, "", info.FileName, true);

                    continue;
                }

                DoUpdateFile(info.BackUpLocation, info.OriLocation, info.FileName, "", true);
            }
        }

    }

    /// <summary>
    /// One applied update step (file, original and backup locations, and the operation that
    /// undoes it), kept by FileRecord for RollFiles.
    /// </summary>
    public class UpdateFileRecord
    {

        private string fileName;
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        private string oriLocation;

        public string OriLocation
        {
            get { return oriLocation; }
            set { oriLocation = value; }
        }
        private string backUpLocation;

        public string BackUpLocation
        {
            get { return backUpLocation; }
            set { backUpLocation = value; }
        }

        private string rollBackOperation;

        public string RollBackOperation
        {
            get { return rollBackOperation; }
            set { rollBackOperation = value; }
        }
        public UpdateFileRecord(string fileName, string oriLocation, string backupLocation, string rollBackOperation)
        {
            FileName = fileName;
            OriLocation = oriLocation;
            BackUpLocation = backupLocation;
            RollBackOperation = rollBackOperation;
        }

    }
}
