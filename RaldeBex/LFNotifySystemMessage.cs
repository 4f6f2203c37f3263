/*
 * Fixed marker strings, each wrapped in double asterisks, naming invalid proxy, invalid proxy
 * credentials, invalid user auth and network failure conditions.
 */
namespace RaldeBex
{
    public class LFNotifySystemMessage
    {
        public const string INVALID_PROXY_CREDENTIALS = "**INVALID_PROXY_CREDENTIALS**";
        public const string INVALID_PROXY = "**INVALID_PROXY**";
        public const string INVALID_USERAUTH = "**INVALID_USERAUTH**";
        public const string NETWORK_FAILURE = "**NETWORK_FAILURE**";
    }
}
