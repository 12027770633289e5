/*
 * Encrypts and decrypts text with AES for storage as a string. The key is the SHA-256 hash of the
 * UTF-8 secret, which is 32 bytes, so AES-256 is used. Encryption writes a freshly generated
 * 16-byte IV and then the ciphertext into one buffer and returns it as Base64. Decryption reads
 * the IV back from the first 16 bytes. The same secret must be passed to both calls.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace GalmeTor.PelmeVik.AESUtils
{
    /// <summary>
    /// AES-CBC with the key derived from the shared secret (SHA-256); the text travels as
    /// Base64(IV + ciphertext), with a new IV for every call.
    /// </summary>
    public static class Crypto
    {
        public static string EncryptStringAES(string plainText, string sharedSecret)
        {
            using (var aes = Aes.Create())
            {
                aes.Key = Chiave(sharedSecret);
                aes.GenerateIV();
                using (var ms = new MemoryStream())
                {
                    // The IV goes into the stream before any ciphertext, which is the layout
                    // DecryptStringAES expects.
                    ms.Write(aes.IV, 0, aes.IV.Length);
                    using (var cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        var dati = Encoding.UTF8.GetBytes(plainText);
                        cs.Write(dati, 0, dati.Length);
                    }
                    // ToArray runs after the CryptoStream has been disposed, so the final padded
                    // block is already in the buffer. An empty plainText still yields 16 IV bytes
                    // plus one 16-byte padding block, which is 44 Base64 characters.
                    return Convert.ToBase64String(ms.ToArray());
                }
            }
        }

        public static string DecryptStringAES(string cipherText, string sharedSecret)
        {
            var dati = Convert.FromBase64String(cipherText);
            using (var aes = Aes.Create())
            {
                aes.Key = Chiave(sharedSecret);
                var iv = new byte[16];
                // Input that decodes to fewer than 16 bytes makes Array.Copy throw before any
                // decryption.
                Array.Copy(dati, iv, iv.Length);
                aes.IV = iv;
                using (var cs = new CryptoStream(new MemoryStream(dati, 16, dati.Length - 16), aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var sr = new StreamReader(cs, Encoding.UTF8))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Always returns 32 bytes whatever the secret's length, so any secret gives a valid AES
        /// key.
        /// </summary>
        private static byte[] Chiave(string sharedSecret)
        {
            using (var sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(sharedSecret));
            }
        }
    }
}
