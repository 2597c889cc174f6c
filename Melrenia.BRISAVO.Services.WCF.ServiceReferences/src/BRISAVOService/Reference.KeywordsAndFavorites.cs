namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    
    
    /// <summary>
    /// 关键词
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Keyword", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.ComponentModel.DataAnnotations.MetadataTypeAttribute(typeof(KeywordMetadata))]
    public partial class Keyword : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AdGroup AdGroupField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long AdGroupIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EntityReferenceOfAdGroup2E7D0WP8 AdGroupReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CreatDateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> CurrentRankingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<FavoriteRelation> FavoriteRelationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> GroupIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCompetitiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEmphasisField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsIgnoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long KeywordIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeywordNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int KeywordRankingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int KeywordStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<byte> LockKeywordFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MatchTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> MaxPriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> MrIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OperationStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double PriceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> PriceFluciuationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int QualityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ResultDataBase> ResultDataBaseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ResultDataFuzzyPro ResultDataFuzzyProField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EntityReferenceOfResultDataFuzzyPro2E7D0WP8 ResultDataFuzzyProReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ResultDataFuzzyPro> ResultDataFuzzyPro_1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> SEKeywordIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> ScoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SearchEngine SearchEngineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SearchEngineIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EntityReferenceOfSearchEngine2E7D0WP8 SearchEngineReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> TargetRankingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string URLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> UpdateTimeField;
        
        [System.NonSerializedAttribute()]
        public System.ComponentModel.PropertyChangedEventHandler PropertyChangedEventHandlerRef;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AdGroup AdGroup {
            get {
                return this.AdGroupField;
            }
            set {
                if ((object.ReferenceEquals(this.AdGroupField, value) != true)) {
                    this.AdGroupField = value;
                    this.RaisePropertyChanged("AdGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long AdGroupID {
            get {
                return this.AdGroupIDField;
            }
            set {
                if ((this.AdGroupIDField.Equals(value) != true)) {
                    this.AdGroupIDField = value;
                    this.RaisePropertyChanged("AdGroupID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfAdGroup2E7D0WP8 AdGroupReference {
            get {
                return this.AdGroupReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.AdGroupReferenceField, value) != true)) {
                    this.AdGroupReferenceField = value;
                    this.RaisePropertyChanged("AdGroupReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreatDateTime {
            get {
                return this.CreatDateTimeField;
            }
            set {
                if ((this.CreatDateTimeField.Equals(value) != true)) {
                    this.CreatDateTimeField = value;
                    this.RaisePropertyChanged("CreatDateTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> CurrentRanking {
            get {
                return this.CurrentRankingField;
            }
            set {
                if ((this.CurrentRankingField.Equals(value) != true)) {
                    this.CurrentRankingField = value;
                    this.RaisePropertyChanged("CurrentRanking");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<FavoriteRelation> FavoriteRelations {
            get {
                return this.FavoriteRelationsField;
            }
            set {
                if ((object.ReferenceEquals(this.FavoriteRelationsField, value) != true)) {
                    this.FavoriteRelationsField = value;
                    this.RaisePropertyChanged("FavoriteRelations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> GroupID {
            get {
                return this.GroupIDField;
            }
            set {
                if ((this.GroupIDField.Equals(value) != true)) {
                    this.GroupIDField = value;
                    this.RaisePropertyChanged("GroupID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCompetitive {
            get {
                return this.IsCompetitiveField;
            }
            set {
                if ((this.IsCompetitiveField.Equals(value) != true)) {
                    this.IsCompetitiveField = value;
                    this.RaisePropertyChanged("IsCompetitive");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEmphasis {
            get {
                return this.IsEmphasisField;
            }
            set {
                if ((this.IsEmphasisField.Equals(value) != true)) {
                    this.IsEmphasisField = value;
                    this.RaisePropertyChanged("IsEmphasis");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnabled {
            get {
                return this.IsEnabledField;
            }
            set {
                if ((this.IsEnabledField.Equals(value) != true)) {
                    this.IsEnabledField = value;
                    this.RaisePropertyChanged("IsEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsIgnore {
            get {
                return this.IsIgnoreField;
            }
            set {
                if ((this.IsIgnoreField.Equals(value) != true)) {
                    this.IsIgnoreField = value;
                    this.RaisePropertyChanged("IsIgnore");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long KeywordID {
            get {
                return this.KeywordIDField;
            }
            set {
                if ((this.KeywordIDField.Equals(value) != true)) {
                    this.KeywordIDField = value;
                    this.RaisePropertyChanged("KeywordID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeywordName {
            get {
                return this.KeywordNameField;
            }
            set {
                if ((object.ReferenceEquals(this.KeywordNameField, value) != true)) {
                    this.KeywordNameField = value;
                    this.RaisePropertyChanged("KeywordName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KeywordRanking {
            get {
                return this.KeywordRankingField;
            }
            set {
                if ((this.KeywordRankingField.Equals(value) != true)) {
                    this.KeywordRankingField = value;
                    this.RaisePropertyChanged("KeywordRanking");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KeywordState {
            get {
                return this.KeywordStateField;
            }
            set {
                if ((this.KeywordStateField.Equals(value) != true)) {
                    this.KeywordStateField = value;
                    this.RaisePropertyChanged("KeywordState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<byte> LockKeywordFlag {
            get {
                return this.LockKeywordFlagField;
            }
            set {
                if ((this.LockKeywordFlagField.Equals(value) != true)) {
                    this.LockKeywordFlagField = value;
                    this.RaisePropertyChanged("LockKeywordFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MatchType {
            get {
                return this.MatchTypeField;
            }
            set {
                if ((this.MatchTypeField.Equals(value) != true)) {
                    this.MatchTypeField = value;
                    this.RaisePropertyChanged("MatchType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> MaxPrice {
            get {
                return this.MaxPriceField;
            }
            set {
                if ((this.MaxPriceField.Equals(value) != true)) {
                    this.MaxPriceField = value;
                    this.RaisePropertyChanged("MaxPrice");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> MrID {
            get {
                return this.MrIDField;
            }
            set {
                if ((this.MrIDField.Equals(value) != true)) {
                    this.MrIDField = value;
                    this.RaisePropertyChanged("MrID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OperationStatus {
            get {
                return this.OperationStatusField;
            }
            set {
                if ((this.OperationStatusField.Equals(value) != true)) {
                    this.OperationStatusField = value;
                    this.RaisePropertyChanged("OperationStatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Price {
            get {
                return this.PriceField;
            }
            set {
                if ((this.PriceField.Equals(value) != true)) {
                    this.PriceField = value;
                    this.RaisePropertyChanged("Price");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> PriceFluciuations {
            get {
                return this.PriceFluciuationsField;
            }
            set {
                if ((this.PriceFluciuationsField.Equals(value) != true)) {
                    this.PriceFluciuationsField = value;
                    this.RaisePropertyChanged("PriceFluciuations");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Quality {
            get {
                return this.QualityField;
            }
            set {
                if ((this.QualityField.Equals(value) != true)) {
                    this.QualityField = value;
                    this.RaisePropertyChanged("Quality");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ResultDataBase> ResultDataBase {
            get {
                return this.ResultDataBaseField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultDataBaseField, value) != true)) {
                    this.ResultDataBaseField = value;
                    this.RaisePropertyChanged("ResultDataBase");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ResultDataFuzzyPro ResultDataFuzzyPro {
            get {
                return this.ResultDataFuzzyProField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultDataFuzzyProField, value) != true)) {
                    this.ResultDataFuzzyProField = value;
                    this.RaisePropertyChanged("ResultDataFuzzyPro");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfResultDataFuzzyPro2E7D0WP8 ResultDataFuzzyProReference {
            get {
                return this.ResultDataFuzzyProReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultDataFuzzyProReferenceField, value) != true)) {
                    this.ResultDataFuzzyProReferenceField = value;
                    this.RaisePropertyChanged("ResultDataFuzzyProReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ResultDataFuzzyPro> ResultDataFuzzyPro_1 {
            get {
                return this.ResultDataFuzzyPro_1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ResultDataFuzzyPro_1Field, value) != true)) {
                    this.ResultDataFuzzyPro_1Field = value;
                    this.RaisePropertyChanged("ResultDataFuzzyPro_1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> SEKeywordID {
            get {
                return this.SEKeywordIDField;
            }
            set {
                if ((this.SEKeywordIDField.Equals(value) != true)) {
                    this.SEKeywordIDField = value;
                    this.RaisePropertyChanged("SEKeywordID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> Score {
            get {
                return this.ScoreField;
            }
            set {
                if ((this.ScoreField.Equals(value) != true)) {
                    this.ScoreField = value;
                    this.RaisePropertyChanged("Score");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SearchEngine SearchEngine {
            get {
                return this.SearchEngineField;
            }
            set {
                if ((object.ReferenceEquals(this.SearchEngineField, value) != true)) {
                    this.SearchEngineField = value;
                    this.RaisePropertyChanged("SearchEngine");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long SearchEngineID {
            get {
                return this.SearchEngineIDField;
            }
            set {
                if ((this.SearchEngineIDField.Equals(value) != true)) {
                    this.SearchEngineIDField = value;
                    this.RaisePropertyChanged("SearchEngineID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfSearchEngine2E7D0WP8 SearchEngineReference {
            get {
                return this.SearchEngineReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.SearchEngineReferenceField, value) != true)) {
                    this.SearchEngineReferenceField = value;
                    this.RaisePropertyChanged("SearchEngineReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> TargetRanking {
            get {
                return this.TargetRankingField;
            }
            set {
                if ((this.TargetRankingField.Equals(value) != true)) {
                    this.TargetRankingField = value;
                    this.RaisePropertyChanged("TargetRanking");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string URL {
            get {
                return this.URLField;
            }
            set {
                if ((object.ReferenceEquals(this.URLField, value) != true)) {
                    this.URLField = value;
                    this.RaisePropertyChanged("URL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> UpdateTime {
            get {
                return this.UpdateTimeField;
            }
            set {
                if ((this.UpdateTimeField.Equals(value) != true)) {
                    this.UpdateTimeField = value;
                    this.RaisePropertyChanged("UpdateTime");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="FavoriteRelation", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class FavoriteRelation : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ContentIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Favorite FavoriteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long FavoriteIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EntityReferenceOfFavorite2E7D0WP8 FavoriteReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Keyword KeywordsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EntityReferenceOfKeyword2E7D0WP8 KeywordsReferenceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ContentID {
            get {
                return this.ContentIDField;
            }
            set {
                if ((this.ContentIDField.Equals(value) != true)) {
                    this.ContentIDField = value;
                    this.RaisePropertyChanged("ContentID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Favorite Favorite {
            get {
                return this.FavoriteField;
            }
            set {
                if ((object.ReferenceEquals(this.FavoriteField, value) != true)) {
                    this.FavoriteField = value;
                    this.RaisePropertyChanged("Favorite");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long FavoriteID {
            get {
                return this.FavoriteIDField;
            }
            set {
                if ((this.FavoriteIDField.Equals(value) != true)) {
                    this.FavoriteIDField = value;
                    this.RaisePropertyChanged("FavoriteID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfFavorite2E7D0WP8 FavoriteReference {
            get {
                return this.FavoriteReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.FavoriteReferenceField, value) != true)) {
                    this.FavoriteReferenceField = value;
                    this.RaisePropertyChanged("FavoriteReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Flag {
            get {
                return this.FlagField;
            }
            set {
                if ((this.FlagField.Equals(value) != true)) {
                    this.FlagField = value;
                    this.RaisePropertyChanged("Flag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Keyword Keywords {
            get {
                return this.KeywordsField;
            }
            set {
                if ((object.ReferenceEquals(this.KeywordsField, value) != true)) {
                    this.KeywordsField = value;
                    this.RaisePropertyChanged("Keywords");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfKeyword2E7D0WP8 KeywordsReference {
            get {
                return this.KeywordsReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.KeywordsReferenceField, value) != true)) {
                    this.KeywordsReferenceField = value;
                    this.RaisePropertyChanged("KeywordsReference");
                }
            }
        }
    }
    
    /// <summary>
    /// 收藏夹
    /// </summary>
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Favorite", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class Favorite : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime CreatDateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FavoriteNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<FavoriteRelation> FavoriteRelationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long FavoritesIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> UpdateTimeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreatDateTime {
            get {
                return this.CreatDateTimeField;
            }
            set {
                if ((this.CreatDateTimeField.Equals(value) != true)) {
                    this.CreatDateTimeField = value;
                    this.RaisePropertyChanged("CreatDateTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FavoriteName {
            get {
                return this.FavoriteNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FavoriteNameField, value) != true)) {
                    this.FavoriteNameField = value;
                    this.RaisePropertyChanged("FavoriteName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<FavoriteRelation> FavoriteRelation {
            get {
                return this.FavoriteRelationField;
            }
            set {
                if ((object.ReferenceEquals(this.FavoriteRelationField, value) != true)) {
                    this.FavoriteRelationField = value;
                    this.RaisePropertyChanged("FavoriteRelation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long FavoritesID {
            get {
                return this.FavoritesIDField;
            }
            set {
                if ((this.FavoritesIDField.Equals(value) != true)) {
                    this.FavoritesIDField = value;
                    this.RaisePropertyChanged("FavoritesID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsEnabled {
            get {
                return this.IsEnabledField;
            }
            set {
                if ((this.IsEnabledField.Equals(value) != true)) {
                    this.IsEnabledField = value;
                    this.RaisePropertyChanged("IsEnabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> UpdateTime {
            get {
                return this.UpdateTimeField;
            }
            set {
                if ((this.UpdateTimeField.Equals(value) != true)) {
                    this.UpdateTimeField = value;
                    this.RaisePropertyChanged("UpdateTime");
                }
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResultDataBase", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels", IsReference=true)]
    public class ResultDataBase : EntityObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> AveRankingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> ClickField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> ImpressionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> KeywordIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Keyword KeywordsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private EntityReferenceOfKeyword2E7D0WP8 KeywordsReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ResultDataIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<ResultDataInfo> ResultDataInfoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> SEKeywordIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ScheduleDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> ScoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> UClickField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> costField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> AveRanking {
            get {
                return this.AveRankingField;
            }
            set {
                if ((this.AveRankingField.Equals(value) != true)) {
                    this.AveRankingField = value;
                    this.RaisePropertyChanged("AveRanking");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Click {
            get {
                return this.ClickField;
            }
            set {
                if ((this.ClickField.Equals(value) != true)) {
                    this.ClickField = value;
                    this.RaisePropertyChanged("Click");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Impression {
            get {
                return this.ImpressionField;
            }
            set {
                if ((this.ImpressionField.Equals(value) != true)) {
                    this.ImpressionField = value;
                    this.RaisePropertyChanged("Impression");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> KeywordID {
            get {
                return this.KeywordIDField;
            }
            set {
                if ((this.KeywordIDField.Equals(value) != true)) {
                    this.KeywordIDField = value;
                    this.RaisePropertyChanged("KeywordID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Keyword Keywords {
            get {
                return this.KeywordsField;
            }
            set {
                if ((object.ReferenceEquals(this.KeywordsField, value) != true)) {
                    this.KeywordsField = value;
                    this.RaisePropertyChanged("Keywords");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public EntityReferenceOfKeyword2E7D0WP8 KeywordsReference {
            get {
                return this.KeywordsReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.KeywordsReferenceField, value) != true)) {
                    this.KeywordsReferenceField = value;
                    this.RaisePropertyChanged("KeywordsReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long ResultDataID {
            get {
                return this.ResultDataIDField;
            }
            set {
                if ((this.ResultDataIDField.Equals(value) != true)) {
                    this.ResultDataIDField = value;
                    this.RaisePropertyChanged("ResultDataID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<ResultDataInfo> ResultDataInfo {
            get {
                return this.ResultDataInfoField;
            }
            set {
                if ((object.ReferenceEquals(this.ResultDataInfoField, value) != true)) {
                    this.ResultDataInfoField = value;
                    this.RaisePropertyChanged("ResultDataInfo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> SEKeywordID {
            get {
                return this.SEKeywordIDField;
            }
            set {
                if ((this.SEKeywordIDField.Equals(value) != true)) {
                    this.SEKeywordIDField = value;
                    this.RaisePropertyChanged("SEKeywordID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ScheduleDate {
            get {
                return this.ScheduleDateField;
            }
            set {
                if ((this.ScheduleDateField.Equals(value) != true)) {
                    this.ScheduleDateField = value;
                    this.RaisePropertyChanged("ScheduleDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> Score {
            get {
                return this.ScoreField;
            }
            set {
                if ((this.ScoreField.Equals(value) != true)) {
                    this.ScoreField = value;
                    this.RaisePropertyChanged("Score");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> UClick {
            get {
                return this.UClickField;
            }
            set {
                if ((this.UClickField.Equals(value) != true)) {
                    this.UClickField = value;
                    this.RaisePropertyChanged("UClick");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> cost {
            get {
                return this.costField;
            }
            set {
                if ((this.costField.Equals(value) != true)) {
                    this.costField = value;
                    this.RaisePropertyChanged("cost");
                }
            }
        }
    }
}
