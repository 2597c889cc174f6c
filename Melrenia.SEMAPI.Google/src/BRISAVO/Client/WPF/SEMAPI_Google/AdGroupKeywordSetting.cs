/*
 * Holds an ad group's budget limit, text price adjustment and maximum keyword price as plain
 * settable values.
 */
namespace Melrenia.BRISAVO.Client.WPF.SEMAPI_Google
{
    internal class AdGroupKeywordSetting
    {
        #region ==Properties==
        public long BudgetLimit { get; set; }

        /// <summary>
        /// 出價調整(adGroup.biddingModifier)
        /// </summary>
        public string PriceAdjustment { get; set; }

        /// <summary>
        /// Nothing checks the range, so zero or negative values are accepted here, as with
        /// BudgetLimit.
        /// </summary>
        public long MaxKeywordPrice { get; set; }
        #endregion
    }
}
