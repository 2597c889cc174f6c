using System.Collections.Generic;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    /// <summary>
    /// Payload of NotityAllCompletEvent: the message the shell shows when a lock run completes.
    /// </summary>
    public class NotityAllCompletEntity
    {
        public string Title { get; set; }

        public string Info { get; set; }
    }

    /// <summary>
    /// Payload of KeywordLockAlertEvent: the alert the shell's tray balloon shows (it binds the
    /// payload itself, so the text is what ToString gives).
    /// </summary>
    public class NotifyKeywordlockAlert
    {
        public string Info { get; set; }

        public override string ToString()
        {
            return Info;
        }
    }

    /// <summary>
    /// Payload of RefreshLockkeywordsPriceEvent: the rows whose bid changed and how ("UP" or
    /// "STABLE").
    /// </summary>
    public class RefreshLockkeywordsPriceEntity
    {
        public List<LockKeywordEdit> LockKeywordEditList { get; set; }

        public string RefreshFlag { get; set; }
    }
}
