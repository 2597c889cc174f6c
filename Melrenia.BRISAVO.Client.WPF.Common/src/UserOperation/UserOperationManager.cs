using System;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;
using Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService;

namespace Melrenia.BRISAVO.Client.WPF.Common.UserOperation
{
    /// <summary>
    /// A user action to record, by its operation code.
    /// </summary>
    public class OperationAction
    {
        public OperationAction(int code)
        {
            Code = code;
            Time = DateTime.Now;
        }

        public int Code { get; private set; }

        public DateTime Time { get; private set; }
    }

    /// <summary>
    /// Records the user's actions on the server (AddUserOperatDetail), in the background; a
    /// failed record is only logged.
    /// </summary>
    public static class UserOperationManager
    {
        public static void RecordAction(OperationAction action)
        {
            Guid token;
            Guid.TryParse(UserInfo.Instance.TokenID, out token);
            var detail = new UserOperatDetail
            {
                UOPid = Guid.NewGuid(),
                UserID = UserInfo.Instance.UserID,
                tokenid = token,
                OperaterID = action.Code,
                OPdate = action.Time
            };
            try
            {
                BRISAVOClient client = new BRISAVOReferences().BRISAVOService;
                client.BeginAddUserOperatDetail(detail, result =>
                {
                    try
                    {
                        client.EndAddUserOperatDetail(result);
                    }
                    catch (Exception ex)
                    {
                        typeof(UserOperationManager).Log_Error("记录用户操作出错", ex);
                    }
                }, null);
            }
            catch (Exception ex)
            {
                typeof(UserOperationManager).Log_Error("记录用户操作出错", ex);
            }
        }
    }

    /// <summary>
    /// Sends an error report to the passport service; a report that cannot be sent is only
    /// logged.
    /// </summary>
    public class MailErrorOperator
    {
        public void MaiErrorOperate(CommonError error, Exception ex)
        {
            try
            {
                new BRISAVOReferences().PassportService.MailError(error, ex);
            }
            catch (Exception sendError)
            {
                this.Log_Error("发送错误报告出错", sendError);
            }
        }
    }
}
