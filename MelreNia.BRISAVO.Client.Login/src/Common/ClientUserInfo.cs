using Melrenia.BRISAVO.Services.WCF.ServiceReferences.PassportService;
using System;
namespace MelreNia.BRISAVO.Client.Login.Common
{
    /// <summary>
    /// Process-wide session state for one signed-in user at a time. Strings and objects stay null,
    /// and UserID stays Guid.Empty, until assigned; nothing here clears them. Setting one member
    /// leaves the others untouched, so callers must keep CurrentUser and the id fields consistent.
    /// </summary>
    public static class ClientUserInfo
    {
        /// <summary>
        /// 用户登录账号
        /// </summary>
        public static string UserName { get; set; }
        /// <summary>
        /// 客户端连接认证令牌
        /// </summary>
        public static string TokenID { get; set; }
        /// <summary>
        /// 员工编号
        /// </summary>
        public static string Sem_Id { get; set; }
        /// <summary>
        /// 用户ID
        /// </summary>
        public static Guid UserID { get; set; }
        /// <summary>
        /// 平台公司id
        /// </summary>
        public static string DorraliaID { get; set; }
        /// <summary>
        /// 平台公司名称
        /// </summary>
        public static string DorraliaName { get; set; }
        /// <summary>
        /// 角色名称
        /// </summary>
        public static string RoleID { get; set; }
        /// <summary>
        /// 昵称
        /// </summary>
        public static string Vanity_name { get; set; }
        /// <summary>
        /// 企业的Guid
        /// </summary>
        public static string Company_id { get; set; }
        /// <summary>
        /// 当前正在使用的用户
        /// </summary>
        public static LoginUserInfoList CurrentUser { get; set; }
        /// <summary>
        /// 当前平台登录用户
        /// </summary>
        public static DorraliaUserInfo DorraliaUser { get; set; }
        /// <summary>
        /// 授权token
        /// </summary>
        public static string AccessToken { get; set; }
    }
}
