// Stand-in for the product's server (not rebuilt): the main service (IESEMT), answering from
// the stand-in's data file. The caller is the user of the TokenId header where an operation
// names no user.
namespace BRISAVOServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using Melrenia.BRISAVO.Services.WCF.ServiceReferences.BRISAVOService;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ESEMTService : IESEMT
    {
        private readonly Store store;

        public ESEMTService(Store store)
        {
            this.store = store;
        }

        /// <summary>The signed-in user whose token the request carries, or null.</summary>
        internal static User Caller(Store store)
        {
            OperationContext context = OperationContext.Current;
            int index = context == null ? -1 : context.IncomingMessageHeaders.FindHeader("TokenId", "Melrenia.BRISAVO.Services.WCF.Contract");
            if (index < 0)
            {
                return null;
            }
            string tokenId = context.IncomingMessageHeaders.GetHeader<string>(index);
            Token token = store.Tokens.FirstOrDefault(t => t.TokenID == tokenId);
            return token == null ? null : store.Users.FirstOrDefault(u => u.UserID == token.UserID);
        }

        private T Read<T>(Func<T> read)
        {
            lock (store)
            {
                return read();
            }
        }

        private T Write<T>(Func<T> write)
        {
            lock (store)
            {
                T result = write();
                store.Save();
                return result;
            }
        }

        private User FindUser(string userId)
        {
            Guid id;
            return Guid.TryParse(userId, out id) ? store.Users.FirstOrDefault(u => u.UserID == id) : null;
        }

        private static OperationResult Result(bool ok, string message)
        {
            return new OperationResult { IfOk = ok, ErrorMessage = message };
        }

        public int AddAndGetExchangeFormForActivity(string userId)
        {
            return Write(() =>
            {
                User user = FindUser(userId);
                return user == null ? 0 : ++user.ExchangeForms;
            });
        }

        public bool AddInterceptionSet(InterceptionSet its)
        {
            return Write(() =>
            {
                User caller = Caller(store);
                if (caller == null || its == null)
                {
                    return false;
                }
                store.Interceptions.RemoveAll(i => i.UserID == caller.UserID && i.SiteID == its.SiteID);
                store.Interceptions.Add(new Interception
                {
                    UserID = caller.UserID,
                    SiteID = its.SiteID,
                    Type = its.Type,
                    Context = its.Context,
                    Keywords = (its.IsKeywords ?? new List<ISKeyword>()).Select(k => k.Keyword).ToList(),
                });
                return true;
            });
        }

        public int AddKPI(long KPIID, Guid OUID, double minValue, double maxValue, bool isEnabled, string KPIMemo, int flag, DateTime creatDateTime)
        {
            return Write(() =>
            {
                if (store.KPIs.Any(k => k.KPIID == KPIID && k.OUID == OUID))
                {
                    return 0;
                }
                store.KPIs.Add(new Kpi { KPIID = KPIID, OUID = OUID, MinValue = minValue, MaxValue = maxValue, IsEnabled = isEnabled, Memo = KPIMemo, Flag = flag, CreatDateTime = creatDateTime });
                return 1;
            });
        }

        public void AddQualithPercentForAccount(QualityPercentForAccount model)
        {
            Write(() =>
            {
                store.Qualities.RemoveAll(q => q.SEAccountID == model.SEAccountID && q.WeekStartDate == model.WeekStartDate);
                store.Qualities.Add(new Quality
                {
                    SEAccountID = model.SEAccountID,
                    Week = model.Week,
                    // The upload dialog shows Desc as the time of the last upload.
                    Desc = model.Desc ?? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    KeywordCount = model.KeywordCount ?? 0,
                    OneStar = model.OneStarPercent ?? 0,
                    TwoStar = model.TowStarPercent ?? 0,
                    ThreeStar = model.ThreeStarPercent ?? 0,
                    WeekStartDate = model.WeekStartDate,
                    WeekEndDate = model.WeekEndDate,
                });
                return true;
            });
        }

        public bool AddRetentionIP(RetentionIP rIP)
        {
            return Write(() =>
            {
                if (store.RetentionIPs.Any(r => r.SEAccountID == rIP.SEAccountID && r.IP == rIP.RetentionIP1))
                {
                    return false;
                }
                store.RetentionIPs.Add(new RetainedIP { SEAccountID = rIP.SEAccountID, IP = rIP.RetentionIP1, Info = rIP.RetentionInfo, Created = rIP.CreatDate ?? DateTime.Now });
                return true;
            });
        }

        public void AddUserOperatDetail(UserOperatDetail OperatDetail)
        {
            Write(() =>
            {
                store.Operations.Add(new Operation { UserID = OperatDetail.UserID, OperaterID = OperatDetail.OperaterID, TokenID = OperatDetail.tokenid, Date = OperatDetail.OPdate });
                return true;
            });
        }

        public MonitorResult ApplyMonitorCode(long SEAccountID, int ProvinceId, int CityId, int TypeId, int SubTypeId, string url)
        {
            return Write(() =>
            {
                ServerAccount account = store.Accounts.FirstOrDefault(a => a.SEAccountID == SEAccountID);
                if (account == null)
                {
                    return new MonitorResult { CnzzOk = false, CnzzRestult = "账户不存在" };
                }
                account.MonitorUrl = url;
                account.MonitorCode = string.Format("<script src=\"{0}?site={1}&p={2}&c={3}&t={4}-{5}\"></script>", store.DorraliaUrl, SEAccountID, ProvinceId, CityId, TypeId, SubTypeId);
                return new MonitorResult { CnzzOk = true, CnzzRestult = account.MonitorCode, IPExcludeOK = true };
            });
        }

        public bool? CheckAccountFeeOrNot(List<Guid> ClientID)
        {
            return Read(() => (ClientID ?? new List<Guid>()).Any(id => !store.Clients.Any(c => c.ClientID == id && c.Paid)));
        }

        public bool CheckHasAgreement(Guid userID, List<long> accountIDList)
        {
            return Read(() => store.Users.Any(u => u.UserID == userID && u.Agreed));
        }

        public OperationResult ClientSynAccount(Account account)
        {
            return Write(() =>
            {
                ServerAccount row = store.Accounts.FirstOrDefault(a => a.SEAccountID == account.SEAccountID);
                if (row == null)
                {
                    row = new ServerAccount { SEAccountID = account.SEAccountID, CreatDateTime = account.CreatDateTime };
                    store.Accounts.Add(row);
                }
                row.ClientID = account.ClientID;
                row.UserID = account.UserID;
                row.AccountName = account.AccountName;
                row.Password = account.Password;
                row.TokenID = account.TokenID;
                row.AppToken = account.AccountTokenID ?? row.AppToken;
                row.GoolgeInvalid = account.GoolgeInvalid;
                row.OperationStatus = account.OperationStatus;
                row.Regions = (account.Regional ?? new List<Regional>()).Select(r => new AccountRegion { RegionID = r.RegionID, RegionFlag = r.RegionFlag }).ToList();
                row.ExcludedIPs = (account.IPExcluded ?? new List<IPExcluded>()).Select(i => new AccountIP { IP = i.IP, Flag = i.IPEccludedFlag }).ToList();
                row.SearchEngineID = account.SearchEngineID;
                row.IndustryID = account.IndustryID;
                row.Balance = account.Balance;
                row.Cost = account.Cost;
                row.DailyBudget = account.DailyBudget;
                row.State = account.State;
                row.SEAccountStatus = account.SEAccountStatus;
                return Result(true, null);
            });
        }

        public bool DelRetentionIP(long SEAccountID, string ip)
        {
            return Write(() => store.RetentionIPs.RemoveAll(r => r.SEAccountID == SEAccountID && r.IP == ip) > 0);
        }

        public void DeleteUserAccessToken(string SeAccountName)
        {
            Write(() =>
            {
                store.Accounts.Where(a => a.AccountName == SeAccountName).ToList().ForEach(a => a.AppToken = null);
                return true;
            });
        }

        public byte[] DownloadUserSettingFile(Guid userId)
        {
            return Read(() => store.Users.Where(u => u.UserID == userId).Select(u => u.SettingFile).FirstOrDefault());
        }

        public OperationResult FromSEMUpdateToSDT(Guid userID, short sysType)
        {
            return Read(() => Result(store.Users.Any(u => u.UserID == userID && u.SdtOffered), null));
        }

        public OperationResult FromSEMUpdateToSDTTime(Guid userID, short sysType)
        {
            return Write(() =>
            {
                User user = store.Users.FirstOrDefault(u => u.UserID == userID);
                if (user != null)
                {
                    user.SdtChosen = DateTime.Now;
                }
                return Result(user != null, null);
            });
        }

        public BaiduComeUser GetAppUserInfo(long sEAccountID)
        {
            return Read(() => store.Accounts.Any(a => a.SEAccountID == sEAccountID && !string.IsNullOrEmpty(a.AppToken)) ? new BaiduComeUser() : null);
        }

        public string GetInviteFriendsAddress(out int haveInvitedCount, string userId)
        {
            lock (store)
            {
                User user = FindUser(userId);
                haveInvitedCount = user == null ? 0 : user.InvitedCount;
                return user == null ? null : store.InviteUrl + "?u=" + user.UserID;
            }
        }

        public List<KPIBases> GetKPIBases()
        {
            return Read(() => store.KPIBases.Select(ToKpiBase).ToList());
        }

        public List<KPIBases> GetKPIBasesBykpiGroupID(long kpiGroupID)
        {
            return Read(() => store.KPIBases.Where(b => b.KPIGroupID == kpiGroupID).Select(ToKpiBase).ToList());
        }

        public List<KPIGroup> GetKPIGroups()
        {
            return Read(() => store.KPIGroups.Select(g => new KPIGroup { KPIGroupID = g.KPIGroupID, KPIGroupName = g.Name, KPIGroupDesc = g.Desc }).ToList());
        }

        public List<KPI> GetKPIsByKPIIDAndOUID(long KPIID, Guid OUID)
        {
            return Read(() => store.KPIs.Where(k => k.KPIID == KPIID && k.OUID == OUID).Select(ToKpi).ToList());
        }

        public List<KPI> GetKPIsByOUID(Guid OUID)
        {
            return Read(() => store.KPIs.Where(k => k.OUID == OUID).Select(ToKpi).ToList());
        }

        private KPIBases ToKpiBase(KpiBase b)
        {
            return new KPIBases
            {
                KPIID = b.KPIID,
                KPIGroupID = b.KPIGroupID,
                KPIName = b.Name,
                KPIProperty = b.Property,
                KPIPropertyEntity = b.PropertyEntity,
                KPIBenchmark = b.Benchmark,
                Flag = b.Flag,
                IsEnabled = b.IsEnabled,
                OrderCode = b.OrderCode,
            };
        }

        private KPI ToKpi(Kpi k)
        {
            KpiBase kpiBase = store.KPIBases.FirstOrDefault(b => b.KPIID == k.KPIID);
            return new KPI
            {
                KPIID = k.KPIID,
                OUID = k.OUID,
                MinValue = k.MinValue,
                MaxValue = k.MaxValue,
                IsEnabled = k.IsEnabled,
                KPIMemo = k.Memo,
                Flag = k.Flag,
                CreatDateTime = k.CreatDateTime,
                UpdateTime = k.UpdateTime,
                KPIBases = kpiBase == null ? null : ToKpiBase(kpiBase),
            };
        }

        public KeywordCalculateModel GetKeywordCalculateModel()
        {
            return Read(() => new KeywordCalculateModel
            {
                listIndicatorIndustryWeight = store.IndicatorWeights.Select(w => new IndicatorIndustryWeight { IndicatorID = w.IndicatorID, Weight = w.Weight }).ToList(),
                listLinarFunctionDef = store.ScoreBands.Select(b => new LinearFunctionDef { IndicatorID = b.IndicatorID, MinValue = b.MinValue, MaxValue = b.MaxValue, Score = b.Score }).ToList(),
            });
        }

        public string GetMonitorCode(long SEAccountID)
        {
            return Read(() => store.Accounts.Where(a => a.SEAccountID == SEAccountID).Select(a => a.MonitorCode).FirstOrDefault());
        }

        private IEnumerable<Visit> Visits(DateTime startDate, DateTime endDate, long seAccountId)
        {
            return store.Visits.Where(v => v.SEAccountID == seAccountId && v.Time.Date >= startDate.Date && v.Time.Date <= endDate.Date);
        }

        private static IEnumerable<T> Page<T>(IEnumerable<T> rows, int pageIndex, int pageSize)
        {
            return pageSize <= 0 ? rows : rows.Skip(Math.Max(pageIndex - 1, 0) * pageSize).Take(pageSize);
        }

        public List<VisitIPSet> GetMonitorIPData(DateTime startDate, DateTime endDate, long SEAccountID, int pageIndex, int pageSize)
        {
            return Read(() => Page(Visits(startDate, endDate, SEAccountID).Select(v => v.IP).Distinct(), pageIndex, pageSize)
                .Select(ip => new VisitIPSet { IpAddress = ip }).ToList());
        }

        public int GetMonitorIPDataCount(DateTime startDate, DateTime endDate, long seAccountID)
        {
            return Read(() => Visits(startDate, endDate, seAccountID).Select(v => v.IP).Distinct().Count());
        }

        public List<IPMonitorDataForKeyWord> GetMonitorIPListDate(DateTime startDate, DateTime endDate, long SEAccountID, string ip, int pageIndex, int pageSize)
        {
            return Read(() => Page(Visits(startDate, endDate, SEAccountID).Where(v => v.IP == ip), pageIndex, pageSize)
                .Select(v => new IPMonitorDataForKeyWord
                {
                    ID = Guid.NewGuid(),
                    SEAccountID = v.SEAccountID,
                    IPAddress = v.IP,
                    SEKeyWordID = v.KeywordID,
                    SEKeyWordName = v.Keyword,
                    Host = v.Host,
                    VisitURL = v.Url,
                    SourceURI = v.SourceUri,
                    User_Agent = v.UserAgent,
                    InitDate = v.Time.Date,
                    VisitDateTime = v.Time,
                    VisitCount = 1,
                }).ToList());
        }

        public int GetMonitorIPListDateCount(DateTime startDate, DateTime endDate, long SEAccountID, string ip)
        {
            return Read(() => Visits(startDate, endDate, SEAccountID).Count(v => v.IP == ip));
        }

        public Dictionary<long, List<Guid>> GetPermissionByAccountIDList(Guid userID, List<long> accountIDList)
        {
            return Read(() => (accountIDList ?? new List<long>()).Distinct().ToDictionary(
                id => id,
                id => store.AccountPermissions.Where(p => p.UserID == userID && p.SEAccountID == id).Select(p => p.Permission).ToList()));
        }

        public QualityPercentForAccount GetQualithPercentForAccount(QualityPercentForAccount model)
        {
            return Read(() => store.Qualities
                .Where(q => q.SEAccountID == model.SEAccountID && q.WeekStartDate.Date == model.WeekStartDate.Date)
                .Select(q => new QualityPercentForAccount
                {
                    SEAccountID = q.SEAccountID,
                    Week = q.Week,
                    Desc = q.Desc,
                    KeywordCount = q.KeywordCount,
                    OneStarPercent = q.OneStar,
                    TowStarPercent = q.TwoStar,
                    ThreeStarPercent = q.ThreeStar,
                    WeekStartDate = q.WeekStartDate,
                    WeekEndDate = q.WeekEndDate,
                })
                .FirstOrDefault());
        }

        public List<RankKeyWordDictionary> GetRankKeyWordDictionary()
        {
            return Read(() => store.RankKeyWordDictionary.Select(r => new RankKeyWordDictionary { ID = r.ID, Key = r.Key, Value = r.Value }).ToList());
        }

        public List<RegionDetail> GetRegionDetails()
        {
            return Read(() => store.Regions.Select(r => new RegionDetail
            {
                RegionID = r.RegionID,
                RegionName = r.Name,
                RegoinLevel = r.Level,
                Status = r.Status,
                RegionDesc = r.Desc,
                ParentRegionDetail_RegionID = r.ParentID,
            }).ToList());
        }

        public List<RegionSearchEngine> GetRegionSearchEngines()
        {
            return Read(() => store.RegionSearchEngines.Select(r => new RegionSearchEngine
            {
                RegionID = r.RegionID,
                SearchEngineID = r.SearchEngineID,
                RegionCode = r.RegionCode,
                FengchaoRegionCode = r.FengchaoRegionCode,
                SERegionName = r.SERegionName,
            }).ToList());
        }

        public List<RetentionIP> GetRetentionIPData(long SEAccountID, int pageIndex, int pageSize)
        {
            return Read(() => Page(store.RetentionIPs.Where(r => r.SEAccountID == SEAccountID), pageIndex, pageSize)
                .Select(r => new RetentionIP { SEAccountID = r.SEAccountID, RetentionIP1 = r.IP, RetentionInfo = r.Info, CreatDate = r.Created }).ToList());
        }

        public int GetRetentionIPDataCount(long seAccountID)
        {
            return Read(() => store.RetentionIPs.Count(r => r.SEAccountID == seAccountID));
        }

        public List<SemCostModel> GetSemCostByDateRange(DateTime beginTime, DateTime endTime, string UserID)
        {
            return Read(() => store.Costs
                .Where(c => c.UserID.ToString() == (UserID ?? string.Empty).ToLowerInvariant() && c.Time >= beginTime && c.Time <= endTime)
                .Select(c => new SemCostModel { Time = c.Time, Cost = c.Amount }).ToList());
        }

        public List<SemCostKeywordModel> GetSemKeywordCostByDateRange(DateTime beginTime, DateTime endTime, string UserID)
        {
            return Read(() => store.RegionCosts
                .Where(c => c.UserID.ToString() == (UserID ?? string.Empty).ToLowerInvariant() && c.Time >= beginTime && c.Time <= endTime)
                .Select(c => new SemCostKeywordModel { Region = c.Region, RegionName = c.RegionName }).ToList());
        }

        public List<Account> GetServerAccount(List<Guid> ClientID)
        {
            return Read(() => store.Accounts.Where(a => ClientID != null && ClientID.Contains(a.ClientID)).Select(a => new Account
            {
                SEAccountID = a.SEAccountID,
                ClientID = a.ClientID,
                UserID = a.UserID,
                AccountName = a.AccountName,
                Password = a.Password,
                TokenID = a.TokenID,
                AccountTokenID = a.AppToken,
                GoolgeInvalid = a.GoolgeInvalid,
                OperationStatus = a.OperationStatus,
                Regional = a.Regions.Select(r => new Regional { RegionID = r.RegionID, RegionFlag = r.RegionFlag }).ToList(),
                IPExcluded = a.ExcludedIPs.Select(i => new IPExcluded { IP = i.IP, IPEccludedFlag = i.Flag }).ToList(),
                SearchEngineID = a.SearchEngineID,
                IndustryID = a.IndustryID,
                Balance = a.Balance,
                Cost = a.Cost,
                DailyBudget = a.DailyBudget,
                State = a.State,
                SEAccountStatus = a.SEAccountStatus,
                CreatDateTime = a.CreatDateTime,
            }).ToList());
        }

        public List<LockKeywordPermission> GetUserBalanceAndMaxCount(List<LockKeywordPermission> list)
        {
            return Read(() => (list ?? new List<LockKeywordPermission>()).Select(p =>
            {
                ServerAccount account = store.Accounts.FirstOrDefault(a => a.SEAccountID == p.SEAccountID);
                return new LockKeywordPermission
                {
                    ClientID = p.ClientID,
                    SEAccountID = p.SEAccountID,
                    Balance = account == null ? 0 : account.Balance,
                    MaxLockCount = account == null ? 0 : account.MaxLockCount,
                };
            }).ToList());
        }

        private IEnumerable<KpiWarning> Warnings(Guid userId, long? accountId, long kpiId, string searchKeyWord)
        {
            return store.KPIWarnings.Where(w => w.UserID == userId && w.KPIID == kpiId
                && (accountId == null || w.SEAccountID == accountId)
                && (string.IsNullOrEmpty(searchKeyWord) || (w.Keyword ?? string.Empty).Contains(searchKeyWord)));
        }

        public int GetWarnCountByKpiClient(long? accountId, long kpiId, Guid UserID, string searchKeyWord)
        {
            return Read(() => Warnings(UserID, accountId, kpiId, searchKeyWord).Count());
        }

        public List<KPIWarningDataClient> GetWarnDataByPageSizeClient(Guid userID, int pageCount, int selectPageSize, long kpiId, long? accountID, string searchKeyWord)
        {
            // The warning list sends its page size as pageCount and the page (from 0) as selectPageSize.
            return Read(() => Page(Warnings(userID, accountID, kpiId, searchKeyWord), selectPageSize + 1, pageCount).Select(w => new KPIWarningDataClient
            {
                SEAccountID = w.SEAccountID,
                SEAccountName = w.SEAccountName,
                SECampaignName = w.Campaign,
                SEAdGroupName = w.AdGroup,
                SEKeyWordID = w.KeywordID,
                SEKeyWordName = w.Keyword,
                WarnType = w.WarnType,
                IsOptimization = w.IsOptimization,
                Cost = w.Cost,
                Click = w.Click,
                Impression = w.Impression,
                CTR = w.CTR,
                CPC = w.CPC,
                AveRanking = w.AveRanking,
                KeyWordQuality = w.Quality,
                Score = w.Score,
                InitDate = w.InitDate,
                ScheduleDate = w.ScheduleDate,
            }).ToList());
        }

        public bool InsertAgreementLog(Guid semUserId)
        {
            return Write(() =>
            {
                User user = store.Users.FirstOrDefault(u => u.UserID == semUserId);
                if (user != null)
                {
                    user.Agreed = true;
                }
                return user != null;
            });
        }

        public OperationResult OptimizationWarningDataClient(long keywordId, DateTime initDate, bool isOptimization, string userName)
        {
            return Write(() =>
            {
                List<KpiWarning> warnings = store.KPIWarnings.Where(w => w.KeywordID == keywordId && w.InitDate.Date == initDate.Date).ToList();
                warnings.ForEach(w => w.IsOptimization = isOptimization);
                return Result(warnings.Count > 0, null);
            });
        }

        public DorraLiaRedirectInfoResponse RedirectToDorraLia(DorraLiaRedirectInfo model)
        {
            return Read(() =>
            {
                User user = FindUser(model.sem_id);
                if (user == null)
                {
                    return new DorraLiaRedirectInfoResponse { code = "1", desc = "用户不存在", m_name = model.m_name };
                }
                string url = store.DorraliaUrl + "?user=" + Uri.EscapeDataString(user.DorraliaID ?? string.Empty)
                    + (model.need_company_id ? "&company=" + Uri.EscapeDataString(user.CompanyID ?? string.Empty) : string.Empty)
                    + "&dest=" + Uri.EscapeDataString(model.dest ?? string.Empty);
                return new DorraLiaRedirectInfoResponse { code = "0", m_name = model.m_name, redirect_url = url };
            });
        }

        public int UpdateKPIEnableByColumnName(long kpiid, Guid ouid, bool obj, string columnName)
        {
            return Write(() =>
            {
                List<Kpi> kpis = store.KPIs.Where(k => k.KPIID == kpiid && k.OUID == ouid).ToList();
                kpis.ForEach(k => { k.IsEnabled = obj; k.UpdateTime = DateTime.Now; });
                return kpis.Count;
            });
        }

        public int UpdateKPIPriceByColumnName(long kpiid, Guid ouid, double obj, string columnName)
        {
            return Write(() =>
            {
                List<Kpi> kpis = store.KPIs.Where(k => k.KPIID == kpiid && k.OUID == ouid).ToList();
                foreach (Kpi kpi in kpis)
                {
                    if (columnName == "MinValue")
                    {
                        kpi.MinValue = obj;
                    }
                    else if (columnName == "MaxValue")
                    {
                        kpi.MaxValue = obj;
                    }
                    else
                    {
                        return 0;
                    }
                    kpi.UpdateTime = DateTime.Now;
                }
                return kpis.Count;
            });
        }

        public bool UploadUserSettingFile(byte[] postArray, Guid userId)
        {
            return Write(() =>
            {
                User user = store.Users.FirstOrDefault(u => u.UserID == userId);
                if (user != null)
                {
                    user.SettingFile = postArray;
                }
                return user != null;
            });
        }
    }
}
