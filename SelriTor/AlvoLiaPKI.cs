/*
 * Wraps .NET cryptography for four jobs: password-based Rijndael encryption of key XML, RSA
 * key-pair creation, MD5 file hashing, and RSA signing and checking of files. Every failure is
 * reported as an AlvoLiaPKIException carrying a numeric code. AESEncryptByPassword and
 * AESDecryptByPassword form a matched pair: both derive key and IV from the password through
 * GeneratePasswordKey, and decryption expects the AESEncrypted element that encryption produces.
 * GenerateMD5Hash and GenerateB64Signature produce the two values that VerifyApplicationFile later
 * checks against the same file, using the public XML of the key whose private XML signed it.
 */
using System;
using System.Text;
using System.Xml;
using System.Security;
using System.Security.Cryptography;
using System.IO;

namespace SelriTor
{
    // for temporary use of error handling
    public class AlvoLiaPKIException : System.Exception
    {
        /// <summary>
        /// These codes are read back through ErrorCode. The value 0 doubles as the
        /// invalid-parameters code, and only 0 and 99 have built-in text in errorCodeStr.
        /// </summary>
        public const int EXCEPTION_UNKNOW = 99;
        public const int EXCEPTION_INVALID_PARAMETERS = 0;
        public const int EXCEPTION_GENERATE_SIGNATURE = 1;
        public const int EXCEPTION_VERIFY_SIGNATURE = 2;
        public const int EXCEPTION_GENERATE_MD5 = 3;
        public const int EXCEPTION_AES_ENCRYPT = 4;
        public const int EXCEPTION_AES_DECRYPT = 5;
        private int _errorCode;

        public AlvoLiaPKIException(int errorCode, string message)
            : base(message)
        {
            _errorCode = errorCode;
        }


        /// <summary>
        /// Maps a code to default message text: 0 gives "Invalid Parameters", 99 gives "Unknown
        /// Exception", and any other code, for example EXCEPTION_VERIFY_SIGNATURE (2), gives
        /// "Unknown Exception Code". It is static because it runs inside the base constructor call,
        /// before the instance exists.
        /// </summary>
        private static string errorCodeStr(int errorCode)
        {
            string errorMessage = "";
            switch (errorCode)
            {
                case EXCEPTION_INVALID_PARAMETERS:
                    errorMessage = "Invalid Parameters";
                    break;
                case EXCEPTION_UNKNOW:
                    errorMessage = "Unknown Exception";
                    break;
                default:
                    errorMessage = "Unknown Exception Code";
                    break;
            }
            return errorMessage;
        }

        public AlvoLiaPKIException(int errorCode)
            : base(errorCodeStr(errorCode))
        {
        }

        public int ErrorCode
        {
            get { return _errorCode; }
        }
    }

    public class AlvoLiaPKI
    {
        public const int KEYSIZE = 2048;

        /// <summary>
        /// Turns a password into a fixed-length array by copying its ASCII bytes into a zero-filled
        /// buffer of keysize/8 bytes, truncating or padding as needed. With the RijndaelManaged
        /// defaults of a 256-bit key and a 128-bit block, a 40-character password gives its first
        /// 32 bytes as the key and its first 16 as the IV. A 10-character password fills 10 bytes
        /// and leaves the rest zero. ASCIIEncoding turns non-ASCII characters into '?'.
        /// </summary>
        private static Byte[] GeneratePasswordKey(int keysize, string password)
        {
            // keysize in pki assembly is bit based; but in byte generation it is byte based
            keysize = keysize / 8;
            Byte[] newKey = new Byte[keysize];
            Byte[] passwordKey = new ASCIIEncoding().GetBytes(password);
            int copyLength;
            if (passwordKey.Length < newKey.Length)
                copyLength = passwordKey.Length;
            else
                copyLength = newKey.Length;

            Array.Copy(passwordKey, newKey, copyLength);
            return newKey;
        }

