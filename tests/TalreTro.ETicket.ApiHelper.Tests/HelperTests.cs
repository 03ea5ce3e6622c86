/*
 * Pins the MD5 helpers to the known digest of "abc" in both letter cases, and the Triple DES
 * helpers to one fixed ciphertext for non-ASCII text in both directions, plus two failure cases.
 */
using System;
using System.Security.Cryptography;
using Xunit;

namespace TalreTro.ETicket.ApiHelper
{
    public class HelperTests
    {
        /// <summary>
        /// Shared by the encrypt and decrypt tests, so changing key derivation or text encoding
        /// must update it.
        /// </summary>
        private const string Cipher = "6L9aHtC5jAM3hgkZNzh+Eg==";

        [Fact]
        public void MD5GivesLowerCaseHex()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", Md5Helper.MD5("abc"));
        }

        [Fact]
        public void UpperMD5GivesUpperCaseHex()
        {
            Assert.Equal("900150983CD24FB0D6963F7D28E17F72", Md5Helper.UPPER_MD5("abc"));
        }

        [Fact]
        public void DES3EncryptMatchesOpenSsl()
        {
            Assert.Equal(Cipher, TripleDesHelper.DES3Encrypt("订单 123", "secret"));
        }

        [Fact]
        public void DES3DecryptGivesTheTextBack()
        {
            Assert.Equal("订单 123", TripleDesHelper.DES3Decrypt(Cipher, "secret"));
        }

        [Fact]
        public void DES3DecryptRejectsWrongKeyAndNonBase64()
        {
            // A wrong key must raise CryptographicException, and non-Base64 input must raise
            // FormatException.
            Assert.Throws<CryptographicException>(() => TripleDesHelper.DES3Decrypt(Cipher, "other"));
            Assert.Throws<FormatException>(() => TripleDesHelper.DES3Decrypt("not base64!", "secret"));
        }
    }
}
