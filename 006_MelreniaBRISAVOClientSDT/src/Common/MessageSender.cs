using System;

namespace Melrenia.BRISAVO.Client.SDT.Common
{
    /// <summary>
    /// Passes a message (such as "NvgNext" or "NvgOK") from one part of the program to the pages
    /// that listen on Recive.
    /// </summary>
    public class MessageSender
    {
        public static readonly MessageSender Singleton = new MessageSender();

        public event Action<object> Recive;

        public void Send(object message)
        {
            Action<object> recive = Recive;
            if (recive != null)
            {
                recive(message);
            }
        }
    }
}
