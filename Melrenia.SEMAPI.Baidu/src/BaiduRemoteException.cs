using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Melrenia.BRISAVO.SEMAPI;

namespace Melrenia.SEMAPI.Baidu
{
    /// <summary>
    /// The failures a Baidu service reported for one request. Any failure type with code, message,
    /// position and content members can be given; each failure becomes one entry of ErrorList.
    /// </summary>
    public class BaiduRemoteException<TFailure> : SEMRemoteException
    {
        private readonly List<SEMRemoteErrorInfo> _errorList;

        public BaiduRemoteException(ISEMController adapter, TFailure[] failures)
            : base(adapter)
        {
            _errorList = (failures ?? new TFailure[0]).Where(f => f != null).Select(f => new SEMRemoteErrorInfo()
            {
                Code = ReadMember(f, "code"),
                Message = ReadMember(f, "message"),
                Content = ReadMember(f, "content"),
                Position = ReadPosition(ReadMember(f, "position"))
            }).ToList();
        }

        public override List<SEMRemoteErrorInfo> ErrorList
        {
            get { return _errorList; }
        }

        /// <summary>
        /// The code of the first failure; empty when there is none.
        /// </summary>
        public override string ErrorCode
        {
            get { return _errorList.Count > 0 ? _errorList[0].Code : ""; }
        }

        private static string ReadMember(TFailure failure, string name)
        {
            PropertyInfo property = failure.GetType().GetProperty(name);
            object value = property != null ? property.GetValue(failure, null) : null;
            if (value == null)
            {
                FieldInfo field = failure.GetType().GetField(name);
                value = field != null ? field.GetValue(failure) : null;
            }
            return value != null ? value.ToString() : null;
        }

        /// <summary>
        /// The position is the item's index in the request; anything else counts as 0.
        /// </summary>
        private static int ReadPosition(string position)
        {
            int result;
            return int.TryParse(position, out result) ? result : 0;
        }
    }
}
