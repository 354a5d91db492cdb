/*
 * Converts strings to and from Base64 text, with both directions using UTF-16 little-endian bytes.
 */
using System;
using System.Text;

namespace SELSATO.MELMEBEX.ZALRITIX.Util
{
	public static class DataUtility
	{
		public static string EncodeBase64(string rawData)
		{
			// For example, "A" becomes bytes 41 00, giving "QQA=".
			byte[] rawByte = Encoding.Unicode.GetBytes(rawData);
			return Convert.ToBase64String(rawByte);
		}

		public static string DecodeBase64(string base64Data)
		{
			byte[] rawData = Convert.FromBase64String(base64Data);
			return Encoding.Unicode.GetString(rawData);
		}
	}
}
