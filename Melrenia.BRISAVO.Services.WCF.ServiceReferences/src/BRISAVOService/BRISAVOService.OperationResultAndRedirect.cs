namespace Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OperationResult", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Favorite))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Indicator>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Indicator))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.UninstalInvestigation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LinearFunctionDef>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LinearFunctionDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.UserOperatDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KeywordSuggestion>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Industry>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DorraLiaRedirectInfoResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DorraLiaRedirectInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KPIWarningData>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.SemCostModel>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.SemCostModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.SemCostKeywordModel>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.SemCostKeywordModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KeywordCalculateModel))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.LockKeywordPermission))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MonitorResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityObject))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.StructuralObject))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfEntityParent2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReference))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RelatedEnd))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfRegionDetail2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfAccount2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfCampaign2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfSearchEngine2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfAdGroup2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfFavorite2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfKeyword2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfResultDataBase2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfResultDataFuzzyPro2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfKPIBases2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfKPIGroup2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfIndicator2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfIndustry2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityReferenceOfAccountCheckKey2E7D0WP8))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.VisitIPSet>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.VisitIPSet))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.InterceptionSet))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.ISKeyword>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.ISKeyword))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Net.CookieCollection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Net.Cookie))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.CookieVariant))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MetrolMessage>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MetrolMessage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Account))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityParent))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DenyKeyword>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DenyKeyword))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IPExcluded>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IPExcluded))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Regional>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Regional))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionDetail>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionSearchEngine>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RegionSearchEngine))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.SearchEngine))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Account>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.AdGroup>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.AdGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Campaign))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.CampaignPeriod>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.CampaignPeriod))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Creative>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Creative))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Keyword>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Keyword))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FavoriteRelation>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FavoriteRelation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.ResultDataBase>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.ResultDataBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.ResultDataInfo>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.ResultDataInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.ResultDataFuzzyPro))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.ResultDataFuzzyPro>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Campaign>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.BaiduComeUser))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KPIBases>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KPIBases))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KPIGroupRelation>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KPIGroupRelation))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KPIGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KPI>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KPI))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.V_KPIKeyword>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.V_KPIKeyword))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DorraLiaUserEnterpriseInfoResponse))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DorraLiaUserEnterpriseInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DorraliaHuangLi))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MonitorKeyWordInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.MonitorKeyWordInfo>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IPMonitorDataForKeyWord))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IPMonitorDataForKeyWord>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.FaultMessage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Message))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.AccountCheckResults>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.AccountCheckResults))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.AccountCheckKey))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.AccountCheckWeights>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.AccountCheckWeights))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.V_AcountKeywordResultData>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.V_AcountKeywordResultData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.V_SEMReportDataInfo>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.V_SEMReportDataInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DashBoardDetailEntity>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DashBoardDetailEntity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KeywordQualityEntity>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KeywordQualityEntity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DashBoardPermissionEntity>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DashBoardPermissionEntity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.ExchangeCertificate))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.CnzzKeyword>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.CnzzKeyword))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.CnzzKeywordResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.CNZZKeywordInfo>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.CNZZKeywordInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.ProxyArrayTable))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.QualityPercentForAccount))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KPIWarningDataClient>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KPIWarningDataClient))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RetentionIP>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RetentionIP))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Message>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IndicatorIndustryWeight))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.IndicatorIndustryWeight>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KeywordSuggestion))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.Industry))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KPIGroup>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.KPIWarningData))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DorraLiaErrorInfo>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.DorraLiaErrorInfo))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RankKeyWordDictionary>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.RankKeyWordDictionary))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.AccountLockKeywordData>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.AccountLockKeywordData))]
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
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityKey))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(System.Collections.Generic.List<Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityKeyMember>))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService.EntityKeyMember))]
    public class OperationResult : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorMessageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IfOkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private object returnModelField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorCode {
            get {
                return this.ErrorCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorCodeField, value) != true)) {
                    this.ErrorCodeField = value;
                    this.RaisePropertyChanged("ErrorCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErrorMessage {
            get {
                return this.ErrorMessageField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorMessageField, value) != true)) {
                    this.ErrorMessageField = value;
                    this.RaisePropertyChanged("ErrorMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IfOk {
            get {
                return this.IfOkField;
            }
            set {
                if ((this.IfOkField.Equals(value) != true)) {
                    this.IfOkField = value;
                    this.RaisePropertyChanged("IfOk");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public object returnModel {
            get {
                return this.returnModelField;
            }
            set {
                if ((object.ReferenceEquals(this.returnModelField, value) != true)) {
                    this.returnModelField = value;
                    this.RaisePropertyChanged("returnModel");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DorraLiaRedirectInfo", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels")]
    public class DorraLiaRedirectInfo : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string destField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string m_nameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool need_company_idField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string sem_idField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string dest {
            get {
                return this.destField;
            }
            set {
                if ((object.ReferenceEquals(this.destField, value) != true)) {
                    this.destField = value;
                    this.RaisePropertyChanged("dest");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_name {
            get {
                return this.m_nameField;
            }
            set {
                if ((object.ReferenceEquals(this.m_nameField, value) != true)) {
                    this.m_nameField = value;
                    this.RaisePropertyChanged("m_name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool need_company_id {
            get {
                return this.need_company_idField;
            }
            set {
                if ((this.need_company_idField.Equals(value) != true)) {
                    this.need_company_idField = value;
                    this.RaisePropertyChanged("need_company_id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sem_id {
            get {
                return this.sem_idField;
            }
            set {
                if ((object.ReferenceEquals(this.sem_idField, value) != true)) {
                    this.sem_idField = value;
                    this.RaisePropertyChanged("sem_id");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DorraLiaRedirectInfoResponse", Namespace="http://schemas.datacontract.org/2004/07/Melrenia.BRISAVO.DataModels")]
    public class DorraLiaRedirectInfoResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string codeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string descField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string m_nameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string redirect_urlField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string code {
            get {
                return this.codeField;
            }
            set {
                if ((object.ReferenceEquals(this.codeField, value) != true)) {
                    this.codeField = value;
                    this.RaisePropertyChanged("code");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string desc {
            get {
                return this.descField;
            }
            set {
                if ((object.ReferenceEquals(this.descField, value) != true)) {
                    this.descField = value;
                    this.RaisePropertyChanged("desc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string m_name {
            get {
                return this.m_nameField;
            }
            set {
                if ((object.ReferenceEquals(this.m_nameField, value) != true)) {
                    this.m_nameField = value;
                    this.RaisePropertyChanged("m_name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string redirect_url {
            get {
                return this.redirect_urlField;
            }
            set {
                if ((object.ReferenceEquals(this.redirect_urlField, value) != true)) {
                    this.redirect_urlField = value;
                    this.RaisePropertyChanged("redirect_url");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
