using System;

namespace Melrenia.BRISAVO.ClientRankingLock.Common.Log
{
    /// <summary>
    /// 排名锁定日志（写入 MelreniaLogger）
    /// </summary>
    public static class LogCreator
    {
        public static void Debug(string message)
        {
            typeof(LogCreator).Log_Debug(message);
        }

        public static void Error(Exception exception)
        {
            typeof(LogCreator).Log_Error(exception);
        }
    }
}
