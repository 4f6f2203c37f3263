/*
 * A serializable exception that carries an integer error code alongside its message; the code is
 * -1 when a constructor takes none. GetObjectData stores the code under "ErrorCode" and the
 * protected constructor reads it back under that name, so the two keys must stay identical for the
 * code to survive serialization.
 */
using System;

using AlvoLiaSetting;

namespace SelriTor
{
    [Serializable]
    public class LFControllerException : Exception
    {
        /// <summary>
        /// Values for ErrorCode; none of them equals the -1 default.
        /// </summary>
        public const int GENERAL_SYSTEM_ERROR = 0;
        public const int INVALID_PARAMETER = 1;
        public const int MISSING_PARAMETER = 2;
        public const int INVALID_LOGIN = 3;
        public const int MISSING_QA = 4;

        protected int errorCode = -1;

        public LFControllerException()
        {
        }

        public LFControllerException(string message)
            : base(message)
        {
        }

        public LFControllerException(int errorCode, string message)
            : base(message)
        {
            this.errorCode = errorCode;
        }

        protected LFControllerException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.errorCode = info.GetInt32("ErrorCode");
        }

        public LFControllerException(int errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            this.errorCode = errorCode;
        }

        public int ErrorCode
        {
            get { return errorCode; }
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ErrorCode", this.errorCode);
        }


    }
}