        /// <summary>
        /// Encrypts the XML text in the default CBC mode and wraps the Base64 cipher in a single
        /// AESEncrypted element, the shape AESDecryptByPassword looks for. Any failure, including
        /// the empty-argument check, reaches the caller as EXCEPTION_AES_ENCRYPT with the inner
        /// message.
        /// </summary>
        public static string AESEncryptByPassword(string xmlPvKey, string password)
        {
            string xmlOut = null;
            try
            {
                if (string.IsNullOrEmpty(xmlPvKey) || string.IsNullOrEmpty(password))
                    throw new AlvoLiaPKIException(AlvoLiaPKIException.EXCEPTION_AES_ENCRYPT, "Invalid Parameters");

                RijndaelManaged rijndaelKey = new RijndaelManaged();
                // Key and IV come from the same password, so the IV is the leading 16 bytes of the
                // padded password bytes.
                Byte[] rijKey = GeneratePasswordKey(rijndaelKey.KeySize, password);
                Byte[] rijIV = GeneratePasswordKey(rijndaelKey.BlockSize, password);

                MemoryStream memoryStream;
                // The memory stream is declared outside the using so its bytes can still be read
                // with ToArray after disposal. The cipher is complete only once the nested writer
                // and crypto stream are disposed, which flushes the final padded block.
                using (memoryStream = new MemoryStream())
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndaelKey.CreateEncryptor(rijKey, rijIV), CryptoStreamMode.Write))
                    {
                        using (StreamWriter streamWriter = new StreamWriter(cryptoStream))
                        {
                            streamWriter.Write(xmlPvKey);
                        }
                    }
                }

                Byte[] cipherBytes = memoryStream.ToArray();

                string base64Cipher = System.Convert.ToBase64String(cipherBytes);

