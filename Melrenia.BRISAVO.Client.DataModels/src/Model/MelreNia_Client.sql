-- Schema of the client's local database (MelreNia_Client.MN), one table per entity type of the
-- MelreNia_ClientModel storage model; Account, Campaign and AdGroup share their key with EntityParent.

CREATE TABLE IF NOT EXISTS "EntityParent" (
    "ParentID" integer PRIMARY KEY AUTOINCREMENT,
    "TestName" nvarchar
);

CREATE TABLE IF NOT EXISTS "Account" (
    "ParentID" integer NOT NULL,
    "AccountName" nvarchar,
    "AreaType" int,
    "Balance" real NOT NULL,
    "ClientID" uniqueidentifier NOT NULL,
    "Cost" real NOT NULL,
    "CreatDateTime" datetime NOT NULL,
    "DailyBudget" real NOT NULL,
    "GoolgeInvalid" bit,
    "IndustryID" integer,
    "OperationStatus" int NOT NULL,
    "Password" nvarchar,
    "SEAccountID" integer,
    "SEAccountStatus" int,
    "SearchEngineID" integer NOT NULL,
    "State" int,
    "TokenID" nvarchar,
    "UpdateTime" datetime,
    "UserID" uniqueidentifier NOT NULL,
    PRIMARY KEY ("ParentID")
);

CREATE TABLE IF NOT EXISTS "Campaign" (
    "ParentID" integer NOT NULL,
    "AccountID" integer NOT NULL,
    "CampaignName" nvarchar,
    "CampaignPeriod" int NOT NULL,
    "CampaignState" int NOT NULL,
    "CreatDateTime" datetime NOT NULL,
    "CreativeExpression" int NOT NULL,
    "DailyBudget" real NOT NULL,
    "IsEnable" bit NOT NULL,
    "JoinNetLeague" bit NOT NULL,
    "NetLeaguePrice" real NOT NULL,
    "OperationStatus" int NOT NULL,
    "SECampaignID" integer,
    "SearchEngineID" integer NOT NULL,
    "UpdateTime" datetime,
    PRIMARY KEY ("ParentID")
);

CREATE TABLE IF NOT EXISTS "AdGroup" (
    "ParentID" integer NOT NULL,
    "AdGroupName" nvarchar,
    "AdGroupState" int NOT NULL,
    "CampaignID" integer NOT NULL,
    "CreatDateTime" datetime NOT NULL,
    "DefaultPrice" real NOT NULL,
    "IsEnabled" bit NOT NULL,
    "OperationStatus" int NOT NULL,
    "SEAdGroupID" integer,
    "SearchEngineID" integer NOT NULL,
    "UpdateTime" datetime,
    PRIMARY KEY ("ParentID")
);

CREATE TABLE IF NOT EXISTS "Keyword" (
    "KeywordID" integer PRIMARY KEY AUTOINCREMENT,
    "AdGroupID" integer NOT NULL,
    "CreatDateTime" datetime NOT NULL,
    "IsCompetitive" bit NOT NULL,
    "IsEmphasis" bit NOT NULL,
    "IsEnabled" bit NOT NULL,
    "KeywordName" nvarchar,
    "KeywordRanking" int NOT NULL,
    "KeywordState" int NOT NULL,
    "MatchType" int NOT NULL,
    "OperationStatus" int NOT NULL,
    "Price" real NOT NULL,
    "Quality" int NOT NULL,
    "SEKeywordID" integer,
    "SearchEngineID" integer NOT NULL,
    "URL" nvarchar,
    "UpdateTime" datetime,
    "MobileQuality" int
);

CREATE TABLE IF NOT EXISTS "Creative" (
    "CreativeID" integer PRIMARY KEY AUTOINCREMENT,
    "AdGroupID" integer NOT NULL,
    "CreatDateTime" datetime NOT NULL,
    "CreativeState" int,
    "CreativeTitle" nvarchar NOT NULL,
    "Description1" nvarchar NOT NULL,
    "Description2" nvarchar,
    "IsEnabled" bit NOT NULL,
    "OperationStatus" int NOT NULL,
    "SECreativeID" integer,
    "SearchEngineID" integer NOT NULL,
    "ShowURL" nvarchar NOT NULL,
    "URL" nvarchar NOT NULL,
    "UpdateTime" datetime
);

