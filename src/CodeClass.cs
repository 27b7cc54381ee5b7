using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace 三电极熔接系统
{
    /// <summary>
    /// Encrypts and decrypts the licence values kept in the registry (firstUseDate, lastUseDate,
    /// RemainTime, useDays): AES-256-CBC with a random IV, then an HMAC-SHA256 tag over IV and
    /// cipher text, all as Base64. Both keys are derived here from one constant. Decrypting text
    /// that this class did not write throws.
    /// </summary>
    public class CodeClass
    {
        private const string keySeed = "三电极熔接系统.CodeClass.Registry";
        private static readonly byte[] aesKey = DeriveKey("AES");
        private static readonly byte[] macKey = DeriveKey("HMAC");
        private const int ivLength = 16;
        private const int tagLength = 32;

        /* 由常量派生密钥 */
        private static byte[] DeriveKey(string purpose)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(Encoding.UTF8.GetBytes(keySeed + "/" + purpose));
            }
        }

        /* 计算校验值 */
        private static byte[] Tag(byte[] data)
        {
            using (HMACSHA256 hmac = new HMACSHA256(macKey))
            {
                return hmac.ComputeHash(data);
            }
        }

        /// <summary>
        /// Encrypts a value for the registry.
        /// </summary>
        public static string Encrypt(string text)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Key = aesKey;
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(text);
                byte[] body;
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    body = aes.IV.Concat(encryptor.TransformFinalBlock(plain, 0, plain.Length)).ToArray();
                }
                return Convert.ToBase64String(body.Concat(Tag(body)).ToArray());
            }
        }

        /// <summary>
        /// Decrypts a value written by <see cref="Encrypt"/>; throws on anything else.
        /// </summary>
        public static string Decrypt(string text)
        {
            byte[] data = Convert.FromBase64String(text);
            if (data.Length < ivLength + 16 + tagLength)
            {
                throw new CryptographicException("密文长度错误");
            }
            byte[] body = data.Take(data.Length - tagLength).ToArray();
            if (!Tag(body).SequenceEqual(data.Skip(body.Length)))
            {
                throw new CryptographicException("密文校验失败");
            }
            using (Aes aes = Aes.Create())
            {
                aes.Key = aesKey;
                aes.IV = body.Take(ivLength).ToArray();
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(body, ivLength, body.Length - ivLength));
                }
            }
        }
    }
}
