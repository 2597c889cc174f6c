using RankingLockSerializer = Melrenia.BRISAVO.ClientRankingLock.Core.Serializer;

namespace Melrenia.BRISAVO.Client.WPF.Common.Serialize
{
    /// <summary>
    /// Common's name for the binary/XML serializer. The serializer itself is the ranking-lock
    /// engine's (Melrenia.BRISAVO.ClientRankingLock/src/Core/Serializer.cs, built into this assembly); this class hands the
    /// client's calls on to it.
    /// </summary>
    public static class Serializer
    {
        public static T CloneObject<T>(T obj)
        {
            return RankingLockSerializer.CloneObject(obj);
        }

        public static string Serialize(object obj)
        {
            return RankingLockSerializer.Serialize(obj);
        }

        public static T Deserialize<T>(string serializedObject)
        {
            return RankingLockSerializer.Deserialize<T>(serializedObject);
        }
    }
}
