/*
 * Makes a numeric captcha: a cryptographic random number becomes a four-digit code, which is
 * returned through the out parameter and drawn into a GIF image with noise lines and dots. The
 * image comes back as a MemoryStream that the caller owns.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Security.Cryptography;

namespace MelreNia.BRISAVO.Client.Login.Common
{
    /// <summary>
    /// 验证码
    /// </summary>
    public static class VCode
    {
        /// <summary>
        /// 生成验证码
        /// </summary>
        /// <param name="vcode"></param>
        /// <returns></returns>
        public static Stream GetVCode(out string vcode)
        {
            var bytes = new byte[4];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            // The remainder is 0 to 8998, so the code is always four digits from 1000 to 9998; a
            // random value of 9000 gives 9000 % 8999 = 1 and the code "1001".
            var str = (1000 + (int)(BitConverter.ToUInt32(bytes, 0) % 8999)).ToString();
            vcode = str;
            return CreateCodeImg(str);
        }

        /// <summary>
        /// 生成验证码图像
        /// </summary>
        /// <param name="checkCode"></param>
        /// <returns></returns>
        static MemoryStream CreateCodeImg(string checkCode)
        {
            if (string.IsNullOrEmpty(checkCode))
                return null;
            // Allows 12.5 pixels per character, so a four-digit code gives a 50 by 22 pixel image.
            var image = new Bitmap((int)Math.Ceiling(checkCode.Length * 12.5), 22);
            var g = Graphics.FromImage(image);
            try
            {
                // Only the code itself comes from the cryptographic generator; this ordinary
                // Random is used just for the noise placement and colours.
                var rand = new Random();
                g.Clear(Color.White);
                int x;
                var i = 0;
                var j = 0;
                var y = 0;
                var y2 = 0;
                //画图片的背景噪音线
                for (x = 0; x < 25; x++)
                {
                    i = rand.Next(image.Width);
                    j = rand.Next(image.Width);
                    y = rand.Next(image.Height);
                    y2 = rand.Next(image.Height);
                    g.DrawLine(new Pen(Color.Silver), i, y, j, y2);
                }

                var font = new Font("Arial", 12, (FontStyle.Bold | FontStyle.Italic));
                var brush = new LinearGradientBrush(new Rectangle(0, 0, image.Width, image.Height),
                                                     Color.Red, Color.DarkRed, 1.2f, true);
                g.DrawString(checkCode, font, brush, 2, 2);

                var x1 = 0;
                var y1 = 0;
                //画图片的前景噪音点
                for (var p = 0; p < 100; p++)
                {
                    x1 = rand.Next(image.Width);
                    y1 = rand.Next(image.Height);
                    // Color.FromArgb on a random int also randomises alpha, so some noise dots are
                    // partly transparent.
                    image.SetPixel(x1, y1, Color.FromArgb(rand.Next()));
                }

                g.DrawRectangle(new Pen(Color.Silver), 0, 0, image.Width - 1, image.Height - 1);
                var ms = new MemoryStream();
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Gif);
                // After Save the stream position is at the end of the GIF, so a reader must seek
                // to 0 first.
                return ms;
            }
            finally
            {
                // The graphics and bitmap are released here, but the returned stream is not and
                // stays with the caller.
                g.Dispose();
                image.Dispose();
            }
        }
    }
}
