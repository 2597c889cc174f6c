using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using Melrenia.SEMAPI.Baidu.FengChaoCapturer.ResponseData;

namespace Melrenia.SEMAPI.Baidu.FengChaoCapturer.RequestData
{
    /// <summary>
    /// Base of the paged list requests: a page of the objects under the account (level 0) or under
    /// one campaign (level 1). Path, fields and referer come from the settings table.
    /// </summary>
    public abstract class FengChaoListRequestDataBase : AbsFengChaoRequestDataBase
    {
        private Dictionary<string, string> Lockdictionary;
        private string refererKey;

        protected FengChaoListRequestDataBase(string userName, string password, long userId, CookieCollection loginCookies, Dictionary<string, string> lockdictionary, string pathKey, string fieldsKey, string refererKey, int pageNo, int level, long campaignId)
            : base(userName, password, userId, loginCookies)
        {
            this.Lockdictionary = lockdictionary;
            this.refererKey = refererKey;
            this.Path = lockdictionary[pathKey];
            this.Params = new FengChaoGetListRequestParams()
            {
                fields = lockdictionary[fieldsKey].Split(','),
                levelCond = level == 1 ? (levelCond)new planCondition() { planid = campaignId } : new userCondition() { userid = userId },
                pageNo = pageNo
            };
        }

        public override string Referer
        {
            get { return Lockdictionary[refererKey]; }
        }

        public override IFengChaoResponseData GetResponseData(string responseStr)
        {
            return new FengChaoGetResponseData { Params = FengChaoGetResponseParams.Parse(responseStr) };
        }
    }

    /// <summary>
    /// 推广计划列表请求数据
    /// </summary>
    public class CampaignListRequestData : FengChaoListRequestDataBase
    {
        public CampaignListRequestData(string userName, string password, long userId, CookieCollection loginCookies, Dictionary<string, string> lockdictionary, int pageNo)
            : base(userName, password, userId, loginCookies, lockdictionary, "CapturerCampaignListRequestListPath", "CapturerCampaignRequestfields", "CapturerCampaignRequestReferer", pageNo, 0, 0)
        {
        }
    }

    /// <summary>
    /// 推广单元列表请求数据
    /// </summary>
    public class AdGroupListRequestData : FengChaoListRequestDataBase
    {
        public AdGroupListRequestData(string userName, string password, long userId, CookieCollection loginCookies, Dictionary<string, string> lockdictionary, int pageNo, int level, long campaignId)
            : base(userName, password, userId, loginCookies, lockdictionary, "CapturerAdGrouptRequestPath", "CapturerAdGroupRequestfields", "CapturerAdGroupRequestReferer", pageNo, level, campaignId)
        {
        }
    }

    /// <summary>
    /// 关键词列表请求数据
    /// </summary>
    public class KeywordListRequestData : FengChaoListRequestDataBase
    {
        public KeywordListRequestData(string userName, string password, long userId, CookieCollection loginCookies, Dictionary<string, string> lockdictionary, int pageNo, int level, long campaignId)
            : base(userName, password, userId, loginCookies, lockdictionary, "CapturerKeywordextRequestPath", "CapturerKeywordextRequestfields", "CapturerKeywordextRequestReferer", pageNo, level, campaignId)
        {
        }
    }

    /// <summary>
    /// 创意列表请求数据
    /// </summary>
    public class CreativeListRequestData : FengChaoListRequestDataBase
    {
        public CreativeListRequestData(string userName, string password, long userId, CookieCollection loginCookies, Dictionary<string, string> lockdictionary, int pageNo, int level, long campaignId)
            : base(userName, password, userId, loginCookies, lockdictionary, "CapturerCreativeRequestPath", "CapturerCreativeRequestfields", "CapturerCreativeRequestReferer", pageNo, level, campaignId)
        {
        }
    }

    /// <summary>
    /// 账户信息请求数据
    /// </summary>
    public class AccountRequestData : AbsFengChaoRequestDataBase
    {
        private Dictionary<string, string> Lockdictionary;

