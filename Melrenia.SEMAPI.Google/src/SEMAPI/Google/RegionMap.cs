/*
 * Plain internal data holder pairing a region ID and code with a search engine value.
 */
using System;

namespace  Melrenia.SEMAPI.Google
{
    internal class RegionMap
    {
        public Int64 RegionID { get; set; }
        public String RegionCode { get; set; }
        public Int64 SearchEngine { get; set; }
    }
}
