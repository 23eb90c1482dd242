/*
 * Text encryption helpers. RSADecrypt loads an XML private key and decrypts a base64 string block
 * by block with PKCS#1 v1.5 padding, joining the pieces as UTF-8 text. AES and AESDecrypt share
 * CreateAes, which uses the SHA-256 hash of the key text as a 256-bit key, so a key string of any
 * length works. AES writes the IV that Aes.Create generated in front of the ciphertext, and
 * AESDecrypt reads it back from there, so the two methods form a round trip.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace SyleNo.Common.Common.Helper
{
    /// <summary>
    /// 加解密帮助类
    /// </summary>
    public static class EncodeHelper
    {
        /// <summary>
        /// RSA解密,密文按密钥长度分段解密
        /// </summary>
        /// <param name="privateKey">私钥(.NET RSA XML格式)</param>
        /// <param name="data">base64密文</param>
        /// <returns>明文</returns>
        public static string RSADecrypt(string privateKey, string data)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(privateKey);
                byte[] cipher = Convert.FromBase64String(data);
                // Each block is as long as the modulus. A 2048-bit key gives 256-byte blocks, so a
                // 512-byte ciphertext is decrypted as two blocks.
                int blockSize = rsa.KeySize / 8;
                using (MemoryStream plain = new MemoryStream())
                {
                    for (int offset = 0; offset < cipher.Length; offset += blockSize)
                    {
                        // Math.Min keeps the last slice inside the cipher array.
                        byte[] block = new byte[Math.Min(blockSize, cipher.Length - offset)];
                        Buffer.BlockCopy(cipher, offset, block, 0, block.Length);
                        byte[] text = rsa.Decrypt(block, false);
                        plain.Write(text, 0, text.Length);
                    }
                    return Encoding.UTF8.GetString(plain.ToArray());
                }
            }
        }

        /// <summary>
        /// AES加密,返回base64密文(前16字节为IV)
        /// </summary>
        /// <param name="data">明文</param>
        /// <param name="key">密钥</param>
        /// <returns></returns>
        public static string AES(string data, string key)
        {
            using (Aes aes = CreateAes(key))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(data);
                // Aes defaults to CBC mode with PKCS7 padding, so 5 bytes of text become 16 bytes,
                // and 16 bytes become 32.
                byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                // The layout is the IV first, then the ciphertext. For example, 16 + 16 = 32
                // bytes, which is 44 base64 characters.
                byte[] result = new byte[aes.IV.Length + cipher.Length];
                Buffer.BlockCopy(aes.IV, 0, result, 0, aes.IV.Length);
                Buffer.BlockCopy(cipher, 0, result, aes.IV.Length, cipher.Length);
                return Convert.ToBase64String(result);
            }
        }

        /// <summary>
        /// AES解密,密文为空时返回空字符串
        /// </summary>
        /// <param name="data">base64密文</param>
        /// <param name="key">密钥</param>
        /// <returns></returns>
        public static string AESDecrypt(string data, string key)
        {
            // Null or empty input returns early, before the key is used or base64 is parsed.
            if (string.IsNullOrEmpty(data))
            {
                return "";
            }
            byte[] cipher = Convert.FromBase64String(data);
            using (Aes aes = CreateAes(key))
            {
                // The AES block size is 128 bits, so the first 16 bytes are taken as the IV. A
                // ciphertext shorter than that makes BlockCopy throw.
                byte[] iv = new byte[aes.BlockSize / 8];
                Buffer.BlockCopy(cipher, 0, iv, 0, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    // Everything after the IV is decrypted. Because the key is derived again here
                    // from the key text, the same text used by AES is needed.
                    byte[] plain = decryptor.TransformFinalBlock(cipher, iv.Length, cipher.Length - iv.Length);
                    return Encoding.UTF8.GetString(plain);
                }
            }
        }

        /// <summary>
        /// 由密钥文本生成256位AES密钥
        /// </summary>
        private static Aes CreateAes(string key)
        {
            Aes aes = Aes.Create();
            using (SHA256 sha = SHA256.Create())
            {
                // SHA-256 always yields 32 bytes, which selects AES-256.
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            return aes;
        }
    }
}
