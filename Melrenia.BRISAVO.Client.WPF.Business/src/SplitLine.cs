namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// A line of a downloaded file together with its cells.
    /// </summary>
    public class SplitLine<TStr, TData>
    {
        public readonly TStr str;
        public readonly TData data;

        public SplitLine(TStr str, TData data)
        {
            this.str = str;
            this.data = data;
        }
    }

    /// <summary>
    /// A local id and the search engine's id of the same entity.
    /// </summary>
    public class IdMapping<TLocal, TSe>
    {
        public readonly TLocal localId;
        public readonly TSe seId;

        public IdMapping(TLocal localId, TSe seId)
        {
            this.localId = localId;
            this.seId = seId;
        }
    }

    /// <summary>
    /// The values read from one detail line of a downloaded file, in the order of the parser.
    /// </summary>
    public class DetailRow<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12>
    {
        public readonly T1 Item1;
        public readonly T2 Item2;
        public readonly T3 Item3;
        public readonly T4 Item4;
        public readonly T5 Item5;
        public readonly T6 Item6;
        public readonly T7 Item7;
        public readonly T8 Item8;
        public readonly T9 Item9;
        public readonly T10 Item10;
        public readonly T11 Item11;
        public readonly T12 Item12;

        public DetailRow(T1 item1, T2 item2, T3 item3, T4 item4, T5 item5, T6 item6, T7 item7, T8 item8, T9 item9, T10 item10, T11 item11, T12 item12)
        {
            Item1 = item1; Item2 = item2; Item3 = item3; Item4 = item4; Item5 = item5; Item6 = item6;
            Item7 = item7; Item8 = item8; Item9 = item9; Item10 = item10; Item11 = item11; Item12 = item12;
        }
    }

    /// <summary>
    /// A detail line with a thirteenth value.
    /// </summary>
    public class DetailRow<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12, T13> : DetailRow<T1, T2, T3, T4, T5, T6, T7, T8, T9, T10, T11, T12>
    {
        public readonly T13 Item13;

        public DetailRow(T1 item1, T2 item2, T3 item3, T4 item4, T5 item5, T6 item6, T7 item7, T8 item8, T9 item9, T10 item10, T11 item11, T12 item12, T13 item13)
            : base(item1, item2, item3, item4, item5, item6, item7, item8, item9, item10, item11, item12)
        {
            Item13 = item13;
        }
    }
}
