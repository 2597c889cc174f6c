/*
 * Supplies the pieces for reading tab-separated export lines into AdGroup, Keyword, Creative and
 * DetailRow objects, plus many one-line predicates and selectors over operation status and
 * search-engine IDs, shaped for use as LINQ delegates. A line reader fits together in three steps:
 * a SplitLine method pairs the raw text with its tab-split fields, a HasFieldCount check confirms
 * the column count, and a Parse method reads fixed column positions. The parsers index columns
 * directly and call long.Parse, int.Parse and double.Parse, so they rely on the count check having
 * passed first. The constructor loads three file names from application settings.
 */
using System;
using System.Configuration;
using System.Linq;
using Melrenia.BRISAVO.Client.DataModels;


namespace Melrenia.BRISAVO.Client.WPF.Business
{
    /// <summary>
    /// 数据业务类
    /// </summary>
    public partial class DataUploadDownloadBusiness : BaseBusiness
    {
        public DataUploadDownloadBusiness()
        {
            // The AppSettings indexer returns null for a missing key, so any of these three
            // file-name fields can end up null if the config lacks that entry.
            campaignFileName = ConfigurationSettings.AppSettings["CampaignFileName"];
            adGroupFileName = ConfigurationSettings.AppSettings["AdGroupFileName"];
            keywordFileName = ConfigurationSettings.AppSettings["KeywordFileName"];
        }

        /// <summary>
        /// The numeric suffixes in these predicate names do not follow the enum order. Is3 tests
        /// Delete, Is2 tests Update and Is1 tests Add, and the same pattern holds for the Creative,
        /// Keyword and Folder variants below.
        /// </summary>
        private static bool AdGroupStatusIs3(AdGroup adGroup)
        {
            return adGroup.OperationStatus == MelreniaOperationStatus.Delete;
        }

        private static bool AdGroupStatusIs2(AdGroup adGroup)
        {
            return adGroup.OperationStatus == MelreniaOperationStatus.Update;
        }

        private static bool AdGroupStatusIs1(AdGroup adGroup)
        {
            return adGroup.OperationStatus == MelreniaOperationStatus.Add;
        }

        /// <summary>
        /// Reading .Value throws InvalidOperationException when SEAdGroupID is null. Each
        /// GetAdGroupSEID selector therefore only works on groups that already passed a
        /// HasSEID-style filter.
        /// </summary>
        private static long GetAdGroupSEID1(AdGroup adGroup)
        {
            return adGroup.SEAdGroupID.Value;
        }

        private static long GetAdGroupSEID2(AdGroup adGroup)
        {
            return adGroup.SEAdGroupID.Value;
        }

        private static bool CreativeStatusIs3(Creative creative)
        {
            return creative.OperationStatus == MelreniaOperationStatus.Delete;
        }

        private static bool CreativeStatusIs2(Creative creative)
        {
            return creative.OperationStatus == MelreniaOperationStatus.Update;
        }

        private static bool CreativeStatusIs1(Creative creative)
        {
            return creative.OperationStatus == MelreniaOperationStatus.Add;
        }

        private static long GetAdGroupSEID3(AdGroup adGroup)
        {
            return adGroup.SEAdGroupID.Value;
        }

        private static long GetAdGroupSEID4(AdGroup adGroup)
        {
            return adGroup.SEAdGroupID.Value;
        }

        private static bool KeywordStatusIs3(Keyword keyword)
        {
            return keyword.OperationStatus == MelreniaOperationStatus.Delete;
        }

        private static bool KeywordStatusIs2(Keyword keyword)
        {
            return keyword.OperationStatus == MelreniaOperationStatus.Update;
        }

        private static bool KeywordStatusIs1(Keyword keyword)
        {
            return keyword.OperationStatus == MelreniaOperationStatus.Add;
        }

        /// <summary>
        /// The HasSEID and LacksSEID pairs split a set into items already known to the search
        /// engine and items without an engine ID; together they cover every item exactly once.
        /// </summary>
        private static bool AdGroupHasSEID1(AdGroup adGroup)
        {
            return adGroup.SEAdGroupID.HasValue;
        }

        private static bool AdGroupHasSEID2(AdGroup adGroup)
        {
            return adGroup.SEAdGroupID.HasValue;
        }

