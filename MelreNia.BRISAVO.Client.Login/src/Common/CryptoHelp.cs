/*
 * Encrypts a string with the Encrypt class's Rijndael method and saves the resulting text to a
 * file, overwriting any existing one. Decryption takes the encrypted text directly rather than
 * reading a file.
 */
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace MelreNia.BRISAVO.Client.Login.Common
{
    public class CryptoHelp
    {
        /// <summary>
        /// 加密文件
        /// </summary>
        public void EncryptFile(string sInfo, string outFile)
        {
            //sInfo待加密内容，outFile新文件路径
            FileStream fout = new FileStream(outFile, FileMode.Create);
            string encryptedString = new Encrypt().RijndaelEncrypt(sInfo);
            // The encrypted result is a string, so the file holds its UTF-8 text, not raw cipher
            // bytes.
            byte[] bytes = new UTF8Encoding().GetBytes(encryptedString);
            fout.Write(bytes, 0, bytes.Length);
            fout.Flush();
            fout.Close();
        }

        /// <summary>
        /// 解密
        /// </summary>
        public string DecryptFile(string encryptedText)
        {
            // The argument is encrypted text, not a path, so the caller must read the file first.
            return new Encrypt().RijndaelDecrypt(encryptedText);
        }
    }
}
