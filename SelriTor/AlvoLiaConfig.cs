using System;
using System.IO;

namespace AlvoLiaSetting
{
    /// <summary>
    /// Settings of the AlvoLia client: the registry defaults written by LFRegistryInitializer, the
    /// keys of the per-user encryption and the local database. No server of the program is known
    /// here, so the URLs point at this machine.
    /// </summary>
    public class AlvoLiaConfig
    {
        // AESInitVector becomes the CBC initialization vector, so it must be 16 ASCII characters.
        public const string AESPlugKey = "AlvoLiaPlugKey";
        public const string AESInitVector = "AlvoLiaInitVec16";

        public const bool HideAlvoLiaSendButton = false;
        public const bool SaveSentAttachments = true;
        public const bool ShowAsyncMessageForm = true;
        public const bool ShowCloseAdvice = true;
        public const bool MinimizeOnClose = true;
        public const bool ShowSendButtonHiddenMessageForm = true;
        public const bool ShowThresholdConfirmation = true;
        public const bool UseThreshold = false;
        public const bool HideMessage = false;
        public const string Threshold = "10";
        public const string ReceiverAuthenticationMode = "SecEmail";
        public const string defOutlookTransferMode = "Stub";

        public const int chunkSize = 1048576;
        public const int numStreams = 2;
        public const int numRetries = 3;

        public const string apiUrlNet = "http://localhost/api";
        public const string goToLoginUrl = "http://localhost/login";
        public const string goToLoginUrlNet = "http://localhost/login/net";
        public const string loginConfirmationUrl = "http://localhost/login/confirm";
        public const string loginConfirmationUrl2 = "http://localhost/login/confirm2";

        // The database folder sits beside LFLogCleanup's AlvoLia\Log.
        public static readonly string dbDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AlvoLia");
        public const string dbName = "AlvoLia.sdf";
        public const string dbPassword = "AlvoLiaDB";
    }
}
