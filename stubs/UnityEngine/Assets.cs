// Stand-in for the Unity engine (UnityEngine): saved preferences, resources, textures, sprites, fonts,
// audio (no sound device: state only) and WWW downloads, with only the members that the game and the
// example call. Not Unity itself.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	// Kept in one file under the user's application-data folder, written on each set.
	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static string file
		{
			get {
				string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create), "unity-player-prefs");
				return Path.Combine(Directory.CreateDirectory(folder).FullName, "prefs.txt");
			}
		}

		static Dictionary<string, string> saved
		{
			get {
				if (values == null) {
					values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
				}
				return values;
			}
		}

		public static string GetString(string key, string defaultValue)
		{
			string value;
			return saved.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			saved[key] = value;
			File.WriteAllLines(file, saved.Select(p => p.Key + "\t" + p.Value));
		}

		public static void DeleteAll()
		{
			values = new Dictionary<string, string>();
			File.Delete(file);
		}
	}

	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		// A file under the output's Resources folder with that path and any extension; null when there is none.
		public static Object Load(string path)
		{
			Object asset;
			if (loaded.TryGetValue(path, out asset)) {
				return asset;
			}
			DirectoryInfo folder = new DirectoryInfo(Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path)));
			FileInfo found = folder.Exists ? folder.GetFiles(Path.GetFileName(path) + ".*").FirstOrDefault() : null;
			if (found == null) {
				return null;
			}
			string name = Path.GetFileNameWithoutExtension(found.Name);
			if (found.Extension == ".ttf") {
				asset = new Font { name = name };
			} else {
				Texture2D texture = new Texture2D(2, 2, TextureFormat.RGBA32, false) { name = name };
				texture.LoadImage(File.ReadAllBytes(found.FullName));
				asset = Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
				asset.name = name;
			}
			loaded[path] = asset;
			return asset;
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path) as T;
		}
	}

	public class Font : Object
	{
	}

	// No renderer here: the image bytes are kept, and the size is read from the PNG or JPEG header.
	public class Texture2D : Object
	{
		byte[] data = new byte[0];

		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
		}

		public int width { get; private set; }
		public int height { get; private set; }

		public bool LoadImage(byte[] bytes)
		{
			if (bytes.Length > 24 && bytes[0] == 0x89 && bytes[1] == 'P') {
				width = BigEndian(bytes, 16, 4);
				height = BigEndian(bytes, 20, 4);
			} else if (bytes.Length > 4 && bytes[0] == 0xFF && bytes[1] == 0xD8) {
				int at = 2;
				while (at + 9 < bytes.Length && !(bytes[at + 1] >= 0xC0 && bytes[at + 1] <= 0xCF && bytes[at + 1] != 0xC4 && bytes[at + 1] != 0xC8 && bytes[at + 1] != 0xCC)) {
					at += 2 + BigEndian(bytes, at + 2, 2);
				}
				if (at + 9 >= bytes.Length) {
					return false;
				}
				height = BigEndian(bytes, at + 5, 2);
				width = BigEndian(bytes, at + 7, 2);
			} else {
				return false;
			}
			data = bytes;
			return true;
		}

		static int BigEndian(byte[] bytes, int at, int count)
		{
			int value = 0;
			for (int i = 0; i < count; i++) {
				value = value << 8 | bytes[at + i];
			}
			return value;
		}

		public byte[] EncodeToPNG()
		{
			return data;
		}

		public byte[] EncodeToJPG()
		{
			return data;
		}
	}

	public class Sprite : Object
	{
		public Rect rect { get; private set; }
		public Texture2D texture { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture, rect = rect };
		}
	}

	public class AudioClip : Object
	{
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name };
		}
	}

	// No sound device here: it only keeps its state.
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		public bool playOnAwake = true;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
		}

		public void PlayDelayed(float delay)
		{
			Play();
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
		{
		}
	}

	// An HTTP GET through HttpClient, which follows the proxy setting; coroutines wait until it is done.
	public class WWW
	{
		readonly Task<byte[]> download;

		public WWW(string url)
		{
			download = Get(url);
		}

		async Task<byte[]> Get(string url)
		{
			try {
				using (HttpClient client = new HttpClient())
				using (HttpResponseMessage response = await client.GetAsync(url)) {
					if (!response.IsSuccessStatusCode) {
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
					return await response.Content.ReadAsByteArrayAsync();
				}
			} catch (Exception e) {
				error = e.Message;
				return new byte[0];
			}
		}

		public bool isDone { get { return download.IsCompleted; } }
		// null when the download succeeded, as in Unity; the body is still kept for an error status.
		public string error { get; private set; }
		public string text { get { return Encoding.UTF8.GetString(download.Result); } }

		public Texture2D texture
		{
			get {
				Texture2D texture = new Texture2D(2, 2, TextureFormat.RGBA32, false);
				texture.LoadImage(download.Result);
				return texture;
			}
		}
	}
}
