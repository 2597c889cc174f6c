/*
 * Runs the updater as a single instance: the static constructor picks a mutex name from the system
 * type. OnStartup opens that named mutex and either shows MainWindow, passing on any command-line
 * arguments, or warns and shuts down. OnExit closes the mutex handle.
 */
using System;
using System.Linq;
using System.Windows;
using System.Threading;


namespace Updater
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        static string MutexLabel;

        static App()
        {
            MutexLabel = EncodedStrings.Get(5430);

            // The mutex name depends on SysType, so the single-instance check is keyed to that
            // system type.
            if (Melrenia.BRISAVO.Client.WPF.SysInfo.SysInfo.SysType == Melrenia.BRISAVO.Client.WPF.SysInfo.SystypeEnum.Client)
            {
                MutexLabel = EncodedStrings.Get(5450);
            }
            else
            {
                MutexLabel = EncodedStrings.Get(5470);
            }
        }
        Mutex instanceMutex;

        protected override void OnStartup(StartupEventArgs e)
        {
            bool createdNew;
            // createdNew is false when another process already holds this name. The mutex is kept in a
            // field so it stays alive until OnExit.
            instanceMutex = new System.Threading.Mutex(false, MutexLabel, out createdNew);

            if (createdNew)
            {

                MainWindow mw = null;

                if (e.Args.Count() > 0)
                {
                    mw = new MainWindow(e.Args);

                }
                else
                {

                    mw = new MainWindow();


                }

                mw.Show();
            }
            else
            {


                // A second instance never shows a window, but it still holds a handle to the
                // existing mutex, and OnExit closes that handle.
                MessageBox.Show(EncodedStrings.Get(5490));

                this.Shutdown();
            }

        }

        protected override void OnExit(ExitEventArgs e)
        {
            base.OnExit(e);

            instanceMutex.Close();
        }
    }
}
