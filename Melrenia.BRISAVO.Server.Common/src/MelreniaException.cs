using System;

namespace Melrenia.BRISAVO.Server.Common
{
    /// <summary>Represents Application Base Exception</summary>
    public abstract class MelreniaException : Exception
    {
        /// <summary>Gets errorCode</summary>
        /// <value>ErrorCode</value>
        public abstract string ErrorCode { get; }

        /// <summary>Gets detail message</summary>
        /// <value>ErrorMessage</value>
        public override string Message
        {
            get
            {
                // The message always comes from the error code, replacing any message passed to
                // the base Exception.
                return GetErrorMessageByCode(ErrorCode);
            }
        }

        /// <summary>Gets the error message.</summary>
        /// <param name="errorCode">The error code.</param>
        /// <returns>error message</returns>
        protected string GetErrorMessageByCode(string errorCode)
        {
            if (string.IsNullOrEmpty(errorCode))
            {
                return "";
            }

            // The code is used as a resource key; an unknown key yields null from
            // ResourceManager.GetString.
            return ErrorMessageResource.ResourceManager.GetString(errorCode);            
        }
    }
}
