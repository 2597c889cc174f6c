/*
 * Extracts a zip archive into a target folder, both paths read from CommonInfo. It runs either
 * synchronously through DoUnZipFile or on a BackgroundWorker through BeginUnZipFile. Entries are
 * read in order from a ZipInputStream: folders are created, file data is copied in 2048-byte
 * chunks, and each entry's outcome is reported through the changed or error event. Each target
 * path is checked by IsInsideDestination before it is created. The two EventArgs classes carry
 * per-entry results and error messages to subscribers.
 */
using System;
using System.ComponentModel;
using ICSharpCode.SharpZipLib.Zip;
using System.IO;
using Melrenia.BRISAVO.Client.AutoUpdater.Common;

namespace Updater
{
    /// <summary>
    /// Zip解压缩文件
    /// </summary>
    public class UnZipFile
    {
        /// <summary>
        /// 异步原件
        /// </summary>
        public BackgroundWorker bw;
        /// <summary>
        /// 要解压的文件
        /// </summary>
        public string ToUnZipFile
        {
            // Read from CommonInfo on each access, so a change there is picked up by the next use
            // inside DoUnZipFile.
            get { return CommonInfo.ZipFile; }
        }
        /// <summary>
        /// 解压的目标文件夹
        /// </summary>
        public string Destination
        {
            get { return CommonInfo.UnZipFolder; }
        }
        public event EventHandler<OperatFileArgs> OnUnZipFileChanged;
        public event EventHandler<FinishedArgs> OnUnZipFileFinished;
        public event EventHandler<OperateFileErrorArgs> OnUnZipFileError;

        /// <summary>
        /// Each Raise method does nothing when no handler is attached.
        /// </summary>
        public void RaiseUnZipFileChanged(OperatFileArgs args)
        {
            if (OnUnZipFileChanged != null)
                OnUnZipFileChanged(this,args);       
        }

        public void RaiseUnZipFileFinished(FinishedArgs args)
        {
            if (OnUnZipFileFinished != null)
                OnUnZipFileFinished(this, args);
        }

        public void RaiseUnZipFileError(OperateFileErrorArgs args)
        {
            if (OnUnZipFileError != null)
                OnUnZipFileError(this, args);
        }

        public UnZipFile()
        {
            bw = new BackgroundWorker();
        }

        /// <summary>
        /// 开始解压文件.
        /// </summary>
        public void BeginUnZipFile()
        {
            // Handlers are attached here and detached in bw_RunWorkerCompleted, so each call
            // attaches them once; events raised by DoUnZipFile then run on the worker's thread
            // rather than the caller's.
            bw.DoWork += bw_DoWork;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            bw.RunWorkerAsync();
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bw.DoWork -= bw_DoWork;
            bw.RunWorkerCompleted -= bw_RunWorkerCompleted; 
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            DoUnZipFile();
        }

