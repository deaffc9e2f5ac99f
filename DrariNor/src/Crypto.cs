/*
 * Encrypts and decrypts strings with AES under a key stretched from the passphrase by PBKDF2
 * (Rfc2898DeriveBytes). EncryptStringAES draws a fresh random salt and IV on every call, so the
 * same text and passphrase give a different result each time, and writes salt, IV and cipher bytes
 * in that order before Base64. DecryptStringAES reads them back in the same order and rebuilds the
 * same key through CreateAes, so both sides must keep SaltSize and Iterations equal.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace DrariNor
{
    /// <summary>
    /// AES with a key derived from a passphrase. The cipher text is Base64 of the salt, the IV and
    /// the encrypted bytes.
    /// </summary>
    public class Crypto
    {
        private const int SaltSize = 16;
        private const int Iterations = 1000;

        public string EncryptStringAES(string plainText, string passphrase)
        {
            var salt = new byte[SaltSize];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            using (Aes aes = CreateAes(passphrase, salt))
            using (var output = new MemoryStream())
            {
                aes.GenerateIV();
                output.Write(salt, 0, salt.Length);
                output.Write(aes.IV, 0, aes.IV.Length);
                using (var crypto = new CryptoStream(output, aes.CreateEncryptor(), CryptoStreamMode.Write))
                {
                    byte[] plain = Encoding.UTF8.GetBytes(plainText);
                    crypto.Write(plain, 0, plain.Length);
                }
                // Runs after the CryptoStream's dispose has written the last padded block, and
                // ToArray still works on the MemoryStream that dispose closed. Example: 3 bytes of
                // text pad to one 16-byte block, so 16 + 16 + 16 = 48 bytes, or 64 Base64
                // characters.
                return Convert.ToBase64String(output.ToArray());
            }
        }

        public string DecryptStringAES(string cipherText, string passphrase)
        {
            byte[] all = Convert.FromBase64String(cipherText);
            var salt = new byte[SaltSize];
            Array.Copy(all, salt, SaltSize);
            using (Aes aes = CreateAes(passphrase, salt))
            {
                var iv = new byte[aes.BlockSize / 8];
                Array.Copy(all, SaltSize, iv, 0, iv.Length);
                aes.IV = iv;
                int start = SaltSize + iv.Length;
                using (var input = new MemoryStream(all, start, all.Length - start))
                using (var crypto = new CryptoStream(input, aes.CreateDecryptor(), CryptoStreamMode.Read))
                using (var reader = new StreamReader(crypto, Encoding.UTF8))
                    return reader.ReadToEnd();
            }
        }

        private static Aes CreateAes(string passphrase, byte[] salt)
        {
            Aes aes = Aes.Create();
            using (var key = new Rfc2898DeriveBytes(passphrase, salt, Iterations))
                aes.Key = key.GetBytes(aes.KeySize / 8);
            return aes;
        }
    }
}