        private static bool AdGroupLacksSEID1(AdGroup adGroup)
        {
            return !adGroup.SEAdGroupID.HasValue;
        }

        private static bool AdGroupLacksSEID2(AdGroup adGroup)
        {
            return !adGroup.SEAdGroupID.HasValue;
        }

        private static bool CreativeHasSEID1(Creative creative)
        {
            return creative.SECreativeID.HasValue;
        }

        private static bool CreativeHasSEID2(Creative creative)
        {
            return creative.SECreativeID.HasValue;
        }

        private static bool CreativeLacksSEID1(Creative creative)
        {
            return !creative.SECreativeID.HasValue;
        }

        private static bool CreativeLacksSEID2(Creative creative)
        {
            return !creative.SECreativeID.HasValue;
        }

        private static bool KeywordHasSEID1(Keyword keyword)
        {
            return keyword.SEKeywordID.HasValue;
        }

        private static bool KeywordHasSEID2(Keyword keyword)
        {
            return keyword.SEKeywordID.HasValue;
        }

        private static bool KeywordLacksSEID1(Keyword keyword)
        {
            return !keyword.SEKeywordID.HasValue;
        }

        private static bool KeywordLacksSEID2(Keyword keyword)
        {
            return !keyword.SEKeywordID.HasValue;
        }

        private static bool FolderStatusIs3(Folder folder)
        {
            return folder.OperationStatus == MelreniaOperationStatus.Delete;
        }

        private static string GetFolderID(Folder folder)
        {
            return folder.FolderID;
        }

        private static bool FolderStatusIs1(Folder folder)
        {
            return folder.OperationStatus == MelreniaOperationStatus.Add;
        }

        private static bool FolderStatusIs2(Folder folder)
        {
            return folder.OperationStatus == MelreniaOperationStatus.Update;
        }

        private static bool MonitorStatusIs3(Monitor monitor)
        {
            return monitor.OperationStatus == MelreniaOperationStatus.Delete;
        }

        private static string GetMonitorID(Monitor monitor)
        {
            return monitor.MonitorID;
        }

        private static bool MonitorStatusIs1(Monitor monitor)
        {
            return monitor.OperationStatus == MelreniaOperationStatus.Add;
        }

        /// <summary>
        /// Builds a mapping from the campaign's ParentID to its engine ID. It throws if
        /// SECampaignID is null, so it needs campaigns that already carry an engine ID.
        /// </summary>
        private static IdMapping<long, long> ToCampaignMapping(Campaign campaign)
        {
            return new IdMapping<long, long>(campaign.ParentID, campaign.SECampaignID.Value);
        }

        private static IdMapping<long, long> ToAdGroupMapping(AdGroup adGroup)
        {
            return new IdMapping<long, long>(adGroup.ParentID, adGroup.SEAdGroupID.Value);
        }

        /// <summary>
        /// Fields are split on tab only, so n tabs give n+1 fields. "1\t2\t3" yields three fields,
        /// and a trailing tab adds an empty last field that changes the count the next check sees.
        /// </summary>
        private static SplitLine<string, string[]> SplitLine1(string line)
        {
            return new SplitLine<string, string[]>(line, line.Split(new char[]
			{
				'\t'
			}));
        }

        /// <summary>
        /// A row passes only with exactly 14 fields, meaning 13 tabs. Rows with extra trailing tabs
        /// or missing columns are rejected rather than partly parsed.
        /// </summary>
        private static bool HasFieldCount14(SplitLine<string, string[]> line)
        {
            return line.data.Count<string>() == 14;
        }

        private static SplitLine<string, string[]> SplitLine2(string line)
        {
            return new SplitLine<string, string[]>(line, line.Split(new char[]
			{
				'\t'
			}));
        }

        private static bool HasFieldCount8A(SplitLine<string, string[]> line)
        {
            return line.data.Count<string>() == 8;
        }

