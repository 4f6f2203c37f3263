/*
 * Checks the registry helpers against the real current-user and local-machine hives, so each test
 * first puts the keys it depends on into a known state, then runs an initializer or cleanup
 * routine and asserts on what is stored afterwards. All tests share the same keys, so a value left
 * behind by one test or by the installed program can affect another. Local-machine tests write to
 * that hive directly and need the rights to do so.
 */
using System;
using System.IO;
using AlvoLiaSetting;
using Microsoft.Win32;
using SelriTor;
using Xunit;
using RegistryValue = SelriTor.AlvoLiaRegistry.AlvoLiaRegistryEnum;

namespace Tests
{
    public class RegistryTests
    {
        [Fact]
        public void InitializeWritesTheMissingDefaultsOnly()
        {
            // Two defaults are removed and one value is set to true beforehand, so Initialize has
            // both a missing value to fill and an existing value it must leave alone.
            AlvoLiaRegistry.DeleteRegKey("Threshold");
            AlvoLiaRegistry.DeleteRegKey("UploadSvcChunkSize");
            AlvoLiaRegistry.CreateValueKey(true, RegistryValue.HideAlvoLiaSendButton);

            LFRegistryInitializer.Initialize();

            // Still true after Initialize, which shows an existing value is not overwritten with
            // its default.
            Assert.True(AlvoLiaRegistry.ReadBooleanValueKey(RegistryValue.HideAlvoLiaSendButton));
            Assert.Equal(AlvoLiaConfig.Threshold, AlvoLiaRegistry.ReadStringValueKey(RegistryValue.Threshold));
            // The numeric chunk size is stored as its string form and compared through the string
            // reader.
            Assert.Equal(AlvoLiaConfig.chunkSize.ToString(), AlvoLiaRegistry.ReadStringValueKey(RegistryValue.UploadSvcChunkSize));
            Assert.Equal(AlvoLiaConfig.defOutlookTransferMode, AlvoLiaRegistry.ReadStringValueKey(RegistryValue.OutlookTransferMode));
            Assert.True(AlvoLiaRegistry.ReadBooleanValueKey(RegistryValue.OutlookSendModeStub));
            // Only the presence of this value is checked, not its content.
            Assert.True(AlvoLiaRegistry.IsKeyExist(RegistryValue.SaveSentAttachments));

            // DeleteRegKey returns true when it removed a value and false when nothing was there,
            // as the repeated call two lines below shows.
            Assert.True(AlvoLiaRegistry.DeleteRegKey("Threshold"));
            Assert.False(AlvoLiaRegistry.IsKeyExist(RegistryValue.Threshold));
            Assert.False(AlvoLiaRegistry.DeleteRegKey("Threshold"));
            // The test expects false here and does not tell an absent value from one stored as
            // false.
            Assert.False(AlvoLiaRegistry.ReadBooleanValueKey(RegistryValue.AutoUpdateEnabled));
        }

        [Fact]
        public void InitializeLMWritesTheMachineValuesAndRemovesLoginUrl()
        {
            // Old URLs and an installation path are seeded first, so InitializeLM must remove one
            // stale value, replace another and keep the third.
            AlvoLiaRegistry.CreateValueKeyLocalMachine("http://localhost/old", RegistryValue.LoginUrl);
            AlvoLiaRegistry.CreateValueKeyLocalMachine("http://localhost/old", RegistryValue.ApiUrl);
            Registry.LocalMachine.CreateSubKey(@"Software\AlvoLia").SetValue("InstallationPath", "/opt/alvolia");

            LFRegistryInitializer.InitializeLM();

            Assert.False(AlvoLiaRegistry.IsKeyExistLocalMachine(RegistryValue.LoginUrl));
            // The stale ApiUrl is replaced with the configured one, checked both through the
            // dedicated reader and through the raw local-machine read.
            Assert.Equal(AlvoLiaConfig.apiUrlNet, AlvoLiaRegistry.ReadApiUrl());
            Assert.Equal(AlvoLiaConfig.apiUrlNet, AlvoLiaRegistry.ReadStringValueKeyLocalMachine(RegistryValue.ApiUrl));
            Assert.Equal(AlvoLiaConfig.goToLoginUrlNet, AlvoLiaRegistry.ReadStringValueKeyLocalMachine(RegistryValue.GoToLoginUrlNet));
            Assert.Equal(AlvoLiaConfig.loginConfirmationUrl2, AlvoLiaRegistry.ReadStringValueKeyLocalMachine(RegistryValue.LoginConfirmationUrl2));
            // The path written directly through Registry is still readable, so InitializeLM does
            // not touch it.
            Assert.Equal("/opt/alvolia", AlvoLiaRegistry.ReadInstallationPath());
            Assert.True(AlvoLiaRegistry.ContainsInstallationPathKey());
            Assert.False(AlvoLiaRegistry.ReadBooleanValueKeyLM(RegistryValue.ComhubFirstRun));
        }

