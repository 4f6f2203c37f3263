/*
 * Seeds registry settings with defaults, mostly from AlvoLiaConfig. Initialize creates a value
 * only when its key is absent, so repeated runs leave existing values untouched, including ones
 * changed since. InitializeLM works through the local-machine calls instead: it rewrites the
 * address entries on every call and removes the LoginUrl entry when present.
 */
using AlvoLiaSetting;
using SelriTor;

namespace SelriTor
{
    public class LFRegistryInitializer
    {
        /// <summary>
        /// Each setting uses the same check-then-create pair, so only absent keys receive the
        /// default. To add a setting, add another pair with its enum member and default value.
        /// </summary>
        public static void Initialize()
        {
            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.HideAlvoLiaSendButton))
            {
                AlvoLiaRegistry.CreateValueKey(AlvoLiaConfig.HideAlvoLiaSendButton, AlvoLiaRegistry.AlvoLiaRegistryEnum.HideAlvoLiaSendButton);
            }
            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.SaveSentAttachments))
            {
                AlvoLiaRegistry.CreateValueKey(AlvoLiaConfig.SaveSentAttachments, AlvoLiaRegistry.AlvoLiaRegistryEnum.SaveSentAttachments);
            }
            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.ShowAsyncMessageForm))
            {
                AlvoLiaRegistry.CreateValueKey(AlvoLiaConfig.ShowAsyncMessageForm, AlvoLiaRegistry.AlvoLiaRegistryEnum.ShowAsyncMessageForm);
            }
            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.ShowCloseAdvice))
            {
                AlvoLiaRegistry.CreateValueKey(AlvoLiaConfig.ShowCloseAdvice, AlvoLiaRegistry.AlvoLiaRegistryEnum.ShowCloseAdvice);
            }
            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.MinimizeOnClose))
            {
                AlvoLiaRegistry.CreateValueKey(AlvoLiaConfig.MinimizeOnClose, AlvoLiaRegistry.AlvoLiaRegistryEnum.MinimizeOnClose);
            }
            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.ShowSendButtonHiddenMessageForm))
            {
                AlvoLiaRegistry.CreateValueKey(AlvoLiaConfig.ShowSendButtonHiddenMessageForm, AlvoLiaRegistry.AlvoLiaRegistryEnum.ShowSendButtonHiddenMessageForm);
            }
            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.ShowThresholdConfirmation))
            {
                AlvoLiaRegistry.CreateValueKey(AlvoLiaConfig.ShowThresholdConfirmation, AlvoLiaRegistry.AlvoLiaRegistryEnum.ShowThresholdConfirmation);
            }
            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.UseThreshold))
            {
                AlvoLiaRegistry.CreateValueKey(AlvoLiaConfig.UseThreshold, AlvoLiaRegistry.AlvoLiaRegistryEnum.UseThreshold);
            }
            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.Threshold))
            {
                AlvoLiaRegistry.CreateValueKey(AlvoLiaConfig.Threshold, AlvoLiaRegistry.AlvoLiaRegistryEnum.Threshold);
            }
            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.HideMessage))
            {
                AlvoLiaRegistry.CreateValueKey(AlvoLiaConfig.HideMessage, AlvoLiaRegistry.AlvoLiaRegistryEnum.HideMessage);
            }
            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.ReceiverAuthenticationMode))
            {
                AlvoLiaRegistry.CreateValueKey(AlvoLiaConfig.ReceiverAuthenticationMode, AlvoLiaRegistry.AlvoLiaRegistryEnum.ReceiverAuthenticationMode);
            }
            // The two send-mode flags start from fixed values rather than AlvoLiaConfig: the stub
            // mode is on and the redirect mode is off.
            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.OutlookSendModeStub))
            {
                AlvoLiaRegistry.CreateValueKey(true, AlvoLiaRegistry.AlvoLiaRegistryEnum.OutlookSendModeStub);
            }
            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.OutlookSendModeRedirect))
            {
                AlvoLiaRegistry.CreateValueKey(false, AlvoLiaRegistry.AlvoLiaRegistryEnum.OutlookSendModeRedirect);
            }
            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.MigrateTransferDBFromUserAuthToUserAccountOid))
            {
                AlvoLiaRegistry.CreateValueKey(false, AlvoLiaRegistry.AlvoLiaRegistryEnum.MigrateTransferDBFromUserAuthToUserAccountOid);
            }
            // The upload numbers are stored as text through ToString, so code reading them must
            // parse them. A value already present is kept even if the AlvoLiaConfig number changes
            // later.
            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.UploadSvcChunkSize))
            {
                AlvoLiaRegistry.CreateValueKey(AlvoLiaConfig.chunkSize.ToString(), AlvoLiaRegistry.AlvoLiaRegistryEnum.UploadSvcChunkSize);
            }

            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.UploadSvcNumStreams))
            {
                AlvoLiaRegistry.CreateValueKey(AlvoLiaConfig.numStreams.ToString(), AlvoLiaRegistry.AlvoLiaRegistryEnum.UploadSvcNumStreams);
            }

            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.UploadSvcNumRetries))
            {
                AlvoLiaRegistry.CreateValueKey(AlvoLiaConfig.numRetries.ToString(), AlvoLiaRegistry.AlvoLiaRegistryEnum.UploadSvcNumRetries);
            }

            if (!AlvoLiaRegistry.IsKeyExist(AlvoLiaRegistry.AlvoLiaRegistryEnum.OutlookTransferMode))
            {
                AlvoLiaRegistry.CreateValueKey(AlvoLiaConfig.defOutlookTransferMode, AlvoLiaRegistry.AlvoLiaRegistryEnum.OutlookTransferMode);
            }
        }

        /// <summary>
        /// Writes unconditionally, so the machine entries are reset to the current AlvoLiaConfig
        /// values on every call, whatever they held before.
        /// </summary>
        public static void InitializeLM()
        {
            AlvoLiaRegistry.CreateValueKeyLocalMachine(AlvoLiaConfig.apiUrlNet, AlvoLiaRegistry.AlvoLiaRegistryEnum.ApiUrl);

            // for version 3.1.32, login url should be cleaned up
            if (AlvoLiaRegistry.IsKeyExistLocalMachine(AlvoLiaRegistry.AlvoLiaRegistryEnum.LoginUrl))
            {
                // Deletes by the enum member's name. The existence check keeps the delete from
                // running on a machine that never had the entry.
                AlvoLiaRegistry.DeleteRegKeyLM(AlvoLiaRegistry.AlvoLiaRegistryEnum.LoginUrl.ToString());
            }

            AlvoLiaRegistry.CreateValueKeyLocalMachine(AlvoLiaConfig.loginConfirmationUrl, AlvoLiaRegistry.AlvoLiaRegistryEnum.LoginConfirmationUrl);
            AlvoLiaRegistry.CreateValueKeyLocalMachine(AlvoLiaConfig.goToLoginUrl, AlvoLiaRegistry.AlvoLiaRegistryEnum.GoToLoginUrl);
            AlvoLiaRegistry.CreateValueKeyLocalMachine(AlvoLiaConfig.loginConfirmationUrl2, AlvoLiaRegistry.AlvoLiaRegistryEnum.LoginConfirmationUrl2);
            // This writes the same AlvoLiaConfig value already stored under ApiUrl at the start of
            // this method.
            AlvoLiaRegistry.CreateValueKeyLocalMachine(AlvoLiaConfig.apiUrlNet, AlvoLiaRegistry.AlvoLiaRegistryEnum.ApiUrlNet);
            AlvoLiaRegistry.CreateValueKeyLocalMachine(AlvoLiaConfig.goToLoginUrlNet, AlvoLiaRegistry.AlvoLiaRegistryEnum.GoToLoginUrlNet);
        }
    }
}
