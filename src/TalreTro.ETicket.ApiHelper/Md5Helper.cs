/*
 * Hashes a string's UTF-8 bytes with MD5 and returns the 16-byte digest as 32 hex characters:
 * uppercase from UPPER_MD5 and lowercase from MD5, with no other difference between the two.
 */
using System;
using System.Linq;
using System.Text;

namespace TalreTro.ETicket.ApiHelper
{
    public static class Md5Helper
    {
        public static string UPPER_MD5(string s_key)
        {
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] bytes_result = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(s_key));
            System.Text.StringBuilder o_sb = new System.Text.StringBuilder();
            foreach (byte i_byte in bytes_result)
            {
                // The "x2" format pads each byte to two digits, so byte 10 becomes "0A" rather
                // than "A", which keeps the result at exactly 32 characters.
                o_sb.Append(i_byte.ToString("x2").ToUpper());
            }
            return o_sb.ToString();
        }

        public static string MD5(string s_key)
        {
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] bytes_result = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(s_key));
            System.Text.StringBuilder o_sb = new System.Text.StringBuilder();
            foreach (byte i_byte in bytes_result)
            {
                o_sb.Append(i_byte.ToString("x2"));
            }
            return o_sb.ToString();
        }
    }
}
