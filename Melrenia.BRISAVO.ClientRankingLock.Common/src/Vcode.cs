using System.IO;
using System.Text;
using System;

namespace Melrenia.BRISAVO.ClientRankingLock.Common
{
    /// <summary>
    /// 验证码识别类
    /// </summary>
    public static class Vcode
    {
        /// <summary>
        /// 字典索引
        /// </summary>   
        private static int index;

        /// <summary>
        /// 加载函数
        /// </summary>
        public static void LoadVcode()
        {
           
        }
       
        /// <summary>
        /// 进行验证码识别获取结果
        /// </summary>
        /// <param name="buffer">图片数据</param>
        /// <param name="Result">识别结果</param>
        /// <returns>成功或失败标志</returns>
        public static bool GetVcode(byte[] buffer, out StringBuilder Result)
        {
            Result = new StringBuilder();
            return true;
        }
        
       
        /// <summary>
        /// 评分字典文件路径
        /// </summary>
        private static string codePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "fengchao.cds");

    }
}
