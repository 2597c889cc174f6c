// Stands in for an obfuscator's string table entry read as a field: it holds its own name as a
// key-like text, never the hidden string. Read by
// 002_Updater/src/Melrenia/BRISAVO/Client/WPF/Common/Services/ProcessOperation.cs, a file of the
// Melrenia.BRISAVO.Client.WPF.Common assembly (012).
namespace TodoRES_CODING.T____.I____.D____
{
    public static partial class O_____
    {
        public static readonly string 注意__可能是乱码了____ = "注意__可能是乱码了____";
    }
}
