using System;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using SelriTor;

namespace DalbeRio
{
    /// <summary>
    /// Allows setting various proxy configurations.
    /// Holds one WebProxy picked by a SetProxyExclusive overload. While none is picked, Proxy falls
    /// back to the system default proxy. Every failure is rethrown as LFSDKException carrying only
    /// the original message, so the original exception type and stack trace are lost.
    /// </summary>
    [Serializable]
    public class HttpProxyFactory
    {
        private static readonly log4net.ILog logger = 
            log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // Variables needed by GetProxyForURL, method that gets automatic proxy configurations
        static int WINHTTP_ACCESS_TYPE_DEFAULT_PROXY = 0;
        static int WINHTTP_ACCESS_TYPE_NO_PROXY = 1;
        static int WINHTTP_ACCESS_TYPE_NAMED_PROXY = 3;

        static IntPtr WINHTTP_NO_PROXY_NAME = IntPtr.Zero;
        static IntPtr WINHTTP_NO_PROXY_BYPASS = IntPtr.Zero;

        static int WINHTTP_AUTOPROXY_AUTO_DETECT = 0x00000001;
        static int WINHTTP_AUTOPROXY_CONFIG_URL = 0x00000002;
        static int WINHTTP_AUTOPROXY_RUN_INPROCESS = 0x00010000;
        static int WINHTTP_AUTOPROXY_RUN_OUTPROCESS_ONLY = 0x00020000;

        static int WINHTTP_AUTO_DETECT_TYPE_DHCP = 0x00000001;
        static int WINHTTP_AUTO_DETECT_TYPE_DNS_A = 0x00000002;

        /// <summary>
        /// Field order, sizes and marshaling must match the native WinHTTP structure exactly.
        /// Reordering or retyping a field misaligns what WinHttpGetProxyForUrl reads.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WINHTTP_AUTOPROXY_OPTIONS
        {
            [MarshalAs(UnmanagedType.U4)]
            public Int32 dwFlags;
            [MarshalAs(UnmanagedType.U4)]
            public Int32 dwAutoDetectFlags;
            [MarshalAs(UnmanagedType.LPWStr)]
            public String lpszAutoConfigUrl;
            public IntPtr lpvReserved;
            [MarshalAs(UnmanagedType.U4)]
            public Int32 dwReserved;
            [MarshalAs(UnmanagedType.Bool)]
            public bool fAutoLoginIfChallenged;
        }

        /// <summary>
        /// Filled in by WinHttpGetProxyForUrl. The layout must match the native structure, and the
        /// strings are marshaled back as UTF-16.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WINHTTP_PROXY_INFO
        {
            [MarshalAs(UnmanagedType.U4)]
            public Int32 dwAccessType;
            [MarshalAs(UnmanagedType.LPWStr)]
            public String lpszProxy;
            [MarshalAs(UnmanagedType.LPWStr)]
            public String lpszProxyBypass;
        }

