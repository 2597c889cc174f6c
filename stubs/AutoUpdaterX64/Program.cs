// Plain stand-in for the ranking-lock engine program (its host, rank sniffers and price-adjust
// strategies are not in the repo). The client starts it beside itself as AutoUpdaterX64 with
// "<ParentIDs>@<client pipe>@<server pipe>@<user ID>". It listens on the server pipe for the
// client's ActionMsgs and answers on the client pipe with the NotifyMsgs the client handles: the
// task started, the aborted keywords' locks are canceled, the task ended. It checks no rank and
// changes no bid.
using System;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using Melrenia.BRISAVO.AsyncPipes;
using Melrenia.BRISAVO.AsyncPipes.Message;

namespace Melrenia.BRISAVO.ClientRankingLock
{
    internal static class Program
    {
        private const string NoEngine = "排名锁定引擎未安装：未查询排名，未修改出价";

        private static NamedPipeStreamClient client;

        private static readonly ManualResetEvent clientGone = new ManualResetEvent(false);

        private static int Main(string[] args)
        {
            string[] parts = string.Join(" ", args).Split('@');
            if (parts.Length < 3 || parts[1].Length == 0 || parts[2].Length == 0)
            {
                Console.Error.WriteLine("AutoUpdaterX64 <ParentIDs>@<client pipe>@<server pipe>@<user ID>");
                return 1;
            }

            client = new NamedPipeStreamClient(parts[1]);
            var server = new NamedPipeStreamServer(parts[2]);
            server.MessageReceived += (sender, e) =>
            {
                var action = MessageSerializers.DeserializeMessage(e.Message) as ActionMsg;
                if (action != null)
                {
                    Handle(action);
                }
            };

            Notify(NotifyState.任务开始, 0, "已启动");
            Notify(NotifyState.任务结束, 0, NoEngine);
            // Runs until the client's pipe is gone: a send to it fails or it no longer opens.
            while (!clientGone.WaitOne(5000) && ClientPipeOpens(parts[1]))
            {
            }
            return 0;
        }

        private static bool ClientPipeOpens(string pipeName)
        {
            try
            {
                using (var pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.Out))
                {
                    pipe.Connect(2000);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void Handle(ActionMsg action)
        {
            long[] ids = action.Parameters as long[] ?? new long[0];
            Notify(NotifyState.任务开始, 0, action.ActionType + "：" + ids.Length + "个关键词");
            if (action.ActionType == ActionTypes.AbortLock)
            {
                foreach (long id in ids.Distinct())
                {
                    Notify(NotifyState.Canceled, id, "已停止锁定");
                }
            }
            Notify(NotifyState.任务结束, 0, action.ActionType + "：" + NoEngine);
        }

        private static void Notify(NotifyState state, long keywordID, string info)
        {
            try
            {
                client.SendMessage(new NotifyMsg(client.PipeName, new LockLog { ID = keywordID, State = state, Info = info, UpdateTime = DateTime.Now }).GetByteData());
            }
            catch (Exception)
            {
                clientGone.Set();
            }
        }
    }
}
