/*
 * Deletes leftover update artifacts: one file, CommonInfo.ZipFile, and three folders, UnZipFolder,
 * BackUpFolder and UpdateFolder, in that order. BeginClear runs DoClear on the shared
 * BackgroundWorker. Each deletion is tried on its own, so a failure on one item does not stop the
 * rest. Each success raises OnClearFileChanged, each failure raises OnClearFileError, and a final
 * OnClearFileFinished reports the elapsed time.
 */
using System;
using System.ComponentModel;
using System.IO;
using Melrenia.BRISAVO.Client.AutoUpdater.Common;

namespace Updater
{
    /// <summary>
    /// 清除残留文件
    /// </summary>
    public class ClearResource
    {
        #region bw
        /// <summary>
        /// Created once in the constructor and reused by every BeginClear call; its handlers are
        /// attached per run and detached when the run completes.
        /// </summary>
        public BackgroundWorker bw; 
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ClearResource()
        {
            bw = new BackgroundWorker();
        }
        #endregion

        #region 事件
        /// <summary>
        /// When started through BeginClear, these events are raised on the worker thread. When
        /// DoClear is called directly, they are raised on the caller's thread.
        /// </summary>
        public event EventHandler<OperatFileArgs> OnClearFileChanged;
        public event EventHandler<FinishedArgs> OnClearFileFinished;
        public event EventHandler<OperateFileErrorArgs> OnClearFileError;
        #endregion

        #region 触发事件
        public void RaiseClearFileChanged(OperatFileArgs args)
        {
            if (OnClearFileChanged != null)
            {
                OnClearFileChanged(this, args);
            }
        }

        public void RaiseClearFileFinished(FinishedArgs args)
        {
            if(OnClearFileFinished!=null)
            {
                OnClearFileFinished(this,args);
            }
        }

        public void RaiseClearFileError(OperateFileErrorArgs args)
        {
            if(OnClearFileError!=null)
            {
                OnClearFileError(this,args);
            }
        }
        #endregion

        /// <summary>
        /// 开始清除残留文件
        /// </summary>
        public void BeginClear()
        {
            // Handlers are added on every start and removed in bw_RunWorkerCompleted, so that a
            // second run does not call DoClear twice. RunWorkerAsync throws if the worker is still
            // busy.
            bw.DoWork+=new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted+=new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            bw.RunWorkerAsync();
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Removing freshly created delegates works because delegates compare equal by target
            // and method.
            bw.DoWork-=new DoWorkEventHandler(bw_DoWork);
            bw.RunWorkerCompleted-=new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
        }

        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            DoClear();
        }

        #region 清理残留
        /// <summary>
        /// 清理残留
        /// </summary>
        public void DoClear()
        {
            DateTime start = DateTime.Now;
            try
            {
                // File.Delete does not throw for a missing file, so a missing zip is reported as a
                // success.
                File.Delete(CommonInfo.ZipFile);
                RaiseClearFileChanged(new OperatFileArgs(true,CommonInfo.ZipFile,null,FileOperation.删除文件));
            }
            catch (Exception)
            {
                RaiseClearFileError(new OperateFileErrorArgs(CommonInfo.ZipFile,null,FileOperation.删除文件));
            }

            try
            {
                // The delete is recursive. Directory.Delete throws for a missing folder, so an
                // absent folder raises the error event.
                Directory.Delete(CommonInfo.UnZipFolder,true);
                RaiseClearFileChanged(new OperatFileArgs(true,CommonInfo.UnZipFolder,null,FileOperation.删除文件));
            }
            catch (Exception)
            {
                RaiseClearFileError(new OperateFileErrorArgs(CommonInfo.UnZipFolder,null,FileOperation.删除文件));
            }

            try
            {
                Directory.Delete(CommonInfo.BackUpFolder,true);
                RaiseClearFileChanged(new OperatFileArgs(true,CommonInfo.BackUpFolder,null,FileOperation.删除文件));
            }
            catch (Exception)
            {
                RaiseClearFileError(new OperateFileErrorArgs(CommonInfo.BackUpFolder,null,FileOperation.删除文件));
            }

            try
            {
                Directory.Delete(CommonInfo.UpdateFolder,true);
                RaiseClearFileChanged(new OperatFileArgs(true,CommonInfo.UpdateFolder,null,FileOperation.删除文件));
            }
            catch (Exception)
            {
                RaiseClearFileError(new OperateFileErrorArgs(CommonInfo.UpdateFolder,null,FileOperation.删除文件));
            }
            // Every path reaches this point, so the finish event always reports true, with the
            // span from start to end.
            DateTime complete = DateTime.Now;
            RaiseClearFileFinished(new FinishedArgs(true,null,complete-start));
        } 
        #endregion
    }
}
