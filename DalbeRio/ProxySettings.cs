using SelriTor;

namespace DalbeRio
{
    /// <summary>
    /// Stores proxy setting information.
    /// This class follows the Singleton Pattern.
    /// </summary>
    public class ProxySettings
    {
        private static readonly log4net.ILog logger =
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Defines the only instance of the Singleton pattern.
        /// </summary>
        private static readonly ProxySettings _current = new ProxySettings();
        /// <summary>
        /// Current is the one shared instance that the controller reads and writes. Instances from
        /// NewProxySettings are separate and never change Current.
        /// </summary>
        public static ProxySettings Current { get { return _current; } }

        /// <summary>
        /// Before anything is loaded, ProxyToUse has the enum's default value, the strings are
        /// empty rather than null, and Port is 0.
        /// </summary>
        private LFProxyToUse proxyToUse;
        public LFProxyToUse ProxyToUse
        {
            get { return proxyToUse; }
            set { proxyToUse = value; }
        }

        private string address = string.Empty;
        public string Address
        {
            get { return address; }
            set { address = value; }
        }

        private int port;
        public int Port
        {
            get { return port; }
            set { port = value;}
        }

        private string username = string.Empty;
        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        private string password = string.Empty;
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        /// <summary>
        /// Private constructor to avoid any other source to create an instance of this class.
        /// </summary>
        private ProxySettings()
        {
            logger.Debug("ProxySettings() private constructor get called.");

            logger.Debug("ProxySettings() private constructor called successfully.");
        }

        /// <summary>
        /// Creates a new instance of ProxySettings.
        /// This method always returns a new instance of ProxySettings.
        /// </summary>
        /// <param name="proxyToUse">Proxy to use.</param>
        /// <param name="proxyAddress">The address of the proxy server to use.</param>
        /// <param name="proxyPort">The proxy server port to use.</param>
        /// <param name="proxyUsername">The proxy server username credential.</param>
        /// <param name="proxyPassword">The proxy server password credential.</param>
        /// <returns>A new instance of ProxySettings.</returns>
        public static ProxySettings NewProxySettings(LFProxyToUse proxyToUse, string proxyAddress, int proxyPort,
            string proxyUsername, string proxyPassword)
        {
            // The private constructor is reachable from inside the class, so this builds a
            // detached object. Callers copy its fields into Current themselves.
            ProxySettings proxySettings = new ProxySettings();

            proxySettings.ProxyToUse = proxyToUse;
            // Values are stored exactly as given, so null strings are kept as null.
            proxySettings.Address = proxyAddress;
            proxySettings.Port = proxyPort;
            proxySettings.Username = proxyUsername;
            proxySettings.Password = proxyPassword;

            return proxySettings;
        }
    }
}
