/*
 * Encrypts and decrypts bytes and Base64 strings with AES, deriving the key from a passphrase.
 * EncryptBytes outputs the IV followed by the ciphertext, which is the layout DecryptBytes
 * expects. The string methods only add UTF-8 and Base64 around the byte methods.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace ConvertPowerpointToEXE4dots
{
    /// <summary>
    /// AES keyed by a passphrase (PBKDF2). A fresh IV leads every encrypted buffer. The slideshow
    /// compiles this same file.
    /// </summary>
    class EncryptHelper
    {
        /// <summary>
        /// The salt is fixed, so the same passphrase always derives the same key on both sides.
        /// </summary>
        static readonly byte[] Salt = Encoding.UTF8.GetBytes("ConvertPowerpointToEXE4dots");

        static Aes CreateAes(string passphrase)
        {
            Aes aes = Aes.Create();
            using (Rfc2898DeriveBytes key = new Rfc2898DeriveBytes(passphrase, Salt, 1000))
            {
                // 1000 PBKDF2 iterations give 32 bytes, so AES runs with a 256-bit key in its
                // default CBC mode with PKCS7 padding.
                aes.Key = key.GetBytes(32);
            }
            return aes;
        }

        public static byte[] EncryptBytes(byte[] data, string passphrase)
        {
            using (Aes aes = CreateAes(passphrase))
            using (MemoryStream ms = new MemoryStream())
            {
                aes.GenerateIV();
                ms.Write(aes.IV, 0, aes.IV.Length);
                using (CryptoStream cs = new CryptoStream(ms, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    cs.Write(data, 0, data.Length);
                }
                return ms.ToArray();
            }
        }

        public static byte[] DecryptBytes(byte[] data, string passphrase)
        {
            using (Aes aes = CreateAes(passphrase))
            {
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    // A wrong passphrase or damaged data usually fails the padding check and
                    // throws a CryptographicException.
                    return decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length);
                }
            }
        }

        public static string EncryptString(string text, string passphrase)
        {
            return Convert.ToBase64String(EncryptBytes(Encoding.UTF8.GetBytes(text), passphrase));
        }

        public static string DecryptString(string text, string passphrase)
        {
            return Encoding.UTF8.GetString(DecryptBytes(Convert.FromBase64String(text), passphrase));
        }
    }
}
