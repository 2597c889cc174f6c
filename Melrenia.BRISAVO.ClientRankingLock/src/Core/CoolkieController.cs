using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Melrenia.BRISAVO.ClientRankingLock.Common;
using Melrenia.BRISAVO.FengChaoCapturer;

namespace Melrenia.BRISAVO.ClientRankingLock.Core
{
    /// <summary>
    /// Pool of FengChao login cookies shared by the rank checks. A cookie handed out is Busy until
    /// it is released; an account with no Free cookie is signed in again (LoginForm).
    /// </summary>
    public static class CoolkieController
    {
        private static readonly List<FengChaoLoginCookie> cookies = new List<FengChaoLoginCookie>();
        private static readonly object lockobj = new object();

        /// <summary>
        /// A Free cookie of the account, now Busy; null when the account cannot be signed in.
        /// </summary>
        public static FengChaoLoginCookie GetFreeCoolkie(string accountName, string password, long seAccountID)
        {
            lock (lockobj)
            {
                FengChaoLoginCookie free = cookies.FirstOrDefault(u => u.SEAccountID == seAccountID && u.CookieUseState == CookieUseState.Free);
                if (free != null)
                {
                    free.CookieUseState = CookieUseState.Busy;
                    return free;
                }
            }
            using (LoginForm form = new LoginForm())
            {
                form.AccountName = accountName;
                form.Password = password;
                form.SEAccountID = seAccountID;
                if (form.Login() != DialogResult.OK)
                {
                    return null;
                }
                FengChaoLoginCookie cookie = new FengChaoLoginCookie()
                {
                    SEAccountID = seAccountID,
                    CookieCollection = form.Cookies,
                    CookieUseState = CookieUseState.Busy
                };
                lock (lockobj)
                {
                    cookies.Add(cookie);
                }
                return cookie;
            }
        }

        /// <summary>
        /// Hands a cookie back to the pool.
        /// </summary>
        public static void ReleseCoolkie(FengChaoLoginCookie cookie)
        {
            if (cookie == null)
            {
                return;
            }
            lock (lockobj)
            {
                cookie.CookieUseState = CookieUseState.Free;
            }
        }
    }
}
