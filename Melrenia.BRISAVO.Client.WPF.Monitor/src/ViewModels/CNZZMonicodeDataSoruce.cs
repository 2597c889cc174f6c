/*
 * Builds four fixed lookup lists in memory the first time the class is used and hands them out
 * through static properties for pick lists: 34 provinces, 361 cities, 15 categories and 74
 * subcategories. Parent and child are linked only by matching numbers. City.ProvinceIndex holds a
 * Province.Index, and SubCategory.CategoryIndex holds a Category.Index, so a caller that shows a
 * second list after a first choice must filter the flat child list by the chosen parent's Index.
 * Nothing is read from a file, network or database, because every entry is written out in the
 * static constructor. The properties return the live collections, so a change any caller makes to
 * one is shared across the whole app.
 */
namespace Melrenia.BRISAVO.Client.WPF.Monitor.ViewModels
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// Static lookup data for the pick lists shown when a tracked site is set up: provinces with
    /// their cities, and categories with their subcategories. The class holds no per-instance
    /// state; all access goes through the static properties.
    /// </summary>
    public class CNZZMonicodeDataSoruce
    {
        /// <summary>
        /// These fields back the public static properties below and hold the single app-wide
        /// instance of each list. All views that bind to a property share one collection, so a
        /// change made through one view is seen by every other view.
        /// </summary>
        private static ObservableCollection<Province> provinceList;
        /// <summary>
        /// Holds every city of every province in one flat list of 361 entries rather than one list
        /// per province. A Province has no reference to its cities, so the only way from a province
        /// to its cities is a pass over all 361 entries comparing ProvinceIndex.
        /// </summary>
        private static ObservableCollection<City> cityList;
        /// <summary>
        /// Holds the 15 top-level categories, and their order in the list is not their Index order.
        /// Position 0 is Index 1, position 1 is Index 3, position 2 is Index 2, and Index 4 is
        /// absent, so from position 3 onward position i holds Index i + 2 (position 14 holds Index
        /// 16). Select a category by its Index, never by its position.
        /// </summary>
        private static ObservableCollection<Category> categoryList;
        /// <summary>
        /// Holds 74 subcategories for CategoryIndex 1 to 16, grouped by parent in ascending
        /// CategoryIndex order. Seven of them sit under CategoryIndex 4, so only 67 can be reached
        /// by filtering on the Index of a listed category.
        /// </summary>
        private static ObservableCollection<SubCategory> subCategoryList;

        /// <summary>
        /// The CLR runs a static constructor once, before the first access to any static member of
        /// the class, and runs it under a lock. All four lists are therefore fully built before any
        /// caller can read them.
        /// </summary>
        static CNZZMonicodeDataSoruce()
        {
            // Province.Index runs from 1 to 34 in the same order as the list. With the list left
            // as it is, position i holds Index i + 1; for example, position 0 is Index 1 (北京市).
            // Code that reads by position depends on that order, while code that looks up by Index
            // does not.
            provinceList = new ObservableCollection<Province>() { 
                new Province(){ Index=1,Name="北京市"},
                new Province(){ Index=2,Name="上海市"},
                new Province(){ Index=3,Name="天津市"},
                new Province(){ Index=4,Name="重庆市"},
                new Province(){ Index=5,Name="河北省"},
                new Province(){ Index=6,Name="山西省"},
                new Province(){ Index=7,Name="内蒙古自治区"},
                new Province(){ Index=8,Name="辽宁省"},
                new Province(){ Index=9,Name="吉林省"},
                new Province(){ Index=10,Name="黑龙江省"},
                new Province(){ Index=11,Name="江苏省"},
                new Province(){ Index=12,Name="浙江省"},
                new Province(){ Index=13,Name="安徽省"},
                new Province(){ Index=14,Name="福建省"},
                new Province(){ Index=15,Name="江西省"},
                new Province(){ Index=16,Name="山东省"},
                new Province(){ Index=17,Name="河南省"},
                new Province(){ Index=18,Name="湖北省"},
                new Province(){ Index=19,Name="湖南省"},
                new Province(){ Index=20,Name="广东省"},
                new Province(){ Index=21,Name="广西壮族自治区"},
                new Province(){ Index=22,Name="海南省"},
                new Province(){ Index=23,Name="四川省"},
                new Province(){ Index=24,Name="贵州省"},
                new Province(){ Index=25,Name="云南省"},
                new Province(){ Index=26,Name="西藏自治区"},
                new Province(){ Index=27,Name="陕西省"},
                new Province(){ Index=28,Name="甘肃省"},
                new Province(){ Index=29,Name="宁夏回族自治区"},
                new Province(){ Index=30,Name="青海省"},
                new Province(){ Index=31,Name="新疆维吾尔自治区"},
                new Province(){ Index=32,Name="香港特别行政区"},
                new Province(){ Index=33,Name="澳门特别行政区"},
                new Province(){ Index=34,Name="台湾省"},

            };

            // Cities are added one by one in province order, with all entries for one province
            // kept together. A view that filters CityList by ProvinceIndex gets that province's
            // cities in the order they are added here. Keep new entries inside their province's
            // block so that order is preserved.
            cityList = new ObservableCollection<City>();

            // City.Index counts from 1 again inside each province, so Index alone does not
            // identify a city. Match a city by the pair (ProvinceIndex, Index); for example, Index
            // 1 is 北京市 under province 1 and 石家庄 under province 5.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 1, Name = "北京市" });
            // Together with the entry above and the two below, this gives provinces 1 to 4 exactly
            // one city each, at list positions 0 to 3. Each of those city Names is the same text
            // as its province's Name, so filtering by ProvinceIndex 1, 2, 3 or 4 yields a single
            // choice.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 2, Name = "上海市" });
            cityList.Add(new City() { Index = 1, ProvinceIndex = 3, Name = "天津市" });
            cityList.Add(new City() { Index = 1, ProvinceIndex = 4, Name = "重庆市" });
            // Province 5 starts here with 11 entries, Index 1 to 11, stored at list positions 4 to
            // 14. Every entry from this point on sits four places into the list, because provinces
            // 1 to 4 each added one entry first.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 5, Name = "石家庄" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 5, Name = "邯郸市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 5, Name = "保定市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 5, Name = "张家口" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 5, Name = "承德市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 5, Name = "唐山市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 5, Name = "廊坊市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 5, Name = "沧州市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 5, Name = "衡水市" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 5, Name = "邢台市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 5, Name = "秦皇岛" });
            // Province 6 has 11 entries, Index 1 to 11, at positions 15 to 25. Adding a city to
            // province 5 above would move these entries, and every later one, down by one
            // position. Code that matches on ProvinceIndex and Index is not affected by such a
            // shift, while code that relies on a fixed position is.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 6, Name = "太原市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 6, Name = "长治市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 6, Name = "大同市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 6, Name = "晋城市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 6, Name = "晋中市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 6, Name = "临汾市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 6, Name = "吕梁市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 6, Name = "朔州市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 6, Name = "忻州市" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 6, Name = "阳泉市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 6, Name = "运城市" });
            // Province 7 has 13 entries, Index 1 to 13, at positions 26 to 38. Names are stored
            // exactly as written, with mixed endings, and nothing here trims or normalizes them,
            // so any lookup by Name must match the full text character for character.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 7, Name = "呼和浩特" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 7, Name = "阿拉善" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 7, Name = "巴彦淖尔盟" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 7, Name = "包头市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 7, Name = "赤峰市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 7, Name = "鄂尔多斯" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 7, Name = "呼伦贝尔" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 7, Name = "呼盟扎兰屯市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 7, Name = "通辽市" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 7, Name = "乌海市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 7, Name = "锡林郭勒盟" });
            cityList.Add(new City() { Index = 12, ProvinceIndex = 7, Name = "兴安盟" });
            cityList.Add(new City() { Index = 13, ProvinceIndex = 7, Name = "乌兰察布" });
            // Province 8 has 14 entries, Index 1 to 14, at positions 39 to 52. It is the largest
            // block up to this point, so a pick list filtered to ProvinceIndex 8 shows 14 rows.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 8, Name = "沈阳市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 8, Name = "鞍山市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 8, Name = "本溪市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 8, Name = "朝阳市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 8, Name = "大连市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 8, Name = "丹东市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 8, Name = "抚顺市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 8, Name = "阜新市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 8, Name = "葫芦岛" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 8, Name = "锦州市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 8, Name = "辽阳市" });
            cityList.Add(new City() { Index = 12, ProvinceIndex = 8, Name = "盘锦市" });
            cityList.Add(new City() { Index = 13, ProvinceIndex = 8, Name = "铁岭市" });
            cityList.Add(new City() { Index = 14, ProvinceIndex = 8, Name = "营口市" });
            // Province 9 has 9 entries, Index 1 to 9, at positions 53 to 61. Its Index 2 entry,
            // 吉林市, begins with the same two characters as the province Name 吉林省, so a prefix
            // search on Name across both lists finds a match in each. Compare full Names, or use
            // the Index pair.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 9, Name = "长春市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 9, Name = "吉林市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 9, Name = "白城市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 9, Name = "白山市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 9, Name = "辽源市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 9, Name = "四平市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 9, Name = "松原市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 9, Name = "通化市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 9, Name = "延边州" });
            // Province 10 has 13 entries, Index 1 to 13, at positions 62 to 74. Inside this block
            // Index equals list position minus 61 (position 62 gives Index 1, position 74 gives
            // Index 13). That relation holds only for this block and breaks as soon as anything
            // before it is added or removed.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 10, Name = "哈尔滨" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 10, Name = "大庆市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 10, Name = "大兴安岭市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 10, Name = "鹤岗市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 10, Name = "黑河市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 10, Name = "鸡西市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 10, Name = "佳木斯" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 10, Name = "牡丹江" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 10, Name = "七台河" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 10, Name = "齐齐哈尔" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 10, Name = "双鸭山" });
            cityList.Add(new City() { Index = 12, ProvinceIndex = 10, Name = "绥化市" });
            cityList.Add(new City() { Index = 13, ProvinceIndex = 10, Name = "伊春市" });
            // Province 11 has 13 entries at positions 75 to 87. The first has Index 1 and the last
            // has Index 14, so find one of its cities by the stored Index value, not by counting
            // rows within the block.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 11, Name = "南京市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 11, Name = "苏州市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 11, Name = "常州市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 11, Name = "淮安市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 11, Name = "连云港" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 11, Name = "宿迁市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 11, Name = "南通市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 11, Name = "泰州市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 11, Name = "无锡市" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 11, Name = "徐州市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 11, Name = "盐城市" });
            cityList.Add(new City() { Index = 13, ProvinceIndex = 11, Name = "扬州市" });
            cityList.Add(new City() { Index = 14, ProvinceIndex = 11, Name = "镇江市" });
            // Province 12 has 12 entries at positions 88 to 99. A chosen city is best stored or
            // compared as its pair, for example (12, 7) for 宁波市. That pair stays valid even when
            // entries before it move, while position 94 would not.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 12, Name = "杭州市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 12, Name = "绍兴市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 12, Name = "湖州市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 12, Name = "嘉兴市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 12, Name = "金华市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 12, Name = "丽水市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 12, Name = "宁波市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 12, Name = "衢州市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 12, Name = "绍兴市" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 12, Name = "台州市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 12, Name = "温州市" });
            cityList.Add(new City() { Index = 12, ProvinceIndex = 12, Name = "舟山市" });
            // Province 13 has 17 entries, Index 1 to 17, at positions 100 to 116. It is the first
            // block to pass 16 entries, and only province 16 matches its size before the larger
            // blocks of provinces 17, 20 and 23.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 13, Name = "合肥市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 13, Name = "蚌埠市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 13, Name = "芜湖市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 13, Name = "安庆市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 13, Name = "阜阳市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 13, Name = "黄山市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 13, Name = "滁州市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 13, Name = "亳州市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 13, Name = "巢湖市" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 13, Name = "池州市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 13, Name = "淮北市" });
            cityList.Add(new City() { Index = 12, ProvinceIndex = 13, Name = "淮南市" });
            cityList.Add(new City() { Index = 13, ProvinceIndex = 13, Name = "六安市" });
            cityList.Add(new City() { Index = 14, ProvinceIndex = 13, Name = "马鞍山市" });
            cityList.Add(new City() { Index = 15, ProvinceIndex = 13, Name = "宿州市" });
            cityList.Add(new City() { Index = 16, ProvinceIndex = 13, Name = "铜陵市" });
            cityList.Add(new City() { Index = 17, ProvinceIndex = 13, Name = "宣城市" });
            // Province 14 has 9 entries, Index 1 to 9, at positions 117 to 125. Index 2 here is
            // 厦门市, which is the pair (14, 2), while Index 2 under province 13 is 蚌埠市. That is why
            // the province number must always travel with the city number.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 14, Name = "福州市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 14, Name = "厦门市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 14, Name = "宁德市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 14, Name = "莆田市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 14, Name = "泉州市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 14, Name = "漳州市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 14, Name = "龙岩市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 14, Name = "三明市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 14, Name = "南平市" });
            // Province 15 has 11 entries, Index 1 to 11, at positions 126 to 136. Because Index
            // runs without gaps from 1 in this block, the last Index equals the number of rows a
            // filtered list for province 15 shows.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 15, Name = "南昌市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 15, Name = "抚州市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 15, Name = "赣州市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 15, Name = "吉安市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 15, Name = "九江市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 15, Name = "景德镇" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 15, Name = "萍乡市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 15, Name = "上饶市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 15, Name = "新余市" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 15, Name = "宜春市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 15, Name = "鹰潭市" });
            // Province 16 has 17 entries, Index 1 to 17, at positions 137 to 153. As a worked
            // lookup, finding (16, 3) with a scan from the top of the list passes 139 non-matching
            // entries and stops at position 139 on 青岛市.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 16, Name = "济南市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 16, Name = "荷泽市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 16, Name = "青岛市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 16, Name = "淄博市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 16, Name = "德州市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 16, Name = "烟台市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 16, Name = "潍坊市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 16, Name = "济宁市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 16, Name = "泰安市" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 16, Name = "临沂市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 16, Name = "滨州市" });
            cityList.Add(new City() { Index = 12, ProvinceIndex = 16, Name = "东营市" });
            cityList.Add(new City() { Index = 13, ProvinceIndex = 16, Name = "威海市" });
            cityList.Add(new City() { Index = 14, ProvinceIndex = 16, Name = "枣庄市" });
            cityList.Add(new City() { Index = 15, ProvinceIndex = 16, Name = "日照市" });
            cityList.Add(new City() { Index = 16, ProvinceIndex = 16, Name = "莱芜市" });
            cityList.Add(new City() { Index = 17, ProvinceIndex = 16, Name = "聊城市" });
            // Province 17 has 18 entries, Index 1 to 18, at positions 154 to 171. That is one more
            // than provinces 13 and 16, making it the largest block until province 20.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 17, Name = "郑州市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 17, Name = "安阳市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 17, Name = "鹤壁市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 17, Name = "焦作市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 17, Name = "开封市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 17, Name = "洛阳市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 17, Name = "漯河市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 17, Name = "南阳市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 17, Name = "平顶山" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 17, Name = "濮阳市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 17, Name = "三门峡" });
            cityList.Add(new City() { Index = 12, ProvinceIndex = 17, Name = "商丘市" });
            cityList.Add(new City() { Index = 13, ProvinceIndex = 17, Name = "新乡市" });
            cityList.Add(new City() { Index = 14, ProvinceIndex = 17, Name = "信阳市" });
            cityList.Add(new City() { Index = 15, ProvinceIndex = 17, Name = "许昌市" });
            cityList.Add(new City() { Index = 16, ProvinceIndex = 17, Name = "周口市" });
            cityList.Add(new City() { Index = 17, ProvinceIndex = 17, Name = "驻马店" });
            cityList.Add(new City() { Index = 18, ProvinceIndex = 17, Name = "济源市" });
            // Province 18 has 14 entries, Index 1 to 14, at positions 172 to 185. If a province's
            // block is moved, it must move as one unit so that each entry keeps its own
            // ProvinceIndex and the Index numbering inside the block stays intact.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 18, Name = "武汉市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 18, Name = "鄂州市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 18, Name = "黄冈市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 18, Name = "黄石市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 18, Name = "十堰市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 18, Name = "随州市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 18, Name = "咸宁市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 18, Name = "襄樊市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 18, Name = "孝感市" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 18, Name = "宜昌市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 18, Name = "荆州市" });
            cityList.Add(new City() { Index = 12, ProvinceIndex = 18, Name = "荆门市" });
            cityList.Add(new City() { Index = 13, ProvinceIndex = 18, Name = "恩施市" });
            cityList.Add(new City() { Index = 14, ProvinceIndex = 18, Name = "仙桃市" });
            // Province 19 has 14 entries, Index 1 to 14, at positions 186 to 199. The next block
            // starts at position 200, so after any edit above, checking that 广州市 still lands at
            // position 200 confirms the earlier counts are unchanged.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 19, Name = "长沙市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 19, Name = "常德市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 19, Name = "郴州市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 19, Name = "衡阳市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 19, Name = "怀化市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 19, Name = "娄底市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 19, Name = "邵阳市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 19, Name = "湘潭市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 19, Name = "益阳市" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 19, Name = "永州市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 19, Name = "岳阳市" });
            cityList.Add(new City() { Index = 12, ProvinceIndex = 19, Name = "张家界" });
            cityList.Add(new City() { Index = 13, ProvinceIndex = 19, Name = "株州市" });
            cityList.Add(new City() { Index = 14, ProvinceIndex = 19, Name = "湘西州" });
            // Province 20 has 21 entries, Index 1 to 21, at positions 200 to 220. Along with
            // province 23 it is one of the two largest blocks, so a pick list filtered to either
            // shows 21 rows.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 20, Name = "广州市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 20, Name = "汕尾市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 20, Name = "阳江市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 20, Name = "揭阳市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 20, Name = "茂名市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 20, Name = "江门市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 20, Name = "韶关市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 20, Name = "惠州市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 20, Name = "梅州市" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 20, Name = "汕头市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 20, Name = "深圳市" });
            cityList.Add(new City() { Index = 12, ProvinceIndex = 20, Name = "珠海市" });
            cityList.Add(new City() { Index = 13, ProvinceIndex = 20, Name = "佛山市" });
            cityList.Add(new City() { Index = 14, ProvinceIndex = 20, Name = "肇庆市" });
            cityList.Add(new City() { Index = 15, ProvinceIndex = 20, Name = "湛江市" });
            cityList.Add(new City() { Index = 16, ProvinceIndex = 20, Name = "中山市" });
            cityList.Add(new City() { Index = 17, ProvinceIndex = 20, Name = "清远市" });
            cityList.Add(new City() { Index = 18, ProvinceIndex = 20, Name = "云浮市" });
            cityList.Add(new City() { Index = 19, ProvinceIndex = 20, Name = "潮州市" });
            cityList.Add(new City() { Index = 20, ProvinceIndex = 20, Name = "东莞市" });
            cityList.Add(new City() { Index = 21, ProvinceIndex = 20, Name = "河源市" });
            // Province 21 has 14 entries, Index 1 to 14, at positions 221 to 234. As in every
            // other block, Index 1 is the entry added first, so it is the first row a filtered
            // list shows.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 21, Name = "南宁市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 21, Name = "柳州市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 21, Name = "玉林市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 21, Name = "北海市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 21, Name = "桂林市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 21, Name = "贵港市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 21, Name = "百色市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 21, Name = "崇左市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 21, Name = "防城港市" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 21, Name = "河池市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 21, Name = "贺州市" });
            cityList.Add(new City() { Index = 12, ProvinceIndex = 21, Name = "来宾市" });
            cityList.Add(new City() { Index = 13, ProvinceIndex = 21, Name = "钦州市" });
            cityList.Add(new City() { Index = 14, ProvinceIndex = 21, Name = "梧州市" });
            // Province 22 has 9 entries, Index 1 to 9, at positions 235 to 243. A filter on
            // ProvinceIndex 22 yields 海口市 first and 通什市 last, following the order of the Add
            // calls.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 22, Name = "海口市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 22, Name = "三亚市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 22, Name = "五指山市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 22, Name = "琼海市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 22, Name = "儋州市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 22, Name = "文昌市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 22, Name = "万宁市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 22, Name = "东方市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 22, Name = "通什市" });
            // Province 23 has 21 entries, Index 1 to 21, at positions 244 to 264. Together with
            // province 20 it accounts for 42 of the 361 entries, about one in nine.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 23, Name = "成都市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 23, Name = "阿坝州" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 23, Name = "巴中市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 23, Name = "达州市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 23, Name = "德阳市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 23, Name = "广安市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 23, Name = "广元市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 23, Name = "乐山市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 23, Name = "凉山市" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 23, Name = "泸州市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 23, Name = "眉山市" });
            cityList.Add(new City() { Index = 12, ProvinceIndex = 23, Name = "绵阳市" });
            cityList.Add(new City() { Index = 13, ProvinceIndex = 23, Name = "内江市" });
            cityList.Add(new City() { Index = 14, ProvinceIndex = 23, Name = "南充市" });
            cityList.Add(new City() { Index = 15, ProvinceIndex = 23, Name = "攀枝花" });
            cityList.Add(new City() { Index = 16, ProvinceIndex = 23, Name = "遂宁市" });
            cityList.Add(new City() { Index = 17, ProvinceIndex = 23, Name = "雅安市" });
            cityList.Add(new City() { Index = 18, ProvinceIndex = 23, Name = "宜宾市" });
            cityList.Add(new City() { Index = 19, ProvinceIndex = 23, Name = "资阳市" });
            cityList.Add(new City() { Index = 20, ProvinceIndex = 23, Name = "自贡市" });
            cityList.Add(new City() { Index = 21, ProvinceIndex = 23, Name = "甘孜州" });
            // Province 24 has 9 entries, Index 1 to 9, at positions 265 to 273. Its block size
            // matches provinces 9, 14 and 22, so each of those four filtered lists has 9 rows.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 24, Name = "贵阳市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 24, Name = "遵义市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 24, Name = "安顺市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 24, Name = "黔南市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 24, Name = "黔东南" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 24, Name = "铜仁市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 24, Name = "毕节市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 24, Name = "六盘水" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 24, Name = "黔西南" });
            // Province 25 has 16 entries, Index 1 to 16, at positions 274 to 289. After this
            // block, 290 of the 361 entries have been added.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 25, Name = "昆明市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 25, Name = "保山市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 25, Name = "楚雄市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 25, Name = "大理市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 25, Name = "德宏市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 25, Name = "迪庆市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 25, Name = "红河市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 25, Name = "丽江市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 25, Name = "临沧市" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 25, Name = "怒江市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 25, Name = "曲靖市" });
            cityList.Add(new City() { Index = 12, ProvinceIndex = 25, Name = "文山市" });
            cityList.Add(new City() { Index = 13, ProvinceIndex = 25, Name = "西双版纳" });
            cityList.Add(new City() { Index = 14, ProvinceIndex = 25, Name = "玉溪市" });
            cityList.Add(new City() { Index = 15, ProvinceIndex = 25, Name = "昭通市" });
            cityList.Add(new City() { Index = 16, ProvinceIndex = 25, Name = "普洱市" });
            // Province 26 has 7 entries, Index 1 to 7, at positions 290 to 296. Apart from the
            // single-city provinces, only province 29 has fewer entries.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 26, Name = "拉萨市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 26, Name = "日喀则" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 26, Name = "林芝市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 26, Name = "昌都市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 26, Name = "那曲市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 26, Name = "阿里市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 26, Name = "山南市" });
            // Province 27 has 10 entries, Index 1 to 10, at positions 297 to 306. Renumbering
            // Index values here would change the pairs that identify these cities, so any stored
            // (27, n) would then refer to a different entry or to none.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 27, Name = "西安市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 27, Name = "安康市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 27, Name = "宝鸡市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 27, Name = "汉中市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 27, Name = "商洛市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 27, Name = "铜川市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 27, Name = "渭南市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 27, Name = "咸阳市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 27, Name = "延安市" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 27, Name = "榆林市" });
            // Province 28 has 14 entries, Index 1 to 14, at positions 307 to 320. The Names vary
            // widely in length, from three characters to seven, and are shown exactly as stored.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 28, Name = "兰州市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 28, Name = "平凉市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 28, Name = "张掖市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 28, Name = "酒泉市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 28, Name = "嘉峪关" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 28, Name = "天水市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 28, Name = "白银市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 28, Name = "定西市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 28, Name = "甘南藏族自治州" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 28, Name = "金昌市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 28, Name = "临夏市" });
            cityList.Add(new City() { Index = 12, ProvinceIndex = 28, Name = "陇南市" });
            cityList.Add(new City() { Index = 13, ProvinceIndex = 28, Name = "庆阳市" });
            cityList.Add(new City() { Index = 14, ProvinceIndex = 28, Name = "武威市" });
            // Province 29 has 5 entries, Index 1 to 5, at positions 321 to 325. It is the smallest
            // block that offers more than one city.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 29, Name = "银川市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 29, Name = "固原市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 29, Name = "石嘴山" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 29, Name = "吴忠市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 29, Name = "中卫市" });
            // Province 30 has 8 entries, Index 1 to 8, at positions 326 to 333. Its Index 6 entry,
            // 海南州, begins with the same two characters as province 22's Name 海南省, so a prefix
            // search on Name across provinces and cities finds both. The pair (30, 6) identifies
            // the city without ambiguity.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 30, Name = "西宁市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 30, Name = "玉树市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 30, Name = "海东地区" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 30, Name = "海北州" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 30, Name = "黄南州" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 30, Name = "海南州" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 30, Name = "果洛州" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 30, Name = "海西州" });
            // Province 31 has 14 entries, Index 1 to 14, at positions 334 to 347. Everything from
            // position 348 onward belongs to provinces 32 to 34.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 31, Name = "乌鲁木齐" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 31, Name = "哈密市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 31, Name = "和田市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 31, Name = "阿勒泰" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 31, Name = "克拉玛依" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 31, Name = "石河子" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 31, Name = "昌吉市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 31, Name = "吐鲁番" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 31, Name = "阿克苏" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 31, Name = "喀什市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 31, Name = "塔城市" });
            cityList.Add(new City() { Index = 12, ProvinceIndex = 31, Name = "克孜勒苏柯尔克孜" });
            cityList.Add(new City() { Index = 13, ProvinceIndex = 31, Name = "巴音郭楞" });
            cityList.Add(new City() { Index = 14, ProvinceIndex = 31, Name = "博尔塔拉" });
            // Provinces 32, 33 and 34 each have their own city entries, just like the mainland
            // provinces, so filtering by ProvinceIndex works the same way for every province from
            // 1 to 34.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 32, Name = "香港" });
            // Province 33 has one entry at position 349, following province 32's single entry at
            // position 348. With provinces 1 to 4, that makes six provinces whose filtered list
            // holds exactly one city.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 33, Name = "澳门" });
            // Province 34 has 11 entries, Index 1 to 11, at positions 350 to 360, and it is the
            // last block. The list ends with 361 entries, so cities for a new province added after
            // the final Add below would start at position 361.
            cityList.Add(new City() { Index = 1, ProvinceIndex = 34, Name = "台北市" });
            cityList.Add(new City() { Index = 2, ProvinceIndex = 34, Name = "高雄市" });
            cityList.Add(new City() { Index = 3, ProvinceIndex = 34, Name = "台南市" });
            cityList.Add(new City() { Index = 4, ProvinceIndex = 34, Name = "台中市" });
            cityList.Add(new City() { Index = 5, ProvinceIndex = 34, Name = "基隆市" });
            cityList.Add(new City() { Index = 6, ProvinceIndex = 34, Name = "彰化市" });
            cityList.Add(new City() { Index = 7, ProvinceIndex = 34, Name = "新竹市" });
            cityList.Add(new City() { Index = 8, ProvinceIndex = 34, Name = "嘉义市" });
            cityList.Add(new City() { Index = 9, ProvinceIndex = 34, Name = "台东市" });
            cityList.Add(new City() { Index = 10, ProvinceIndex = 34, Name = "花莲市" });
            cityList.Add(new City() { Index = 11, ProvinceIndex = 34, Name = "宜兰市" });

            // Category.Index is the value that SubCategory.CategoryIndex refers to, so renumbering
            // a category requires renumbering its subcategories as well. No category refers to
            // subcategory group 4.
            categoryList = new ObservableCollection<Category>() { 
               new Category() { Index = 1, Name = "娱乐休闲" },
               new Category() { Index = 3, Name = "商业经济" },
               new Category() { Index = 2, Name = "电脑网络" },
               new Category() { Index = 5, Name = "卫生健康" },
               new Category() { Index = 6, Name = "文学艺术" },
               new Category() { Index = 7, Name = "教育培训" },
               new Category() { Index = 8, Name = "文化科学" },
               new Category() { Index = 9, Name = "体育健身" },
               new Category() { Index = 10, Name = "旅游交通" },
               new Category() { Index = 11, Name = "地方热线" },
               new Category() { Index = 12, Name = "生活服务" },
               new Category() { Index = 13, Name = "参考资料" },
               new Category() { Index = 14, Name = "新闻媒体" },
               new Category() { Index = 15, Name = "行业网站" },
               new Category() { Index = 16, Name = "其它类别" }
           };

            // SubCategory.Index also counts from 1 again under each parent, like City.Index. A
            // subcategory is identified by (CategoryIndex, Index), not by Index alone. For
            // example, Index 1 is 音乐 under category 1 and 软件 under category 2.
            subCategoryList = new ObservableCollection<SubCategory>() { 
               new SubCategory() { Index=1,CategoryIndex=1, Name = "音乐" },
			   new SubCategory() { Index=2,CategoryIndex=1, Name = "影视" },
			   new SubCategory() { Index=3,CategoryIndex=1, Name = "综合娱乐" },
			   new SubCategory() { Index=4,CategoryIndex=1, Name = "论坛" },
			   new SubCategory() { Index=5,CategoryIndex=1, Name = "动漫" },
			   new SubCategory() { Index=6,CategoryIndex=1, Name = "笑话" },
			   new SubCategory() { Index=7,CategoryIndex=1, Name = "聊天" },
			   new SubCategory() { Index=8,CategoryIndex=1, Name = "彩票" },
			   new SubCategory() { Index=9,CategoryIndex=1, Name = "交友" },
			   new SubCategory() { Index=10,CategoryIndex=1, Name = "其他" },
			   new SubCategory() { Index=1,CategoryIndex=2, Name = "软件" },
			   new SubCategory() { Index=2,CategoryIndex=2, Name = "硬件" },
			   new SubCategory() { Index=3,CategoryIndex=2, Name = "下载" },
			   new SubCategory() { Index=4,CategoryIndex=2, Name = "游戏" },
			   new SubCategory() { Index=5,CategoryIndex=2, Name = "网址站" },
			   new SubCategory() { Index=6,CategoryIndex=2, Name = "搜索" },
			   new SubCategory() { Index=7,CategoryIndex=2, Name = "博客" },
			   new SubCategory() { Index=8,CategoryIndex=2, Name = "其他" },
			   new SubCategory() { Index=1,CategoryIndex=3, Name = "电子商务" },
			   new SubCategory() { Index=2,CategoryIndex=3, Name = "管理营销" },
			   new SubCategory() { Index=3,CategoryIndex=3, Name = "金融证券" },
			   new SubCategory() { Index=4,CategoryIndex=3, Name = "商业服务" },
			   new SubCategory() { Index=5,CategoryIndex=3, Name = "经济贸易" },
			   new SubCategory() { Index=6,CategoryIndex=3, Name = "汽车" },
			   new SubCategory() { Index=7,CategoryIndex=3, Name = "化工" },
			   new SubCategory() { Index=8,CategoryIndex=3, Name = "房地产" },
			   new SubCategory() { Index=9,CategoryIndex=3, Name = "工业用品" },
			   new SubCategory() { Index=10,CategoryIndex=3, Name = "轻工手工" },
			   new SubCategory() { Index=11,CategoryIndex=3, Name = "服装服饰" },
			   new SubCategory() { Index=12,CategoryIndex=3, Name = "农业" },
			   new SubCategory() { Index=13,CategoryIndex=3, Name = "IT企业" },
			   new SubCategory() { Index=14,CategoryIndex=3, Name = "纺织印染" },
			   new SubCategory() { Index=15,CategoryIndex=3, Name = "建筑建材装饰" },
			   new SubCategory() { Index=16,CategoryIndex=3, Name = "机械仪表" },
			   new SubCategory() { Index=17,CategoryIndex=3, Name = "购物" },
			   new SubCategory() { Index=18,CategoryIndex=3, Name = "其他" },
			   new SubCategory() { Index=1,CategoryIndex=4, Name = "硬件" },
			   new SubCategory() { Index=2,CategoryIndex=4, Name = "下载" },
			   new SubCategory() { Index=3,CategoryIndex=4, Name = "游戏" },
			   new SubCategory() { Index=4,CategoryIndex=4, Name = "网址站" },
			   new SubCategory() { Index=5,CategoryIndex=4, Name = "搜索" },
			   new SubCategory() { Index=6,CategoryIndex=4, Name = "博客" },
			   new SubCategory() { Index=7,CategoryIndex=4, Name = "其他" },
			   new SubCategory() { Index=1,CategoryIndex=5, Name = "卫生健康" },
			   new SubCategory() { Index=1,CategoryIndex=6, Name = "收藏" },
			   new SubCategory() { Index=2,CategoryIndex=6, Name = "文学" },
			   new SubCategory() { Index=3,CategoryIndex=6, Name = "艺术" },
			   new SubCategory() { Index=4,CategoryIndex=6, Name = "摄影" },
			   new SubCategory() { Index=5,CategoryIndex=6, Name = "其他" },
			   new SubCategory() { Index=1,CategoryIndex=7, Name = "教育培训" },
			   new SubCategory() { Index=1,CategoryIndex=8, Name = "文化科学" },
			   new SubCategory() { Index=1,CategoryIndex=9, Name = "足球" },
			   new SubCategory() { Index=2,CategoryIndex=9, Name = "篮球" },
			   new SubCategory() { Index=3,CategoryIndex=9, Name = "其他 " },
			   new SubCategory() { Index=1,CategoryIndex=10, Name = "旅游交通" },
			   new SubCategory() { Index=1,CategoryIndex=11, Name = "地方热线" },
			   new SubCategory() { Index=2,CategoryIndex=11, Name = "政府组织" },
			   new SubCategory() { Index=1,CategoryIndex=12, Name = "人才" },
			   new SubCategory() { Index=2,CategoryIndex=12, Name = "旅游" },
			   new SubCategory() { Index=3,CategoryIndex=12, Name = "交通" },
			   new SubCategory() { Index=4,CategoryIndex=12, Name = "房产" },
			   new SubCategory() { Index=5,CategoryIndex=12, Name = "医疗" },
			   new SubCategory() { Index=6,CategoryIndex=12, Name = "手机信息服务" },
			   new SubCategory() { Index=7,CategoryIndex=12, Name = "其他" },
			   new SubCategory() { Index=1,CategoryIndex=13, Name = "参考资料" },
			   new SubCategory() { Index=1,CategoryIndex=14, Name = "新闻媒体" },
			   new SubCategory() { Index=1,CategoryIndex=15, Name = "食品饮料" },
			   new SubCategory() { Index=1,CategoryIndex=15, Name = "纺织皮革" },
			   new SubCategory() { Index=1,CategoryIndex=15, Name = "家用电器" },
			   new SubCategory() { Index=1,CategoryIndex=15, Name = "能源环保" },
			   new SubCategory() { Index=1,CategoryIndex=15, Name = "服装服饰" },
			   new SubCategory() { Index=1,CategoryIndex=15, Name = "电子电气" },
			   new SubCategory() { Index=1,CategoryIndex=15, Name = "家居用品" },
			   new SubCategory() { Index=1,CategoryIndex=16, Name = "娱乐休闲其它类别" }
           };
        }

        /// <summary>
        /// The setter replaces the whole collection without raising any change event. Bindings that
        /// have already read the old instance keep showing it; only code that reads the property
        /// again sees the new one.
        /// </summary>
        public static ObservableCollection<Province> ProvinceList
        {
            // Returns the same 34-entry collection on every call until the setter stores a
            // different one. The static constructor has already filled it, so a read never sees an
            // empty or unbuilt list unless null was assigned. Items added or removed through the
            // returned collection raise CollectionChanged, so bound lists do update for those
            // edits, which is not true when the whole collection is replaced.
            get { return provinceList; }
            // Stores the value as given, with no null check and no copy. After ProvinceList =
            // null, every later read returns null, and a caller that enumerates or filters the
            // result will throw. A replacement must keep the same Index values, because
            // City.ProvinceIndex still refers to the old numbers and cities are matched to a
            // province only through them.
            set { provinceList = value; }
        }


        /// <summary>
        /// The flat list of cities for all provinces. Callers narrow it by ProvinceIndex to get one
        /// province's cities. The same replacement and null rules apply here as for ProvinceList.
        /// </summary>
        public static ObservableCollection<City> CityList
        {
            // Returns the live 361-entry list. Narrowing it to one province means a full scan,
            // because entries are not grouped by any key. A caller that wants only one province's
            // cities should build a separate collection or view; removing the other entries from
            // this shared instance would remove them for every reader.
            get { return cityList; }
            // A replacement city list is read against whatever ProvinceList holds at that moment.
            // If the two lists are replaced at different times, a reader in between can see cities
            // whose ProvinceIndex matches no province, and that province's filtered list then
            // comes out empty without any error.
            set { cityList = value; }
        }


        /// <summary>
        /// Top-level categories for a tracked site. Each SubCategory points to one of these through
        /// CategoryIndex. The same replacement and null rules apply here as for ProvinceList.
        /// </summary>
        public static ObservableCollection<Category> CategoryList
        {
            // Returns the live 15-entry list in its stored order, Index 1, 3, 2, then 5 through
            // 16. A bound list shows that order unless its view sorts the items.
            get { return categoryList; }
            // Stores the new list without checking it against SubCategoryList. Any subcategory
            // whose CategoryIndex no longer matches a Category.Index simply never appears in a
            // filtered subcategory list, and no error is raised.
            set { categoryList = value; }
        }


        /// <summary>
        /// The flat list of subcategories for all categories. Callers narrow it by CategoryIndex,
        /// and identify an entry by (CategoryIndex, Index) because Index restarts under each
        /// parent. The same replacement and null rules apply here as for ProvinceList.
        /// </summary>
        public static ObservableCollection<SubCategory> SubCategoryList
        {
            // Returns the live 74-entry list. Filtering by a category's Index yields that
            // category's entries in the order written above. For example, CategoryIndex 9 gives
            // three entries, CategoryIndex 1 gives ten, and CategoryIndex 5 gives one whose Name
            // matches the category's own Name.
            get { return subCategoryList; }
            // Like the other setters, this stores the reference with no null check and no change
            // notification. ObservableCollection does no locking of its own, so replacing or
            // editing any of these lists from more than one thread at once needs coordination
            // outside this class.
            set { subCategoryList = value; }
        }
    }
}
