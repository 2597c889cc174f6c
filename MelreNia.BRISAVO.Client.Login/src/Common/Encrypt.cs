/*
 * Encrypts and decrypts strings with Rijndael in ECB mode with zero padding, converting text as
 * UTF-16 bytes and the ciphertext as Base64. The instance overloads use the shared static
 * RijndaelKey, while the static overloads take a key from the caller.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace MelreNia.BRISAVO.Client.Login.Common
{
    /// <summary>
    /// 加密
    /// </summary>
    public class Encrypt
    {
        public string RijndaelEncrypt(string strSource)
        {
            return RijndaelEncrypt(strSource, RijndaelKey);
        }

        public static string RijndaelEncrypt(string strSource, byte[] key)
        {
            SymmetricAlgorithm sa = Rijndael.Create();
            sa.Key = key;
            sa.Mode = CipherMode.ECB;
            sa.Padding = PaddingMode.Zeros;
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, sa.CreateEncryptor(), CryptoStreamMode.Write);
            // Encoding.Unicode is UTF-16, so decryption must use the same encoding to get the text
            // back.
            byte[] content = Encoding.Unicode.GetBytes(strSource);
            cs.Write(content, 0, content.Length);
            cs.FlushFinalBlock();
            cs.Close();
            return Convert.ToBase64String(ms.ToArray());
        }

        public string RijndaelDecrypt(string strSource)
        {
            return RijndaelDecrypt(strSource, RijndaelKey);
        }

        public static string RijndaelDecrypt(string strSource, byte[] key)
        {
            SymmetricAlgorithm sa = Rijndael.Create();
            sa.Key = key;
            sa.Mode = CipherMode.ECB;
            // Zero padding is not removed on decryption, so the result can end with '\0'
            // characters that fill out the last block.
            sa.Padding = PaddingMode.Zeros;
            ICryptoTransform ct = sa.CreateDecryptor();
            byte[] byt = Convert.FromBase64String(strSource);
            MemoryStream ms = new MemoryStream(byt);
            CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cs, Encoding.Unicode);
            return sr.ReadToEnd();
        }

        /// <summary>
        /// The 32-byte length makes this a 256-bit key, and because it is static, replacing it
        /// changes the key for every instance.
        /// </summary>
        public static byte[] RijndaelKey = new byte[32];
    }
}