        [Fact]
        public void UserNameIsWrittenReadAndDeleted()
        {
            // Create and the first delete return true; the second delete returns false and the
            // read returns null once the value is gone.
            Assert.True(AlvoLiaRegistry.CreateUserNameKey("ann@example.org"));
            Assert.Equal("ann@example.org", AlvoLiaRegistry.ReadUserNameKey());
            Assert.True(AlvoLiaRegistry.DeleteUserName());
            Assert.Null(AlvoLiaRegistry.ReadUserNameKey());
            Assert.False(AlvoLiaRegistry.DeleteUserName());
        }

        [Fact]
        public void OlderPlainAccountValuesAreReturnedOnEveryRead()
        {
            // The three values are written as plain strings, the older form that the readers move
            // on first read.
            RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\AlvoLia");
            key.SetValue("UserAuth", "plain-auth");
            key.SetValue("UserAccountOid", "plain-user");
            key.SetValue("BillingAccountOid", "plain-billing");

            // The first read moves each value; a value that cannot be moved stays readable.
            for (int read = 0; read < 2; read++)
            {
                // Equal results on both passes mean each reader returns the original text both
                // before and after its value has been moved.
                Assert.Equal("plain-auth", AlvoLiaRegistry.ReadUserAuthKey());
                Assert.Equal("plain-user", AlvoLiaRegistry.ReadUserAccountOid());
                Assert.Equal("plain-billing", AlvoLiaRegistry.ReadBillingAccountOid());
            }
        }

        [Fact]
        public void DesktopLogIsDeletedOnTheFirstRunOnly()
        {
            string logFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "AlvoLia", "Log");
            Directory.CreateDirectory(logFolder);
            // With the first-run flag absent, cleanup must leave the log folder in place.
            AlvoLiaRegistry.DeleteRegKey("DesktopFirstRun");
            LFLogCleanup.CleanupDesktopLog();
            Assert.True(Directory.Exists(logFolder));

            // Once the flag is true, cleanup deletes the folder and writes the flag back, stored
            // as the string "False".
            AlvoLiaRegistry.CreateValueKey(true, RegistryValue.DesktopFirstRun);
            LFLogCleanup.CleanupDesktopLog();
            Assert.False(Directory.Exists(logFolder));
            Assert.Equal("False", AlvoLiaRegistry.ReadStringValueKey(RegistryValue.DesktopFirstRun));
        }

        [Fact]
        public void ComhubLogIsDeletedOnTheFirstRunOnly()
        {
            // This log folder sits beside the assembly that contains LFLogCleanup, unlike the
            // desktop log under application data.
            string logFolder = Path.Combine(Path.GetDirectoryName(typeof(LFLogCleanup).Assembly.Location), "Log");
            Directory.CreateDirectory(logFolder);
            // Same sequence as the desktop case, but the flag is kept in the local-machine hive.
            AlvoLiaRegistry.DeleteRegKeyLM("ComhubFirstRun");
            LFLogCleanup.CleanupComhubLog();
            Assert.True(Directory.Exists(logFolder));

            AlvoLiaRegistry.CreateValueKeyLocalMachine(true, RegistryValue.ComhubFirstRun);
            LFLogCleanup.CleanupComhubLog();
            Assert.False(Directory.Exists(logFolder));
            Assert.Equal("False", AlvoLiaRegistry.ReadStringValueKeyLocalMachine(RegistryValue.ComhubFirstRun));
        }
    }
}
