/*
 * Tests how ProxySettingsController stores, loads and turns into a WebProxy the settings held in
 * the shared ProxySettings.Current. Settings written with SetProxySettings must survive a blanking
 * of Current and a new controller, but only while the registry has a ProxyToUse value. The tests
 * also cover equality of proxies and the registry accessors, including a password stored in an
 * older DPAPI-protected form.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using AlvoLiaSetting;
using DalbeRio;
using Microsoft.Win32;
using SelriTor;
using Xunit;

namespace Tests
{
    public class ProxySettingsTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, but ProxySettings.Current is static and shared
        /// by all of them.
        /// </summary>
        private readonly ProxySettingsController controller = new ProxySettingsController();

        /// <summary>
        /// Overwrites the shared settings so that a later load can be seen to change them.
        /// </summary>
        private static void SetCurrent(LFProxyToUse proxyToUse, string address, int port, string username, string password)
        {
            ProxySettings.Current.ProxyToUse = proxyToUse;
            ProxySettings.Current.Address = address;
            ProxySettings.Current.Port = port;
            ProxySettings.Current.Username = username;
            ProxySettings.Current.Password = password;
        }

        private static void AssertCurrent(LFProxyToUse proxyToUse, string address, int port, string username, string password)
        {
            Assert.Equal(proxyToUse, ProxySettings.Current.ProxyToUse);
            Assert.Equal(address, ProxySettings.Current.Address);
            Assert.Equal(port, ProxySettings.Current.Port);
            Assert.Equal(username, ProxySettings.Current.Username);
            Assert.Equal(password, ProxySettings.Current.Password);
        }

        [Fact]
        public void StoredSettingsComeBackAfterARestart()
        {
            File.Delete(Path.Combine(AlvoLiaConfig.dbDirectory, AlvoLiaConfig.dbName));
            Assert.True(AlvoLiaRegistry.CreateProxyToUseKey(LFProxyToUse.Manual));

            // The quote in the password checks that stored text is escaped.
            controller.SetProxySettings(LFProxyToUse.Manual, "127.0.0.1", 3128, "ann", "pa'ss");
            SetCurrent(LFProxyToUse.None, "", 0, "", "");
            controller.LoadProxySettingsFromDB();
            AssertCurrent(LFProxyToUse.Manual, "127.0.0.1", 3128, "ann", "pa'ss");

            // The load below gives Default, though the registry was set to Manual above: the
            // loaded mode follows the latest SetProxySettings call.
            controller.SetProxySettings(LFProxyToUse.Default, "127.0.0.2", 8080, "", "");
            SetCurrent(LFProxyToUse.None, "", 0, "", "");
            // A new controller loads the same values, so the settings live in storage, not in the
            // controller.
            new ProxySettingsController().LoadProxySettingsFromDB();
            AssertCurrent(LFProxyToUse.Default, "127.0.0.2", 8080, "", "");
        }

        [Fact]
        public void WithoutARegistryProxyToUseNothingIsLoaded()
        {
            controller.SetProxySettings(LFProxyToUse.Manual, "127.0.0.1", 3128, "ann", "pass");
            AlvoLiaRegistry.DeleteRegKey("ProxyToUse");
            // The database still holds Manual settings, yet with no ProxyToUse value nothing is
            // loaded, and "kept" and port 1 survive.
            SetCurrent(LFProxyToUse.None, "kept", 1, "", "");
            controller.LoadProxySettingsFromDB();
            AssertCurrent(LFProxyToUse.None, "kept", 1, "", "");
        }

        [Fact]
        public void CurrentProxyFollowsTheMode()
        {
            // In None mode no proxy is returned, even with an address and user set.
            SetCurrent(LFProxyToUse.None, "127.0.0.1", 3128, "ann", "pass");
            Assert.Null(controller.GetCurrentProxy());

            SetCurrent(LFProxyToUse.Manual, "127.0.0.1", 3128, "ann", "pass");
            WebProxy proxy = controller.GetCurrentProxy();
            Assert.Equal(new Uri("http://127.0.0.1:3128/"), proxy.Address);
            NetworkCredential credential = (NetworkCredential)proxy.Credentials;
            Assert.Equal("ann", credential.UserName);
            Assert.Equal("pass", credential.Password);

            // An empty user gives a proxy without credentials, not one with empty credentials.
            SetCurrent(LFProxyToUse.Manual, "127.0.0.1", 3128, "", "");
            proxy = controller.GetCurrentProxy();
            Assert.Equal(new Uri("http://127.0.0.1:3128/"), proxy.Address);
            Assert.Null(proxy.Credentials);

            // Default mode needs no address of its own: it takes the system default proxy.
            SetCurrent(LFProxyToUse.Default, "", 0, "", "");
            Assert.Equal(HttpProxyFactory.GetDefaultProxy().Address, controller.GetCurrentProxy().Address);
        }

        [Fact]
        public void ProxiesAreEqualOnAddressAndCredentials()
        {
            WebProxy plain = new WebProxy("127.0.0.1", 3128);
            WebProxy withUser = new WebProxy("127.0.0.1", 3128) { Credentials = new NetworkCredential("ann", "pass") };

            // Null on either side, or on both, counts as unequal.
            Assert.False(controller.AreProxyEqual(null, plain));
            Assert.False(controller.AreProxyEqual(plain, null));
            Assert.False(controller.AreProxyEqual(null, null));
            // Credentials are compared by user name and password, and a proxy with none differs
            // from one with some. The port is part of the address, so 3128 and 3129 differ.
            Assert.False(controller.AreProxyEqual(plain, withUser));
            Assert.False(controller.AreProxyEqual(withUser, new WebProxy("127.0.0.1", 3128) { Credentials = new NetworkCredential("ann", "other") }));
            Assert.False(controller.AreProxyEqual(plain, new WebProxy("127.0.0.1", 3129)));
            Assert.True(controller.AreProxyEqual(plain, new WebProxy("127.0.0.1", 3128)));
            Assert.True(controller.AreProxyEqual(withUser, new WebProxy("127.0.0.1", 3128) { Credentials = new NetworkCredential("ann", "pass") }));
        }

        [Fact]
        public void RegistryProxyKeysReadBackWhatWasStored()
        {
            Assert.True(AlvoLiaRegistry.CreateProxyToUseKey(LFProxyToUse.Default));
            Assert.True(AlvoLiaRegistry.CreateProxyAddressKey("127.0.0.1"));
            Assert.True(AlvoLiaRegistry.CreateProxyPortKey(3128));
            Assert.True(AlvoLiaRegistry.CreateProxyUsernameKey("ann"));

            Assert.Equal(LFProxyToUse.Default, AlvoLiaRegistry.ReadProxyToUseKey());
            Assert.Equal("127.0.0.1", AlvoLiaRegistry.ReadProxyAddressKey());
            Assert.Equal(3128, AlvoLiaRegistry.ReadProxyPortKey());
            Assert.Equal("ann", AlvoLiaRegistry.ReadProxyUsernameKey());
        }

        [Fact]
        public void OlderProtectedProxyPasswordIsReadOnEveryRead()
        {
            // The password is protected with DPAPI for the current user and stored as Base64 under
            // HKCU\Software\AlvoLia, as an older form of the value.
            byte[] protectedPassword = ProtectedData.Protect(Encoding.ASCII.GetBytes("secret"), null, DataProtectionScope.CurrentUser);
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\AlvoLia");
            key.SetValue("ProxyPassword", Convert.ToBase64String(protectedPassword));

            // The first read moves the password; one that cannot be moved stays readable.
            Assert.Equal("secret", AlvoLiaRegistry.ReadProxyPasswordKey());
            // A second read still returns the plain text, whether or not the first read managed to
            // rewrite the value.
            Assert.Equal("secret", AlvoLiaRegistry.ReadProxyPasswordKey());
        }
    }
}
