using System;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.CompilerServices;

namespace Melrenia.BRISAVO.Client.WPF.Common {
	public class DorraLiaInterface {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string RedirectDorralia(string userName, string url, int type = 2) {
			string text = CommonRedirectUrl.DorraliaRedirectUrl;
			if (string.IsNullOrEmpty(text)) {
				text = "http://192.168.11.9:1218/sys/dorralia.aspx?_isoa=0";
			}
			text += "&userCode=" + userName;
			text += "&identify=" + EncodingSign(userName);
			text += "&redirectUrl=" + Uri.EscapeDataString(url ?? string.Empty);
			text = text + "&divType=" + type;
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string EncodingSign(string userCode) {
			string orginText = DateTime.Now.ToString("yyyyMMddHH") + userCode + "kandaointerface";
			return ComputeMd5(orginText);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ComputeMd5(string str) {
			MD5 mD = MD5.Create();
			byte[] bytes = Encoding.UTF8.GetBytes(str);
			byte[] array = mD.ComputeHash(bytes);
			mD.Clear();
			StringBuilder stringBuilder = new StringBuilder();
			byte[] array2 = array;
			foreach (byte b in array2) {
				stringBuilder.Append(b.ToString("x2"));
			}
			return stringBuilder.ToString();
		}
	}
}
