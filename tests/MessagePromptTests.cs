/*
 * Checks that user-facing prompts come from the resources, and that a failing controller call
 * reports the generic unexpected-error prompt.
 */
using System.IO;
using AlvoLiaSetting;
using DalbeRio;
using SelriTor;
using TorviNix;
using Xunit;

namespace Tests
{
    public class MessagePromptTests
    {
        [Fact]
        public void PromptsComeFromTheResources()
        {
            Assert.Equal("An unexpected error occurred.", LFMessagePrompt.EXCEPTION_MSG_UnexpectedError);
            Assert.Equal("The MD5 check of the file failed.", LFMessagePrompt.MD5CheckFailed);
            Assert.Equal("The network is not available.", LFResourceManager.GetResourceValue("LFMessagePrompt_networkFailure"));
            // A key with no resource gives null, not an exception.
            Assert.Null(LFResourceManager.GetResourceValue("NoSuchPrompt"));
        }

        [Fact]
        public void FailingSetProxySettingsCarriesTheUnexpectedErrorPrompt()
        {
            // On an empty table a null address cannot be inserted.
            File.Delete(Path.Combine(AlvoLiaConfig.dbDirectory, AlvoLiaConfig.dbName));
            LFControllerException e = Assert.Throws<LFControllerException>(
                () => new ProxySettingsController().SetProxySettings(LFProxyToUse.Manual, null, 8080, "", ""));
            Assert.Equal("An unexpected error occurred.", e.Message);
            Assert.IsType<LFServiceException>(e.InnerException);
        }
    }
}
