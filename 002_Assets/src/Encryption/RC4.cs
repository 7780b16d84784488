using System;
using System.Text;

namespace Encryption
{
	// RC4 over the UTF-8 bytes of a text and the key, written as upper-case hex so that it can go in a URL or a
	// form body as it is; Decrypt reverses it.
	public static class RC4
	{
		public static string Encrypt(string _data, string _key)
		{
			byte[] bytes = Apply(Encoding.UTF8.GetBytes(_data), _key);
			StringBuilder hex = new StringBuilder(bytes.Length * 2);
			foreach (byte b in bytes)
				hex.Append(b.ToString("X2"));
			return hex.ToString();
		}

		public static string Decrypt(string _data, string _key)
		{
			string hex = _data.Trim();
			byte[] bytes = new byte[hex.Length / 2];
			for (int i = 0; i < bytes.Length; ++i)
				bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
			return Encoding.UTF8.GetString(Apply(bytes, _key));
		}

		private static byte[] Apply(byte[] _data, string _key)
		{
			byte[] key = Encoding.UTF8.GetBytes(_key);
			byte[] s = new byte[256];
			for (int i = 0; i < 256; ++i)
				s[i] = (byte)i;
			for (int i = 0, j = 0; i < 256; ++i)
			{
				j = (j + s[i] + key[i % key.Length]) & 255;
				byte t = s[i]; s[i] = s[j]; s[j] = t;
			}

			byte[] result = new byte[_data.Length];
			for (int n = 0, i = 0, j = 0; n < _data.Length; ++n)
			{
				i = (i + 1) & 255;
				j = (j + s[i]) & 255;
				byte t = s[i]; s[i] = s[j]; s[j] = t;
				result[n] = (byte)(_data[n] ^ s[(s[i] + s[j]) & 255]);
			}
			return result;
		}
	}
}
