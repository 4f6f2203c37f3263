/*
 * A command-line tool that stores a proxy choice or prints the one in effect, through
 * ProxySettingsController and the AlvoLia registry. "set" writes the ProxyToUse registry value and
 * then the address, port and optional credentials. "show" loads what was stored and prints the
 * address and user of the resulting proxy. It returns 0 on success, 1 when any step throws, with
 * only the exception message printed, and 2 on wrong usage.
 */
using System;
using System.Net;
using DalbeRio;
using SelriTor;

namespace Example
{
    /// <summary>
    /// Keeps and shows the proxy choice as the client's proxy options and its service's start-up do:
    ///   set MODE ADDRESS PORT [USER PASSWORD]
    ///   show
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            try
            {
                ProxySettingsController controller = new ProxySettingsController();
                if (args.Length >= 4 && args[0] == "set")
                {
                    // The mode name is matched ignoring case, so "manual" is accepted. An unknown
                    // name throws ArgumentException, which ends in exit code 1.
                    LFProxyToUse proxyToUse = (LFProxyToUse)Enum.Parse(typeof(LFProxyToUse), args[1], true);
                    string username = args.Length > 4 ? args[4] : string.Empty;
                    string password = args.Length > 5 ? args[5] : string.Empty;
                    // This value must be written first, because LoadProxySettingsFromDB loads
                    // nothing while the registry has no ProxyToUse value. Without it, "show" would
                    // not see these settings.
                    AlvoLiaRegistry.CreateProxyToUseKey(proxyToUse);
                    // A port that is not a number makes int.Parse throw FormatException, which is
                    // reported through the catch below.
                    controller.SetProxySettings(proxyToUse, args[2], int.Parse(args[3]), username, password);
                    Console.WriteLine("Stored the proxy settings ({0}).", proxyToUse);
                }
                else if (args.Length == 1 && args[0] == "show")
                {
                    controller.LoadProxySettingsFromDB();
                    WebProxy proxy = controller.GetCurrentProxy();
                    // In None mode GetCurrentProxy returns null, whatever address is stored.
                    if (proxy == null)
                    {
                        Console.WriteLine("No proxy is used.");
                    }
                    else
                    {
                        // A proxy built without a user carries no credentials, so the cast gives
                        // null and "(none)" is printed.
                        NetworkCredential credential = proxy.Credentials as NetworkCredential;
                        Console.WriteLine("Proxy: {0}", proxy.Address);
                        Console.WriteLine("User: {0}", credential == null ? "(none)" : credential.UserName);
                    }
                }
                else
                {
                    Console.WriteLine("Usage: Example.exe set MODE ADDRESS PORT [USER PASSWORD] | show");
                    Console.WriteLine("MODE is None, Default or Manual.");
                    return 2;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return 1;
            }
            return 0;
        }
    }
}
