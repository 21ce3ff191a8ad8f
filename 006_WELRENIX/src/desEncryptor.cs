/*
 * Encrypts UTF-8 text with DES and returns Base64, building an 8-byte key from the key string and
 * using those same bytes as the IV.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace WELRENIX
{
    /// <summary>
    /// DES 加密
    /// </summary>
    public static class desEncryptor
    {
        /// <summary>
        /// DES 加密，返回 Base64 串（密钥、向量取密钥的前 8 个字节）
        /// </summary>
        /// <param name="text">明文</param>
        /// <param name="key">密钥</param>
        public static string Encrypt(string text, string key)
        {
            var keyBytes = new byte[8];
            // Only the first 8 UTF-8 bytes of key count, and a shorter key fills only as many
            // bytes as it has.
            Array.Copy(Encoding.UTF8.GetBytes(key), keyBytes, Math.Min(8, Encoding.UTF8.GetByteCount(key)));
            using (var des = new DESCryptoServiceProvider())
            using (var ms = new MemoryStream())
            {
                // Disposing the CryptoStream before ms is read writes the final padded block, with
                // the provider's default CBC mode and PKCS7 padding.
                using (var cs = new CryptoStream(ms, des.CreateEncryptor(keyBytes, keyBytes), CryptoStreamMode.Write))
                {
                    var data = Encoding.UTF8.GetBytes(text);
                    cs.Write(data, 0, data.Length);
                }
                return Convert.ToBase64String(ms.ToArray());
            }
        }
    }
}
