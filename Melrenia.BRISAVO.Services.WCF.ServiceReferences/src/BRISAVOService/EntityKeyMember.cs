namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<LockKeywordPermission>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<KPIGroupRelation>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(KPIWarningData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<KPIGroup>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(V_KPIKeyword))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<V_KPIKeyword>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(KPIGroup))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityKeyMember", Namespace="http://schemas.datacontract.org/2004/07/System.Data")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<SemCostModel>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SemCostModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<SemCostKeywordModel>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SemCostKeywordModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(KeywordCalculateModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LockKeywordPermission))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MonitorResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityObject))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(StructuralObject))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfEntityParent2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RelatedEnd))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfRegionDetail2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfAccount2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfCampaign2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfSearchEngine2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfAdGroup2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfFavorite2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfKeyword2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfResultDataBase2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfResultDataFuzzyPro2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfKPIBases2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfKPIGroup2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfIndicator2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfIndustry2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityReferenceOfAccountCheckKey2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<VisitIPSet>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(VisitIPSet))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InterceptionSet))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<ISKeyword>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ISKeyword))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Net.CookieCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Net.Cookie))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CookieVariant))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<MetrolMessage>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetrolMessage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Account))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityParent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<DenyKeyword>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DenyKeyword))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<IPExcluded>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IPExcluded))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Regional>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Regional))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RegionDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<RegionDetail>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<RegionSearchEngine>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RegionSearchEngine))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SearchEngine))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Account>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<AdGroup>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AdGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Campaign))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<CampaignPeriod>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CampaignPeriod))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Creative>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Creative))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Keyword>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Keyword))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<FavoriteRelation>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FavoriteRelation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Favorite))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<ResultDataBase>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResultDataBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<ResultDataInfo>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResultDataInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ResultDataFuzzyPro))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<ResultDataFuzzyPro>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Campaign>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(OperationResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BaiduComeUser))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<KPIBases>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(KPIBases))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(KPIGroupRelation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<CNZZKeywordInfo>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<KPI>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(KPI))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<KPIWarningData>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DorraLiaRedirectInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DorraLiaRedirectInfoResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserOperatDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UninstalInvestigation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Indicator>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Indicator))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<LinearFunctionDef>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(LinearFunctionDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Industry))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Industry>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<KeywordSuggestion>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(KeywordSuggestion))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<IndicatorIndustryWeight>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IndicatorIndustryWeight))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Message>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Message))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<AccountCheckResults>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AccountCheckResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AccountCheckKey))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<AccountCheckWeights>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AccountCheckWeights))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<V_AcountKeywordResultData>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(V_AcountKeywordResultData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<V_SEMReportDataInfo>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(V_SEMReportDataInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<DashBoardDetailEntity>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DashBoardDetailEntity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<KeywordQualityEntity>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(KeywordQualityEntity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<DashBoardPermissionEntity>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DashBoardPermissionEntity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExchangeCertificate))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<CnzzKeyword>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CnzzKeyword))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CnzzKeywordResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AccountLockKeywordData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<AccountLockKeywordData>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(FaultMessage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(QualityPercentForAccount))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<KPIWarningDataClient>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(KPIWarningDataClient))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<RetentionIP>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RetentionIP))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<IPMonitorDataForKeyWord>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(IPMonitorDataForKeyWord))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<MonitorKeyWordInfo>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MonitorKeyWordInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DorraliaHuangLi))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DorraLiaUserEnterpriseInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DorraLiaUserEnterpriseInfoResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<DorraLiaErrorInfo>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DorraLiaErrorInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<RankKeyWordDictionary>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RankKeyWordDictionary))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ProxyArrayTable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CNZZKeywordInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<System.Guid>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<long, long>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<long>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<long, int>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<object>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<int>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<int, double>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, int>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<System.Guid>>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<long, bool>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityKey))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<EntityKeyMember>))]
    public class EntityKeyMember : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private object ValueField;

        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        /// <summary>
        /// Gets or sets the structure used to store extension data.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value associated with the KeyField field.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Key {
            get {
                return this.KeyField;
            }
            set {
                if ((object.ReferenceEquals(this.KeyField, value) != true)) {
                    this.KeyField = value;
                    this.RaisePropertyChanged("Key");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the value associated with the ValueField field.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object Value {
            get {
                return this.ValueField;
            }
            set {
                if ((object.ReferenceEquals(this.ValueField, value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Combine(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, combined, previous);
                } while ((current != previous));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler remaining = ((System.ComponentModel.PropertyChangedEventHandler)(global::System.Delegate.Remove(previous, value)));
                    current = global::System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, remaining, previous);
                } while ((current != previous));
            }
        }

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
