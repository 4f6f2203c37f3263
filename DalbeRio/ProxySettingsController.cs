using System;
using System.Linq;
using SelriTor;
using System.Net;
using AlvoLiaSetting;

namespace DalbeRio
{
    /// <summary>
    /// This class defines an object that manages to operations related to proxy settings.
    /// </summary>
    public class ProxySettingsController : MarshalByRefObject
    {
        private static readonly log4net.ILog logger = 
            log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// This method gets the current set of proxy information defined for the application.
        /// </summary>
        /// <returns></returns>
        public WebProxy GetCurrentProxy()
        {
            logger.Debug("GetCurrentProxy() get called.");
            // The method returns null when ProxyToUse is None or is any value other than Manual or
            // Default.
            WebProxy wp = null;
            ProxySettings localProxy = ProxySettings.Current;
            HttpProxyFactory httpPF = null;

            // retrieve proxy based on what type the user decided they wanted to use
            if (localProxy.ProxyToUse != LFProxyToUse.None)
            {
                // if manual proxy
                if (localProxy.ProxyToUse == LFProxyToUse.Manual) 
                {
                    // Only an exact empty username selects the overload without credentials. A
                    // null username is not equal to string.Empty, so it goes to the credential
                    // overload, which rejects it with LFSDKException.
                    if(localProxy.Username != string.Empty)
                    {
                        httpPF = new HttpProxyFactory(localProxy.Address, localProxy.Port, localProxy.Username, localProxy.Password);
                    }
                    else
                    {
                        httpPF = new HttpProxyFactory(localProxy.Address, localProxy.Port);
                    }

                    wp = httpPF.Proxy;
                }
                // if default 
                else if(localProxy.ProxyToUse == LFProxyToUse.Default)
                {
                    logger.Debug("user ie default proxy setting");
                    // A factory with no exclusive proxy gives the system default proxy; the stored
                    // Address and Port belong to Manual mode.
                    httpPF = new HttpProxyFactory();
                    wp = httpPF.Proxy;
                }
            }

            logger.Debug("GetCurrentProxy() called successfully.");
            return wp;
        }

        /// <summary>
        /// This method determines if proxies used for transfer equals previous proxy used for any given transfer
        /// </summary>
        /// <param name="proxy1">WebProxy to compare to second WebProxy</param>
        /// <param name="proxy2">WebProxy to compare to first WebProxy</param>
        /// <returns></returns>
        public bool AreProxyEqual(WebProxy proxy1, WebProxy proxy2)
        {
            logger.Debug("AreProxyEqual(WebProxy proxy1, WebProxy proxy2) get called.");
            bool proxiesAreEqual = false;
            // If either proxy is null the result is false, and that includes both being null.
            if(proxy1 != null && proxy2 != null )
            {
                Uri uri1 = proxy1.Address;
                Uri uri2 = proxy2.Address;
                NetworkCredential credential1 = proxy1.Credentials as NetworkCredential;
                NetworkCredential credential2 = proxy2.Credentials as NetworkCredential;
                // Only NetworkCredential instances are compared; any other credential type counts
                // as absent. If one side has credentials and the other does not, the proxies are
                // unequal.
                if (credential1 != null || credential2 != null)
                {
                    proxiesAreEqual = uri1 == uri2 && (
                                   credential1 != null && credential2 != null &&
                                   credential1.UserName == credential2.UserName &&
                                   credential1.Password == credential2.Password
                               );
                }
                else
                {
                    // Uri equality compares the addresses by value, not by reference.
                    proxiesAreEqual = uri1 == uri2;
                }

            }
            logger.Debug("AreProxyEqual(WebProxy proxy1, WebProxy proxy2) called successfully.");
            return proxiesAreEqual;
        }

        /// <summary>
        /// This method sets proxy information for the service.
        /// </summary>
        /// <param name="proxyToUse">Defines the type of proxy to use for transfers.</param>
        /// <param name="address">Proxy server address.</param>
        /// <param name="port">Proxy server port.</param>
        /// <param name="username">Username to authenticate to the proxy server.</param>
        /// <param name="password">Password associated to username provided.</param>
        public void SetProxySettings(LFProxyToUse proxyToUse, string address, int port, 
            string username, string password)
        {
            logger.Debug("SetProxySettings(LFProxyToUse proxyToUse, string address, int port, string username, string password) get called.");

            try
            {
                // The in-memory settings are changed before the database write. If the write
                // fails, Current keeps the new values even though the call throws.
                ProxySettings.Current.ProxyToUse = proxyToUse;
                ProxySettings.Current.Address = address;
                ProxySettings.Current.Port = port;
                ProxySettings.Current.Username = username;
                ProxySettings.Current.Password = password;

                ProxySettingsService proxyService = new ProxySettingsService(AlvoLiaConfig.dbName, AlvoLiaConfig.dbPassword);
                proxyService.UpdateProxySettings(proxyToUse, address, port, username, password);
            }
            catch (LFServiceException lfServiceEx)
            {
                logger.Error(lfServiceEx.Message, lfServiceEx);
                // Both failure paths are wrapped in LFControllerException with GENERAL_SYSTEM_ERROR
                // and the generic unexpected-error prompt.
                throw new LFControllerException(LFControllerException.GENERAL_SYSTEM_ERROR, LFMessagePrompt.EXCEPTION_MSG_UnexpectedError, lfServiceEx);
            }
            catch (Exception ex)
            {
                logger.Error(ex.Message, ex);
                throw new LFControllerException(LFControllerException.GENERAL_SYSTEM_ERROR, LFMessagePrompt.EXCEPTION_MSG_UnexpectedError, ex);
            }

            logger.Debug("SetProxySettings(LFProxyToUse proxyToUse, string address, int port, string username, string password) called successfully.");
        }

        /// <summary>
        /// This method loads proxy settings from the database and sets them exclusively for the service in 
        /// the ProxySettings singleton class.
        /// This method is called on service startup to load necessary information if stored in the database.
        /// </summary>
        public void LoadProxySettingsFromDB()
        {
            // check to see if proxy use was enabled
            LFProxyToUse? proxyIsUsed = AlvoLiaRegistry.ReadProxyToUseKey();

            // The registry key alone decides whether the database is read. When it has no value,
            // Current keeps its defaults.
            logger.Debug("proxy is null ? : " + (!proxyIsUsed.HasValue));
            
            if (proxyIsUsed.HasValue)
            {
                logger.Debug("Loaded proxy Settings. Proxy should be used in transfers now.");

                ProxySettingsService proxyService = new ProxySettingsService(AlvoLiaConfig.dbName, AlvoLiaConfig.dbPassword);
                ProxySettings settings = proxyService.GetProxySettings();
                // If the table has no row, Current is left as it was.
                if (settings != null)
                {
                    ProxySettings.Current.ProxyToUse = settings.ProxyToUse;
                    ProxySettings.Current.Address = settings.Address;
                    ProxySettings.Current.Port = settings.Port;
                    ProxySettings.Current.Username = settings.Username;
                    ProxySettings.Current.Password = settings.Password;
                }
            }
            else
            {
                logger.Debug("Proxy Settings NOT loaded. Proxy should NOT be used in transfers.");
            }

        }
    }
}
