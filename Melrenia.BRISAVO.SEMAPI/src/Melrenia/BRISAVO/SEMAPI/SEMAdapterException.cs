/*
 * Root of the SEM adapter exceptions, plus two concrete failures. The abstract base keeps the
 * controller that raised the error for subclasses to read. It reports the error code as the
 * runtime class name, so a subclass that does not override ErrorCode gets its own name as its
 * code. The concrete classes store the offending input in properties and override Message with
 * fixed Chinese text that leaves that input out.
 */
using System.Xml.Serialization;
using Melrenia.BRISAVO.Server.Common;
using System.Runtime.CompilerServices;

namespace Melrenia.BRISAVO.SEMAPI
{
    public abstract class SEMAdapterException : MelreniaException
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SEMAdapterException(ISEMController adapter)
        {
            // There is no null check, so a null controller is stored and later reads of Adapter
            // return null.
            this.Adapter = adapter;
        }

        #endregion


        #region Properties

        private ISEMController _adapter;
        protected ISEMController Adapter
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._adapter; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._adapter = value; }
        }

        /// <summary>
        /// The error's kind: the name of its exception class.
        /// </summary>
        public override string ErrorCode
        {
            // GetType() resolves the most derived class, so throwing InvalidAccountInfoException
            // yields the code "InvalidAccountInfoException", without a namespace; renaming a
            // subclass changes its code.
            get { return this.GetType().Name; }
        }

        #endregion

    }


    public class InvalidAccountInfoException : SEMAdapterException
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InvalidAccountInfoException(ISEMController adapter, Client.DataModels.Account accountInfo)
            : base(adapter)
        {
            this.AccountInfo = accountInfo;
        }

        #endregion


        #region Properties

        private Client.DataModels.Account _accountInfo;
        public Client.DataModels.Account AccountInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._accountInfo; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._accountInfo = value; }
        }
        /// <summary>
        /// The text is constant; the rejected account can only be reached through AccountInfo.
        /// </summary>
        public override string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "广告账号信息有效性检查不通过"; }
        }

        #endregion
    }


    public class ArrayConvertLengthException : SEMAdapterException
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ArrayConvertLengthException(ISEMController adapter, object array1, object array2)
            : base(adapter)
        {
            // Both values are typed object and kept as given, so callers may pass any array or
            // collection; nothing here compares their lengths.
            this.Array1 = array1;
            this.Array2 = array2;
        }

        #endregion


        #region Properties

        private object _array1;
        public object Array1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._array1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._array1 = value; }
        }

        private object _array2;
        public object Array2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._array2; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._array2 = value; }
        }
        public override string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "数组长度无法转换"; }
        }

        #endregion
    }
}
