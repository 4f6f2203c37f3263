/*
 * Exception that carries an integer error code alongside its message, with codes from the server
 * (0 to 8 and 100 to 107) and from the client side (600 to 605). Constructors without a code leave
 * ErrorCode at -1, and GetObjectData plus the protected constructor keep the code across
 * serialization.
 */
using System;
using System.Runtime.Serialization;

namespace SelriTor
{
    /// <summary>
    /// The error code is written by GetObjectData and read back by the serialization constructor.
    /// </summary>
    [Serializable]
    public class LFSDKException : Exception
    {
        #region Constants
        //Server side error codes
        public const int SERVER_GENERAL_SYSTEM_ERROR = 0;
        public const int SERVER_GENERAL_INVILID_APIKEY = 1;
        public const int SERVER_GENERAL_INVILID_USERAUTH = 2;
        public const int SERVER_GENERAL_INVILID_SIGNATURE = 3;
        public const int SERVER_GENERAL_INVILID_METHOD = 4;
        public const int SERVER_GENERAL_INVILID_FORMAT = 5;
        public const int SERVER_GENERAL_MISSING_PARAMETERS = 6;
        public const int SERVER_GENERAL_INVALID_PARAMETERS = 7;
        public const int SERVER_GENERAL_INVALID_REQUEST = 8;

        /// <summary>
        /// The codes are not contiguous by group: 102 is a general request code between the
        /// transfer codes 101 and 103, so compare against the named constants rather than ranges.
        /// </summary>
        public const int SERVER_TRANSFER_INVALID_RECEIVER = 100;
        public const int SERVER_TRANSFER_INVALID_CONTENT = 101;
        public const int SERVER_TRANSFER_INVALID_TRANSFER = 103;

        public const int SERVER_GENERAL_REQUEST_EXCEPTION = 102;
        public const int SERVER_ACCOUNT_EXCEPTION = 104;
        public const int SERVER_REGISTER_EXCEPTION = 105;
        public const int SERVER_LOG_EXCEPTION = 106;
        public const int SERVER_UPLOAD_EXCEPTION = 107;

        //Client side error codes
        public const int GENERAL_SDK_ERROR = 600;
        public const int INVALID_PARAMETER = 601;
        public const int INVALID_PROXY = 602;
        public const int INVALID_PROXY_CREDENTIALS = 603;
        public const int INVALID_XML_FORMAT = 604;
        public const int NETWORK_FAILURE = 605; 
        #endregion
        
        #region Private Variables
        /// <summary>
        /// -1 matches none of the defined codes and marks an exception created without one.
        /// </summary>
        protected int errorCode = -1;
        #endregion
        
        #region Constructors
        public LFSDKException()
        {
        }

        public LFSDKException(string message)
            : base(message)
        {
        }

        public LFSDKException(int errorCode, string message)
            : base(message)
        {
            this.errorCode = errorCode;
        }

        protected LFSDKException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // GetInt32 throws SerializationException if the stream has no ErrorCode entry, so the
            // data must come from GetObjectData below.
            this.errorCode = info.GetInt32("ErrorCode");
        }

        public LFSDKException(int errorCode, string message, Exception innerException)
            : base(message, innerException)
        {
            this.errorCode = errorCode;
        }
        #endregion

        #region Properties
        public int ErrorCode
        {
            get { return this.errorCode; }
        }
        #endregion

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // The name must match the one read in the serialization constructor.
            info.AddValue("ErrorCode", this.errorCode);
        }
    }
}
