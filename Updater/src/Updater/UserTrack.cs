/*
 * Sends one usage record to the service asynchronously. The operator ID depends on the system
 * type: 1000204 for Baidu and 2000204 for any other. The record ID, user ID and token are each new
 * random GUIDs and the date is the local time, so the record is tied to no real user. Any
 * exception is ignored, so a failed send goes unreported.
 */
using System;
using System.ServiceModel;
namespace Updater
{
    public class UserTrack
    {
        public void UserTrackUpdate()
        {
            try
            {
                if (Melrenia.BRISAVO.Client.WPF.SysInfo.SysInfo.SysType == Melrenia.BRISAVO.Client.WPF.SysInfo.SystypeEnum.Baidu)
                {
                    new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences().BRISAVOService.AddUserOperatDetailAsync(new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.UserOperatDetail()
                    {
                        UOPid = Guid.NewGuid(),
                        OPdate = System.DateTime.Now,
                        OperaterID = 1000204,
                        UserID = System.Guid.NewGuid(),
                        tokenid = System.Guid.NewGuid()
                    });
                }
                else
                {
                    new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOReferences().BRISAVOService.AddUserOperatDetailAsync(new Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.UserOperatDetail()
                    {
                        UOPid = Guid.NewGuid(),
                        OPdate = System.DateTime.Now,
                        OperaterID = 2000204,
                        UserID = System.Guid.NewGuid(),
                        tokenid = System.Guid.NewGuid()
                    });
                }
            }
            catch { }
        }
    }
}
