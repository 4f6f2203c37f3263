/*
 * Tests HttpProxyFactory. Per-URL lookup falls back to the default proxy when nothing is detected,
 * and the test drives detection through the http_proxy environment variable. Each constructor
 * builds the proxy and credentials it is given, and bad hosts, ports, credentials or URLs raise
 * LFSDKException. Setting the global proxy changes WebRequest.DefaultWebProxy, so that test
 * restores it afterwards.
 */
using System;
using System.Net;
using DalbeRio;
using SelriTor;
using Xunit;

namespace Tests
{
    public class HttpProxyFactoryTests
    {
        [Fact]
        public void ProxyForURLComesFromAutoDetectionElseTheDefault()
        {
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:3128");
            try
            {
                Assert.Equal(new Uri("http://127.0.0.1:3128/"), HttpProxyFactory.GetProxyForURL("http://localhost/api").Address);
                // Of a list of proxies, the first is used.
                Environment.SetEnvironmentVariable("http_proxy", "127.0.0.1:3129; 127.0.0.1:3130");
                Assert.Equal(new Uri("http://127.0.0.1:3129/"), HttpProxyFactory.GetProxyForURL("http://localhost/api").Address);
            }
            finally
            {
                // Cleared in finally so the last assertion and other tests see no detected proxy.
                Environment.SetEnvironmentVariable("http_proxy", null);
            }
            Assert.Equal(HttpProxyFactory.GetDefaultProxy().Address, HttpProxyFactory.GetProxyForURL("http://localhost/api").Address);
        }

        [Fact]
        public void EachOverloadBuildsTheProxyAskedFor()
        {
            // The parameterless factory is not exclusive and holds the default proxy.
            HttpProxyFactory factory = new HttpProxyFactory();
            Assert.False(factory.IsExclusiveProxySet);
            Assert.Equal(HttpProxyFactory.GetDefaultProxy().Address, factory.Proxy.Address);

            factory = new HttpProxyFactory("127.0.0.1", 3128, "ann", "pass");
            Assert.True(factory.IsExclusiveProxySet);
            Assert.Equal(new Uri("http://127.0.0.1:3128/"), factory.Proxy.Address);
            Assert.Equal("ann", ((NetworkCredential)factory.Proxy.Credentials).UserName);

            factory = new HttpProxyFactory("http://127.0.0.1:8080", "ann", "pass");
            Assert.Equal(new Uri("http://127.0.0.1:8080/"), factory.Proxy.Address);
            Assert.Equal("pass", ((NetworkCredential)factory.Proxy.Credentials).Password);

            factory = new HttpProxyFactory("127.0.0.1", 3128);
            Assert.Equal(new Uri("http://127.0.0.1:3128/"), factory.Proxy.Address);
            // Without user and password, the proxy carries no credentials at all.
            Assert.Null(factory.Proxy.Credentials);

            // A bare "host:port" string gets the http scheme added.
            factory = new HttpProxyFactory("127.0.0.1:8080");
            Assert.True(factory.IsExclusiveProxySet);
            Assert.Equal(new Uri("http://127.0.0.1:8080/"), factory.Proxy.Address);
        }

        [Fact]
        public void BadArgumentsAreRejected()
        {
            // Ports 0, 65537 and -1 are all refused, as are empty or null hosts, users and
            // passwords. A malformed URL gives LFSDKException rather than the framework's own
            // exception.
            HttpProxyFactory factory = new HttpProxyFactory();
            Action[] calls =
            {
                () => factory.SetProxyExclusive("", 3128, "ann", "pass"),
                () => factory.SetProxyExclusive("127.0.0.1", 0, "ann", "pass"),
                () => factory.SetProxyExclusive("127.0.0.1", 65537, "ann", "pass"),
                () => factory.SetProxyExclusive("127.0.0.1", 3128, "", "pass"),
                () => factory.SetProxyExclusive("127.0.0.1", 3128, "ann", null),
                () => factory.SetProxyExclusive(null, "ann", "pass"),
                () => factory.SetProxyExclusive("127.0.0.1", null, "pass"),
                () => factory.SetProxyExclusive("127.0.0.1", "ann", ""),
                () => factory.SetProxyExclusive("", 3128),
                () => factory.SetProxyExclusive("127.0.0.1", -1),
                () => factory.SetProxyExclusive(""),
                () => HttpProxyFactory.GetProxy("http://[bad"),
                () => HttpProxyFactory.SetGlobalProxy("http://[bad"),
            };
            foreach (Action call in calls)
            {
                Assert.Throws<LFSDKException>(call);
            }
            // A rejected call leaves the factory as it was.
            Assert.False(factory.IsExclusiveProxySet);
        }

        [Fact]
        public void GlobalProxyIsSetForTheApplication()
        {
            // GetProxy only builds a WebProxy from the URL and changes nothing global.
            Assert.Equal(new Uri("http://127.0.0.1:3128/"), HttpProxyFactory.GetProxy("http://127.0.0.1:3128").Address);
            // Saved and restored in finally, because DefaultWebProxy is process-wide and would
            // otherwise leak into other tests.
            IWebProxy before = WebRequest.DefaultWebProxy;
            try
            {
                HttpProxyFactory.SetGlobalProxy("http://127.0.0.1:3128");
                Assert.Equal(new Uri("http://127.0.0.1:3128/"), ((WebProxy)WebRequest.DefaultWebProxy).Address);
            }
            finally
            {
                WebRequest.DefaultWebProxy = before;
            }
        }
    }
}
