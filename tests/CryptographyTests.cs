/*
 * Tests the signing, hashing and password encryption in AlvoLiaPKI and the pass-phrase AES helper.
 * A file is signed with a freshly generated RSA key pair and verified, and then checked against a
 * wrong signature, a wrong hash and changed content, each of which must raise AlvoLiaPKIException.
 * The password encryption is checked for its "<AESEncrypted>" wrapping, its round trip and its
 * rejection of wrong passwords, malformed input and empty text.
 */
using System;
using System.IO;
using SelriTor;
using Xunit;

namespace Tests
{
    public class CryptographyTests
    {
        [Fact]
        public void SignedFileVerifiesAndAChangedOneDoesNot()
        {
            string privateKey = "";
            string publicKey = "";
            // Both strings are filled in through the ref arguments. The private key signs and the
            // public key verifies.
            AlvoLiaPKI.GenerateXMLKeyPair(ref privateKey, ref publicKey);
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "update 3.1.32");
            string hash;
            string signature;
            // Held open for reading, as an installed program's file is while it runs.
            using (new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                // These calls run while another handle holds the file with FileShare.Read, so they
                // pass only if they open it for reading alone.
                hash = AlvoLiaPKI.GenerateMD5Hash(file);
                signature = AlvoLiaPKI.GenerateB64Signature(file, privateKey);
                AlvoLiaPKI.VerifyApplicationFile(publicKey, signature, hash, file);
            }

            // A well-formed Base64 signature that the private key did not make must be refused.
            string otherSignature = Convert.ToBase64String(new byte[256]);
            Assert.Throws<AlvoLiaPKIException>(() => AlvoLiaPKI.VerifyApplicationFile(publicKey, otherSignature, hash, file));
            // A valid signature with a hash that differs from the file's hash is still refused, so
            // the given hash is checked too.
            Assert.Throws<AlvoLiaPKIException>(() => AlvoLiaPKI.VerifyApplicationFile(publicKey, signature, "0123", file));
            File.WriteAllText(file, "update 3.1.33");
            // Even with a matching freshly computed hash, the old signature fails on the changed
            // content, and the error code names the signature step.
            AlvoLiaPKIException e = Assert.Throws<AlvoLiaPKIException>(() => AlvoLiaPKI.VerifyApplicationFile(publicKey, signature, AlvoLiaPKI.GenerateMD5Hash(file), file));
            Assert.Equal(AlvoLiaPKIException.EXCEPTION_VERIFY_SIGNATURE, e.ErrorCode);
            Assert.Equal(AlvoLiaPKIException.EXCEPTION_GENERATE_MD5, Assert.Throws<AlvoLiaPKIException>(() => AlvoLiaPKI.GenerateMD5Hash(file + ".missing")).ErrorCode);
            File.Delete(file);
        }

        [Fact]
        public void TextEncryptedByPasswordComesBackOnlyWithThatPassword()
        {
            string encrypted = AlvoLiaPKI.AESEncryptByPassword("<RSAKeyValue>key</RSAKeyValue>", "right password");
            Assert.StartsWith("<AESEncrypted>", encrypted);
            Assert.Equal("<RSAKeyValue>key</RSAKeyValue>", AlvoLiaPKI.AESDecryptByPassword(encrypted, "right password"));

            // A wrong password raises AlvoLiaPKIException instead of returning garbled text. Input
            // without the wrapper, or with an empty body, is refused, and so is encrypting empty
            // text.
            Assert.Throws<AlvoLiaPKIException>(() => AlvoLiaPKI.AESDecryptByPassword(encrypted, "wrong password"));
            Assert.Throws<AlvoLiaPKIException>(() => AlvoLiaPKI.AESDecryptByPassword("<Other>x</Other>", "right password"));
            Assert.Throws<AlvoLiaPKIException>(() => AlvoLiaPKI.AESDecryptByPassword("<AESEncrypted>", "right password"));
            Assert.Throws<AlvoLiaPKIException>(() => AlvoLiaPKI.AESEncryptByPassword("", "right password"));
        }

        [Fact]
        public void AESRoundTripsWithAPassPhrase()
        {
            // The non-ASCII character checks that the text encoding survives the round trip. The
            // third argument is a 16-character initialization vector, like
            // AlvoLiaConfig.AESInitVector.
            string encrypted = AES.Encrypt("user-auth 吉", "pass phrase", "AlvoLiaInitVec16");
            Assert.NotEqual("user-auth 吉", encrypted);
            Assert.Equal("user-auth 吉", AES.Decrypt(encrypted, "pass phrase", "AlvoLiaInitVec16"));
        }
    }
}