        /// <summary>
        /// Column layout: 0 campaign ID, 1 engine ad-group ID, 2 name, 3 default price, 6 status
        /// text, 7 state; columns 4 and 5 are not read. IsEnabled is true whenever column 6 differs
        /// from the literal text. double.Parse follows the current culture, so a comma decimal
        /// separator in the data would parse differently or throw.
        /// </summary>
        private AdGroup ParseAdGroup(SplitLine<string, string[]> line)
        {
            return new AdGroup
            {
                AdGroupName = DynamicKRWordReplace(line.data[2]),
                DefaultPrice = double.Parse(line.data[3]),
                SEAdGroupID = new long?(long.Parse(line.data[1])),
                IsEnabled = (line.data[6] != "暂停推广"),
                CreatDateTime = DateTime.Now,
                AdGroupState = int.Parse(line.data[7]),
                OperationStatus = MelreniaOperationStatus.Normal,
                SearchEngineID = (long)SearchEngineType.Baidu,
                CampaignID = long.Parse(line.data[0])
            };
        }

        private static SplitLine<string, string[]> SplitLine3(string line)
        {
            return new SplitLine<string, string[]>(line, line.Split(new char[]
			{
				'\t'
			}));
        }

        private static bool HasFieldCount8B(SplitLine<string, string[]> line)
        {
            return line.data.Count<string>() == 8;
        }

        private AdGroup ParseCleanedAdGroup(SplitLine<string, string[]> line)
        {
            // Same column layout as ParseAdGroup. The name is also run through CleanText, and
            // IsEnabled is compared against the same paused status text.
            return new AdGroup
            {
                AdGroupName = CleanText(DynamicKRWordReplace(line.data[2])),
                DefaultPrice = double.Parse(line.data[3]),
                SEAdGroupID = new long?(long.Parse(line.data[1])),
                IsEnabled = (line.data[6] != "暂停推广"),
                CreatDateTime = DateTime.Now,
                AdGroupState = int.Parse(line.data[7]),
                OperationStatus = MelreniaOperationStatus.Normal,
                SearchEngineID = (long)SearchEngineType.Baidu,
                CampaignID = long.Parse(line.data[0])
            };
        }

        private static SplitLine<string, string[]> SplitLine4(string line)
        {
            return new SplitLine<string, string[]>(line, line.Split(new char[]
			{
				'\t'
			}));
        }

        private static bool HasFieldCount8C(SplitLine<string, string[]> line)
        {
            return line.data.Count<string>() == 8;
        }

        /// <summary>
        /// Fills only the engine ID from column 1 and the deny keywords from column 4; every other
        /// property keeps its default. The result suits matching against an existing group by
        /// SEAdGroupID, not use as a complete group.
        /// </summary>
        private AdGroup ParseAdGroupDenyKeywords(SplitLine<string, string[]> line)
        {
            return new AdGroup
            {
                SEAdGroupID = new long?(long.Parse(line.data[1])),
                DenyKeyword = GetDenyKeywords(line.data[4])
            };
        }

        private static SplitLine<string, string[]> SplitLine5(string line)
        {
            return new SplitLine<string, string[]>(line, line.Split(new char[]
			{
				'\t'
			}));
        }

        private static bool HasFieldCount11A(SplitLine<string, string[]> line)
        {
            return line.data.Count<string>() == 11;
        }

        /// <summary>
        /// Expects an 11-field row. Column 4 becomes a price of 0 when it equals the literal text,
        /// and is parsed as a double otherwise. Column 7 sets IsEnabled true for any value other
        /// than its literal. Columns 8 and 9 must be integers, or int.Parse throws FormatException
        /// and stops the row.
        /// </summary>
        private Keyword ParseKeyword(SplitLine<string, string[]> line)
        {
            // Checking the literal before parsing keeps double.Parse from throwing on that
            // non-numeric marker.
            double price = (line.data[4] == "保持原价") ? 0 : double.Parse(line.data[4]);
            return new Keyword
            {
                KeywordName = DynamicKRWordReplace(line.data[3]),
                Price = price,
                SEKeywordID = new long?(long.Parse(line.data[2])),
                IsEnabled = (line.data[7] != "推广中"),
                CreatDateTime = DateTime.Now,
                MatchType = int.Parse(line.data[6]),
                OperationStatus = MelreniaOperationStatus.Normal,
                SearchEngineID = (long)SearchEngineType.Baidu,
                URL = DynamicKRWordReplace(line.data[5]),
                KeywordState = int.Parse(line.data[8]),
                Quality = int.Parse(line.data[9]),
                AdGroupID = long.Parse(line.data[1])
            };
        }