        public void DoUnZipFile()
        {
            // Used with endTime to build the elapsed TimeSpan passed in FinishedArgs.
            DateTime startTime = DateTime.Now;
            ZipInputStream zipStream = null;
            try
            {                                
                // CreateDirectory does nothing when the folder already exists.
                Directory.CreateDirectory(Destination);
                zipStream = new ZipInputStream(File.OpenRead(ToUnZipFile));

                ZipEntry theEntry;
                // GetNextEntry returns null after the last entry; between calls, zipStream itself
                // yields the current entry's data.
                while ((theEntry = zipStream.GetNextEntry()) != null)
                {
                    //判断当前文件下是否有文件夹存在.

                    if (theEntry.Name.IndexOf(TodoRES_CODING.T____.I____.D____.O_____.__再次有乱码问题_____.__iDoWork___.sxZyRfrhw(164)) >= 0)
                    {
                        // The folder part is the name up to the last occurrence of this lookup
                        // string; this line and the next sit outside the inner try, so an
                        // exception from them reaches the outer catch and ends the whole
                        // extraction.
                        var index = theEntry.Name.LastIndexOf(TodoRES_CODING.T____.I____.D____.O_____.__再次有乱码问题_____.__iDoWork___.sxZyRfrhw(170));
                        var dir = theEntry.Name.Substring(0, index);
                        try
                        {
                            string dirPath = Destination + TodoRES_CODING.T____.I____.D____.O_____.__再次有乱码问题_____.__iDoWork___.sxZyRfrhw(176) + dir + TodoRES_CODING.T____.I____.D____.O_____.__再次有乱码问题_____.__iDoWork___.sxZyRfrhw(182);
                            if (!IsInsideDestination(dirPath))
                                throw new IOException("Entry path is outside the destination folder: " + dir);
                            Directory.CreateDirectory(dirPath);
                            RaiseUnZipFileChanged(new OperatFileArgs(true,dir,null,FileOperation.创建文件夹));
                        }
                        catch (Exception ex)
                        {
                            // A folder failure does not skip the entry; its file write is still
                            // attempted below.
                            RaiseUnZipFileError(new OperateFileErrorArgs(dir,ex.Message,FileOperation.创建文件夹));
                        }                        
                    }

                    //文件夹条目不需要解压.
                    if (theEntry.IsDirectory) continue;

                    int size = 2048;
                    byte[] data = new byte[size];
                    FileStream fs = null;
                    try
                    {
                        //解压到这个文件. 
                        string filePath = Destination + TodoRES_CODING.T____.I____.D____.O_____.__再次有乱码问题_____.__iDoWork___.sxZyRfrhw(188) + theEntry.Name;
                        if (!IsInsideDestination(filePath))
                            throw new IOException("Entry path is outside the destination folder: " + theEntry.Name);
                        fs = File.Create(filePath);
                        while (true)
                        {
                            // Example: a 5000-byte entry is read as 2048, 2048 and 904 bytes, then
                            // Read returns 0 and the loop breaks.
                            size = zipStream.Read(data, 0, data.Length);
                            if (size > 0)
                            {
                                fs.Write(data, 0, size);
                            }
                            else
                            {
                                break;
                            }                        
                        }
                        RaiseUnZipFileChanged(new OperatFileArgs(true, theEntry.Name, null, FileOperation.解压缩文件));
                        fs.Close();
                    }
                    catch (Exception ex)
                    {
                        // The failure is reported per entry and the loop moves on to the next
                        // entry.
                        RaiseUnZipFileError(new OperateFileErrorArgs(theEntry.Name,ex.Message,FileOperation.解压缩文件));
                    }
                    finally
                    {
                        if (fs != null) fs.Close();
                    }
                }
                zipStream.Close();

                DateTime endTime = DateTime.Now;
                // Reached only after the whole archive was walked; per-entry failures are reported
                // only through the error event, and FinishedArgs is still given true.
                RaiseUnZipFileFinished(new FinishedArgs(true, null, endTime - startTime));               
            }
            catch (Exception ex)
            {
                // Failures outside the per-entry handlers, such as the archive not opening, end
                // the extraction with an empty file name and no finished event.
                RaiseUnZipFileError(new OperateFileErrorArgs("", ex.Message, FileOperation.解压缩文件));
            }
            finally
            {
                if (zipStream != null) zipStream.Close();
            }
        }

        private bool IsInsideDestination(string path)
        {
            string root = Path.GetFullPath(Destination).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }
    }
    /// <summary>
    /// Reports one successful folder creation or file extraction; within this file Error is always
    /// passed as null.
    /// </summary>
    public class OperatFileArgs : EventArgs {
        bool _isSuccess;
public bool IsSuccess {
get { return _isSuccess; }
set { _isSuccess = value; }
}
Exception exception;
public Exception Error {
get { return exception; }
set { exception = value; }
}
string _fileName;
public string FileName {
get { return _fileName; }
set { _fileName = value; }
}

FileOperation _operation;
public FileOperation Operation {
get { return _operation; }
set { _operation = value; }
}

public OperatFileArgs(bool isSuccess,string fileName,Exception error,FileOperation operation) {
IsSuccess=isSuccess;
FileName=fileName;
Error=error;
Operation=operation;
}
}
    /// <summary>
    /// Carries the failed entry name, the exception's message text rather than the exception
    /// object, and which operation failed.
    /// </summary>
    public class OperateFileErrorArgs:EventArgs {
        string _fileName;

        public string FileName {
            get { return _fileName; }
            set { _fileName = value; }
        }

        FileOperation _operation;

        public FileOperation Operation {
            get { return _operation; }
            set { _operation = value; }
        }
        string errorInfo;

        public string ErrorInfo {
            get { return errorInfo; }
            set { errorInfo = value; }
        }

        public OperateFileErrorArgs(string fileName,string error,FileOperation operation) {
            FileName=fileName;
            ErrorInfo = error;
            Operation=operation;
        }
    }
}
