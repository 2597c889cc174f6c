// Stands in for an obfuscator's string table entry read as a field: it holds its own name as a
// key-like text, never the hidden string. Read by
// Melrenia.BRISAVO.Client.WPF.Common/src/Services/ProcessOperation.cs.
namespace TodoRES_CODING.T____.I____.D____
{
    public static partial class O_____
    {
        public static readonly string 注意__可能是乱码了____ = "注意__可能是乱码了____";
    }
}
