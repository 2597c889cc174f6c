using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MelreNia.BRISAVO.Client.Login.Common;

namespace Melrenia.BRISAVO.Client.WPF.Common.UserInfoIOFile
{
    /// <summary>
    /// A saved login.
    /// </summary>
    [Serializable]
    public class LoginUserInfos
    {
        public LoginUserInfos(string name, string password, bool rmbPassword, bool automatic_Login, bool? quit_Alert)
        {
            UserName = name;
            UserPassword = password;
            RmbPassword = rmbPassword;
            Automatic_login = automatic_Login;
            Quit_Alert = quit_Alert;
        }

        public string UserName { get; set; }

        public string UserPassword { get; set; }

        /// <summary>
        /// 是否记住密码
        /// </summary>
        public bool RmbPassword { get; set; }

        /// <summary>
        /// 是否自动登录
        /// </summary>
        public bool Automatic_login { get; set; }

        /// <summary>
        /// On closing the main window: true exits, false minimises, null asks.
        /// </summary>
        public bool? Quit_Alert { get; set; }
    }

    /// <summary>
    /// Reads and writes the saved logins in UserData.dat, the file (and format) that the login
    /// window's ClientUserInfoIOFile reads: encrypted records "name,password,remember,,auto,quit;"
    /// with the password's commas stored as full-width commas.
    /// </summary>
    public class UserIOFileInfo
    {
        public static string FileName
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + "UserData.dat"; }
        }

        public List<LoginUserInfos> Userinfos { get; set; }

        public List<LoginUserInfos> GetClientUserInfo()
        {
            Userinfos = new List<LoginUserInfos>();
            if (!File.Exists(FileName))
            {
                return Userinfos;
            }
            string text = File.ReadAllText(FileName).Trim();
            if (text.Length == 0)
            {
                return Userinfos;
            }
            text = new CryptoHelp().DecryptFile(text).TrimEnd('\0');
            foreach (string record in text.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] item = record.Split(',');
                if (item.Length < 4)
                {
                    continue;
                }
                bool automatic = item.Length > 4 && item[4] == "1";
                bool? quit = null;
                if (item.Length > 5 && item[5] != "2")
                {
                    quit = item[5] == "1";
                }
                Userinfos.Add(new LoginUserInfos(item[0], item[1].Replace("，", ","), item[2] == "1", automatic, quit));
            }
            return Userinfos;
        }

        /// <summary>
        /// Saves user first, then the other saved logins (userInfos when given, else those in
        /// the file), dropping any older record of the same name.
        /// </summary>
        public void SetClientUserInfo(LoginUserInfos user, List<LoginUserInfos> userInfos)
        {
            try
            {
                List<LoginUserInfos> others = userInfos != null && userInfos.Count > 0 ? userInfos : GetClientUserInfo();
                var text = new StringBuilder();
                if (user != null)
                {
                    Append(text, user);
                }
                foreach (LoginUserInfos item in others)
                {
                    if (user == null || item.UserName != user.UserName)
                    {
                        Append(text, item);
                    }
                }
                new CryptoHelp().EncryptFile(text.ToString(), FileName);
            }
            catch
            {
                MessageBoxInDispatcher.Show("设置客户端用户错误", "提示", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
            }
        }

        private static void Append(StringBuilder text, LoginUserInfos user)
        {
            string quit = user.Quit_Alert == true ? "1" : user.Quit_Alert == false ? "0" : "2";
            text.Append(user.UserName + "," + (user.UserPassword ?? string.Empty).Replace(",", "，") + "," + (user.RmbPassword ? "1" : "0")
                + ",," + (user.Automatic_login ? "1" : "0") + "," + quit + ";");
        }
    }
}
