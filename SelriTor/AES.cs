using System;
using System.Text;
using System.Security;
using System.Security.Cryptography;
using System.Security.Principal;
using System.IO;
using System.Web.Security;
using AlvoLiaSetting;

namespace SelriTor
{
    class AES
    {
        public static string Encrypt(string plainText, string passPhrase, string initVector)
        {
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);

            //Hash the password with MD5, the hash code is the secret key for Rijindael encryption
            string hashedPassPhrase = FormsAuthentication.HashPasswordForStoringInConfigFile(passPhrase, "MD5");
            byte[] key = Encoding.UTF8.GetBytes(hashedPassPhrase);

            // Create a new Rijndael object.
            RijndaelManaged rijndaelKey = new RijndaelManaged();

            // Make it CBC mode (cipher block chaining)
            rijndaelKey.Mode = CipherMode.CBC;

            ICryptoTransform encryptor = rijndaelKey.CreateEncryptor(key, initVectorBytes);

            // Create the streams used for encryption.
            MemoryStream memoryStream = new MemoryStream();
            CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);

            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            cryptoStream.FlushFinalBlock();

            byte[] encryptedBytes = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();

            // Return the encrypted bytes from the memory stream in base64 string format 
            return Convert.ToBase64String(encryptedBytes);
        }

        public static string Decrypt(string cipherText, string passPhrase, string initVector)
        {
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            byte[] cipherTextBytes = Convert.FromBase64String(cipherText);

            //Hash the password with MD5, the hash code is the secret key for Rijindael encryption
            string hashedPassPhrase = FormsAuthentication.HashPasswordForStoringInConfigFile(passPhrase, "MD5");
            byte[] key = Encoding.UTF8.GetBytes(hashedPassPhrase);

            // Create a new Rijndael object.
            RijndaelManaged rijndaelKey = new RijndaelManaged();

            // Make it CBC mode (cipher block chaining)
            rijndaelKey.Mode = CipherMode.CBC;

            ICryptoTransform decryptor = rijndaelKey.CreateDecryptor(key, initVectorBytes);

            // Create the streams used for decryption.
            MemoryStream memoryStream = new MemoryStream(cipherTextBytes);
            CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);

            // decrypt the cipher text
            byte[] plainTextBytes = new byte[cipherTextBytes.Length];
            int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);

            memoryStream.Close();
            cryptoStream.Close();

            // return the decrypted plain text string
            string plainText = Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);

            return plainText;
        }

        public static string CustomizedEncrypt(string plainText)
        {
            string windowsID = WindowsIdentity.GetCurrent().User.Value;
            string pluskey = AlvoLiaConfig.AESPlugKey;
            string passkey = windowsID + pluskey;

            return Encrypt(plainText, passkey, AlvoLiaConfig.AESInitVector);
        }

        public static string CustomizedDecrypt(string cipherText)
        {
            string windowsID = WindowsIdentity.GetCurrent().User.Value;
            string pluskey = AlvoLiaConfig.AESPlugKey;
            string passkey = windowsID + pluskey;

            return Decrypt(cipherText, passkey, AlvoLiaConfig.AESInitVector);
        } // END CustomizedDecrypt
    }
}