CREATE TABLE IF NOT EXISTS "DenyKeyword" (
    "DenyKeywordID" integer PRIMARY KEY AUTOINCREMENT,
    "CreatDateTime" datetime NOT NULL,
    "DenyKeywordFlag" tinyint,
    "KeywordName" nvarchar,
    "OperationStatus" int NOT NULL,
    "ParentID" integer NOT NULL
);

CREATE TABLE IF NOT EXISTS "IPExcluded" (
    "IPExcludedID" integer PRIMARY KEY AUTOINCREMENT,
    "CreatDateTime" datetime NOT NULL,
    "IP" nvarchar,
    "IPEccludedFlag" tinyint,
    "OperationStatus" int NOT NULL,
    "ParentID" integer NOT NULL
);

CREATE TABLE IF NOT EXISTS "Regional" (
    "RegionalID" integer PRIMARY KEY AUTOINCREMENT,
    "ParentID" integer NOT NULL,
    "RegionFlag" integer NOT NULL,
    "RegionID" integer NOT NULL,
    "Code" nvarchar
);

CREATE TABLE IF NOT EXISTS "CampaignPeriod" (
    "CampaignPeriodID" integer PRIMARY KEY AUTOINCREMENT,
    "CampaignID" integer NOT NULL,
    "EndDate" datetime NOT NULL,
    "Flag" int NOT NULL,
    "StartDate" datetime NOT NULL,
    "WeekDay" int NOT NULL
);

CREATE TABLE IF NOT EXISTS "RegionDetail" (
    "RegionID" integer NOT NULL,
    "ParentRegionDetail_RegionID" integer,
    "RegionName" nvarchar,
    "RegoinLevel" int NOT NULL,
    PRIMARY KEY ("RegionID")
);

CREATE TABLE IF NOT EXISTS "RegionSearchEngine" (
    "RegionID" integer NOT NULL,
    "SearchEngineID" integer NOT NULL,
    "FengchaoRegionCode" nvarchar,
    "RegionCode" nvarchar,
    PRIMARY KEY ("RegionID", "SearchEngineID")
);

CREATE TABLE IF NOT EXISTS "Folder" (
    "FolderID" nvarchar NOT NULL,
    "AccountID" integer NOT NULL,
    "FolderName" nvarchar NOT NULL,
    "OperationStatus" int NOT NULL,
    PRIMARY KEY ("FolderID")
);

CREATE TABLE IF NOT EXISTS "Monitor" (
    "MonitorID" nvarchar NOT NULL,
    "FolderID" nvarchar,
    "OperationStatus" int NOT NULL,
    "SeAdGroupID" integer,
    "SeCampaignID" integer,
    "SeKeywordID" integer,
    PRIMARY KEY ("MonitorID")
);

CREATE TABLE IF NOT EXISTS "BaiduAuthInfo" (
    "AccountName" nvarchar NOT NULL,
    "AccessToken" nvarchar,
    "CompleteAccountInfo" int NOT NULL,
    "CreateTime" datetime NOT NULL,
    "expires_in" integer NOT NULL,
    PRIMARY KEY ("AccountName")
);

CREATE TABLE IF NOT EXISTS "KPIBases" (
    "KPIID" integer NOT NULL,
    "KPIProperty" nvarchar,
    PRIMARY KEY ("KPIID")
);

CREATE TABLE IF NOT EXISTS "KPIs" (
    "ID" integer PRIMARY KEY AUTOINCREMENT,
    "KPIID" integer NOT NULL,
    "KPIMemo" nvarchar,
    "MinValue" real,
    "MaxValue" real,
    "OUID" nvarchar
);

CREATE TABLE IF NOT EXISTS "KPIWarningDataClient" (
    "SEKeyWordID" integer NOT NULL,
    "InitDate" datetime NOT NULL,
    "AveRanking" real,
    "CPC" real,
    "CPM" real,
    "CTR" real,
    "Click" decimal,
    "Cost" real,
    "Impression" decimal,
    "IsOptimization" bit NOT NULL,
    "KeyWordQuality" int,
    "SEAccountID" integer NOT NULL,
    "SEAccountName" nvarchar,
    "SEAdGroupID" integer,
    "SEAdGroupName" nvarchar,
    "SECampaignID" integer,
    "SECampaignName" nvarchar,
    "SEKeyWordName" nvarchar,
    "ScheduleDate" datetime,
    "Score" real,
    PRIMARY KEY ("SEKeyWordID", "InitDate")
);