        private static SplitLine<string, string[]> SplitLine6(string line)
        {
            return new SplitLine<string, string[]>(line, line.Split(new char[]
			{
				'\t'
			}));
        }

        /// <summary>
        /// Both 13-field checks use the same count, so a 13-column row passes either one. Which
        /// detail parser runs depends on which check precedes it, not on the row's content.
        /// </summary>
        private static bool HasFieldCount13A(SplitLine<string, string[]> line)
        {
            return line.data.Count<string>() == 13;
        }

        /// <summary>
        /// Reads columns 1 to 5, 7 to 10 and 12, leaving 0, 6 and 11 unused. Column 4 becomes
        /// "OutOfService" when it equals the literal text and passes through unchanged otherwise.
        /// Column 8 maps to 0 when it equals its literal and to 1 for anything else. The two
        /// constants 0 and 1 sit in the seventh and eighth tuple slots.
        /// </summary>
        private DetailRow<string, string, string, int, DateTime, string, int, int, string, string, string, long, string> ParseDetailRow1(SplitLine<string, string[]> line)
        {
            return new DetailRow<string, string, string, int, DateTime, string, int, int, string, string, string, long, string>(
                CleanText(line.data[3]),
                (line.data[4] == "暂停推广") ? "OutOfService" : line.data[4],
                line.data[2],
                (line.data[8] == "推广中") ? 0 : 1,
                DateTime.Now,
                DynamicKRWordReplace(line.data[7]),
                0,
                1,
                CleanText(DynamicKRWordReplace(line.data[5])),
                DynamicKRWordReplace(line.data[9]),
                DynamicKRWordReplace(line.data[10]),
                long.Parse(line.data[1]),
                DynamicKRWordReplace(line.data[12]));
        }

        private static SplitLine<string, string[]> SplitLine7(string line)
        {
            return new SplitLine<string, string[]>(line, line.Split(new char[]
			{
				'\t'
			}));
        }

        private static bool HasFieldCount11B(SplitLine<string, string[]> line)
        {
            return line.data.Count<string>() == 11;
        }

        /// <summary>
        /// Every text field except column 2 goes through DynamicKRWordReplace and then CleanText,
        /// in that order. Column 2 must parse as a long and becomes the engine creative ID, and
        /// column 9 becomes CreativeState. As in ParseKeyword, IsEnabled is true for any column 8
        /// value other than the literal.
        /// </summary>
        private Creative ParseCreative(SplitLine<string, string[]> line)
        {
            return new Creative
            {
                CreativeTitle = CleanText(DynamicKRWordReplace(line.data[3])),
                Description1 = CleanText(DynamicKRWordReplace(line.data[4])),
                SECreativeID = new long?(long.Parse(line.data[2])),
                IsEnabled = (line.data[8] != "推广中"),
                CreatDateTime = DateTime.Now,
                Description2 = CleanText(DynamicKRWordReplace(line.data[5])),
                OperationStatus = MelreniaOperationStatus.Normal,
                SearchEngineID = (long)SearchEngineType.Baidu,
                URL = CleanText(DynamicKRWordReplace(line.data[6])),
                ShowURL = CleanText(DynamicKRWordReplace(line.data[7])),
                CreativeState = new int?(int.Parse(line.data[9])),
                AdGroupID = long.Parse(line.data[1])
            };
        }

        private static SplitLine<string, string[]> SplitLine8(string line)
        {
            return new SplitLine<string, string[]>(line, line.Split(new char[]
			{
				'\t'
			}));
        }

        private static bool HasFieldCount13B(SplitLine<string, string[]> line)
        {
            return line.data.Count<string>() == 13;
        }

        /// <summary>
        /// Unlike ParseDetailRow1, the status comparison reads column 10 and no column is mapped to
        /// "OutOfService". Columns 0, 8, 9 and 12 are ignored, and the tuple ends with the long
        /// from column 1, so it has twelve slots instead of thirteen.
        /// </summary>
        private DetailRow<string, string, string, int, DateTime, string, int, int, string, string, string, long> ParseDetailRow2(SplitLine<string, string[]> line)
        {
            return new DetailRow<string, string, string, int, DateTime, string, int, int, string, string, string, long>(
                CleanText(DynamicKRWordReplace(line.data[3])),
                CleanText(DynamicKRWordReplace(line.data[4])),
                DynamicKRWordReplace(line.data[2]),
                (line.data[10] == "推广中") ? 0 : 1,
                DateTime.Now,
                CleanText(DynamicKRWordReplace(line.data[5])),
                0,
                1,
                CleanText(DynamicKRWordReplace(line.data[6])),
                CleanText(DynamicKRWordReplace(line.data[7])),
                DynamicKRWordReplace(line.data[11]),
                long.Parse(line.data[1]));
        }

