// Stand-in of Unity's WWW, WWWForm, AssetBundle and Caching (real HTTP through HttpClient, file:// from disk) for running the game without the engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	/// <summary>A download started at once on a worker; it counts as done from the next frame on (the frame
	/// then waits for it), so runs are frame-exact. Until then error is null and there are no bytes.</summary>
	public sealed class WWW : IDisposable
	{
		static readonly HttpClient s_Client = new HttpClient(new HttpClientHandler { UseCookies = false }) { Timeout = TimeSpan.FromSeconds(30) };
		readonly string m_Url;
		readonly int m_StartFrame;
		readonly Task m_Task;
		byte[] m_Bytes = new byte[0];
		string m_Error;
		readonly Dictionary<string, string> m_Headers = new Dictionary<string, string>();
		AssetBundle m_AssetBundle;

		public WWW(string url) : this(url, null, null)
		{
		}

		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			m_Url = url ?? "";
			m_StartFrame = Time.frameCount;
			Dictionary<string, string> sent = headers != null ? new Dictionary<string, string>(headers) : new Dictionary<string, string>();
			m_Task = Task.Run(() => Fetch(m_Url, postData, sent));
		}

		async Task Fetch(string url, byte[] postData, Dictionary<string, string> headers)
		{
			try
			{
				if (url.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
				{
					string path = Uri.TryCreate(url, UriKind.Absolute, out Uri uri) ? uri.LocalPath : url.Substring("file://".Length);
					if (!File.Exists(path))
					{
						m_Error = "Couldn't open file " + path;
						return;
					}
					m_Bytes = File.ReadAllBytes(path);
					return;
				}
				using HttpRequestMessage request = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, url);
				if (postData != null)
				{
					request.Content = new ByteArrayContent(postData);
				}
				foreach (KeyValuePair<string, string> h in headers)
				{
					if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
					{
						request.Content.Headers.Remove(h.Key);
						request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
					}
				}
				using HttpResponseMessage response = await s_Client.SendAsync(request).ConfigureAwait(false);
				m_Bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
				m_Headers["STATUS"] = "HTTP/" + response.Version + " " + (int)response.StatusCode + " " + response.ReasonPhrase;
				foreach (KeyValuePair<string, IEnumerable<string>> h in response.Headers)
				{
					m_Headers[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
				}
				foreach (KeyValuePair<string, IEnumerable<string>> h in response.Content.Headers)
				{
					m_Headers[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
				}
				if (!response.IsSuccessStatusCode)
				{
					m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (TaskCanceledException)
			{
				m_Error = "Request timed out";
			}
			catch (HttpRequestException e)
			{
				m_Error = "Cannot connect to destination host: " + e.Message;
			}
			catch (Exception e)
			{
				m_Error = e.Message;
			}
		}

		internal bool isDone
		{
			get
			{
				if (Time.frameCount <= m_StartFrame)
				{
					return false;
				}
				m_Task.Wait();
				return true;
			}
		}

		public string error => isDone ? m_Error : null;

		public byte[] bytes => isDone ? m_Bytes : new byte[0];

		/// <summary>The response headers, keys upper case, with "STATUS" the status line.</summary>
		public Dictionary<string, string> responseHeaders => isDone ? new Dictionary<string, string>(m_Headers) : new Dictionary<string, string>();

		/// <summary>The downloaded bytes as an asset bundle (see AssetBundle), named after the URL's file.</summary>
		public AssetBundle assetBundle
		{
			get
			{
				if (!isDone || m_Error != null)
				{
					return null;
				}
				if (m_AssetBundle == null)
				{
					string file = m_Url.Split('?')[0];
					m_AssetBundle = AssetBundle.FromBytes(m_Bytes, Path.GetFileNameWithoutExtension(file), m_Url);
				}
				return m_AssetBundle;
			}
		}

		public void Dispose()
		{
		}
	}

	public sealed class WWWForm
	{
		/// <summary>The headers a post of this form sends (a new dictionary each time).</summary>
		public Dictionary<string, string> headers => new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } };
	}

	/// <summary>A bundle file is either a JSON array of prefabs (LoadAsset(name) gives the prefab of that name)
	/// or holds one text asset, named after the file, with the file's bytes.</summary>
	public sealed class AssetBundle : Object
	{
		readonly Dictionary<string, Object> m_Assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);
		bool m_Unloaded;

		AssetBundle()
		{
		}

		internal static AssetBundle FromBytes(byte[] bytes, string name, string source)
		{
			AssetBundle bundle = new AssetBundle { name = name };
			List<GameObject> prefabs = null;
			try
			{
				using JsonDocument doc = JsonDocument.Parse(bytes);
				if (doc.RootElement.ValueKind == JsonValueKind.Array)
				{
					prefabs = JsonLoader.LoadPrefabList(doc.RootElement, source);
				}
			}
			catch (JsonException)
			{
			}
			if (prefabs != null)
			{
				foreach (GameObject prefab in prefabs)
				{
					bundle.m_Assets[prefab.name] = prefab;
				}
			}
			else
			{
				bundle.m_Assets[name] = new TextAsset { name = name, m_Bytes = bytes };
			}
			return bundle;
		}

		public static AssetBundle CreateFromFile(string path)
		{
			if (!File.Exists(path))
			{
				Debug.LogError("AssetBundle: no file " + path);
				return null;
			}
			return FromBytes(File.ReadAllBytes(path), Path.GetFileNameWithoutExtension(path), path);
		}

		public Object LoadAsset(string name)
		{
			return LoadAsset(name, typeof(Object));
		}

		public Object LoadAsset(string name, Type type)
		{
			if (m_Unloaded || name == null)
			{
				return null;
			}
			return m_Assets.TryGetValue(name, out Object asset) && type.IsInstanceOfType(asset) ? asset : null;
		}

		/// <summary>Frees the bundle; with true the assets loaded from it are destroyed too.</summary>
		public void Unload(bool unloadAllLoadedObjects)
		{
			m_Unloaded = true;
			if (unloadAllLoadedObjects)
			{
				foreach (Object asset in m_Assets.Values)
				{
					asset.m_Destroyed = true;
				}
			}
		}
	}

	public sealed class Caching
	{
		/// <summary>Downloads are never cached here, so there is nothing to clean.</summary>
		public static bool CleanCache()
		{
			return true;
		}
	}
}
