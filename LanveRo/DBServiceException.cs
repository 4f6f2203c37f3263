/*
 * Defines the exception this library throws, which carries an integer code. The code tells callers
 * whether an argument was invalid (INVALID_PARAMETER) or an operation failed
 * (GENERAL_SYSTEM_ERROR). The code survives serialization because GetObjectData writes it under
 * the key ErrorCode and the protected constructor reads the same key back, so the two must keep
 * matching.
 */
using System;
using System.Runtime.Serialization;

namespace LanveRo
{
    [Serializable]
    public class DBServiceException : Exception
    {
        /// <summary>
        /// Stays -1 when a constructor without a code is used. It is written during serialization
        /// and read back on deserialization.
        /// </summary>
        protected int errorCode = -1;

        /// <summary>
        /// The codes are plain ints rather than an enum, so callers compare ErrorCode with these
        /// fields. Because they are static readonly rather than const, they are read at run time
        /// from this assembly.
        /// </summary>
        public static readonly int GENERAL_SYSTEM_ERROR = 0;
        public static readonly int INVALID_STATE = 1;
        public static readonly int INVALID_PARAMETER = 2;

        #region CTOR
        public DBServiceException()
        {
        }

        public DBServiceException(string message)
            :base(message)
        {
        }

        public DBServiceException(int errorCode,string message):
            base(message)
        {
            this.errorCode = errorCode;
        }

        protected DBServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.errorCode = info.GetInt32("ErrorCode");
        }

        public DBServiceException(int errorCode, string message, Exception innerException):
            base(message,innerException)
        {
            this.errorCode = errorCode;
        }
        #endregion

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
