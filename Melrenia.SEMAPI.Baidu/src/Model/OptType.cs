/*
 * OptType carries open-ended options as key/value lists, with one array for each value type:
 * string, int, long, float and double. Each item class pairs a string key with a value of its
 * type. Nothing here looks up entries or checks for duplicate keys within an array or across
 * arrays, and any array can be null.
 */
using Melrenia.SEMAPI.Baidu.Common;

namespace Melrenia.SEMAPI.Baidu.Model
{
    public class OptType
    {
        public StringMapItemType[] optString { get; set; }
        public IntMapItemType[] optInt { get; set; }
        public LongMapItemType[] optLong { get; set; }
        public FloatMapItemType[] optFloat { get; set; }
        public DoubleMapItemType[] optDouble { get; set; }
    }

    public class StringMapItemType
    {
        public string key { get; set; }
        public string value { get; set; }
    }

    public class IntMapItemType
    {
        public string key { get; set; }
        public int value { get; set; }
    }

    public class LongMapItemType
    {
        public string key { get; set; }
        public long value { get; set; }
    }

    public class FloatMapItemType
    {
        public string key { get; set; }
        public float value { get; set; }
    }

    public class DoubleMapItemType
    {
        public string key { get; set; }
        public double value { get; set; }
    }
}