                XmlDocument doc = new XmlDocument();
                XmlElement xeleCipher = doc.CreateElement("AESEncrypted");
                xeleCipher.InnerText = base64Cipher;
                doc.AppendChild(xeleCipher);
                xmlOut = doc.InnerXml;
            }
            catch (Exception e)
            {
                throw new AlvoLiaPKIException(AlvoLiaPKIException.EXCEPTION_AES_ENCRYPT, e.Message);
            }
            return xmlOut;
        }

        /// <summary>
        /// Parses the XML, takes the first AESEncrypted element anywhere in the document, decodes
        /// its Base64 text and decrypts it with the key and IV derived from the password. Bad XML,
        /// a missing element or bad Base64 all surface as EXCEPTION_AES_DECRYPT. The catch rewraps
        /// every exception, including the EXCEPTION_AES_ENCRYPT one thrown by the argument check.
        /// </summary>
        public static string AESDecryptByPassword(string xmlEncrypted, string password)
        {
            string plainXMLKey = null;
            try
            {
                if (string.IsNullOrEmpty(xmlEncrypted) || string.IsNullOrEmpty(password))
                    throw new AlvoLiaPKIException(AlvoLiaPKIException.EXCEPTION_AES_ENCRYPT, "Invalid Parameters");
                XmlDocument doc = new XmlDocument();
                doc.InnerXml = xmlEncrypted;
                XmlNode encryptedNode = doc.SelectSingleNode("//AESEncrypted");
                if (encryptedNode == null)
                    throw new AlvoLiaPKIException(AlvoLiaPKIException.EXCEPTION_AES_DECRYPT, "XML Format Error");

                string base64Cypher = encryptedNode.InnerText;


                RijndaelManaged rijndaelKey = new RijndaelManaged();
                Byte[] rijKey = GeneratePasswordKey(rijndaelKey.KeySize, password);
                Byte[] rijIV = GeneratePasswordKey(rijndaelKey.BlockSize, password);

                Byte[] cipherBytes = System.Convert.FromBase64String(base64Cypher);
                using (MemoryStream memoryStream = new MemoryStream(cipherBytes))
                {
                    using (CryptoStream cryptoStream = new CryptoStream(memoryStream, rijndaelKey.CreateDecryptor(rijKey, rijIV), CryptoStreamMode.Read))
                    {
                        using (StreamReader streamReader = new StreamReader(cryptoStream))
                        {
                            plainXMLKey = streamReader.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new AlvoLiaPKIException(AlvoLiaPKIException.EXCEPTION_AES_DECRYPT, e.Message);
            }
            return plainXMLKey;
        }

        /// <summary>
        /// Creates a new 2048-bit RSA key and writes two XML forms of it into the arguments: the
        /// private/public form into pkKeyOut and the public-only form into pubKeyOut. Each output
        /// is filled only when the caller passes in a non-null string, so passing null skips that
        /// form.
        /// </summary>
        public static void GenerateXMLKeyPair(ref String pkKeyOut, ref String pubKeyOut)
        {

            RSACryptoServiceProvider provider = new RSACryptoServiceProvider(KEYSIZE);
            if (pkKeyOut != null)
                pkKeyOut = provider.ToXmlString(true);  // private/public key pair
            if (pubKeyOut != null)
                pubKeyOut = provider.ToXmlString(false);  // public key        
        }

        /// <summary>
        /// Returns the MD5 of the whole file as 32 lowercase hex characters; a digest starting 0x0A
        /// 0xFF gives "0aff…". Any error, such as a missing file, comes back as
        /// EXCEPTION_GENERATE_MD5.
        /// </summary>
        public static string GenerateMD5Hash(string filePath)
        {
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    byte[] data = new byte[fs.Length];
                    fs.Read(data, 0, (int)fs.Length);
                    fs.Close();

                    //This is one implementation of the abstract class MD5.
                    MD5 md5 = new MD5CryptoServiceProvider();
                    byte[] result = md5.ComputeHash(data);

                    //md5 result
                    StringBuilder sb = new StringBuilder(32);
                    foreach (byte b in result)
                    {
                        sb.Append(b.ToString("x2"));
                    }
                    return sb.ToString();
                }
            }
            catch (Exception ex)
            {
                throw new AlvoLiaPKIException(AlvoLiaPKIException.EXCEPTION_GENERATE_MD5, ex.Message);
            }
        }

        /// <summary>
        /// Signs the raw file bytes with the private key given as XML, using MD5 as the digest, and
        /// returns the signature in Base64. Null arguments raise EXCEPTION_INVALID_PARAMETERS
        /// before the try. Other failures, such as a public-only key that cannot sign, become
        /// EXCEPTION_GENERATE_SIGNATURE.
        /// </summary>
        public static string GenerateB64Signature(string filePath, string xmlPrivateKey)
        {
            if (filePath == null || xmlPrivateKey == null)
                throw new AlvoLiaPKIException(AlvoLiaPKIException.EXCEPTION_INVALID_PARAMETERS);

            try
            {
                FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, (int)fs.Length);
                fs.Close();

                // now sign the data:
                RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
                provider.FromXmlString(xmlPrivateKey);
                byte[] result = provider.SignData(data, new MD5CryptoServiceProvider());
                return Convert.ToBase64String(result);
            }
            catch (Exception e)
            {
                throw new AlvoLiaPKIException(AlvoLiaPKIException.EXCEPTION_GENERATE_SIGNATURE, e.Message);
            }
        }

        /// <summary>
        /// Returns normally only when both checks pass, and otherwise throws. The md5Hash text must
        /// equal the GenerateMD5Hash output exactly, since string.Equals is case-sensitive. After
        /// that, the signature is verified against the file bytes with the public key. Every
        /// failure, including the mismatch exceptions raised inside, is rewrapped as
        /// EXCEPTION_VERIFY_SIGNATURE with the same message.
        /// </summary>
        public static void VerifyApplicationFile(string xmlPublicKey, string b64Signature, string md5Hash, string filePath)
        {
            try
            {
                FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, (int)(fs.Length));
                fs.Close();

                RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
                provider.FromXmlString(xmlPublicKey);

                // ### Check MD5 First
                if (!GenerateMD5Hash(filePath).Equals(md5Hash))
                    throw new AlvoLiaPKIException(AlvoLiaPKIException.EXCEPTION_VERIFY_SIGNATURE, "MD5 Mismatched");

                // ### Check Signature 
                bool result = provider.VerifyData(data, new MD5CryptoServiceProvider(), Convert.FromBase64String(b64Signature));
                if (!result)
                    throw new AlvoLiaPKIException(AlvoLiaPKIException.EXCEPTION_VERIFY_SIGNATURE, "Verify Hash Failed!");
            }
            catch (Exception e)
            {
                throw new AlvoLiaPKIException(AlvoLiaPKIException.EXCEPTION_VERIFY_SIGNATURE, e.Message);
            }
        }
    }
}
