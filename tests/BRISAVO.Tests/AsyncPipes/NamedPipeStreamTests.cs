namespace BRISAVO.Tests.AsyncPipes
{
    using System;
    using System.Collections.Concurrent;
    using Melrenia.BRISAVO.AsyncPipes;
    using Melrenia.BRISAVO.AsyncPipes.Message;
    using Xunit;

    public class NamedPipeStreamTests
    {
        private static string NewPipeName()
        {
            return "BRISAVOTest" + Guid.NewGuid().ToString("N");
        }

        private static BlockingCollection<PipeMessage> Collect(NamedPipeStreamServer server)
        {
            var received = new BlockingCollection<PipeMessage>();
            server.MessageReceived += (sender, e) => received.Add(MessageSerializers.DeserializeMessage(e.Message));
            return received;
        }

        private static PipeMessage Take(BlockingCollection<PipeMessage> received)
        {
            PipeMessage message;
            Assert.True(received.TryTake(out message, TimeSpan.FromSeconds(10)), "no message arrived");
            return message;
        }

        [Fact]
        public void ActionMessagesFromTheClientReachTheServerInOrder()
        {
            string name = NewPipeName();
            var received = Collect(new NamedPipeStreamServer(name));
            var client = new NamedPipeStreamClient(name);

            foreach (var action in new[] { ActionTypes.关键词预先锁定, ActionTypes.AbortLock })
            {
                client.SendMessage(MessageSerializers.SerializeMessage(new ActionMsg(name) { ActionType = action, Parameters = new long[] { 7, 8 } }));
            }

            var first = Assert.IsType<ActionMsg>(Take(received));
            Assert.Equal(ActionTypes.关键词预先锁定, first.ActionType);
            Assert.Equal(new long[] { 7, 8 }, (long[])first.Parameters);
            Assert.Equal(name, first.PipeName);
            Assert.Equal(ActionTypes.AbortLock, Assert.IsType<ActionMsg>(Take(received)).ActionType);
        }

        [Fact]
        public void TwoClientsNotifyOneServer()
        {
            string name = NewPipeName();
            var received = Collect(new NamedPipeStreamServer(name));

            new NamedPipeStreamClient(name).SendMessage(new NotifyMsg(name, new LockLog { ID = 3, State = NotifyState.Matched, PCQuality = 2, NewPrice = 1.5f }).GetByteData());
            PipeMessage first = Take(received);
            new NamedPipeStreamClient(name).SendMessage(new ErrorMsg(name) { ErrorInfo = "并发账户" }.GetByteData());

            var messages = new[] { first, Take(received) };
            var notify = Assert.Single(messages, m => m is INotifyMessage) as NotifyMsg;
            Assert.Equal(3, notify.Log.ID);
            Assert.Equal(NotifyState.Matched, notify.Log.State);
            Assert.Equal(2, notify.Log.PCQuality);
            Assert.Equal(1.5f, notify.Log.NewPrice);
            Assert.Equal("并发账户", ((ErrorMsg)Assert.Single(messages, m => m is IErrorMessage)).ErrorInfo);
        }
    }
}
