using System;

namespace Melrenia.BRISAVO.ClientRankingLock.Model
{
      /// <summary>
      /// 加减价状态表
      /// </summary>
    public class PriceAdjustState
    {
        /// <summary>
        /// 权限状态
        /// </summary>
        public WeightState WeightState { get; set; }
        /// <summary>
        ///   权重值
        /// </summary>
        public int Weight { get; set; }
        /// <summary>
        /// 新价格
        /// </summary>
        public float NewPrice { get; set; }
        /// <summary>
        /// 上一次价格
        /// </summary>
        public float LastPrice { get; set; }
        /// <summary>
        /// 关键词当前价格
        /// </summary>
        public float CurrentPrice { get; set; }
        /// <summary>
        /// 变量存储
        /// </summary>
        public int Index { get; set; }
        /// <summary>
        /// 当前关键词锁定状态
        /// </summary>
        public LockState LockState { get; set; }
        /// <summary>
        ///当前运行状态
        /// </summary>
        public string Msg { get; set; }
        /// <summary>
        /// 用于判断当前状态是否错误
        /// </summary>
        public int LocalErrorCount { get; set; }
        /// <summary>
        /// 表明当前关键词竞价过程中是否有错误,有错误为ture,没错误为false
        /// </summary>
        public bool HasError { get; set; }
        /// <summary>
        /// 是否进行了关键词还原
        /// </summary>
        public bool IsRestoreOriginalPrice { get; set; }
    }
}