        public AccountRequestData(string userName, string password, long userId, CookieCollection loginCookies, Dictionary<string, string> lockdictionary)
            : base(userName, password, userId, loginCookies)
        {
            Lockdictionary = lockdictionary;
            Path = lockdictionary["CapturerAccountRequestPath"];
            Params = new FengChaoGetRequestParams()
            {
                fields = lockdictionary["CapturerAccountRequestfields"].Split(','),
                level = lockdictionary["CapturerAccountRequestlevel"],
                condition = new userCondition() { userid = userId }
            };
        }

        public override string Referer
        {
            get { return Lockdictionary["CapturerAccountRequestReferer"]; }
        }
    }

    /// <summary>
    /// IP黑名单请求数据; the flag says whose blacklist: 0 the account's.
    /// </summary>
    public class IpBlackRequestData : AbsFengChaoRequestDataBase
    {
        private Dictionary<string, string> Lockdictionary;

        public IpBlackRequestData(string userName, string password, long userId, CookieCollection loginCookies, Dictionary<string, string> lockdictionary, int flag)
            : base(userName, password, userId, loginCookies)
        {
            Lockdictionary = lockdictionary;
            Path = lockdictionary["CapturerIpBlackRequestPath"];
            Params = new FengChaoGetRequestParams()
            {
                fields = lockdictionary["CapturerIpBlackRequestfields"].Split(','),
                level = lockdictionary["CapturerIpBlackRequestlevel"],
                condition = new ipcondition() { userid = userId, type = flag }
            };
        }

        public override string Referer
        {
            get { return Lockdictionary["CapturerIpBlackRequestReferer"]; }
        }
    }

    /// <summary>
    /// Selects an account's IP blacklist of one kind.
    /// </summary>
    public class ipcondition
    {
        public long userid { get; set; }

        public int type { get; set; }
    }

    /// <summary>
    /// 修改关键词访问URL请求数据: urlType 1 sets the PC URL, 2 the mobile URL.
    /// </summary>
    public class UpdateUrlRequest : AbsFengChaoRequestDataBase
    {
        private Dictionary<string, string> Lockdictionary;

        public UpdateUrlRequest(string userName, string password, long userId, CookieCollection loginCookies, Dictionary<string, string> lockdictionary, List<long> keywordIds, string url, int urlType)
            : base(userName, password, userId, loginCookies)
        {
            Lockdictionary = lockdictionary;
            Path = lockdictionary["CapturerUpdateKeywordPath"];
            Params = new FengChaoUpdataRequestParams()
            {
                winfoid = keywordIds.ToArray(),
                items = urlType == 2 ? (object)new mobileurlitems() { mwurl = url } : new pcurlitems() { wurl = url }
            };
        }

        public override IFengChaoResponseData GetResponseData(string responseStr)
        {
            return new FengChaoUpdateURLResponse { Params = FengChaoUpdateURLResponseParams.Parse(responseStr) };
        }

        public override string Referer
        {
            get { return Lockdictionary["CapturerUpdateKeywordReferer"]; }
        }
    }

    /// <summary>
    /// 修改关键词出价请求数据
    /// </summary>
    public class UpdateKeywordBidRequest : AbsFengChaoRequestDataBase
    {
        private Dictionary<string, string> Lockdictionary;

        public UpdateKeywordBidRequest(string userName, string password, long userId, CookieCollection loginCookies, Dictionary<string, string> lockdictionary, List<long> keywordIds, string bid)
            : base(userName, password, userId, loginCookies)
        {
            Lockdictionary = lockdictionary;
            Path = lockdictionary["CapturerUpdateKeywordPath"];
            Params = new FengChaoUpdataRequestParams()
            {
                winfoid = keywordIds.ToArray(),
                items = new priceitems() { bid = float.Parse(bid, CultureInfo.InvariantCulture) }
            };
        }

        public override IFengChaoResponseData GetResponseData(string responseStr)
        {
            return new FengChaoUpdateURLResponse { Params = FengChaoUpdateURLResponseParams.Parse(responseStr) };
        }

        public override string Referer
        {
            get { return Lockdictionary["CapturerUpdateKeywordReferer"]; }
        }
    }
}
