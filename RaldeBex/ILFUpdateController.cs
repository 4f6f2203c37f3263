/*
 * Contract for checking for, downloading and running client updates, given the current version
 * number and the user and billing account oids. GetUpdateStatus reports status as a string.
 */
namespace RaldeBex
{
    public interface ILFUpdateController
    {
        string BillingAccountOid { get; set; }
        bool CheckAndDownloadUpdate(int curVersion, string userAccountOid, string billingAccountOid);
        int CurrentVersion { get; set; }
        void StartUpdateService(int curVersion, string userAccountOid, string billingAccountOid);
        string UserAccountOid { get; set; }
        string UserAuth { get; set; }
        void ExecuteUpdate(string filePath);
        string GetUpdateStatus();
    }
}
