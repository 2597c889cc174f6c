using System;
using MelreNia.BRISAVO.Client.Login.Common;
using static Melrenia.BRISAVO.Client.WPF.Common.CommandLineArguments;

namespace Melrenia.BRISAVO.Client.SDT
{
    /// <summary>
    /// The command line with which the SDT starts the client (AppBrowserViewPage.LoginJingSuan):
    /// the signed-in user, then the page to open. The client reads the values by their position,
    /// so each one that is empty or holds a space or a quote is put in quotes.
    /// </summary>
    public static class ClientLaunchArguments
    {
        public static string Join(JingSuanModuleEnum module, string param)
        {
            return String.Join(" ", new object[]{
                QuoteArgument(ClientUserInfo.Sem_Id),
                ClientUserInfo.UserID, 
                QuoteArgument(ClientUserInfo.UserName),
                QuoteArgument(ClientUserInfo.RoleID),
                QuoteArgument(ClientUserInfo.TokenID),
                QuoteArgument(ClientUserInfo.CurrentUser.UserPassword), 
                ClientUserInfo.CurrentUser.RmbPassword,
                ClientUserInfo.CurrentUser.Automatic_login,
                QuoteArgument(string.IsNullOrEmpty(ClientUserInfo.DorraliaName)?"暂时无法取到":ClientUserInfo.DorraliaName),
                ClientUserInfo.CurrentUser.Quit_Alert == null ? true : ClientUserInfo.CurrentUser.Quit_Alert.Value,
                QuoteArgument(ClientUserInfo.Company_id),
                QuoteArgument(ClientUserInfo.Vanity_name),
                "SDTToJSQuickTick",
                "SDTToJSQuickTickEnum:" + module.ToString(),
                string.IsNullOrEmpty(param)?"":QuoteArgument("SDTToJSQuickTickId:"+param)

            });
        }
    }
}
