/*
 * Fetches an ILFUserPreference for a user, given the API URL and that user's auth string.
 */
namespace RaldeBex
{
    public interface ILFPreferenceSyncController
    {
        ILFUserPreference GetUserPreference(string apiUrl, string userAuth);
    }
}
