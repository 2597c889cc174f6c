/*
 * Builds a redirect URL from a configured base, adding the user code, a signature, the escaped
 * target URL and a display type. The signature is an MD5 hex digest of the current local hour, the
 * user code and a fixed suffix.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Runtime.CompilerServices;

namespace Melrenia.BRISAVO.Client.WPF.Common {
	public class DorraLiaInterface {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string RedirectDorralia(string userName, string url, int type = 2) {
			string redirectUrl = CommonRedirectUrl.DorraliaRedirectUrl;
			// A null or empty setting falls back to a built-in base that already has a query
			// string, so every later parameter starts with "&".
			if (string.IsNullOrEmpty(redirectUrl)) {
				redirectUrl = "http://192.168.11.9:1218/sys/dorralia.aspx?_isoa=0";
			}
			redirectUrl += "&userCode=" + userName;
			redirectUrl += "&identify=" + EncodingSign(userName);
			redirectUrl += "&redirectUrl=" + Uri.EscapeDataString(url ?? string.Empty);
			redirectUrl = redirectUrl + "&divType=" + type;
			return redirectUrl;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string EncodingSign(string userCode) {
			// Formatting only to the hour means calls for the same user within one clock hour give
			// the same signature.
			string orginText = DateTime.Now.ToString("yyyyMMddHH") + userCode + "kandaointerface";
			return ComputeMd5(orginText);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ComputeMd5(string str) {
			MD5 md5 = MD5.Create();
			byte[] bytes = Encoding.UTF8.GetBytes(str);
			byte[] hash = md5.ComputeHash(bytes);
			md5.Clear();
			StringBuilder stringBuilder = new StringBuilder();
			foreach (byte b in hash) {
				// Each of MD5's 16 bytes becomes two lowercase hex digits, so the result is 32
				// characters.
				stringBuilder.Append(b.ToString("x2"));
			}
			return stringBuilder.ToString();
		}
	}
}
