/*
 * Hashes a password's UTF-8 bytes with MD5, returning the 16-byte digest as 32 lowercase hex
 * characters.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace GalmeTor.PelmeVik.AESUtils
{
    public class PasswordMD5
    {
        public string md5(string sPassword)
        {
            MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();
            byte[] bs = Encoding.UTF8.GetBytes(sPassword);
            bs = x.ComputeHash(bs);
            StringBuilder s = new StringBuilder();
            foreach (byte b in bs)
            {
                // "x2" pads each byte to two digits, so 10 becomes "0a".
                s.Append(b.ToString("x2").ToLower());
            }
            return s.ToString();
        }
    }
}
