using System;
using System.Collections.Generic;

namespace Melrenia.SEMAPI.Baidu
{
    /// <summary>
    /// The access tokens the accounts were authorized with, by account name. The business layer
    /// fills it from the local store; the controllers read it when they build a request's header.
    /// </summary>
    public static class AuthHeaderInfo
    {
        private static readonly Dictionary<string, string> accessTokens = new Dictionary<string, string>(StringComparer.Ordinal);

        public static void AddAccessToken(string accountName, string accessToken)
        {
            lock (accessTokens)
            {
                accessTokens[accountName] = accessToken;
            }
        }

        public static void DeleteAccessToken(string accountName)
        {
            lock (accessTokens)
            {
                accessTokens.Remove(accountName);
            }
        }

        /// <summary>
        /// The account's access token; null when the account has not been authorized.
        /// </summary>
        public static string GetAccessToken(string accountName)
        {
            lock (accessTokens)
            {
                string accessToken;
                return accountName != null && accessTokens.TryGetValue(accountName, out accessToken) ? accessToken : null;
            }
        }
    }

    /// <summary>
    /// The search engine refused an account's authorization; the account has to be authorized
    /// again.
    /// </summary>
    public class AuthException : Exception
    {
        public AuthException(string seAccountName)
            : base(string.Format("账户{0}授权失败", seAccountName))
        {
            this.SeAccountName = seAccountName;
        }

        public string SeAccountName { get; private set; }
    }
}
