/*
 * Encrypts and decrypts strings with Triple DES and passes ciphertext as Base64 text. Both methods
 * derive the key, mode, padding and IV the same way, so only DES3Decrypt with the same passphrase
 * recovers DES3Encrypt's output.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace TalreTro.ETicket.ApiHelper
{
    public static class TripleDesHelper
    {
        private static string sIV = "ivholder";

        public static string DES3Decrypt(string Value, string sKey)
        {
            SHA256 hash = SHA256.Create();
            byte[] temp = hash.ComputeHash(Encoding.UTF8.GetBytes(sKey));

            // SHA-256 gives 32 bytes for a passphrase of any length, and only the first 24 are
            // kept to fill a three-part Triple DES key.
            byte[] Key = new byte[24];
            Array.Copy(temp, 0, Key, 0, 24);
            SymmetricAlgorithm mCSP = new TripleDESCryptoServiceProvider();
            mCSP.Key = Key;
            mCSP.IV = Encoding.UTF8.GetBytes(sIV);
            mCSP.Mode = CipherMode.ECB;
            mCSP.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
            ICryptoTransform ct = mCSP.CreateDecryptor(mCSP.Key, mCSP.IV);
            // Invalid Base64 throws FormatException here, and a wrong passphrase usually fails
            // later at FlushFinalBlock when the PKCS7 padding does not check out.
            byte[] byt = Convert.FromBase64String(Value);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
            cs.Write(byt, 0, byt.Length);
            cs.FlushFinalBlock();
            cs.Close();
            return Encoding.UTF8.GetString(ms.ToArray());
        }

        public static string DES3Encrypt(string Value, string sKey)
        {
            SHA256 hash = SHA256.Create();
            byte[] temp = hash.ComputeHash(Encoding.UTF8.GetBytes(sKey));

            byte[] Key = new byte[24];
            Array.Copy(temp, 0, Key, 0, 24);
            SymmetricAlgorithm mCSP = new TripleDESCryptoServiceProvider();
            mCSP.Key = Key;
            mCSP.IV = Encoding.UTF8.GetBytes(sIV);
            mCSP.Mode = CipherMode.ECB;
            mCSP.Padding = PaddingMode.PKCS7;
            ICryptoTransform ct = mCSP.CreateEncryptor(mCSP.Key, mCSP.IV);
            byte[] byt = Encoding.UTF8.GetBytes(Value);
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);
            cs.Write(byt, 0, byt.Length);
            // FlushFinalBlock writes the padded last block. PKCS7 pads to whole 8-byte blocks, so
            // 5 UTF-8 bytes become 8 bytes (12 Base64 characters) and 8 bytes become 16.
            cs.FlushFinalBlock();
            cs.Close();
            return Convert.ToBase64String(ms.ToArray());
        }
    }
}
