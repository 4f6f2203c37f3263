/*
 * Contract for the controller behind uploads. It repeats the key, URL, secret, login and raw-call
 * members of IAlvoLiaApi, and Send additionally takes the user auth, API URL, account oid and a
 * security question and answer. It moves transfers through TransferStatus with start, pause,
 * cancel and delete, and reports byte progress and upload status per transfer id. It also covers
 * proxy setup, upload tuning, the frob-auth exchange, migration from user auth to user account
 * oid, and temp-file helpers.
 */
using System.Collections.Generic;

namespace RaldeBex
{
    public interface ILFTransferQueueController
    {
        string ApiKey { get; set; }
        string ApiUrl { get; set; }
        string Call(string method, string parameters);
        bool Login(string login, string password, string format, ref string token, ref string message, ref string userAccountOid, ref string billingAccountOid);
        string Secret { get; set; }

        string Send(string userauth, string[] emails, string subject, string message, string[] files, string receiverAuthenMode, string apiUrl,  string hideMessage, string userAccountOid, string secQuestion, string secAnswer);
        /// <summary>
        /// Two overloads, one with proxy credentials and one without, and both report success as a
        /// bool.
        /// </summary>
        bool SetProxy(string server, int port, string username, string password);
        bool SetProxy(string server, int port);

        IList<ILFTransfer> GetTransferList(string userauth);
        long GetCompletedBytes();
        long GetTotalBytes();
        ILFTransferProgress GetCurrentTransferProgress();
        void UpdateTransfersUserAuth(string oldUserAuth, string newUserAuth);
        void SetTransferStatus(long transferId, TransferStatus status);
        string GetApiUrl();
        /// <summary>
        /// Start, pause and cancel each take a blocking flag, and cancel also returns a message
        /// through its ref argument.
        /// </summary>
        void StartUpload(long TransferID, bool blocking);
        void PauseUpload(long TransferID, bool blocking);
        void CancelUpload(long TransferID, bool blocking, ref string message);
        void DeleteUpload(long TransferID);
        void StopQueueWorker();
        ulong GetUploadStatusTransferred(long transferId);
        ulong GetUploadStatusTransferredTicks(long transferId);
        /// <summary>
        /// The last-update and expiry dates are nullable, so either may come back null.
        /// </summary>
        System.DateTime? GetUploadStatusLastUpdate(long transferId);
        ulong GetUploadStatusTransferSize(long transferId);
        System.DateTime? GetUploadStatusExpiryDate(long transferId);
        int UploadChunkSize { get; set; }
        int UploadRetryCount { get; set; }
        int UploadStreams { get; set; }
        int GetUploadStatusStatus(long transferId);
        void DeleteTransfer(long transferID);
        ILFTransfer GetTransfer(long transferID);
        string GetEmptyFrobAuth(string apiUrl);
        /// <summary>
        /// Returns the user auth and fills the login id and both account oids through ref
        /// arguments.
        /// </summary>
        string GetUserAuthFromFrobAuth(string apiUrl, string frobAuthID, ref string loginID, ref string userAccountOid, ref string billingAccountOid);
        void MigrateFromUAToUAO(string userAuth, string userAccountOid);
        IList<ILFTransfer> GetTransferListUAO(string userAccountOid);
        string CreateTempFile(string fileName);
        int WriteFile(string filePathName, byte[] data, int byteCount);
        bool DeleteFile(string filePathName);
        bool IsValidCopy(string filePath, string MD5hash);
    }
}
