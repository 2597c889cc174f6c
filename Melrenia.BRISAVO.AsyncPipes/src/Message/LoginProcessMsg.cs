using System;

namespace Melrenia.BRISAVO.AsyncPipes.Message
{
    public interface ILoginProcessMsg
    {
        string Info { get; }
    }

    /// <summary>
    /// 登录进度消息
    /// </summary>
    [Serializable]
    public class LoginProcessMsg : PipeMessage, ILoginProcessMsg
    {
        public LoginProcessMsg(string pipeName)
            : base(pipeName)
        {
        }

        public string Info { get; set; }
    }
}
