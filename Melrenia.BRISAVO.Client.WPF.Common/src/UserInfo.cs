using System;
using System.Collections.ObjectModel;
using System.Configuration;
using Melrenia.BRISAVO.Client.DataModels;
using Melrenia.BRISAVO.Client.WPF.Common.UserInfoIOFile;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;

namespace Melrenia.BRISAVO.Client.WPF.Common
{
    /// <summary>
    /// The signed-in user, for the whole client. The client's App fills it from the login
    /// (or from the arguments the SDT passes).
    /// </summary>
    public class UserInfo
    {
        private static readonly UserInfo instance = new UserInfo();

        private UserInfo()
        {
            ClientCollection = new ObservableCollection<ClientEntity>();
        }

        public static UserInfo Instance
        {
            get { return instance; }
        }

        public string TokenID { get; set; }

        private Guid userID;

        /// <summary>
        /// The signed-in user's id. Business files accounts it adds under the wcf_UserID setting,
        /// so that setting follows the user (saved in the program's config when it changes; where
        /// the program's folder can't be written, the setting stays and the failure is logged).
        /// </summary>
        public Guid UserID
        {
            get { return userID; }
            set
            {
                userID = value;
                SaveSetting("wcf_UserID", value.ToString());
            }
        }

        private void SaveSetting(string key, string value)
        {
            if (ConfigurationManager.AppSettings[key] == value)
            {
                return;
            }
            try
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                config.AppSettings.Settings.Remove(key);
                config.AppSettings.Settings.Add(key, value);
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
            catch (ConfigurationErrorsException ex)
            {
                MelreniaLogger.Log_Error(this, ex);
            }
        }

        public string UserName { get; set; }

        public string Sem_Id { get; set; }

        public string RoleID { get; set; }

        public string DorraliaName { get; set; }

        public string Vanity_name { get; set; }

        public string Company_id { get; set; }

        /// <summary>
        /// The login as saved in UserData.dat.
        /// </summary>
        public LoginUserInfos CurrentUser { get; set; }

        /// <summary>
        /// Whether the user's clients have been loaded into ClientCollection.
        /// </summary>
        public bool IsClientLoad { get; set; }

        /// <summary>
        /// The clients (companies) whose accounts the user works with.
        /// </summary>
        public ObservableCollection<ClientEntity> ClientCollection { get; set; }

        /// <summary>
        /// Fills ClientCollection with the signed-in user's clients, as the passport service lists
        /// them, and sets IsClientLoad. Accounts Business adds are filed under the wcf_ClientID
        /// setting, which takes the first of them, as wcf_UserID follows the user. The App calls it
        /// after the login.
        /// </summary>
        public void LoadClients()
        {
            var clients = new BRISAVOReferences().PassportService.GetClientInfoByUserID(UserID.ToString());
            ClientCollection.Clear();
            foreach (var client in clients)
            {
                ClientCollection.Add(new ClientEntity { ClientID = client.Key, ClientName = client.Value });
            }
            if (ClientCollection.Count > 0)
            {
                SaveSetting("wcf_ClientID", ClientCollection[0].ClientID.ToString());
            }
            IsClientLoad = true;
        }
    }
}
