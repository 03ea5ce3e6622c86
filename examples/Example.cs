/*
 * Prints both MD5 hex forms of a command-line text, then its Triple DES round trip.
 */
#:project ../src/TalreTro.ETicket.ApiHelper
using System;
using TalreTro.ETicket.ApiHelper;

// Needs two arguments; fewer throw IndexOutOfRangeException.
string text = args[0];
string key = args[1];
string cipher = TripleDesHelper.DES3Encrypt(text, key);
Console.WriteLine("MD5:       " + Md5Helper.MD5(text));
Console.WriteLine("UPPER_MD5: " + Md5Helper.UPPER_MD5(text));
Console.WriteLine("encrypted: " + cipher);
Console.WriteLine("decrypted: " + TripleDesHelper.DES3Decrypt(cipher, key));