CREATE TABLE IF NOT EXISTS "SEMReportDataInfo" (
    "SEKeywordID" integer NOT NULL,
    "ScheduleDate" datetime NOT NULL,
    "TerminalType" int NOT NULL,
    "AveRanking" real,
    "Click" decimal,
    "Cost" real,
    "Impression" decimal,
    "SEAGroupID" integer,
    "SEAGroupName" nvarchar,
    "SEAccountID" integer NOT NULL,
    "SEAccountName" nvarchar,
    "SECampaignID" integer,
    "SECampaignName" nvarchar,
    "SEKeywordName" nvarchar,
    "CPC" real,
    "CPM" real,
    "CTR" real,
    "KeywordID" integer,
    "Keyword" nvarchar,
    "CampaignID" integer,
    "AdgroupID" integer,
    PRIMARY KEY ("SEKeywordID", "ScheduleDate", "TerminalType")
);

CREATE TABLE IF NOT EXISTS "SEMReportDataByDay" (
    "SEAccountID" integer NOT NULL,
    "ScheduleDate" datetime NOT NULL,
    "AveRanking" real,
    "Click" decimal,
    "Cost" real,
    "Impression" decimal,
    "SEAccountName" nvarchar,
    PRIMARY KEY ("SEAccountID", "ScheduleDate")
);

CREATE TABLE IF NOT EXISTS "AccountCheckResult" (
    "ResultID" integer PRIMARY KEY AUTOINCREMENT,
    "AccountID" integer,
    "KeyID" integer,
    "InitDateTime" datetime,
    "Opdate" datetime,
    "ResultValue" real
);

CREATE TABLE IF NOT EXISTS "LockKeyWordsInfo" (
    "KeyWrodID" integer NOT NULL,
    "BiddingPolicy" int NOT NULL,
    "Device" int NOT NULL,
    "LeftHighRanking" int NOT NULL,
    "LeftLowRanking" int NOT NULL,
    "LockKeyWordTag" nvarchar,
    "LockKeywordFlag" int,
    "MaxPrice" real,
    "MinPrice" real,
    "PriceSetPolicy" int NOT NULL,
    "RankingPolicy" int NOT NULL,
    "RegionalID" integer,
    "RightHighRanking" int NOT NULL,
    "RightLowRanking" int NOT NULL,
    "URL" nvarchar,
    "priority" int NOT NULL,
    "IsLeftAbort" bit NOT NULL DEFAULT 0,
    "IsRightAbort" bit NOT NULL DEFAULT 0,
    "HisLock" bit NOT NULL DEFAULT 1,
    PRIMARY KEY ("KeyWrodID")
);

CREATE TABLE IF NOT EXISTS "LockKeyWordsLogs" (
    "ID" integer PRIMARY KEY AUTOINCREMENT,
    "LockKeyWordID" integer NOT NULL,
    "CurrentPrice" real,
    "CurrentRanking" int,
    "Info" nvarchar,
    "MaxPrice" real,
    "NewPrice" real,
    "State" int,
    "UpdateTime" datetime NOT NULL
);

CREATE TABLE IF NOT EXISTS "LockKeywordsTimeInfo" (
    "ID" integer PRIMARY KEY AUTOINCREMENT,
    "LockKeywordsTimeInfoId" nvarchar,
    "SeKeywordId" integer NOT NULL,
    "BeginTime" datetime NOT NULL,
    "EndTime" datetime NOT NULL,
    "WeekDays" nvarchar,
    "BiddingPolicy" int,
    "PriceSetPolicy" int,
    "RankingPolicy" int NOT NULL,
    "LeftHighRanking" int,
    "LeftLowRanking" int,
    "RightHighRanking" int,
    "RightLowRanking" int,
    "MaxPrice" real,
    "MinPrice" real NOT NULL,
    "islock" bit NOT NULL,
    "IsLeftAbort" bit NOT NULL,
    "IsRightAbort" bit NOT NULL
);

