using System;
using System.Data.SQLite;

namespace Melrenia.BRISAVO.Client.DataModels
{
    /// <summary>
    /// GETDATE(), which the report SQL (Business's DataReportBusiness) calls as SQL Server has it
    /// and SQLite lacks: the local date and time.
    /// </summary>
    [SQLiteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
    public class GetDateFunction : SQLiteFunction
    {
        public override object Invoke(object[] args)
        {
            return DateTime.Now;
        }
    }

    public partial class MelreNia_ClientEntities
    {
        /// <summary>
        /// Every connection opened after this has GETDATE().
        /// </summary>
        static MelreNia_ClientEntities()
        {
            SQLiteFunction.RegisterFunction(typeof(GetDateFunction));
        }
    }
}
