/*
 * A serializable exception with an integer error code that stays -1 unless a constructor sets it.
 * GetObjectData writes the code under "ErrorCode" and the protected constructor reads it back
 * under the same name, keeping it across serialization.
 */
using System;
using System.Runtime.Serialization;

namespace SelriTor
{
    [Serializable]
    public class LFServiceException : Exception
    {
        public const int GENERAL_SYSTEM_ERROR = 0;
        public const int INVALID_PARAMETER = 1;
        public const int MISSING_PARAMETER = 2;
        /// <summary>
        /// The value 3 means a database error here but INVALID_LOGIN in LFControllerException, so a
        /// code is meaningful only together with its exception type.
        /// </summary>
        public const int GENERAL_DB_ERROR = 3;

        protected int errorCode = -1;

        public LFServiceException()
        {
        }

        public LFServiceException(string message)
            : base(message)
        {
        }

        public LFServiceException(int errorCode, string message)
            : base(message)
        {
            this.errorCode = errorCode;
        }

        protected LFServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.errorCode = info.GetInt32("ErrorCode");
        }

        public LFServiceException(int errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            this.errorCode = errorCode;
        }

        public int ErrorCode
        {
            get { return errorCode; }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("ErrorCode", this.errorCode);
        }
    }
}
