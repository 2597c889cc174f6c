// Stand-in for the product's server (not rebuilt): the one data file that the stand-in serves
// from. Reads answer what it holds; writes change it and save it back to the file.
namespace BRISAVOServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Everything the stand-in knows, as rows of its data file (BRISAVOServer.data.xml).
    /// </summary>
    [XmlRoot("BRISAVOServer")]
    public class Store
    {
        [XmlIgnore]
        public string FileName { get; set; }

        public List<User> Users = new List<User>();
        public List<Token> Tokens = new List<Token>();
        public List<Client> Clients = new List<Client>();
        public List<AccountPermission> AccountPermissions = new List<AccountPermission>();
        public List<ModulePermission> ModulePermissions = new List<ModulePermission>();
        public List<ServerAccount> Accounts = new List<ServerAccount>();
        public List<Region> Regions = new List<Region>();
        public List<RegionEngine> RegionSearchEngines = new List<RegionEngine>();
        public List<RankKey> RankKeyWordDictionary = new List<RankKey>();
        public List<KpiGroup> KPIGroups = new List<KpiGroup>();
        public List<KpiBase> KPIBases = new List<KpiBase>();
        public List<Kpi> KPIs = new List<Kpi>();
        public List<KpiWarning> KPIWarnings = new List<KpiWarning>();
        public List<IndicatorWeight> IndicatorWeights = new List<IndicatorWeight>();
        public List<ScoreBand> ScoreBands = new List<ScoreBand>();
        public List<Visit> Visits = new List<Visit>();
        public List<RetainedIP> RetentionIPs = new List<RetainedIP>();
        public List<Interception> Interceptions = new List<Interception>();
        public List<Quality> Qualities = new List<Quality>();
        public List<Cost> Costs = new List<Cost>();
        public List<RegionCost> RegionCosts = new List<RegionCost>();
        public List<Operation> Operations = new List<Operation>();
        public List<ErrorReport> Errors = new List<ErrorReport>();
        public Version Version = new Version();

        /// <summary>The portal's address that RedirectToDorraLia sends the user to.</summary>
        public string DorraliaUrl;

        /// <summary>The address of the invitation page; the user's id is added to it.</summary>
        public string InviteUrl;

        public static Store Load(string fileName)
        {
            using (var reader = File.OpenRead(fileName))
            {
                var store = (Store)new XmlSerializer(typeof(Store)).Deserialize(reader);
                store.FileName = fileName;
                return store;
            }
        }

        /// <summary>Writes the store back to its file (callers hold the store's lock).</summary>
        public void Save()
        {
            if (string.IsNullOrEmpty(FileName))
            {
                return;
            }
            string temp = FileName + ".tmp";
            using (var writer = File.Create(temp))
            {
                new XmlSerializer(typeof(Store)).Serialize(writer, this);
            }
            File.Copy(temp, FileName, true);
            File.Delete(temp);
        }
    }

    public class User
    {
        [XmlAttribute] public Guid UserID;
        [XmlAttribute] public string Name;
        [XmlAttribute] public string Password;
        [XmlAttribute] public string RoleID;
        [XmlAttribute] public string Email;
        [XmlAttribute] public string VanityName;
        [XmlAttribute] public string PasswordQuestion;
        [XmlAttribute] public string PasswordAnswer;
        [XmlAttribute] public string DorraliaID;
        [XmlAttribute] public string DorraliaName;
        [XmlAttribute] public string CompanyID;
        /// <summary>The user's link id (GetLinkIDByTokenID).</summary>
        [XmlAttribute] public string LinkID;
        /// <summary>The user has signed the rank-lock agreement.</summary>
        [XmlAttribute] public bool Agreed;
        /// <summary>The SDT edition is offered to this user (FromSEMUpdateToSDT).</summary>
        [XmlAttribute] public bool SdtOffered;
        [XmlAttribute] public int InvitedCount;
        /// <summary>Exchange forms the user has taken in the activity.</summary>
        [XmlAttribute] public int ExchangeForms;
        public DateTime? SdtChosen;
        public DateTime? SdtUpdated;
        public byte[] SettingFile;
    }

    public class Token
    {
        [XmlAttribute] public string TokenID;
        [XmlAttribute] public Guid UserID;
    }

    public class Client
    {
        [XmlAttribute] public Guid ClientID;
        [XmlAttribute] public Guid UserID;
        [XmlAttribute] public string Name;
        /// <summary>The client's fee is paid; unpaid clients are told to renew.</summary>
        [XmlAttribute] public bool Paid;
    }

    public class AccountPermission
    {
        [XmlAttribute] public Guid UserID;
        [XmlAttribute] public long SEAccountID;
        [XmlAttribute] public Guid Permission;
    }

    public class ModulePermission
    {
        [XmlAttribute] public Guid UserID;
        [XmlAttribute] public Guid ModuleID;
        [XmlAttribute] public int BusinessObjectType;
        [XmlAttribute] public Guid BusinessObjectID;
        public Guid? OperationID;
        [XmlAttribute] public bool HavePermission;
    }

    public class ServerAccount
    {
        [XmlAttribute] public long SEAccountID;
        [XmlAttribute] public Guid ClientID;
        [XmlAttribute] public Guid UserID;
        [XmlAttribute] public string AccountName;
        [XmlAttribute] public string Password;
        [XmlAttribute] public string TokenID;
        [XmlAttribute] public long SearchEngineID;
        [XmlAttribute] public long IndustryID;
        [XmlAttribute] public double Balance;
        [XmlAttribute] public double Cost;
        [XmlAttribute] public double DailyBudget;
        [XmlAttribute] public int State;
        [XmlAttribute] public int SEAccountStatus;
        [XmlAttribute] public int MaxLockCount;
        [XmlAttribute] public bool GoolgeInvalid;
        [XmlAttribute] public int OperationStatus;
        /// <summary>The access token of the account's app user, empty when it has none.</summary>
        [XmlAttribute] public string AppToken;
        [XmlAttribute] public string MonitorCode;
        [XmlAttribute] public string MonitorUrl;
        public DateTime CreatDateTime;
        public List<AccountRegion> Regions = new List<AccountRegion>();
        public List<AccountIP> ExcludedIPs = new List<AccountIP>();
    }

    /// <summary>A region the synced account targets.</summary>
    public class AccountRegion
    {
        [XmlAttribute] public long RegionID;
        [XmlAttribute] public long RegionFlag;
    }

    /// <summary>An IP the synced account excludes.</summary>
    public class AccountIP
    {
        [XmlAttribute] public string IP;
        public byte? Flag;
    }

    public class Region
    {
        [XmlAttribute] public long RegionID;
        [XmlAttribute] public string Name;
        [XmlAttribute] public int Level;
        [XmlAttribute] public int Status;
        [XmlAttribute] public string Desc;
        public long? ParentID;
    }

    public class RegionEngine
    {
        [XmlAttribute] public long RegionID;
        [XmlAttribute] public long SearchEngineID;
        [XmlAttribute] public string RegionCode;
        [XmlAttribute] public string FengchaoRegionCode;
        [XmlAttribute] public string SERegionName;
    }

    public class RankKey
    {
        [XmlAttribute] public long ID;
        [XmlAttribute] public string Key;
        [XmlAttribute] public string Value;
    }

    public class KpiGroup
    {
        [XmlAttribute] public long KPIGroupID;
        [XmlAttribute] public string Name;
        [XmlAttribute] public string Desc;
    }

    public class KpiBase
    {
        [XmlAttribute] public long KPIID;
        [XmlAttribute] public long KPIGroupID;
        [XmlAttribute] public string Name;
        [XmlAttribute] public string Property;
        [XmlAttribute] public string PropertyEntity;
        [XmlAttribute] public double Benchmark;
        [XmlAttribute] public int Flag;
        [XmlAttribute] public bool IsEnabled;
        [XmlAttribute] public int OrderCode;
    }

    public class Kpi
    {
        [XmlAttribute] public long KPIID;
        [XmlAttribute] public Guid OUID;
        [XmlAttribute] public double MinValue;
        [XmlAttribute] public double MaxValue;
        [XmlAttribute] public bool IsEnabled;
        [XmlAttribute] public string Memo;
        [XmlAttribute] public int Flag;
        public DateTime CreatDateTime;
        public DateTime? UpdateTime;
    }

    public class KpiWarning
    {
        [XmlAttribute] public Guid UserID;
        [XmlAttribute] public long KPIID;
        [XmlAttribute] public long SEAccountID;
        [XmlAttribute] public string SEAccountName;
        [XmlAttribute] public string Campaign;
        [XmlAttribute] public string AdGroup;
        [XmlAttribute] public long KeywordID;
        [XmlAttribute] public string Keyword;
        [XmlAttribute] public string WarnType;
        [XmlAttribute] public bool IsOptimization;
        [XmlAttribute] public double Cost;
        [XmlAttribute] public decimal Click;
        [XmlAttribute] public decimal Impression;
        [XmlAttribute] public double CTR;
        [XmlAttribute] public double CPC;
        [XmlAttribute] public double AveRanking;
        [XmlAttribute] public int Quality;
        [XmlAttribute] public double Score;
        public DateTime InitDate;
        public DateTime? ScheduleDate;
    }

    /// <summary>The keyword calculation model's industry weight of an indicator (GetKeywordCalculateModel).</summary>
    public class IndicatorWeight
    {
        [XmlAttribute] public int IndicatorID;
        public double? Weight;
    }

    /// <summary>The keyword calculation model's score of an indicator's value band.</summary>
    public class ScoreBand
    {
        [XmlAttribute] public int IndicatorID;
        public double? MinValue;
        public double? MaxValue;
        public double? Score;
    }

    public class Visit
    {
        [XmlAttribute] public long SEAccountID;
        [XmlAttribute] public string IP;
        [XmlAttribute] public long KeywordID;
        [XmlAttribute] public string Keyword;
        [XmlAttribute] public string Host;
        [XmlAttribute] public string Url;
        [XmlAttribute] public string SourceUri;
        [XmlAttribute] public string UserAgent;
        public DateTime Time;
    }

    public class RetainedIP
    {
        [XmlAttribute] public long SEAccountID;
        [XmlAttribute] public string IP;
        [XmlAttribute] public string Info;
        public DateTime? Created;
    }

    public class Interception
    {
        [XmlAttribute] public Guid UserID;
        [XmlAttribute] public int SiteID;
        [XmlAttribute] public int Type;
        [XmlAttribute] public string Context;
        public List<string> Keywords = new List<string>();
    }

    public class Quality
    {
        [XmlAttribute] public long SEAccountID;
        [XmlAttribute] public string Week;
        [XmlAttribute] public string Desc;
        [XmlAttribute] public int KeywordCount;
        [XmlAttribute] public byte OneStar;
        [XmlAttribute] public byte TwoStar;
        [XmlAttribute] public byte ThreeStar;
        public DateTime WeekStartDate;
        public DateTime WeekEndDate;
    }

    public class Cost
    {
        [XmlAttribute] public Guid UserID;
        [XmlAttribute] public double Amount;
        public DateTime Time;
    }

    public class RegionCost
    {
        [XmlAttribute] public Guid UserID;
        [XmlAttribute] public int Region;
        [XmlAttribute] public string RegionName;
        public DateTime Time;
    }

    public class Operation
    {
        [XmlAttribute] public Guid UserID;
        [XmlAttribute] public int OperaterID;
        [XmlAttribute] public Guid TokenID;
        public DateTime Date;
    }

    public class ErrorReport
    {
        [XmlAttribute] public string ClientUserId;
        [XmlAttribute] public string ClientVersion;
        [XmlAttribute] public string ErrorType;
        public string Message;
    }

    /// <summary>The latest version record (GetVersionInfo) and the SDT edition's update server.</summary>
    public class Version
    {
        [XmlAttribute] public string Current;
        [XmlAttribute] public string Lowest;
        [XmlAttribute] public string Date;
        [XmlAttribute] public string PatchPath;
        [XmlAttribute] public string Description;
        [XmlAttribute] public bool IsFatal;
        [XmlAttribute] public string SDTServer;
    }
}