        private void DeleteRegionalItem(Regional regional)
        {
            DeleteRegional(regional);
        }

        private void DeleteExcludedIP(IPExcluded ipExcluded)
        {
            // DeleteObject only marks the entity for deletion in the Entity Framework context. The
            // row leaves the database on the context's next SaveChanges.
            _objectContext.IPExcludeds.DeleteObject(ipExcluded);
        }

        /// <summary>
        /// Items marked Syn are excluded here, so the selectors that follow see only those whose
        /// status is anything else.
        /// </summary>
        private static bool AdGroupStatusIsNot4(AdGroup c)
        {
            return c.OperationStatus != MelreniaOperationStatus.Syn;
        }

        private static bool AdGroupStatusIs0(AdGroup c)
        {
            // Compares against the enum value whose underlying number is 0; the literal 0 converts
            // implicitly to any enum type.
            return c.OperationStatus == 0;
        }

        /// <summary>
        /// Returns the nullable ID as is, so results can contain null entries. This differs from
        /// the GetAdGroupSEID selectors, which unwrap and throw on null.
        /// </summary>
        private static long? SelectAdGroupSEID(AdGroup c)
        {
            return c.SEAdGroupID;
        }

        private static bool AdGroupHasSEID3(AdGroup c)
        {
            return c.SEAdGroupID.HasValue;
        }

        private static long GetAdGroupSEID5(AdGroup c)
        {
            return c.SEAdGroupID.Value;
        }

        /// <summary>
        /// Checking HasValue first means a following GetAdGroupSEID selector can read .Value
        /// without throwing.
        /// </summary>
        private static bool AdGroupHasSEIDAndStatusIsNot4A(AdGroup c)
        {
            return c.SEAdGroupID.HasValue && c.OperationStatus != MelreniaOperationStatus.Syn;
        }

        private static long GetAdGroupSEID6(AdGroup c)
        {
            return c.SEAdGroupID.Value;
        }

        private static bool AdGroupHasSEID4(AdGroup c)
        {
            return c.SEAdGroupID.HasValue;
        }

        private static long GetAdGroupSEID7(AdGroup c)
        {
            return c.SEAdGroupID.Value;
        }

        private static bool AdGroupHasSEIDAndStatusIsNot4B(AdGroup c)
        {
            return c.SEAdGroupID.HasValue && c.OperationStatus != MelreniaOperationStatus.Syn;
        }

        private static long GetAdGroupSEID8(AdGroup c)
        {
            return c.SEAdGroupID.Value;
        }

        /// <summary>
        /// Same test as the two predicates above with the operands swapped; since &amp;&amp;
        /// short-circuits, only the evaluation order changes, not the result.
        /// </summary>
        private static bool AdGroupStatusIsNot4AndHasSEID(AdGroup c)
        {
            return c.OperationStatus != MelreniaOperationStatus.Syn && c.SEAdGroupID.HasValue;
        }

        /// <summary>
        /// Like SelectAdGroupSEID, these selectors keep nulls instead of unwrapping the value.
        /// </summary>
        private static long? SelectCreativeSEID(Creative c)
        {
            return c.SECreativeID;
        }

        private static long? SelectKeywordSEID(Keyword c)
        {
            return c.SEKeywordID;
        }

        private static bool AdGroupLacksSEID3(AdGroup c)
        {
            return !c.SEAdGroupID.HasValue;
        }

        /// <summary>
        /// ParentID is a plain long, so this selector never throws, unlike the engine-ID selectors.
        /// It pairs with AdGroupLacksSEID3 to pick out parents of groups not yet on the engine.
        /// </summary>
        private static long GetAdGroupParentID(AdGroup c)
        {
            return c.ParentID;
        }
    }
}
