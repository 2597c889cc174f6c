namespace BRISAVO.Tests.Login
{
    using System;
    using System.IO;
    using MelreNia.BRISAVO.Client.Login.Common;
    using Xunit;

    /// <summary>
    /// The Rijndael helpers (ECB, zero padding) that keep the saved credentials.
    /// </summary>
    [Collection("Common")]
    public class EncryptTests
    {
        [Fact]
        public void DecryptGivesBackTheTextFollowedByThePadding()
        {
            const string text = "user@example.com,pa，ss,1,,0,2;";

            string cipher = new Encrypt().RijndaelEncrypt(text);

            Assert.NotEqual(text, cipher);
            Assert.Equal(0, Convert.FromBase64String(cipher).Length % 16);
            string back = new Encrypt().RijndaelDecrypt(cipher);
            Assert.StartsWith(text, back);
            Assert.Equal(text, back.TrimEnd('\0'));
        }

        [Fact]
        public void TheFileHelperWritesWhatDecryptReads()
        {
            string file = Path.GetTempFileName();
            try
            {
                new CryptoHelp().EncryptFile("a,b,1,,1,1;", file);

                Assert.Equal("a,b,1,,1,1;", new CryptoHelp().DecryptFile(File.ReadAllText(file)).TrimEnd('\0'));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
