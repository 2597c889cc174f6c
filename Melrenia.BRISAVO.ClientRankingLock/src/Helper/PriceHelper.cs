/*
 * Computes keyword bid prices: a new bid scaled by a ranking gap and a weight, a floor at 90% of a
 * price, an average from a keyword's adjusted min and max, and an exact bid at 95% of its current
 * price. The methods are static, keep no state and round to two decimals.
 */
using Melrenia.BRISAVO.ClientRankingLock.Model;
using System;
using System.Data.SqlClient;
namespace Melrenia.BRISAVO.ClientRankingLock.Helper
{
    public class PriceHelper
    {
        /// <summary>
        /// 获取新出价方法
        /// </summary>
        /// <param name="poorRanking">排名差 右为正 左为负</param>
        /// <param name="price">新出价</param>
        /// <returns></returns>
        public static float GetNewPrice(int? poorRanking,float price,int weight)
        {
            float newPrice = 0;
            float ranking=0;
            // Null counts as a gap of 20. The three branches split every integer by magnitude (11
            // and up, 3 to 10, 0 to 2), so newPrice is always assigned.
            if (poorRanking == null || Math.Abs(poorRanking.Value) >= 11)
            {
                if (poorRanking == null)
                { ranking = 20; }
                else
                { ranking = poorRanking.Value; }
                // ranking is a float, so the division is not truncated. For example, null with
                // weight 5 and price 10 gives 81/100*5*0.1 = 0.405, so the result is 14.05. A
                // negative gap lowers the price, and weight 10 leaves it unchanged.
                newPrice = price * (1 + (4 * ranking + 1) / 100 * (10 - weight) * 0.1f);
            }
            else if (Math.Abs(poorRanking.Value)>=3&&Math.Abs(poorRanking.Value)<=10)
            {
                ranking = poorRanking.Value;
                newPrice = price * (1 + (3 * ranking + 1) / 100 * (10 - weight) * 0.1f);
            }
            else if(Math.Abs(poorRanking.Value)<=2)
            {
                ranking = poorRanking.Value;
                newPrice = price * (1 + (2 * ranking + 1) / 100 * (10 - weight) * 0.1f);
            }
            return (float)Math.Round(newPrice, 2);
        }

        /// <summary>
        /// 获取最低出价方法
        /// </summary>
        /// <param name="price">新出价</param>
        /// <returns></returns>
        public static float GetLowerPrices(float price)
        {
            return (float)Math.Round(0.9 * price, 2);
        }

        /// <summary>
        /// 获取平均出价方法
        /// </summary>
        /// <param name="keyword">关键词</param>
        /// <returns></returns>
        public static float GetAveragePrice(SnifKeyword keyword)
        {
            // If the spread is within 10% of Maxprise, the max is returned. For example, min 2,
            // max 2.5 and Maxprise 6 return 2.5; otherwise the midpoint is returned.
            if (Math.Abs(keyword.AverageAdjustMaxPrice - keyword.AverageAdjustMinPrice) <= keyword.Maxprise * 0.1)
            {
                return keyword.AverageAdjustMaxPrice;
            }
            else
            {
                return (float)Math.Round((keyword.AverageAdjustMinPrice + keyword.AverageAdjustMaxPrice) / 2, 2);
            }
        }

        /// <summary>
        /// 获取准确出价方法 当前价格的95%
        /// </summary>
        /// <param name="keyword">关键词</param>
        /// <returns></returns>
        public static float GetExactPrice(SnifKeyword keyword)
        {
            return (float)Math.Round(keyword.PriceAdjustState.CurrentPrice * 0.95, 2);
        }

    }
}
