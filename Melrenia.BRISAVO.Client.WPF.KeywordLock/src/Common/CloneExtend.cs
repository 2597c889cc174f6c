using Melrenia.BRISAVO.Client.WPF.Common.Serialize;

namespace Melrenia.BRISAVO.Client.WPF.KeywordLock.Common
{
    public static class CloneExtend
    {
        /// <summary>
        /// A deep copy of the object (serialized and read back), as T.
        /// </summary>
        public static T CloneExt<T>(this object source)
        {
            return Serializer.CloneObject((T)source);
        }
    }
}
