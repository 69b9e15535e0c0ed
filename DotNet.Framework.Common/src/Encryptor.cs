/*
 * Hashes a string to a fixed 32-character uppercase hex digest, so equal inputs give equal
 * digests; null hashes like the empty string.
 */
using System.Security.Cryptography;
using System.Text;

namespace DotNet.Framework.Common
{
    /// <summary>
    /// 加密帮助类
    /// </summary>
    public static class Encryptor
    {
        /// <summary>
        /// 单向加密字符串（UTF-8 的 MD5，32 位大写十六进制）；同一明文总得到同一密文，库中存放的密码即明文的加密结果
        /// </summary>
        public static string EncryptString(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty));
                StringBuilder sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }
    }
}
