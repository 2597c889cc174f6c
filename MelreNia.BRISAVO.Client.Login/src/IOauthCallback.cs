using System;

namespace MelreNia.BRISAVO.Client.Login
{
    /// <summary>
    /// 授权后的回调接口
    /// </summary>
    public interface IOauthCallback
    {
        /// <summary>
        /// 拒绝授权，取消授权，关闭授权窗口等操作时的回调函数
        /// </summary>
        /// <param name="client_id">applcation id</param>
        void cancelAuthCallback(String client_id);

        /// <summary>
        /// authorization code授权码响应时的回调函数
        /// </summary>
        /// <param name="authcode"></param>
        void authcodeCallback(String authcode);
    }
}
