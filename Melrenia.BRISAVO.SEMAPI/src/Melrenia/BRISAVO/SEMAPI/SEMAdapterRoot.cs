/*
 * Collects more SEM adapter exceptions together with plain data classes for remote error details,
 * report query settings, request header values and changed campaign, ad group and item IDs.
 * SEMRemoteException leaves the error list and error code to its subclasses and builds Message
 * from the inherited text plus that list serialized to XML, so SEMRemoteErrorInfo must stay
 * XML-serializable. The same record also prints itself field by field through ToString. The region
 * exceptions keep the bad input in a private field and format it into their message, while the
 * enum and missing-account exceptions return fixed text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace Melrenia.BRISAVO.SEMAPI
{
    /// <summary>
    /// Base for errors that carry a list of SEMRemoteErrorInfo records; its Message embeds that
    /// list as XML.
    /// </summary>
    public abstract class SEMRemoteException : SEMAdapterException
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SEMRemoteException(ISEMController adapter) : base (adapter)
        { }

        #endregion


        #region Properties

        /// <summary>
        /// Message reads this on every access, so the getter should be cheap and should return a
        /// list that XmlSerializer can write.
        /// </summary>
        public abstract List<SEMRemoteErrorInfo> ErrorList
        {
            get;
        }

        /// <summary>
        /// Builds the text in one buffer: the inherited message, a line break, the XML form of
        /// ErrorList, and a trailing line break.
        /// </summary>
        public override string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                StringBuilder buffer = new StringBuilder();

                // SEMAdapterException does not override Message, so this resolves to the nearest
                // base implementation above it.
                buffer.AppendLine(base.Message);

                XmlSerializer serializer = new XmlSerializer(typeof(List<SEMRemoteErrorInfo>));
                // The writer wraps the same StringBuilder, so the serializer appends its XML
                // straight after the base message rather than into a separate string.
                StringWriter writer = new StringWriter(buffer);
                // Output starts with an XML declaration naming utf-16, because StringWriter
                // reports that encoding. An ArrayOfSEMRemoteErrorInfo root follows, with one
                // element per entry holding its public read/write properties, Type included.
                serializer.Serialize(writer, ErrorList);
                // Closing the writer leaves the StringBuilder readable, so the appends below still
                // work.
                writer.Close();

                buffer.AppendLine();

                return buffer.ToString();
            }
        }

        #endregion


        /// <summary>
        /// Re-declared abstract so that concrete remote exceptions cannot fall back to the
        /// type-name code from SEMAdapterException and must supply their own.
        /// </summary>
        public override abstract string ErrorCode
        {
            get;
        }
    }


    /// <summary>
    /// Serializable marks the type for runtime serialization. XmlSerializer in
    /// SEMRemoteException.Message does not need it, but it does need the implicit public
    /// parameterless constructor, so adding only a parameterized constructor would make Message
    /// throw.
    /// </summary>
    [Serializable]
    public class SEMRemoteErrorInfo
    {
        #region Properties

        private string _code;
        public string Code
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._code; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._code = value; }
        }

        private string _message;
        public string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._message; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._message = value; }
        }

        private string _content;
        public string Content
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._content; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._content = value; }
        }

        /// <summary>
        /// Stays 0 when never set; ToString prints it as a decimal number.
        /// </summary>
        private int _position;
        public int Position
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._position; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._position = value; }
        }

        private string _objectName;
        public string ObjectName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._objectName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._objectName = value; }
        }

        private string _propertyName;
        public string PropertyName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._propertyName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._propertyName = value; }
        }

        /// <summary>
        /// Message's XML includes this by enum member name, but ToString leaves it out.
        /// </summary>
        private SEMRemoteErrorType _type;
        public SEMRemoteErrorType Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._type; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._type = value; }
        }

        #endregion


        /// <summary>
        /// Fields appear in the order Code, Message, Content, ObjectName, PropertyName, Position,
        /// each behind a fixed Chinese label and separated by full-width commas. A null string
        /// appends nothing, so its label runs straight into the next separator. For example, Code
        /// "E1" with nothing else set gives the code, four empty labelled fields, and a position of
        /// 0 at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder();

            buffer.Append("错误编号：");
            buffer.Append(this.Code);

            buffer.Append("，错误信息：");
            buffer.Append(this.Message);

            buffer.Append("，错误内容：");
            buffer.Append(this.Content);

            buffer.Append("，关联对象：");
            buffer.Append(this.ObjectName);

            buffer.Append("，关联字段：");
            buffer.Append(this.PropertyName);

            buffer.Append("，错误位置：");
            buffer.Append(this.Position);

            return buffer.ToString();
        }
    }


    /// <summary>
    /// Plain query settings: a string array, a date range and an integer report type. Nothing
    /// checks that StartDate comes before EndDate.
    /// </summary>
    public class ReportType
    {
        #region ReportType 值

        /// <summary>
        /// The setter keeps the caller's array reference, so later changes to that array show
        /// through this property.
        /// </summary>
        private string[] _performanceData;
        public string[] PerformanceData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._performanceData; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._performanceData = value; }
        }

        #endregion

        #region 起始日期时间

        private DateTime _startDate;
        public DateTime StartDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._startDate; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._startDate = value; }
        }

        #endregion

        #region 终止日期时间

        private DateTime _endDate;
        public DateTime EndDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._endDate; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._endDate = value; }
        }

        #endregion

        #region 报告类型

        /// <summary>
        /// Held as a plain int; no check limits it to any set of values.
        /// </summary>
        private int _reportTypes;
        public int ReportTypes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._reportTypes; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._reportTypes = value; }
        }

        #endregion
    }


    public class InvalidRegionCodeException : SEMAdapterException
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InvalidRegionCodeException(ISEMController adapter, string regionCode) : base(adapter)
        {
            // The code is kept only in a private field with no property, so callers can see it
            // only inside Message.
            this._regionCode = regionCode;
        }

        #endregion


        #region Properties

        private string _regionCode;
        /// <summary>
        /// The code is appended right after the fixed text with no separator. For example, "A9"
        /// makes the text end in "A9", and a null code leaves the fixed text alone.
        /// </summary>
        public override string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Format("无效的地域编码{0}", this._regionCode); }
        }

        #endregion
    }


    /// <summary>
    /// Carries the enum Type and the raw value as object, so a boxed integer or a string both fit;
    /// Message includes neither.
    /// </summary>
    public class UnKnownEnumException : SEMAdapterException
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public UnKnownEnumException(ISEMController adapter, Type enumType, object enumValue)
            : base(adapter)
        {
            this.EnumType = enumType;
            this.EnumValue = enumValue;
        }

        #endregion


        #region Properties

        private Type _enumType;
        public Type EnumType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._enumType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._enumType = value; }
        }

        private object _enumValue;
        public object EnumValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._enumValue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._enumValue = value; }
        }
        public override string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "存在未知枚举值"; }
        }

        #endregion
    }

    /// <summary>
    /// Holds request header values: user name, password, tokens, user agent and client identifiers.
    /// It mixes PascalCase and camelCase property names, and those names are public, so renaming
    /// one breaks callers.
    /// </summary>
    public class HeaderInfo
    {
        #region 用户名

        private string _userName;
        public string UserName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._userName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._userName = value; }
        }
        #endregion

        #region 密钥

        private string _password;
        public string Password
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._password; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._password = value; }
        }

        #endregion

        #region Token

        private string _token;
        public string Token
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._token; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._token = value; }
        }

        #endregion

        #region userAgent

        private string _userAgent;
        public string userAgent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._userAgent; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._userAgent = value; }
        }

        #endregion

        #region clientEmail

        private string _clientEmail;
        public string clientEmail
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._clientEmail; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._clientEmail = value; }
        }

        #endregion

        #region clientCustomerId

        private string _clientCustomerId;
        public string clientCustomerId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._clientCustomerId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._clientCustomerId = value; }
        }

        #endregion

        #region developerToken

        private string _developerToken;
        public string developerToken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._developerToken; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._developerToken = value; }
        }

        /// <summary>
        /// The only auto-implemented property here; NoInlining on its accessors applies to the
        /// implicit getter and setter.
        /// </summary>
        public string authToken
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set;
        }
        #endregion
    }


    public class InvalidRegionIdException : SEMAdapterException
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InvalidRegionIdException(ISEMController adapter, long regionId)
            : base(adapter)
        {
            // As with InvalidRegionCodeException, the ID can be reached only through Message.
            this._regionId = regionId;
        }

        #endregion


        #region Properties

        private long _regionId;
        /// <summary>
        /// {0} formats the long with its default ToString; for example, 1001 gives the fixed text
        /// followed by "1001" with no separator.
        /// </summary>
        public override string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Format("无效的地域ID{0}", this._regionId); }
        }

        #endregion
    }


    /// <summary>
    /// Records one changed campaign as its ID plus a ChangedType. ChangedAdGroupId and
    /// ChangedItemId below repeat the parent IDs, so each record locates its object without a
    /// lookup.
    /// </summary>
    public class ChangedCampaignId
    {
        private long _campaignId;
        public long CampaignID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _campaignId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _campaignId = value; }
        }

        private ChangedType _changedType;
        public ChangedType ChangedType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _changedType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _changedType = value; }
        }
    }


    /// <summary>
    /// Adds the ad group ID under its campaign; both IDs default to 0 when unset.
    /// </summary>
    public class ChangedAdGroupId
    {
        private long _campaignId;
        public long CampaignID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _campaignId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _campaignId = value; }
        }

        private long _adGroupId;
        public long AdGroupID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _adGroupId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _adGroupId = value; }
        }

        private ChangedType _changedType;
        public ChangedType ChangedType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _changedType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _changedType = value; }
        }
    }


    /// <summary>
    /// The deepest level, carrying campaign, ad group and item IDs; nothing checks that the IDs
    /// belong together.
    /// </summary>
    public class ChangedItemId
    {
        private long _campaignId;
        public long CampaignID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _campaignId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _campaignId = value; }
        }

        private long _adGroupId;
        public long AdGroupID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _adGroupId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _adGroupId = value; }
        }

        private long _itemId;
        public long ItemID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _itemId; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _itemId = value; }
        }

        private ChangedType _changedType;
        public ChangedType ChangedType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _changedType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _changedType = value; }
        }
    }


    /// <summary>
    /// 未设置广告账号信息异常。
    /// </summary>
    public class NoAccountInfoException : SEMAdapterException
    {
        #region Constructors

        /// <summary>
        /// 使用SEM运营适配器作为参数初始化<see cref="NoAccountInfoException"/>类的新实例。
        /// </summary>
        /// <param name="adapter">SEM运营适配器。</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NoAccountInfoException(ISEMController adapter)
            : base(adapter)
        { }

        #endregion


        #region Properties

        /// <summary>
        /// Fixed text; this exception carries only the adapter and no further data.
        /// </summary>
        public override string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "您尚未向SEM运营适配器设置广告账号信息"; }
        }
        #endregion
    }

}
