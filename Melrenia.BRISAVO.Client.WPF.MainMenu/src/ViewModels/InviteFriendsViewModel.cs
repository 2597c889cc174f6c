using System;
using Melrenia.BRISAVO.Client.WPF.Common;
using Melrenia.BRISAVO.Client.WPF.Common.ExceptionProcess;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace Melrenia.BRISAVO.Client.WPF.MainMenu.ViewModels
{
    /// <summary>
    /// The invite-friends dialog: the user's invitation address and how many friends it has
    /// brought, as the service gives them.
    /// </summary>
    public class InviteFriendsViewModel : Notification
    {
        public InviteFriendsViewModel()
        {
            try
            {
                int count;
                InviteAddress = new BRISAVOReferences().BRISAVOService.GetInviteFriendsAddress(out count, UserInfo.Instance.UserID.ToString());
                HaveInvitedCount = count;
            }
            catch (Exception ex)
            {
                ExceptionCommon.ExceptionCatch(ex);
            }
        }

        public string InviteAddress { get; private set; }

        public int HaveInvitedCount { get; private set; }
    }
}
