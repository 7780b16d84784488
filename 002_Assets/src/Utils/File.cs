/*
 * Mirrors a few System.IO.File calls over Windows8StorageBinder, reading or writing each whole
 * file in one call, with text encoded as UTF-8.
 */
using System.IO;

namespace Utils
{
    class File
    {
		public static bool Exists(string path)
		{
			return Windows8StorageBinder.FileExists(path);
		}

		public static byte[] ReadAllBytes(string path)
		{
			byte[] data = null;
			using (Stream stream = Windows8StorageBinder.OpenFileRead(path))
			{
				data = new byte[stream.Length];
				// Sizes the buffer to the full stream length and fills it with one Read call.
				stream.Read(data, 0, (int)stream.Length);
			}
			return data;
		}

		public static void WriteAllBytes(string path, byte[] data)
		{
			using(Stream stream = Windows8StorageBinder.OpenFileReadWrite(path))
			{
				stream.Write(data, 0, data.Length);
			}
		}

        public static string ReadAllText(string path)
		{
			byte[] data = null;
			using (Stream stream = Windows8StorageBinder.OpenFileRead(path))
			{
				data = new byte[stream.Length];
				stream.Read(data, 0, (int)stream.Length);
			}
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            return encoding.GetString(data, 0, data.Length);
		}

        public static void WriteAllText(string path, string data)
		{
			using (Stream stream = Windows8StorageBinder.OpenFileReadWrite(path))
			{
                // UTF8.GetBytes writes no byte-order mark, and ReadAllText decodes with a new
                // UTF8Encoding.
                byte[] d = System.Text.Encoding.UTF8.GetBytes(data);
				stream.Write(d, 0, d.Length);
			}
		}

    }
}
