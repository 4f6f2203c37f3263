/*
 * Reads and writes the application's settings as values under Software\AlvoLia, in
 * HKEY_CURRENT_USER for per-user data and in HKEY_LOCAL_MACHINE for install-wide data such as the
 * API URL and installation path. Each writer opens Software for writing, opens or creates AlvoLia,
 * sets one value and turns any exception into false. Readers open both levels read-only and turn
 * failures into null, an empty string or false, depending on the method. Credentials are stored
 * under names ending in New after AES.CustomizedEncrypt, and their readers move an older
 * plain-named value to that form, so a read can also write and delete.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using log4net;
using System.Reflection;

namespace SelriTor
{
    /// <summary>
    /// AlvoLiaRegistry class will do some things to operate the AlvoLia related registry keys.
    /// such as create, edit or delete
    /// </summary>
    public class AlvoLiaRegistry
    {
        /// <summary>
        /// One logger for the whole class, named after the declaring type found by reflection;
        /// every static method below logs through it.
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// this method will create an encrypted key named 'UserAuthNew'(string type)
        /// </summary>
        /// <param name="userAuth"></param>
        /// <returns></returns>
        public static Boolean CreateUserAuthKey(string userAuth)
        {
            // Starts true and is cleared only in the catch, so the result is true exactly when
            // every step in the try ran without throwing.
            Boolean flag = true;
            try
            {
                logger.Debug("try to create the user auth in registry");
                // The value is passed through AES.CustomizedEncrypt before the registry is
                // touched, so an exception from that call returns false with nothing written.
                string encryptedUserAuth = AES.CustomizedEncrypt(userAuth);
                // OpenSubKey with write access is needed before CreateSubKey, which opens
                // "AlvoLia" if it already exists or creates it if not.
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);
                RegistryKey sub = key.CreateSubKey("AlvoLia");
                // Overwrites any existing UserAuthNew value; ReadUserAuthKey reads it back and
                // passes it to AES.CustomizedDecrypt.
                sub.SetValue("UserAuthNew", encryptedUserAuth);
                logger.Debug("write user auth to current user registry successfully!");
                key.Close();
            }
            catch (Exception ex)
            {
                // Reached for any exception, including the NullReferenceException thrown when
                // Software cannot be opened and OpenSubKey returns null; the exception itself is
                // not logged.
                logger.Debug("never create a key in regstry");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same steps as CreateUserAuthKey for the BillingAccountOidNew value, without the progress
        /// log lines; ReadBillingAccountOid calls it to move a plain BillingAccountOid value to the
        /// encrypted name.
        /// </summary>
        public static Boolean CreateBillingAccountOid(string billingAccountOid)
        {
            Boolean flag = true;
            try
            {
                // Encryption comes first, so an exception from it returns false before the
                // registry is opened.
                string encryptedBillingAccountOid = AES.CustomizedEncrypt(billingAccountOid);

                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);
                RegistryKey sub = key.CreateSubKey("AlvoLia");
                // Uses the New name so ReadBillingAccountOid can tell an encrypted value from a
                // legacy plain BillingAccountOid value.
                sub.SetValue("BillingAccountOidNew", encryptedBillingAccountOid);
                key.Close();
            }
            catch (Exception ex)
            {
                logger.Debug("never create a key in regstry");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same pattern for UserAccountOidNew; ReadUserAccountOid calls it while moving a plain
        /// UserAccountOid value to the encrypted name.
        /// </summary>
        public static Boolean CreateUserAccountOid(string userAccountOid)
        {
            Boolean flag = true;
            try
            {
                string encryptedUserAccountOid = AES.CustomizedEncrypt(userAccountOid);

                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);
                RegistryKey sub = key.CreateSubKey("AlvoLia");
                sub.SetValue("UserAccountOidNew", encryptedUserAccountOid);
                key.Close();
            }
            catch (Exception ex)
            {
                logger.Debug("never create a key in regstry");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// this method will create a key named : 'UserName'(string type)
        /// </summary>
        /// <param name="userName"></param>
        /// <returns></returns>
        public static Boolean CreateUserNameKey(string userName)
        {
            Boolean flag = true;
            try
            {
                logger.Debug("try to create the user auth in registry");
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);
                RegistryKey sub = key.CreateSubKey("AlvoLia");
                // Stored as plain text, unlike the user auth; a null userName makes SetValue throw
                // ArgumentNullException, which returns false.
                sub.SetValue("UserName", userName);
                logger.Debug("write user auth to current user registry successfully!");
                key.Close();
            }
            catch (Exception ex)
            {
                logger.Debug("never create a key in regstry");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// this method will read the user auth in current user registry(string type)
        /// </summary>
        /// <returns></returns>
        public static string ReadUserAuthKey()
        {
            // Returns an empty string, never null, when neither value exists, the "AlvoLia" key is
            // missing, or decryption throws.
            string value = string.Empty;
            try
            {
                RegistryKey key = Registry.CurrentUser;
                key = key.OpenSubKey("Software", false);
                // When "AlvoLia" does not exist, OpenSubKey returns null and the next call throws;
                // the catch turns that into the empty result.
                key = key.OpenSubKey("AlvoLia", false);

                // GetValue returns null for a missing value; a value stored with a non-string type
                // makes the cast throw InvalidCastException, which also ends in the empty result.
                string rawOldValue = (string)key.GetValue("UserAuth");
                string rawValue = (string)key.GetValue("UserAuthNew");
                // The read handle is closed before any migration, since CreateUserAuthKey and
                // DeleteRegKey open their own writable handles.
                key.Close();

                // The legacy UserAuth value takes precedence over UserAuthNew when both exist.
                // Example: UserAuth holds 'abc'; CreateUserAuthKey stores the encrypted 'abc' as
                // UserAuthNew, DeleteRegKey removes UserAuth, and 'abc' is returned; the next call
                // finds only UserAuthNew and decrypts it.
                if (!string.IsNullOrEmpty(rawOldValue))
                {
                    // The old value is deleted only once the rewrite has succeeded; otherwise it
                    // stays, and the next read tries again.
                    if (CreateUserAuthKey(rawOldValue))
                    {
                        DeleteRegKey("UserAuth");
                    }
                    // The legacy value is returned as read, without decryption, whether or not the
                    // migration succeeded.
                    value = rawOldValue;
                }
                else if (!string.IsNullOrEmpty(rawValue))
                {
                    // An exception from CustomizedDecrypt leaves value empty via the catch below.
                    value = AES.CustomizedDecrypt(rawValue);
                }
            }
            catch (Exception e)
            {
                // Logged at Debug level only, so a failed read is silent at higher log levels.
                logger.Debug("met a exception when open registry : " + e.Message + "  " + e.StackTrace);
            }
            return value;
        }

        /// <summary>
        /// Follows ReadUserAuthKey step for step with the BillingAccountOid and
        /// BillingAccountOidNew values, returning an empty string on absence or failure.
        /// </summary>
        public static string ReadBillingAccountOid()
        {
            string value = string.Empty;
            try
            {
                RegistryKey key = Registry.CurrentUser;
                key = key.OpenSubKey("Software", false);
                key = key.OpenSubKey("AlvoLia", false);

                // Both names are read before any change; GetValue gives null for whichever is
                // absent.
                string rawOldValue = (string)key.GetValue("BillingAccountOid");
                string rawValue = (string)key.GetValue("BillingAccountOidNew");
                key.Close();

                // A legacy plain value wins over the encrypted one; it is re-stored through
                // CreateBillingAccountOid and removed only if that write returned true.
                if (!string.IsNullOrEmpty(rawOldValue))
                {
                    if (CreateBillingAccountOid(rawOldValue))
                    {
                        DeleteRegKey("BillingAccountOid");
                    }
                    // Returned undecrypted, as in ReadUserAuthKey.
                    value = rawOldValue;
                }
                else if (!string.IsNullOrEmpty(rawValue))
                {
                    value = AES.CustomizedDecrypt(rawValue);
                }
            }
            catch (Exception e)
            {
                logger.Debug("met a exception when open registry : " + e.Message + "  " + e.StackTrace);
            }
            return value;
        }

        /// <summary>
        /// Same migration-and-decrypt pattern as ReadUserAuthKey for UserAccountOid and
        /// UserAccountOidNew.
        /// </summary>
        public static string ReadUserAccountOid()
        {
            string value = string.Empty;
            try
            {
                RegistryKey key = Registry.CurrentUser;
                key = key.OpenSubKey("Software", false);
                key = key.OpenSubKey("AlvoLia", false);

                string rawOldValue = (string)key.GetValue("UserAccountOid");
                string rawValue = (string)key.GetValue("UserAccountOidNew");
                key.Close();

               // When both names exist, the plain UserAccountOid value is returned and
               // re-encrypted, and UserAccountOidNew is overwritten by it.
               if (!string.IsNullOrEmpty(rawOldValue))
                {
                    if (CreateUserAccountOid(rawOldValue))
                    {
                        DeleteRegKey("UserAccountOid");
                    }
                    value = rawOldValue;
                }
                else if (!string.IsNullOrEmpty(rawValue))
                {
                    // Any decryption exception is caught below and yields the empty string.
                    value = AES.CustomizedDecrypt(rawValue);
                }
            }
            catch (Exception e)
            {
                logger.Debug("met a exception when open registry : " + e.Message + "  " + e.StackTrace);
            }
            return value;
        }

        /// <summary>
        /// this method will read the key of type (string) 'UserName' in current user registry
        /// </summary>
        /// <returns></returns>
        public static string ReadUserNameKey()
        {
            // Unlike ReadUserAuthKey, this returns null, not an empty string, both when UserName
            // is absent and when the AlvoLia key is missing or an exception occurs.
            string userName;
            try
            {
                RegistryKey key = Registry.CurrentUser;
                key = key.OpenSubKey("Software", false);
                key = key.OpenSubKey("AlvoLia", false);
                userName = (string)key.GetValue("UserName");
                logger.Debug("the username in registry is : " + userName);
                key.Close();
            }
            catch (Exception e)
            {
                logger.Debug("met a exception when open registry : " + e.Message + "  " + e.StackTrace);
                // Null here and for an absent value, so callers cannot tell the two apart.
                userName = null;
            }
            return userName;
        }

        /// <summary>
        /// this method will read the api url value from local machine registry
        /// </summary>
        /// <returns></returns>
        public static string ReadApiUrl()
        {
            // Reads from HKEY_LOCAL_MACHINE, so the value is shared by all users; the value name
            // ApiUrlNet matches the enum member of that name, so
            // ReadStringValueKeyLocalMachine(AlvoLiaRegistryEnum.ApiUrlNet) reads the same value.
            String apiUrl;
            try
            {
                RegistryKey key = Registry.LocalMachine;
                key = key.OpenSubKey("Software", false);
                key = key.OpenSubKey("AlvoLia", false);
                // A missing ApiUrlNet value returns null without an exception; a missing AlvoLia
                // key makes this line throw, which also gives null.
                apiUrl = (string)key.GetValue("ApiUrlNet");
                logger.Debug("the ApiUrlNet in registry is : " + apiUrl);
                key.Close();
            }
            catch (Exception e)
            {
                // Hands the exception to log4net as a separate argument rather than concatenating
                // its message and stack trace.
                logger.Debug("Exception encountered while opening registry.", e);
                apiUrl = null;
            }
            return apiUrl;
        }

        /// <summary>
        /// this method will check there is a user auth in current user registry
        /// </summary>
        /// <returns></returns>
        public static Boolean ContainsUserAuthKey()
        {
            // Goes through ReadUserAuthKey, so this check can itself migrate a legacy UserAuth
            // value and call the decryptor; a decryption failure makes it return false.
            logger.Debug("check whether it had user auth in registry");
            Boolean flag = false;
            if (!string.IsNullOrEmpty(AlvoLiaRegistry.ReadUserAuthKey()))
            {
                flag = true;
            }

            return flag;
        }
        /// <summary>
        /// this method will check there is an Installation path in local machine registry
        /// </summary>
        /// <returns></returns>
        public static Boolean ContainsInstallationPathKey()
        {
            logger.Debug("check whether it had InstallationPath in registry");
            Boolean flag = false;
            // Only null counts as missing, so an empty InstallationPath string still returns true.
            if (AlvoLiaRegistry.ReadInstallationPath() != null)
            {
                flag = true;
            }

            return flag;
        }
        /// <summary>
        /// this method will read the Installation path from local machine registry
        /// </summary>
        /// <returns></returns>
        public static string ReadInstallationPath()
        {
            // Reads InstallationPath from HKEY_LOCAL_MACHINE and returns null when the key or
            // value is missing or any exception occurs.
            string installationPath;
            try
            {
                RegistryKey key = Registry.LocalMachine;
                key = key.OpenSubKey("Software", false);
                key = key.OpenSubKey("AlvoLia", false);
                // The cast throws InvalidCastException for a non-string value, which also yields
                // null.
                installationPath = (string)key.GetValue("InstallationPath");
                logger.Debug("the InstallationPath in registry is : " + installationPath);
                key.Close();
            }
            catch (Exception e)
            {
                logger.Debug("met a exception when open registry : " + e.Message + "  " + e.StackTrace);
                installationPath = null;
            }
            return installationPath;
        }

        /// <summary>
        /// this method creates type enum 'ProxyToUse' to include one of three values : None, Default or Manual
        /// </summary>
        /// <returns></returns>
        public static Boolean CreateProxyToUseKey(LFProxyToUse proxyToUse)
        {
            // Stores the proxy mode as a number that ReadProxyToUseKey casts back to the enum.
            Boolean flag = true;
            try
            {
                logger.Debug("try to create the ProxyToUse in registry");
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);
                RegistryKey sub = key.CreateSubKey("AlvoLia");
                // The int cast makes SetValue store a DWORD holding the enum's position: None 0,
                // Default 1, Manual 2. Reordering LFProxyToUse would change how stored numbers are
                // read back.
                sub.SetValue("ProxyToUse", (int)proxyToUse);
                logger.Debug("write ProxyToUse to current user registry successfully!");
                key.Close();
            }
            catch (Exception ex)
            {
                logger.Debug("never create a key in regstry");
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// this method creates string 'ProxyAddress'
        /// </summary>
        /// <returns></returns>
        public static Boolean CreateProxyAddressKey(string proxyAddress)
        {
            Boolean flag = true;
            try
            {
                logger.Debug("try to create the ProxyAddress in registry");
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);
                RegistryKey sub = key.CreateSubKey("AlvoLia");
                // Stored as plain text; ReadProxyAddressKey returns it unchanged.
                sub.SetValue("ProxyAddress", proxyAddress);
                logger.Debug("write ProxyAddress to current user registry successfully!");
                key.Close();
            }
            catch (Exception ex)
            {
                logger.Debug("never create a key in regstry");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// this method creates integer 'ProxyPort'
        /// </summary>
        /// <returns></returns>
        public static Boolean CreateProxyPortKey(int proxyPort)
        {
            Boolean flag = true;
            try
            {
                logger.Debug("try to create the ProxyPort in registry");
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);
                RegistryKey sub = key.CreateSubKey("AlvoLia");
                // An int argument is stored as a DWORD, which ReadProxyPortKey unboxes with an int
                // cast; e.g. 8080 is stored and read back as 8080.
                sub.SetValue("ProxyPort", proxyPort);
                logger.Debug("write ProxyPort to current user registry successfully!");
                key.Close();
            }
            catch (Exception ex)
            {
                logger.Debug("never create a key in regstry");
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// this method creates string 'ProxyUsername'
        /// </summary>
        /// <returns></returns>
        public static Boolean CreateProxyUsernameKey(string proxyUsername)
        {
            Boolean flag = true;
            try
            {
                logger.Debug("try to create the ProxyUsername in registry");
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);
                RegistryKey sub = key.CreateSubKey("AlvoLia");
                // Plain text, unlike the password, which CreateProxyPasswordKey encrypts.
                sub.SetValue("ProxyUsername", proxyUsername);
                logger.Debug("write ProxyUsername to current user registry successfully!");
                key.Close();
            }
            catch (Exception ex)
            {
                logger.Debug("never create a key in regstry");
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// this method creates encrypted string 'ProxyPasswordNew'
        /// </summary>
        /// <returns></returns>
        public static Boolean CreateProxyPasswordKey(string proxyPassword)
        {
            Boolean flag = true;
            try
            {
                // Encrypted before any registry access, so an exception here returns false with
                // nothing written; the encrypted text goes to ProxyPasswordNew, not the legacy
                // ProxyPassword name.
                string encryptedProxyPassword = AES.CustomizedEncrypt(proxyPassword);

                logger.Debug("try to create the ProxyPassword in registry");
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);
                RegistryKey sub = key.CreateSubKey("AlvoLia");
                sub.SetValue("ProxyPasswordNew", encryptedProxyPassword);
                logger.Debug("write ProxyPassword to current user registry successfully!");
                key.Close();
            }
            catch (Exception ex)
            {
                logger.Debug("never create a key in regstry");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// this method reads type enum 'ProxyToUse' 
        /// </summary>
        /// <returns></returns>
        public static LFProxyToUse? ReadProxyToUseKey()
        {
            // Null means no proxy mode is stored or it could not be read; callers must handle it
            // separately from None.
            LFProxyToUse? proxyToUse = null;
            try
            {
                RegistryKey key = Registry.CurrentUser;
                // If Software itself is missing, OpenSubKey returns null here and the next line
                // throws; the catch then returns null.
                key = key.OpenSubKey("Software", false);
                key = key.OpenSubKey("AlvoLia", false);
                // Unlike the other readers, a missing "AlvoLia" key is checked for here and yields
                // null instead of an exception.
                if (key != null)
                {
                    if (key.GetValue("ProxyToUse") != null)
                    {
                        // The boxed DWORD is unboxed directly to the enum, which works because the
                        // enum's underlying type is int; a value stored as a string makes the cast
                        // throw, and the result is null. Any stored integer converts, e.g. 5 gives
                        // (LFProxyToUse)5.
                        proxyToUse = (LFProxyToUse)key.GetValue("ProxyToUse");
                    }
                    // Closed only on the non-null path; the null branch has no handle to close.
                    key.Close();
                }
            }
            catch (Exception e)
            {
                // Logged at Error level, unlike the user auth readers, which log at Debug.
                logger.Error("Exception encountered while opening registry : " + e.Message + "  " + e.StackTrace);
                proxyToUse = null;
            }
            return proxyToUse;
        }
        /// <summary>
        /// this method reads type string 'ProxyAddress' 
        /// </summary>
        /// <returns></returns>
        public static String ReadProxyAddressKey()
        {
            string proxyAddress = null;
            try
            {
                RegistryKey key = Registry.CurrentUser;
                key = key.OpenSubKey("Software", false);
                key = key.OpenSubKey("AlvoLia", false);
                if (key != null)
                {
                    // A missing ProxyAddress value gives null; a non-string value throws
                    // InvalidCastException and also gives null.
                    proxyAddress = (string)key.GetValue("ProxyAddress");
                    key.Close();
                }
            }
            catch (Exception e)
            {
                logger.Error("Exception encountered while opening registry : " + e.Message + "  " + e.StackTrace);
                proxyAddress = null;
            }
            return proxyAddress;
        }

        /// <summary>
        /// this method reads type int 'ProxyPort' 
        /// </summary>
        /// <returns></returns>
        public static int? ReadProxyPortKey()
        {
            // Null means no port is stored or it could not be read, which callers can tell from a
            // stored 0.
            int? proxyPort = null;
            try
            {
                RegistryKey key = Registry.CurrentUser;
                key = key.OpenSubKey("Software", false);
                key = key.OpenSubKey("AlvoLia", false);

                if (key != null)
                {
                    if (key.GetValue("ProxyPort") != null)
                    {
                        // The cast requires a DWORD; a port stored as a string such as '8080'
                        // throws InvalidCastException and the method returns null.
                        proxyPort = (int)key.GetValue("ProxyPort");
                    }
                    key.Close();
                }
            }
            catch (Exception e)
            {
                logger.Error("Exception encountered while opening registry : " + e.Message + "  " + e.StackTrace);
                proxyPort = null;
            }
            return proxyPort;
        }
        /// <summary>
        /// this method reads type string 'ProxyUsername' 
        /// </summary>
        /// <returns></returns>
        public static String ReadProxyUsernameKey()
        {
            string proxyUsername = null;
            try
            {
                RegistryKey key = Registry.CurrentUser;
                key = key.OpenSubKey("Software", false);
                key = key.OpenSubKey("AlvoLia", false);
                if (key != null)
                {
                    // Returns null when ProxyUsername is absent or the key cannot be opened.
                    proxyUsername = (string)key.GetValue("ProxyUsername");
                    key.Close();
                }
            }
            catch (Exception e)
            {
                logger.Error("Exception encountered while opening registry : " + e.Message + "  " + e.StackTrace);
                proxyUsername = null;
            }
            return proxyUsername;
        }
        /// <summary>
        /// this method reads type string 'ProxyPassword' 
        /// </summary>
        /// <returns></returns>
        public static String ReadProxyPasswordKey()
        {
            // Any failure is logged, and the result is an empty string.
            string proxyPassword = string.Empty;
            try
            {
                RegistryKey key = Registry.CurrentUser;
                key = key.OpenSubKey("Software", false);
                key = key.OpenSubKey("AlvoLia", false);
                // Unlike the other proxy readers there is no null check on the key; a missing
                // AlvoLia key throws at this line and reaches the outer catch.
                string rawOldValue = (string)key.GetValue("ProxyPassword");
                string rawValue = (string)key.GetValue("ProxyPasswordNew");
                key.Close();

                // The legacy ProxyPassword value takes precedence; it holds Base64 text of
                // DPAPI-protected bytes, while ProxyPasswordNew holds AES.CustomizedEncrypt
                // output.
                if (!string.IsNullOrEmpty(rawOldValue))
                {
                    try
                    {
                        // Invalid Base64 throws FormatException into the inner catch, leaving the
                        // result empty and the legacy value in place.
                        byte[] protectedPassword = Convert.FromBase64String(rawOldValue);
                        // With DataProtectionScope.CurrentUser and no entropy, only data protected
                        // by the same Windows user with no entropy can be unprotected; otherwise a
                        // CryptographicException goes to the inner catch.
                        byte[] rawPassword = ProtectedData.Unprotect(protectedPassword, null, DataProtectionScope.CurrentUser);
                        // Counting first sizes the array exactly before GetChars fills it; ASCII
                        // decoding replaces any byte above 127 with '?'.
                        char[] passwordCharacters = new char[Encoding.ASCII.GetCharCount(rawPassword, 0, rawPassword.Length)];
                        Encoding.ASCII.GetChars(rawPassword, 0, rawPassword.Length, passwordCharacters, 0);

                        proxyPassword = new string(passwordCharacters);

                        // The password is re-stored AES-encrypted as "ProxyPasswordNew", and the
                        // DPAPI value is deleted only once that rewrite succeeds.
                        if (CreateProxyPasswordKey(proxyPassword))
                        {
                            DeleteRegKey("ProxyPassword");
                        }
                    }
                    catch (Exception e)
                    {
                        // Catches failures of the legacy decode only; control then reaches the
                        // return, and the legacy value is not deleted, so the next call tries it
                        // again.
                        logger.Error("Exception encountered while reading the old proxy password : " + e.Message + "  " + e.StackTrace);
                    }
                }
                else if (!string.IsNullOrEmpty(rawValue))
                {
                    // A decryption exception reaches the outer catch and the result stays empty.
                    proxyPassword = AES.CustomizedDecrypt(rawValue);
                }
            }
            catch (Exception e)
            {
                logger.Error("Exception encountered while opening registry : " + e.Message + "  " + e.StackTrace);
            }
            return proxyPassword;
        }

        /// <summary>
        /// this method will delete a value in current user registry.
        /// </summary>
        /// <param name="keyName"></param>
        /// <returns></returns>
        public static Boolean DeleteRegKey(string keyName)
        {
            // Deletes a named value under HKEY_CURRENT_USER\Software\AlvoLia; the migration code
            // in the Read methods calls it and ignores its result.
            Boolean flag = true;
            try
            {
                RegistryKey key = Registry.CurrentUser;
                key = key.OpenSubKey("Software", true);
                key = key.OpenSubKey("AlvoLia", true);
                // DeleteValue throws ArgumentException when the value does not exist, so deleting
                // an absent value returns false rather than true.
                key.DeleteValue(keyName);
                key.Close();
            }
            catch (Exception e)
            {
                logger.Debug("met a exception when open registry : " + e.Message + "  " + e.StackTrace);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Same as DeleteRegKey under HKEY_LOCAL_MACHINE; opening Software there for writing needs
        /// sufficient rights, and a refusal ends in false.
        /// </summary>
        public static Boolean DeleteRegKeyLM(string keyName)
        {
            Boolean flag = true;
            try
            {
                RegistryKey key = Registry.LocalMachine;
                key = key.OpenSubKey("Software", true);
                key = key.OpenSubKey("AlvoLia", true);
                key.DeleteValue(keyName);
                key.Close();
            }
            catch (Exception e)
            {
                logger.Debug("met a exception when open registry : " + e.Message + "  " + e.StackTrace);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// this method is to delete the registry which store the user auth
        /// </summary>
        /// <returns></returns>
        public static Boolean DeleteUserAuth()
        {
            // Removes only UserAuthNew; a legacy UserAuth value, if present, is left in place and
            // ReadUserAuthKey would still return it.
            Boolean flag = true;
            try
            {
                RegistryKey key = Registry.CurrentUser;
                key = key.OpenSubKey("Software", true);
                key = key.OpenSubKey("AlvoLia", true);
                key.DeleteValue("UserAuthNew");
                key.Close();
            }
            catch (Exception e)
            {
                logger.Debug("met a exception when open registry : " + e.Message + "  " + e.StackTrace);
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// this method is to delete the registry which store the username
        /// </summary>
        /// <returns></returns>
        public static Boolean DeleteUserName()
        {
            // Removes the plain UserName value; a missing value makes DeleteValue throw, and the
            // result is false.
            Boolean flag = true;
            try
            {
                RegistryKey key = Registry.CurrentUser;
                key = key.OpenSubKey("Software", true);
                key = key.OpenSubKey("AlvoLia", true);
                key.DeleteValue("UserName");
                key.Close();
            }
            catch (Exception e)
            {
                logger.Debug("met a exception when open registry : " + e.Message + "  " + e.StackTrace);
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// this method can be used to create a setting value in the registry
        /// This method will create Key in CurrentUser
        /// </summary>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Boolean CreateValueKey(string value, AlvoLiaRegistryEnum type)
        {
            // The value name is the enum member's name, e.g. AlvoLiaRegistryEnum.LoginUrl writes a
            // value named LoginUrl, and the data is always stored as a string.
            bool flag = true;
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey("Software", true);
                RegistryKey sub = key.CreateSubKey("AlvoLia");
                sub.SetValue(type.ToString(), value);
                key.Close();
            }
            catch (Exception e)
            {
                // Logs at Error with the exception object and the enum member in the message.
                logger.Error(String.Format("Unable to create a key {0} in registry.", type), e);
                flag = false;
            }
   
            return flag;
        }

        /// <summary>
        /// Boolean.ToString yields 'True' or 'False', which ReadBooleanValueKey turns back into a
        /// bool with Boolean.Parse.
        /// </summary>
        public static Boolean CreateValueKey(Boolean value, AlvoLiaRegistryEnum type)
        {
            return CreateValueKey(value.ToString(), type);
        }

        /// <summary>
        /// This method will create key in Local Machine
        /// </summary>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static Boolean CreateValueKeyLocalMachine(string value, AlvoLiaRegistryEnum type)
        {
            // Writes the same way under HKEY_LOCAL_MACHINE, where write access to Software needs
            // sufficient rights; a refusal returns false.
            bool flag = true;
            try
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey("Software", true);
                RegistryKey sub = key.CreateSubKey("AlvoLia");
                sub.SetValue(type.ToString(), value);
                key.Close();
            }
            catch (Exception e)
            {
                logger.Error(String.Format("Unable to create a key {0} in registry.", type), e);
                flag = false;
            }

            return flag;
        }

        /// <summary>
        /// Stores 'True' or 'False' for ReadBooleanValueKeyLM to parse.
        /// </summary>
        public static Boolean CreateValueKeyLocalMachine(Boolean value, AlvoLiaRegistryEnum type)
        {
            return CreateValueKeyLocalMachine(value.ToString(), type);
        }

        /// <summary>
        /// this method can read AlvoLia setting registry information from Current User
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static String ReadStringValueKey(AlvoLiaRegistryEnum type)
        {
            // Returns null when the value is absent, the key is missing, or the stored data is not
            // a string, e.g. the ProxyPort DWORD. For UserAccountOid and BillingAccountOid it
            // reads the legacy plain-named values, not the encrypted New ones.
            string value;
            try
            {
                RegistryKey key = Registry.CurrentUser;
                key = key.OpenSubKey("Software", false);
                key = key.OpenSubKey("AlvoLia", false);

                value = (string)key.GetValue(type.ToString());
                logger.Debug("the value in registry is : " + value);
                key.Close();
            }
            catch (Exception e)
            {
                logger.Error("met a exception when open registry : " + e.Message + "  " + e.StackTrace);
                value = null;
            }
            return value;
        }

        /// <summary>
        /// this method can read AlvoLia setting registry information from Local Machine
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static String ReadStringValueKeyLocalMachine(AlvoLiaRegistryEnum type)
        {
            string value;
            try
            {                
                RegistryKey key = Registry.LocalMachine;
                key = key.OpenSubKey("Software", false);
                key = key.OpenSubKey("AlvoLia", false);

                // Logs the full key path; a missing AlvoLia key makes this line throw, and the
                // catch returns null.
                logger.Debug("key value is :" + key.ToString());

                value = (string)key.GetValue(type.ToString());

                key.Close();
            }
            catch (Exception e)
            {
                logger.Error("met a exception when open registry : " + e.Message + "  " + e.StackTrace);
                value = null;
            }
            return value;
        }

        /// <summary>
        /// this method can read AlvoLia setting registry information(boolean)
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool ReadBooleanValueKey(AlvoLiaRegistryEnum type)
        {
            // False covers a stored 'False', an absent value, text Boolean.Parse rejects such as
            // 'yes', and any registry error, so IsKeyExist is needed to tell them apart.
            bool result = false;
            try
            {
                RegistryKey key = Registry.CurrentUser;
                key = key.OpenSubKey("Software", false);
                key = key.OpenSubKey("AlvoLia", false);

                string value = (string)key.GetValue(type.ToString());
                logger.Debug("the boolean in registry is : " + value);
                key.Close();
                // Parsing happens after Close; Boolean.Parse(null) throws ArgumentNullException,
                // which the catch logs at Error level before returning false.
                result = Boolean.Parse(value);
            }
            catch (Exception e)
            {
                logger.Error("met a exception when open registry : " + e.Message + "  " + e.StackTrace);
            }
            return result;
        }

        /// <summary>
        /// Same as ReadBooleanValueKey but under HKEY_LOCAL_MACHINE, read-only, so it needs no
        /// write rights.
        /// </summary>
        public static bool ReadBooleanValueKeyLM(AlvoLiaRegistryEnum type)
        {
            bool result = false;
            try
            {
                RegistryKey key = Registry.LocalMachine;
                key = key.OpenSubKey("Software", false);
                key = key.OpenSubKey("AlvoLia", false);

                // A missing AlvoLia key throws on this line, which the catch turns into false.
                string value = (string)key.GetValue(type.ToString());
                logger.Debug("the boolean in registry is : " + value);
                key.Close();
                result = Boolean.Parse(value);
            }
            catch (Exception e)
            {
                logger.Error("met a exception when open registry : " + e.Message + "  " + e.StackTrace);
            }
            return result;
        }

        /// <summary>
        /// this method will check the registry key,to see if the key has been setup. e.g: LoginUrl
        /// if not found, it will return false.
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool IsKeyExist(AlvoLiaRegistryEnum type)
        {
            // True for any stored value of any type, including an empty string; false when the
            // value or the AlvoLia key is missing, the latter through a logged exception.
            bool result = false;
            try
            {
                RegistryKey key = Registry.CurrentUser;
                key = key.OpenSubKey("Software", false);
                key = key.OpenSubKey("AlvoLia", false);

                Object value = key.GetValue(type.ToString());
                key.Close();
                if (value == null)
                    result = false;
                else
                    result = true;

            }
            catch (Exception e)
            {
                logger.Error("met a exception when open registry : " + e.Message + "  " + e.StackTrace);
            }
            return result;
        }

        /// <summary>
        /// Same check under HKEY_LOCAL_MACHINE.
        /// </summary>
        public static bool IsKeyExistLocalMachine(AlvoLiaRegistryEnum type)
        {
            bool result = false;
            try
            {
                RegistryKey key = Registry.LocalMachine;
                key = key.OpenSubKey("Software", false);
                key = key.OpenSubKey("AlvoLia", false);

                // A missing AlvoLia key throws here; the catch logs at Error and returns false.
                Object value = key.GetValue(type.ToString());
                key.Close();
                if (value == null)
                    result = false;
                else
                    result = true;

            }
            catch (Exception e)
            {
                logger.Error("met a exception when open registry : " + e.Message + "  " + e.StackTrace);
            }
            return result;
        }

        /// <summary>
        /// Member names double as registry value names through ToString, so renaming a member
        /// changes which value is read and written; the enum is nested in AlvoLiaRegistry.
        /// </summary>
        public enum AlvoLiaRegistryEnum
        {
            ApiUrl,
            ApiUrlNet,
            AllowUserChange,
            DesktopClientEnabled,
            DesktopConfigurationEnabled,
            HideAlvoLiaSendButton,
            HideMessage,
            MaxFileSizeM,
            NewVersion,
            NewVersionPath,
            ReceiverAuthenticationMode,
            SaveSentAttachments,
            SecNone,
            SecEmail,
            SecEmailSC,
            SecLogin,
            SecQuestion,
            SerialNumber,
            ShowAsyncMessageForm,
            ShowCloseAdvice,
            MinimizeOnClose,
            ShowSendButtonHiddenMessageForm,
            ShowThresholdConfirmation,
            Threshold,
            StartDesktopWhenOfficeStarts,
            UseThreshold,
            /// <summary>
            /// Named like the legacy plain values that ReadUserAccountOid and ReadBillingAccountOid
            /// move to their encrypted New names.
            /// </summary>
            UserAccountOid,
            BillingAccountOid,
            UploadSvcChunkSize,
            UploadSvcNumStreams,
            UploadSvcNumRetries,
            AutoUpdateEnabled,
            UseDomainThreshold,
            DomainThresholdException,
            TransferSortedColumn,
            TransferSortedOrder,
            DesktopFirstRun,
            ComhubFirstRun,
            LoginUrl,
            GoToLoginUrl,
            GoToLoginUrlNet,
            LoginConfirmationUrl,
            TransferFocusedRowHandle,
            OutlookSendModeStub,
            OutlookSendModeRedirect,
            OutlookTransferMode,
            MigrateTransferDBFromUserAuthToUserAccountOid,
            LoginConfirmationUrl2,
        }
    }
}