-- The locked keywords as the rank-lock page reads them: each lock row with its keyword, ad group,
-- campaign (through the account that owns it) and locked region (-1: the whole country). The
-- H-prefixed columns are the keyword's own settings, which it goes back to outside its periods.
-- Every column but RegionID is a table column, so that it keeps its declared type.
CREATE VIEW IF NOT EXISTS "V_LockKeywordsInfo" AS
SELECT
    l."KeyWrodID" AS "SEKeywordID",
    c."ParentID" AS "CampaignID",
    ifnull(l."RegionalID", -1) AS "RegionID",
    rd."RegionName" AS "RegionName",
    l."BiddingPolicy" AS "BiddingPolicy",
    l."Device" AS "Device",
    l."PriceSetPolicy" AS "PriceSetPolicy",
    l."RankingPolicy" AS "RankingPolicy",
    l."priority" AS "priority",
    l."LeftHighRanking" AS "LeftHighRanking",
    l."LeftLowRanking" AS "LeftLowRanking",
    l."RightHighRanking" AS "RightHighRanking",
    l."RightLowRanking" AS "RightLowRanking",
    l."BiddingPolicy" AS "HbiddingPolicy",
    l."PriceSetPolicy" AS "HpriceSetPolicy",
    l."LeftHighRanking" AS "HleftHighRanking",
    l."LeftLowRanking" AS "HleftLowRanking",
    l."RightHighRanking" AS "HrightHighRanking",
    l."RightLowRanking" AS "HrightLowRanking",
    l."MaxPrice" AS "HmaxPrice",
    l."MinPrice" AS "HminPrice",
    l."HisLock" AS "HisLock",
    g."AdGroupName" AS "AdGroupName",
    c."CampaignName" AS "CampaignName",
    k."KeywordName" AS "KeywordName",
    l."LockKeyWordTag" AS "LockKeyWordTag",
    l."LockKeywordFlag" AS "LockKeywordFlag",
    l."MaxPrice" AS "MaxPrice",
    l."MinPrice" AS "MinPrice",
    l."URL" AS "URL",
    l."IsLeftAbort" AS "IsLeftAbort",
    l."IsRightAbort" AS "IsRightAbort"
FROM "LockKeyWordsInfo" l
JOIN "Keyword" k ON k."SEKeywordID" = l."KeyWrodID"
JOIN "AdGroup" g ON g."ParentID" = k."AdGroupID"
JOIN "Campaign" c ON c."ParentID" = g."CampaignID"
JOIN "Account" a ON a."ParentID" = c."AccountID"
LEFT JOIN "RegionDetail" rd ON rd."RegionID" = l."RegionalID";

CREATE TABLE IF NOT EXISTS "LockKeywordSetting" (
    "SettingName" nvarchar NOT NULL,
    "SettingValue" nvarchar,
    PRIMARY KEY ("SettingName")
);

CREATE TABLE IF NOT EXISTS "LockKeywordsPolicy" (
    "policyname" nvarchar NOT NULL,
    "BiddingPolicy" int NOT NULL,
    "CompetitorURL" nvarchar,
    "LeftHighRanking" int NOT NULL,
    "LeftLowRanking" int NOT NULL,
    "MaxPrice" real,
    "PriceSetPolicy" int NOT NULL,
    "RankingPolicy" int NOT NULL,
    "RightHighRanking" int NOT NULL,
    "RightLowRanking" int NOT NULL,
    PRIMARY KEY ("policyname")
);

CREATE TABLE IF NOT EXISTS "lu_region" (
    "region_id" integer NOT NULL,
    PRIMARY KEY ("region_id")
);

CREATE TABLE IF NOT EXISTS "lu_city" (
    "city_id" integer NOT NULL,
    "region_id" integer NOT NULL,
    PRIMARY KEY ("city_id")
);

CREATE TABLE IF NOT EXISTS "lu_company_category" (
    "category_id" integer NOT NULL,
    "level" int NOT NULL,
    "parent_id" integer NOT NULL,
    PRIMARY KEY ("category_id")
);

CREATE TABLE IF NOT EXISTS "MonitorKeywordInfo" (
    "SEKeywordID" integer NOT NULL,
    "SEAccountID" integer NOT NULL,
    PRIMARY KEY ("SEKeywordID", "SEAccountID")
);

CREATE TABLE IF NOT EXISTS "BaiduAnswer" (
    "SEAccountID" integer NOT NULL,
    "QuestionId" int NOT NULL,
    "AnswerInfo" nvarchar,
    PRIMARY KEY ("SEAccountID", "QuestionId")
);

CREATE TABLE IF NOT EXISTS "runLog" (
    "ParentID" integer NOT NULL,
    "ParentType" int NOT NULL,
    "ScheduleDate" datetime NOT NULL,
    "RunTime" datetime
);
