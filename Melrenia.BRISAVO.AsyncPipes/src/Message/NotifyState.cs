namespace Melrenia.BRISAVO.AsyncPipes.Message
{
    /// <summary>
    /// 调价服务通知的任务及关键词状态
    /// </summary>
    public enum NotifyState
    {
        任务开始,
        任务结束,
        任务暂停,
        账户完成,
        账户暂停,
        计划完成,
        计划暂停,
        推广组完成,
        推广组暂停,
        获取账户数据,
        获取计划数据,
        获取推广组数据,
        获取关键词数据,
        进入主帐户页面,
        进入推广计划选中计划行,
        进入推广计划选中推广组行,
        进入推广组选中推广组行,
        并发账户异常,
        Canceled,
        Warning,
        GettingData,
        Matched,
        NotMatched,
        CrawlFinish,
    }
}
