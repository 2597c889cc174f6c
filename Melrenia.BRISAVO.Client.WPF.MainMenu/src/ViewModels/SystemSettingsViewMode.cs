/*
 * Backs a settings dialog with two independent choices: what closing the window does, and whether
 * the program starts with Windows. The constructor loads the current state. It reads the close
 * choice from QuitInfo's config file in the application base directory, and the start-up choice
 * from a value named appName under the machine-wide Run registry key. AutomaticLoginCommand runs
 * ApplySettings, which writes both choices back, also stores the close choice on the current user,
 * shows a result message and sets CloseWindow. QuitInfo is a static reader and writer for that
 * config file and keeps no state.
 */
namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels
{
    using Melrenia.BRISAVO.Client.WPF.Common;
    using Melrenia.BRISAVO.Client.WPF.Common.UserInfoIOFile;
    using Melrenia.BRISAVO.Client.WPF.SysInfo;
    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
    using Microsoft.Win32;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.Runtime.CompilerServices;
    using System.IO;

    [Export]
    public class SystemSettingsViewMode : Confirmation, INotifyPropertyChanged
    {
        #region 变量声明

        /// <summary>
        /// Name of the Run-key value for this program, chosen in the constructor from the system
        /// type; the read there and SetAutoRun both use it.
        /// </summary>
        private string appName;
        private UserIOFileInfo userIOFileInfo;
        private bool _automatic_login;
        private bool _start_login;
        /// <summary>
        /// Quit, Min and Alert mirror the three states of the stored close choice (true, false,
        /// none). The constructor sets exactly one of them, but nothing here keeps them exclusive
        /// afterwards.
        /// </summary>
        private bool _quit;
        private bool _min;
        private bool _alert;
        private DelegateCommand _AutomaticLoginCommand;
        /// <summary>
        /// Starts null and becomes true when ApplySettings ends, whether it succeeded or failed.
        /// </summary>
        private bool? _CloseWindow;

        #endregion

        #region 实现接口

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region 属性定义

        /// <summary>
        /// 自动登录
        /// </summary>
        public bool Automatic_login
        {
            get
            {
                return this._automatic_login;
            }
            // Raises PropertyChanged on every assignment, even an unchanged value; the other
            // properties follow the same pattern.
            set
            {
                this._automatic_login = value;
                this.RaisePropertyChanged("Automatic_login");
            }

        }
        public bool Start_login
        {
            get
            {
                return this._start_login;
            }
            set
            {
                this._start_login = value;
                this.RaisePropertyChanged("Start_login");
            }

        }
        public bool Quit
        {
            get
            {
                return this._quit;
            }
            set
            {
                this._quit = value;
                this.RaisePropertyChanged("Quit");
            }

        }
        public bool Min
        {
            get
            {
                return this._min;
            }
            set
            {
                this._min = value;
                this.RaisePropertyChanged("Min");
            }

        }

        public bool Alert
        {
            get
            {
                return this._alert;
            }
            set
            {
                this._alert = value;
                this.RaisePropertyChanged("Alert");
            }

        }

        public DelegateCommand AutomaticLoginCommand
        {
            get
            {
                return this._AutomaticLoginCommand;
            }
            set
            {
                this._AutomaticLoginCommand = value;
                this.RaisePropertyChanged("AutomaticLoginCommand");
            }
        }
        public bool? CloseWindow
        {
            get
            {
                return this._CloseWindow;
            }
            set
            {
                this._CloseWindow = value;
                this.RaisePropertyChanged("CloseWindow");
            }

        }
        #endregion

        /// <summary>
        /// 构造方法
        /// </summary>
        [ImportingConstructor]
        public SystemSettingsViewMode()
        {
            // Default value name, replaced when the system type is SEM_S, so the two system types
            // use different Run entries.
            appName = "ESEMTBASEMAPEX";
            this._CloseWindow = null;
            if (SysInfo.SysType == SystypeEnum.SEM_S)
            {
                appName = "ESEMTBASEMAP";
            }

            //读取退出设置
            bool? type = QuitInfo.GetQuitInfo();
            // A missing file, or content other than exactly true or false, gives null, which
            // selects Alert.
            if (!type.HasValue)
            {
                this.Alert = true;
            }
            else
            {
                // true selects Quit, false selects Min.
                if (type.HasValue && type.Value)
                {
                    this.Quit = true;
                }
                else
                {
                    this.Min = true;
                }
            }

            RegistryKey regkey = null;
            // Only read here, so the key is opened read-only: any user can open it.
            regkey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", false);
            if (regkey == null)
            {
                // If the Run key is absent it is created, so the read below always has a key
                // object.
                regkey = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run");
            }
            try
            {
                // GetValue returns null when the value is absent, so ToString throws and the catch
                // sets Start_login to false; a present but blank path leaves it at its default
                // false.
                string path = regkey.GetValue(appName).ToString();
                if (path.Trim().Length > 0)
                {
                    Start_login = true;
                }
            }
            catch (Exception)
            {
                Start_login = false;
            }
            finally
            {
                if (regkey != null)
                {
                    regkey.Close();
                }
            }
            // Created last, after the state it writes back has been loaded.
            this.AutomaticLoginCommand = new DelegateCommand(this.ApplySettings);
        }

        /// <summary>
        /// 方法
        /// </summary>
        private void ApplySettings()
        {
            try
            {
                bool? type = null;
                // Min wins over Quit if both are set. With neither (Alert chosen), type stays null
                // and SetQuitInfo deletes the config file. Example: Min false and Quit true gives
                // true, saved as the text true.
                if(Min) type = false;
                else if(Quit) type = true;
                QuitInfo.SetQuitInfo(type);
                // The shell reads the choice from the user's saved login, as the quit dialog saves it.
                UserInfo.Instance.CurrentUser.Quit_Alert = type;
                // Persists the current user record with its updated Quit_Alert.
                new UserIOFileInfo().SetClientUserInfo(UserInfo.Instance.CurrentUser, null);

                // Full path of the executable expected in the base directory; SetAutoRun stores it
                // as the Run value.
                string exePath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SysInfo.ProductName));
                if (Start_login)
                {
                    SetAutoRun(exePath, true);
                }
                else
                {
                    SetAutoRun(exePath, false);
                }
                MessageBoxInDispatcher.Show("操作成功!");
            }
            catch
            {
                // Any exception from the steps above, such as a failed config-file write, ends
                // here instead of reaching the caller.
                MessageBoxInDispatcher.Show("操作失败!");
            }
            finally
            {
                // Runs after both success and failure, so the dialog's close signal is always
                // raised.
                this.CloseWindow = true;
            }


        }

        /// <summary>
        /// 设置开机是否自动启动。
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="isAutoRun"></param>
        public void SetAutoRun(string fileName, bool isAutoRun)
        {
            RegistryKey reg = null;
            try
            {
                // A missing executable throws into the empty catch below, so nothing is written
                // and the caller is not told; ApplySettings still shows its success message.
                if (!System.IO.File.Exists(fileName))
                {
                    throw new Exception("该文件不存在!");
                }
                string path = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";
                reg = Registry.LocalMachine.OpenSubKey(path, true);    //false不可编辑
                if (reg == null) { reg = Registry.LocalMachine.CreateSubKey(path); }
                if (isAutoRun)
                {
                    // Overwrites any existing value of the same name.
                    reg.SetValue(appName, fileName);
                     
                }
                else
                {
                    // DeleteValue throws when the value does not exist; the empty catch absorbs
                    // it, so turning auto-run off when it is already off does nothing.
                    reg.DeleteValue(appName);
                }
            }
            catch
            {
            }
            finally
            {
                if (reg != null)
                {
                    reg.Close();
                }
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="propertyName"></param>
        public void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers, such as while the constructor runs, nothing is raised.
            if (this.PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }

        }
    }

    public class QuitInfo
    {
        public static bool? GetQuitInfo()
        {
            // Same path that SetQuitInfo writes, so the two methods share one file.
            string path = AppDomain.CurrentDomain.BaseDirectory + "/QuitInfo.cfg";
            if (System.IO.File.Exists(path))
            {
                string content = System.IO.File.ReadAllText(path);
                // Comparison is exact and case-sensitive with no trimming, so True, or true
                // followed by a newline, reads as null.
                if (content == "true")
                {
                    return true;
                }
                else if (content == "false")
                {
                    return false;
                }
                else
                {
                    return null;
                }
            }
            return null;
        }
        public static void SetQuitInfo(bool? value)
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "/QuitInfo.cfg";
            // A null value removes the file, which GetQuitInfo then reads as null, so the none
            // state survives a save and reload.
            if (!value.HasValue)
            {
                File.Delete(path);
                return;
            }
            if (!File.Exists(path))
            {
                var f = File.Create(path);
                f.Close();
            }
            // Lower-casing yields exactly true or false, the only two strings GetQuitInfo accepts.
            File.WriteAllText(path, value.Value.ToString().ToLower());
        }
    }
}
