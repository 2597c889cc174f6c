using System;

namespace Melrenia.BRISAVO.Client.SDT.Common
{
    /// <summary>
    /// The channel on which the pages listen (Recive) for a message such as "NvgNext" or "NvgOK";
    /// nothing in the repo sends one.
    /// </summary>
    public class MessageSender
    {
        public static readonly MessageSender Singleton = new MessageSender();

        public event Action<object> Recive;
    }
}
