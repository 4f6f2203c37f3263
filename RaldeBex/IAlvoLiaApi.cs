/*
 * Describes a client for a remote API configured by key, URL, secret and user auth. Login reports
 * its token, message and account ids through ref arguments beside the bool result.
 */
namespace RaldeBex
{
    public interface IAlvoLiaApi
    {
        string ApiKey { get; set; }
        string ApiUrl { get; set; }
        string Call(string method, string parameters);
        bool Login(string login, string password, string format, ref string token, ref string message, ref string userAccountOid, ref string billingAccountOid);
        string Secret { get; set; }
        string Send(string[] emails, string subject, string message, string[] files, string receiverAuthenMode, string hideMessage);
        string UserAuth { get; set; }
    }
}