        //used to open an HTTP session for an application
        [DllImport("winhttp.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        private static extern IntPtr WinHttpOpen(string pwszUserAgent,
                                                  int dwAccessType, IntPtr pwszProxyName,
                                                  IntPtr pwszProxyBypass, int dwFlags);

        //used to close a single WinHTTP handle
        [DllImport("winhttp.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        private static extern bool WinHttpCloseHandle(IntPtr hInternet);

        //used to get the proxy server for a specific URL based on the value of a WINHTTP_AUTOPROXY_OPTIONS
        [DllImport("winhttp.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
        private static extern bool WinHttpGetProxyForUrl(IntPtr hSession, string lpcwszUrl,
                                                     ref WINHTTP_AUTOPROXY_OPTIONS pAutoProxyOptions,
                                                     ref WINHTTP_PROXY_INFO pProxyInfo);

        /// <summary>
        /// _proxy stays null until a SetProxyExclusive call succeeds, and _isproxyset becomes true
        /// only in the same step.
        /// </summary>
        private WebProxy _proxy;
        private bool _isproxyset;

        /// <summary>
        /// Proxy Property
        /// </summary>
        public WebProxy Proxy
        {
            get
            {
                logger.Debug("Proxy getter get called.");
                // The fallback is fetched on every read and never cached, so it tracks the current
                // system setting.
                if (_proxy != null) 
                {
                    return _proxy;
                }
                return GetDefaultProxy();
            }
        }

        /// <summary>
        /// IsExclusiveProxySet Property
        /// </summary>
        public bool IsExclusiveProxySet
        {
            get
            {
                logger.Debug("IsExclusiveProxySet get called.");
                return _isproxyset;
            }
        }

        /// <summary>
        /// No exclusive proxy is set, so Proxy returns the system default and IsExclusiveProxySet
        /// is false.
        /// </summary>
        public HttpProxyFactory()
        {
            logger.Debug("HttpProxyFactory() get called.");

            _proxy = null;
            _isproxyset = false;

            logger.Debug("HttpProxyFactory() called successfully.");
        }

        /// <summary>
        /// The constructor to set proxy exclusive information.
        /// </summary>
        /// <param name="server">The proxy server to be used.</param>
        /// <param name="port">The proxy port to be used.</param>
        /// <param name="user">The user to used authenticating proxy.</param>
        /// <param name="password">The password to be used to authenticating proxy.</param>
        public HttpProxyFactory(string server, int port, string user, string password)
        {
            logger.Debug("HttpProxyFactory(string server, int port, string user, string password) get called.");

            // Sets proxy manually (bypass browser and application settings).
            // Sets proxy with user information.
            SetProxyExclusive(server, port, user, password);

            logger.Debug("HttpProxyFactory(string server, int port, string user, string password) called successfully.");
        }

        /// <summary>
        /// Http Proxy Factory Constructor
        /// </summary>
        /// <param name="server">The proxy server to be used.</param>
        /// <param name="user">The user to used authenticating proxy.</param>
        /// <param name="password">The password to be used to authenticating proxy.</param>
        public HttpProxyFactory(string server, string user, string password)
        {
            logger.Debug("HttpProxyFactory(string server,string user, string password) get called.");

            // Sets proxy manually (bypass browser and application settings).
            // Sets proxy with user information.
            SetProxyExclusive(server, user, password);
            logger.Debug("HttpProxyFactory(string server,string user, string password) called successfully.");
        }

        /// <summary>
        /// The constructor to set proxy exclusive information.
        /// </summary>
        /// <param name="server">The proxy server to be used.</param>
        /// <param name="port">The proxy port to be used.</param>
        public HttpProxyFactory(string server, int port)
        {
            logger.Debug("HttpProxyFactory(string server, int port) get called.");

            // Sets proxy manually (bypass browser and application settings).
            SetProxyExclusive(server, port);

            logger.Debug("HttpProxyFactory(string server, int port) called successfully.");
        }

        /// <summary>
        /// The constructor to set proxy exclusive information.
        /// </summary>
        /// <param name="serveruri">Includes the URI for the proxy server.</param>
        public HttpProxyFactory(string serveruri)
        {
            logger.Debug("HttpProxyFactory(string serveruri) get called.");

            // Sets proxy manually (bypass browser and application settings).
            SetProxyExclusive(serveruri);

            logger.Debug("HttpProxyFactory(string serveruri) called successfully.");
        }

        /// <summary>
        /// Gets the global default IE proxy
        /// </summary>
        /// <returns>Default proxy to use.</returns>
        public static WebProxy GetDefaultProxy()
        {
            logger.Debug("GetDefaultProxy() get called.");
            // Any failure from the framework call is rewrapped as LFSDKException with the message
            // only.
            try
            {
                logger.Debug("GetDefaultProxy() called successfully.");
                return WebProxy.GetDefaultProxy();
            }
            catch (Exception ex)
            {
                throw new LFSDKException(ex.Message);
            }
        }

        /// <summary>
        /// The SetProxyExclusive()returns the WebProxy object with the full proxy information 
        /// </summary>
        /// <param name="server">The proxy server to be used.</param>
        /// <param name="port">The proxy port to be used.</param>
        /// <param name="username">The username to connect the proxy.The username must be in a specific format:
        /// username@domainname or domainname/username.</param>
        /// <param name="password">The proxy password</param>
        /// <returns>The WebProxy object with the full required information.</returns>
        public WebProxy SetProxyExclusive(string server, int port, string username, string password)
        {
            logger.Debug("SetProxyExclusive(string server, int port, string username, string password) get called.");
            try
            {
                // All checks run before any field is assigned. A rejected call therefore leaves
                // the previous proxy and flag unchanged.
                if (string.IsNullOrEmpty(server))
                {
                    throw new LFSDKException("server parameter is null or empty.");
                }

                // Accepts 1 to 65535 inclusive. Values outside that range are rejected before
                // WebProxy sees them.
                if (port > IPEndPoint.MaxPort || port < 1)
                {
                    throw new LFSDKException("Port  parameter is not valid (1-65535).");
                }

                if (string.IsNullOrEmpty(username))
                {
                    throw new LFSDKException("username  parameter is null or empty.");
                }

                if (string.IsNullOrEmpty(password))
                {
                    throw new LFSDKException("password  parameter is null or empty.");
                }

                _proxy = new WebProxy(server, port);
                _proxy.Credentials = new NetworkCredential(username, password);
                _isproxyset = true;
                logger.Debug("SetProxyExclusive(string server, int port, string username, string password) called successfully.");
                return _proxy;
            }
            catch (Exception ex)
            {
                throw new LFSDKException(ex.Message);
            }
        }

        /// <summary>
        /// Creates a user proxy object for exclusive use.
        /// </summary>
        /// <param name="server">The proxy server to be used.</param>
        /// <param name="username">The username to connect the proxy.The username must be in a specific format:
        /// username@domainname or domainname/username.</param>
        /// <param name="password">The proxy password</param>
        /// <returns>The WebProxy object with the full required information.</returns>
        public WebProxy SetProxyExclusive(string server, string username, string password)
        {
            logger.Debug("SetProxyExclusive(string server,string username, string password) get called.");
            try
            {
                if (string.IsNullOrEmpty(server))
                {
                    throw new LFSDKException("server parameter is null or empty.");
                }

                if (string.IsNullOrEmpty(username))
                {
                    throw new LFSDKException("username  parameter is null or empty.");
                }

                if (string.IsNullOrEmpty(password))
                {
                    throw new LFSDKException("password  parameter is null or empty.");
                }

                // Here server is a full address string. The false argument means local addresses
                // still go through the proxy, and the null argument means there is no bypass list.
                _proxy = new WebProxy(server, false, null, new NetworkCredential(username, password));
                _isproxyset = true;
                logger.Debug("SetProxyExclusive(string server,string username, string password) called successfully.");
                return _proxy;
            }
            catch (Exception ex)
            {
                throw new LFSDKException(ex.Message);
            }
        }

        /// <summary>
        /// Creates a user proxy object for exclusive use.
        /// </summary>
        /// <param name="server">The proxy server to be used.</param>
        /// <param name="port">The proxy port to be used.</param>
        public WebProxy SetProxyExclusive(string server, int port)
        {
            logger.Debug("SetProxyExclusive(string server, int port) get started.");
            try
            {
                if (string.IsNullOrEmpty(server))
                {
                    throw new LFSDKException("server parameter is null or empty.");
                }

                if (port > IPEndPoint.MaxPort || port < 1)
                {
                    throw new LFSDKException("Port  parameter is not valid (1-65535).");
                }

                // Builds a proxy without credentials, so the proxy sees requests as anonymous.
                _proxy = new WebProxy(server, port);
                _isproxyset = true;
                logger.Debug("SetProxyExclusive(string server, int port) called successfully.");
                return _proxy;
            }
            catch (Exception ex)
            {
                throw new LFSDKException(ex.Message);
            }
        }

        /// <summary>
        /// Creates a user proxy object for exclusive use.
        /// </summary>
        /// <param name="serveruri">The proxy server uri to be used.</param>
        public WebProxy SetProxyExclusive(string serveruri)
        {
            logger.Debug("SetProxyExclusive(string serveruri) get called.");
            try
            {
                if (string.IsNullOrEmpty(serveruri))
                {
                    throw new LFSDKException("serveruri parameter is null or empty.");
                }

                // WebProxy parses the string itself. A host with a port, such as "proxy:8080", is
                // accepted as well as a full URI.
                _proxy = new WebProxy(serveruri);
                _isproxyset = true;
                logger.Debug("SetProxyExclusive(string serveruri) called successfully.");
                return _proxy;
            }
            catch (Exception ex)
            {
                throw new LFSDKException(ex.Message);
            }
        }

        /// <summary>
        /// This static method could be called any time so there is no need to instantiate a HttpProxyFactory object. 
        /// </summary>
        /// <param name="ProxyServerName">Includes the URI for the proxy server.</param>
        /// <returns>The WebProxy object with the full required information.</returns>
        public static WebProxy GetProxy(string ProxyServerName)
        {
            try
            {
                logger.Debug("GetProxy(string ProxyServerName) called successfully.");
                // There is no empty check here. The WebProxy constructor alone decides whether the
                // string is acceptable.
                return new WebProxy(ProxyServerName);
            }
            catch (Exception ex)
            {
                throw new LFSDKException(ex.Message);
            }
        }

        /// <summary>
        /// This method sets the global proxy to use for all I/O from the application.
        /// </summary>
        /// <param name="ProxyServerName">Proxy server to be used.</param>
        public static void SetGlobalProxy(string ProxyServerName)
        {
            logger.Debug("SetGlobalProxy(string ProxyServerName) get called.");
            try
            {
                // GlobalProxySelection.Select changes the default proxy for every WebRequest in
                // the application domain, not just this instance.
                GlobalProxySelection.Select = new WebProxy(ProxyServerName);
            }
            catch (Exception ex)
            {
                throw new LFSDKException(ex.Message);
            }
            logger.Debug("SetGlobalProxy(string ProxyServerName) called successfully.");
        }

        /// <summary>
        /// GetProxyForURL method based on the value of a WINHTTP_AUTOPROXY_OPTIONS 
        /// It takes the server URI as parameter.
        /// </summary>
        /// <param name="sURL">URI of the resource.</param>
        /// <returns>The WebProxy object that contains proxy information.</returns>
        public static WebProxy GetProxyForURL(string sURL)
        {
            logger.Debug("GetProxyForURL(string sURL) get called.");
            //open session
            IntPtr hSession = WinHttpOpen("AlvoLia API",
                                            WINHTTP_ACCESS_TYPE_DEFAULT_PROXY,
                                            WINHTTP_NO_PROXY_NAME, WINHTTP_NO_PROXY_BYPASS,
                                            0);
            bool bresult;
            WINHTTP_AUTOPROXY_OPTIONS AutoProxyOptions;
            WINHTTP_PROXY_INFO ProxyInfo;
            try
            {
                AutoProxyOptions = new WINHTTP_AUTOPROXY_OPTIONS();
                ProxyInfo = new WINHTTP_PROXY_INFO();
                // Discovery uses auto-detect by DHCP and DNS only. No config script address is
                // given, so lpszAutoConfigUrl stays null.
                AutoProxyOptions.dwFlags = WINHTTP_AUTOPROXY_AUTO_DETECT;
                AutoProxyOptions.dwAutoDetectFlags = WINHTTP_AUTO_DETECT_TYPE_DHCP
                                                        | WINHTTP_AUTO_DETECT_TYPE_DNS_A;


                //perform the request
                bresult = WinHttpGetProxyForUrl(hSession, sURL, ref AutoProxyOptions, ref ProxyInfo);
                // The session handle is closed right after the lookup, before the result is turned
                // into a WebProxy.
                WinHttpCloseHandle(hSession);
                
                logger.Debug("GetProxyForURL(string sURL) called successfully.");
                // If discovery fails, this returns the system default proxy, not a direct
                // connection.
                if (bresult)
                {
                    // lpszProxy may list several proxies, separated by semicolons or white space;
                    // the first one is used. It is null when no proxy is to be used.
                    return GetProxy(ProxyInfo.lpszProxy?.Split(new char[] { ';', ' ' }, StringSplitOptions.RemoveEmptyEntries)[0]);
                }
                else
                {
                    return GetDefaultProxy();
                }
            }
            catch (Exception ex)
            {
                throw new LFSDKException(ex.Message);
            }
        }
    }
}
