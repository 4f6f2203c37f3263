/*
 * Exposes user-facing message texts as static properties, each a lookup of a fixed resource key
 * through LFResourceManager. Nothing is cached, so every read performs a new lookup and returns
 * whatever LFResourceManager gives for that key at that moment.
 */
using TorviNix;
using AlvoLiaSetting;

namespace SelriTor
{
    public class LFMessagePrompt
    {
        public static string RestartAlvoLia
        {
            get { return LFResourceManager.GetResourceValue("LFMessagePrompt_RestartAlvoLia"); }
        }

        public static string ComHubShouldBeRunning
        {
            get { return LFResourceManager.GetResourceValue("LFMessagePrompt_ComHubShouldBeRunning"); }
        }

        public static string DesktopShouldBeRunning
        {
            get { return LFResourceManager.GetResourceValue("LFMessagePrompt_DesktopShouldBeRunning"); }
        }

        public static string AlvoLiaDesktop
        {
            get { return LFResourceManager.GetResourceValue("LFMessagePrompt_AlvoLiaDesktop"); }
        }

        public static string AlvoLia
        {
            get { return LFResourceManager.GetResourceValue("LFMessagePrompt_AlvoLia"); }
        }

        public static string CommunicationBroken
        {
            get { return LFResourceManager.GetResourceValue("LFMessagePrompt_CommunicationBroken"); }
        }

        public static string NeedAlvoLiaDesktopRunning
        {
            get { return LFResourceManager.GetResourceValue("LFMessagePrompt_NeedAlvoLiaDesktopRunning"); }
        }

        public static string EXCEPTION_MSG_UnexpectedError
        {
            get { return LFResourceManager.GetResourceValue("LFMessagePrompt_EXCEPTION_MSG_UnexpectedError"); }
        }

        public static string InvalidInput
        {
            get { return LFResourceManager.GetResourceValue("LFMessagePrompt_InvalidInput"); }
        }

        public static string Warning
        {
            get { return LFResourceManager.GetResourceValue("LFMessagePrompt_Warning"); }
        }

        /// <summary>
        /// Most keys are "LFMessagePrompt_" plus the property name. Here and in the login
        /// properties below, the key drops the underscore or changes case, so Network_Failure reads
        /// "LFMessagePrompt_networkFailure". Renaming a property never changes the resource entry
        /// it reads. Each key string must match its resource entry exactly.
        /// </summary>
        public static string Network_Failure
        {
            get { return LFResourceManager.GetResourceValue("LFMessagePrompt_networkFailure"); }
        }

        public static string Login_Failure
        {
            get { return LFResourceManager.GetResourceValue("LFMessagePrompt_LoginFailure"); }
        }

        public static string Login_First
        {
            get { return LFResourceManager.GetResourceValue("LFMessagePrompt_LoginFirst"); }
        }

        public static string LoginUrl_Empty
        {
            get { return LFResourceManager.GetResourceValue("LFMessagePrompt_LoginUrlEmpty"); }
        }

        public static string LoginConfirmationUrl_Empty
        {
            get { return LFResourceManager.GetResourceValue("LFMessagePrompt_LoginConfirmationUrlEmpty"); }
        }

        /// <summary>
        /// This key uses the prefix "LF_Messageprompt_", which differs in spelling and case from
        /// the other keys, so resource files must carry it in this exact form.
        /// </summary>
        public static string MD5CheckFailed
        {
            get { return LFResourceManager.GetResourceValue("LF_Messageprompt_MD5CheckFailed"); }
        }

    }
}
