// Stand-in for Unity's WWW: no network; a URL's path is read from a local folder.
using System;
using System.IO;
using System.Text;

namespace UnityEngine
{
	/// <summary>
	/// Reads the path of <see cref="url"/> (the part after the host) from the folder named by env var
	/// UNITY_WWW_ROOT. When the variable is unset or the file is missing, <see cref="error"/> says so.
	/// The read is done at once; yielding the WWW resumes the next frame.
	/// </summary>
	public class WWW : CustomYieldInstruction, IDisposable
	{
		private readonly byte[] _bytes;
		private Texture2D _texture;

		public WWW(string url)
		{
			this.url = url;
			string root = Environment.GetEnvironmentVariable("UNITY_WWW_ROOT");
			Uri uri;
			if (string.IsNullOrEmpty(root) || !Uri.TryCreate(url, UriKind.Absolute, out uri))
			{
				error = "Cannot resolve destination host";
				_bytes = new byte[0];
				return;
			}
			string relative = Uri.UnescapeDataString(uri.AbsolutePath).TrimStart('/');
			string path = Path.Combine(root, relative);
			if (relative.Length == 0 || !File.Exists(path))
			{
				error = "404 Not Found";
				_bytes = new byte[0];
				return;
			}
			_bytes = File.ReadAllBytes(path);
		}

		public string url { get; private set; }

		/// <summary>Null when the file was read.</summary>
		public string error { get; private set; }

		public string text
		{
			get { return Encoding.UTF8.GetString(_bytes); }
		}

		/// <summary>
		/// A texture of the image's size (PNG or JPEG header); 8x8, as Unity's error texture, for
		/// other data.
		/// </summary>
		public Texture2D texture
		{
			get
			{
				if (_texture == null)
				{
					int width;
					int height;
					if (!ImageSize(_bytes, out width, out height))
					{
						width = 8;
						height = 8;
					}
					_texture = new Texture2D(width, height);
					_texture.name = Path.GetFileNameWithoutExtension(url ?? string.Empty);
				}
				return _texture;
			}
		}

		public override bool keepWaiting
		{
			get { return false; }
		}

		public void Dispose()
		{
		}

		private static bool ImageSize(byte[] data, out int width, out int height)
		{
			width = 0;
			height = 0;
			if (data.Length >= 24 && data[0] == 0x89 && data[1] == (byte)'P' && data[2] == (byte)'N' && data[3] == (byte)'G')
			{
				width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
				height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
				return width > 0 && height > 0;
			}
			if (data.Length >= 4 && data[0] == 0xFF && data[1] == 0xD8)
			{
				int i = 2;
				while (i + 9 < data.Length)
				{
					if (data[i] != 0xFF)
					{
						return false;
					}
					byte marker = data[i + 1];
					int length = (data[i + 2] << 8) | data[i + 3];
					if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
					{
						height = (data[i + 5] << 8) | data[i + 6];
						width = (data[i + 7] << 8) | data[i + 8];
						return width > 0 && height > 0;
					}
					i += 2 + length;
				}
			}
			return false;
		}
	}
}
