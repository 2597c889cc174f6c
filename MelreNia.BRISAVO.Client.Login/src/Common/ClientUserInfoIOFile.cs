/*
 * Keeps the list of saved login users in an encrypted UserData.dat file in the application's base
 * directory. GetClientUserInfo reads and decrypts the file, splits it into records on ';' and
 * fields on ',', and builds LoginUserInfoList entries into the shared Userinfos property, which it
 * also returns. SetClientUserInfo first reloads that list, optionally replaces it with the
 * caller's list, then writes the given user first and every other user after it, and encrypts the
 * text back to the same file. Commas inside passwords are stored as full-width commas so they
 * cannot break the field split.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using Melrenia.BRISAVO.Client.WPF.Common;

namespace MelreNia.BRISAVO.Client.Login.Common
{
    /// <summary>
    /// 登录界面选择用户
    /// </summary>
    public class LoginUserInfoList
    {
        /// <summary>
        /// 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="password"></param>
        /// <param name="rmbPassword"></param>
        /// <param name="automatic_Login"></param>
        /// <param name="quit_Alert"></param>
        public LoginUserInfoList(string name,string password,bool rmbPassword,bool automatic_Login, bool? quit_Alert)
        {
            UserPassword = password;
            UserName = name;
            RmbPassword = rmbPassword;
            Automatic_login = automatic_Login;
            Quit_Alert = quit_Alert;
        }
        /// <summary>
        /// 新用户：退出时的选择未定（Quit_Alert为null）
        /// </summary>
        public LoginUserInfoList(string name, string password, bool rmbPassword, bool automatic_Login)
            : this(name, password, rmbPassword, automatic_Login, null)
        {
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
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
        /// 退出 如果true 直接不提示。false 直接退出
        /// </summary>
        public bool? Quit_Alert { get; set; }

    }

    /// <summary>
    /// 文件读写
    /// </summary>
    public class ClientUserInfoIOFile
    {
        /// <summary>
        /// 读取文件
        /// </summary>
        /// <returns></returns>
        public List<LoginUserInfoList> GetClientUserInfo()
        {
            try
            {
                // When the file is missing or decrypts to nothing, Userinfos is not reset and
                // keeps whatever list it already held.
                string strFileName = AppDomain.CurrentDomain.BaseDirectory + "UserData.dat";
                string strFileDate = "";
                if (File.Exists(strFileName))
                {
                    strFileDate = File.ReadAllText(strFileName).Trim();
                }
                if (strFileDate.Length != 0)
                {
                    strFileDate = (new CryptoHelp()).DecryptFile(strFileDate);
                    string[] arrUserInfo = strFileDate.Split(';');
                    Userinfos = new List<LoginUserInfoList>();
                    // Every record is written with a trailing ';', so the last split element is
                    // empty and is skipped; for example "tom,pw,1,,0,2;" splits into
                    // ["tom,pw,1,,0,2", ""].
                    for (int i = 0; i < arrUserInfo.Length - 1; i++)
                    {
                        // Fields are name, password, remember flag, an empty fourth field,
                        // auto-login flag and quit-alert flag; records with any other field count
                        // are dropped silently.
                        string[] item = arrUserInfo[i].Split(',');

                        //UserPassword没有解密
                        if (item.Count() == 4)
                        {
                            // Four-field records carry no auto-login value, so it defaults to
                            // false.
                            Userinfos.Add(new LoginUserInfoList(item[0], item[1], item[2] == "1", false, null));
                        }

                        if (item.Count() == 5)
                        {
                            Userinfos.Add(new LoginUserInfoList(item[0], item[1], item[2] == "1", item[4] == "1", null));
                        }
                        // Six-field records are the current layout written by SetClientUserInfo.
                        if (item.Count() == 6)
                        {
                            // "2" is the marker SetClientUserInfo writes for a null Quit_Alert, so
                            // it is read back as null rather than false.
                            if (item[5] == "2")
                            {
                                Userinfos.Add(new LoginUserInfoList(item[0], item[1], item[2] == "1", item[4] == "1", null));
                            }
                            else
                            {
                                Userinfos.Add(new LoginUserInfoList(item[0], item[1], item[2] == "1", item[4] == "1", item[5] == "1"));
                            }

                        }
                    }
                }
                //配置修改
                if (Userinfos != null && Userinfos.Count > 0)
                {
                    try
                    {
                        foreach (var item in Userinfos)
                        {
                            // Reverses the write-side substitution, turning each full-width comma
                            // back into ',', so "a，b" in the file becomes the password "a,b".
                            item.UserPassword = item.UserPassword.Replace("，", ",");
                        }
                    }
                    catch { }
                }
                return Userinfos;
            }
            catch (Exception ex)
            {
                // On any failure the caller gets Userinfos as it stands, which may be partly
                // filled or null.
                return Userinfos;
            }
        }

        /// <summary>
        /// 写入 
        /// </summary>
        /// <param name="user"></param>
        /// <param name="userInfos"></param>
        public void SetClientUserInfo(LoginUserInfoList user, List<LoginUserInfoList> userInfos)
        {
            try
            {
                // Reloading fills Userinfos from the file, so the existing users are kept whenever
                // userInfos is null or empty.
                GetClientUserInfo();

                if (userInfos != null && userInfos.Count > 0)
                {
                    Userinfos = userInfos;
                }
                StringBuilder strRest = new StringBuilder();
                string userName = "";
                string UserPassword = "";
                string rmbPassword = "";
                string Automatic_login = "";
                string Quit_Alert = "";

                if (Userinfos == null || Userinfos.Count == 0)
                {
                    Userinfos = new List<LoginUserInfoList>();
                }
                // The given user is written first, which puts it at the front of the list on the
                // next read.
                if (user != null)
                {
                    userName = user.UserName;
                    UserPassword = user.UserPassword;
                    rmbPassword = user.RmbPassword ? "1" : "0";
                    Automatic_login = user.Automatic_login ? "1" : "0";
                    // Maps true to "1", false to "0" and null to "2", which is the value the
                    // reader checks for.
                    Quit_Alert = user.Quit_Alert == true ? "1" : user.Quit_Alert == false ? "0" : "2";
                    // The ",," leaves the fourth field empty so auto-login lands at index 4 and
                    // quit-alert at index 5; for example tom with password "x,y", remember on,
                    // auto off and quit null gives "tom,x，y,1,,0,2;".
                    strRest.Append(userName + "," + UserPassword.Replace(",", "，") + "," + rmbPassword + ",," + Automatic_login + "," + Quit_Alert + ";");
                }
                foreach (var item in Userinfos)
                {
                    // Entries with the same name as the given user are skipped so that user is not
                    // stored twice.
                    if (user == null || item.UserName != user.UserName)
                    {
                        userName = item.UserName;
                        UserPassword = item.UserPassword;
                        rmbPassword = item.RmbPassword ? "1" : "0";
                        Automatic_login = item.Automatic_login ? "1" : "0";
                        Quit_Alert = item.Quit_Alert == true ? "1" : item.Quit_Alert == false ? "0" : "2";
                        strRest.Append(userName + "," + UserPassword.Replace(",", "，") + "," + rmbPassword + ",," + Automatic_login + "," + Quit_Alert + ";");
                    }
                }
                string strFileName = AppDomain.CurrentDomain.BaseDirectory + "UserData.dat";
                (new CryptoHelp()).EncryptFile(strRest.ToString(), strFileName);
            }
            catch
            {
                // Errors are reported in a message box and are not passed on to the caller.
                MessageBoxInDispatcher.Show("设置客户端用户错误", "提示", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);

            }
        }
        /// <summary>
        /// Shared between the two methods: read results land here, and writing uses it as the
        /// source list.
        /// </summary>
        public List<LoginUserInfoList> Userinfos { get; set; }
    }
}
