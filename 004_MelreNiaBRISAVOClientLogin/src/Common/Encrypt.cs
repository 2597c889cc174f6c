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
        public string DESEncrypt(string strSource)
        {
            return DESEncrypt(strSource, DESKey);
        }

        public static string DESEncrypt(string strSource, byte[] key)
        {
            SymmetricAlgorithm sa = Rijndael.Create();
            sa.Key = key;
            sa.Mode = CipherMode.ECB;
            sa.Padding = PaddingMode.Zeros;
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, sa.CreateEncryptor(), CryptoStreamMode.Write);
            byte[] content = Encoding.Unicode.GetBytes(strSource);
            cs.Write(content, 0, content.Length);
            cs.FlushFinalBlock();
            cs.Close();
            return Convert.ToBase64String(ms.ToArray());
        }

        public string DESDecrypt(string strSource)
        {
            return DESDecrypt(strSource, DESKey);
        }

        public static string DESDecrypt(string strSource, byte[] key)
        {
            SymmetricAlgorithm sa = Rijndael.Create();
            sa.Key = key;
            sa.Mode = CipherMode.ECB;
            sa.Padding = PaddingMode.Zeros;
            ICryptoTransform ct = sa.CreateDecryptor();
            byte[] byt = Convert.FromBase64String(strSource);
            MemoryStream ms = new MemoryStream(byt);
            CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cs, Encoding.Unicode);
            return sr.ReadToEnd();
        }

        public static byte[] DESKey = new byte[32];
    }
}
