// Stand-in for the product's server (not rebuilt): the sign-in service (IPassport). It decodes
// the name and password as the login windows encode them (DES, key and IV the key's ASCII
// bytes, UTF-8 text, Base64) and compares them with the users of the data file.
namespace BRISAVOServer
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Security.Cryptography;
    using System.ServiceModel;
    using System.Text;
    using Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService;
    using Melrenia.BRISAVO.Services.WCF.ServiceReferences.PermissionService;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class PassportService : IPassport
    {
        /// <summary>The name and password keys of ClientLogin and of MainWindow.</summary>
        private static readonly string[][] Keys = { new[] { "USERKEY0", "PASSKEY0" }, new[] { "USERKEY1", "PASSKEY2" } };

        /// <summary>The answer to a wrong name or password; the login window shows it.</summary>
        public const string WrongPassword = "用户名或密码错误！";

        private readonly Store store;

        public PassportService(Store store)
        {
            this.store = store;
        }

        private static string DESDecrypt(string encoded, string key)
        {
            try
            {
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider())
                {
                    des.Key = Encoding.ASCII.GetBytes(key);
                    des.IV = Encoding.ASCII.GetBytes(key);
                    using (var input = new MemoryStream(Convert.FromBase64String(encoded)))
                    using (var cs = new CryptoStream(input, des.CreateDecryptor(), CryptoStreamMode.Read))
                    using (var reader = new StreamReader(cs, Encoding.UTF8))
                    {
                        return reader.ReadToEnd();
                    }
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        public LoginUserInfo LoginValidate(string userName, string password, DateTime clienttime)
        {
            return Login(userName, password, false);
        }

        /// <summary>The SDT edition's sign-in (and MainWindow's for an e-mail address): by e-mail or name.</summary>
        public LoginUserInfo SDTLoginValidate(string userName, string password, DateTime clienttime)
        {
            return Login(userName, password, true);
        }

        private LoginUserInfo Login(string desUserName, string desPassword, bool byEmail)
        {
            lock (store)
            {
                foreach (string[] key in Keys)
                {
                    string name = DESDecrypt(desUserName ?? string.Empty, key[0]);
                    User user = store.Users.FirstOrDefault(u => name != null && (u.Name == name || (byEmail && u.Email == name)));
                    if (user == null)
                    {
                        continue;
                    }
                    if (user.Password != DESDecrypt(desPassword ?? string.Empty, key[1]))
                    {
                        break;
                    }
                    var token = new Token { TokenID = Guid.NewGuid().ToString(), UserID = user.UserID };
                    store.Tokens.Add(token);
                    store.Save();
                    LoginUserInfo info = ToInfo(user);
                    info.TokenID = token.TokenID;
                    return info;
                }
                return new LoginUserInfo { IfLoginValid = false, Message = WrongPassword };
            }
        }

        private static LoginUserInfo ToInfo(User user)
        {
            return new LoginUserInfo
            {
                IfLoginValid = true,
                UserID = user.UserID.ToString(),
                UserName = user.Name,
                RoleID = user.RoleID,
                Email = user.Email,
                Vanity_name = user.VanityName,
                PasswordQuestion = user.PasswordQuestion,
                PasswordAnswer = user.PasswordAnswer,
                DorraliaID = user.DorraliaID,
                Company_id = user.CompanyID,
            };
        }

        public LoginUserInfo GetUserInfo(string userName)
        {
            lock (store)
            {
                User user = store.Users.FirstOrDefault(u => u.Name == userName);
                return user == null ? new LoginUserInfo { IfLoginValid = false, Message = WrongPassword } : ToInfo(user);
            }
        }

        public OperationResult UpdataUserInfo(LoginUserInfo user)
        {
            lock (store)
            {
                User row = store.Users.FirstOrDefault(u => u.UserID.ToString() == (user.UserID ?? string.Empty).ToLowerInvariant() || u.Name == user.UserName);
                if (row == null)
                {
                    return new OperationResult { IfOk = false, ErrorMessage = "用户不存在" };
                }
                row.Email = user.Email;
                row.VanityName = user.Vanity_name ?? row.VanityName;
                row.Password = string.IsNullOrEmpty(user.Password) ? row.Password : user.Password;
                row.PasswordQuestion = user.PasswordQuestion;
                row.PasswordAnswer = user.PasswordAnswer;
                store.Save();
                return new OperationResult { IfOk = true, ErrorMessage = "保存成功" };
            }
        }

        public System.Collections.Generic.List<ArrayOfKeyValueOfguidstringKeyValueOfguidstring> GetClientInfoByUserID(string UserID)
        {
            lock (store)
            {
                return store.Clients.Where(c => c.UserID.ToString() == (UserID ?? string.Empty).ToLowerInvariant())
                    .Select(c => new ArrayOfKeyValueOfguidstringKeyValueOfguidstring { Key = c.ClientID, Value = c.Name }).ToList();
            }
        }

        public string GetLinkIDByTokenID(string tokenId)
        {
            lock (store)
            {
                Token token = store.Tokens.FirstOrDefault(t => t.TokenID == tokenId);
                User user = token == null ? null : store.Users.FirstOrDefault(u => u.UserID == token.UserID);
                return user == null ? null : user.LinkID;
            }
        }

        public DorraliaUserInfo GetDorraliaUserInfo(string dorraliaUserID)
        {
            lock (store)
            {
                User user = store.Users.FirstOrDefault(u => !string.IsNullOrEmpty(u.DorraliaID) && u.DorraliaID == dorraliaUserID);
                return user == null ? null : new DorraliaUserInfo { user_name = user.Name, real_name = user.DorraliaName };
            }
        }

        public void MailError(CommonError model, Exception ex)
        {
            lock (store)
            {
                store.Errors.Add(new ErrorReport
                {
                    ClientUserId = model == null ? null : model.ClientUserId,
                    ClientVersion = model == null ? null : model.ClientVersion,
                    ErrorType = model == null ? null : model.ErrorType.ToString(),
                    Message = ex == null ? null : ex.ToString(),
                });
                store.Save();
            }
        }
    }

    /// <summary>The permission service (IPermissionService): the user's preloaded permissions.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class PermissionService : IPermissionService
    {
        private readonly Store store;

        public PermissionService(Store store)
        {
            this.store = store;
        }

        public System.Collections.ObjectModel.ObservableCollection<PreLoadPermission> PreLoadPermissions(Guid businessWorkerId)
        {
            lock (store)
            {
                return new System.Collections.ObjectModel.ObservableCollection<PreLoadPermission>(store.ModulePermissions
                    .Where(p => p.UserID == businessWorkerId)
                    .Select(p => new PreLoadPermission
                    {
                        ModuleIdk__BackingField = p.ModuleID,
                        BusinessObjectTypek__BackingField = p.BusinessObjectType,
                        BusinessObjectIdk__BackingField = p.BusinessObjectID,
                        OperationIdk__BackingField = p.OperationID,
                        HavePermissionk__BackingField = p.HavePermission,
                    }));
            }
        }
    }

    /// <summary>The version service (IVersionService): the latest version record and the SDT update server.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class VersionService : IVersionService
    {
        private readonly Store store;

        public VersionService(Store store)
        {
            this.store = store;
        }

        public System.Collections.Generic.List<string> GetVersionInfo()
        {
            lock (store)
            {
                Version v = store.Version;
                return new System.Collections.Generic.List<string> { v.Current, v.Lowest, v.Date, v.PatchPath, v.Description, v.IsFatal.ToString() };
            }
        }

        public string GetSDTServer()
        {
            lock (store)
            {
                return store.Version.SDTServer;
            }
        }

        public void SetSDTUpdateTime(Guid UserID, byte flag)
        {
            lock (store)
            {
                User user = store.Users.FirstOrDefault(u => u.UserID == UserID);
                if (user != null)
                {
                    user.SdtUpdated = DateTime.Now;
                    store.Save();
                }
            }
        }
    }
}
