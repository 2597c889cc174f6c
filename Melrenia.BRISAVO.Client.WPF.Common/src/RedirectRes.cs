namespace Melrenia.BRISAVO.Client.WPF.Common
{
    /// <summary>
    /// The report's metric labels for an account, given its rights.
    /// </summary>
    public class RedirectRes
    {
        /// <summary>
        /// Whether the client shows its navigation to the main page itself (no one turns it on,
        /// so the home page prompts for it).
        /// </summary>
        public static bool isShowNvg;

        public RedirectRes(SEMAccountRightService accountRightService)
        {
            AccountRightService = accountRightService;
        }

        public SEMAccountRightService AccountRightService { get; private set; }

        public string ClickedText { get { return "点击数"; } }

        public string CostText { get { return "消费金额"; } }

        public string CPCText { get { return "平均点击价格"; } }

        public string ClicksText { get { return "点击率"; } }

        public string ArrivedText { get { return "访客数"; } }

        public string AvgStayTimeText { get { return "平均访问时常"; } }

        public string AvgDepthText { get { return "平均访问页数"; } }

        public string QualityText { get { return "到访质量"; } }

        public string CampaignLeftTimeText { get { return "推广剩余天数"; } }
    }
}
