// Stand-in of Unity's PlayerPrefs (kept in <persistentDataPath>/PlayerPrefs.json) for running the game without the engine.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	/// <summary>The file is a JSON object: key → { "type": "int" | "float" | "string", "value": … }.</summary>
	public sealed class PlayerPrefs
	{
		static readonly Dictionary<string, (string Type, object Value)> s_Values = new Dictionary<string, (string, object)>();
		static string s_File;
		static bool s_HookedExit;

		internal static void Load(string persistentDataPath)
		{
			s_Values.Clear();
			s_File = Path.Combine(persistentDataPath, "PlayerPrefs.json");
			if (!s_HookedExit)
			{
				s_HookedExit = true;
				AppDomain.CurrentDomain.ProcessExit += (sender, e) => Save();
			}
			if (!File.Exists(s_File))
			{
				return;
			}
			try
			{
				using JsonDocument doc = JsonDocument.Parse(File.ReadAllText(s_File));
				foreach (JsonProperty p in doc.RootElement.EnumerateObject())
				{
					string type = p.Value.GetProperty("type").GetString();
					JsonElement v = p.Value.GetProperty("value");
					object value = type == "int" ? v.GetInt32() : type == "float" ? v.GetSingle() : (object)v.GetString();
					s_Values[p.Name] = (type, value);
				}
			}
			catch (Exception e)
			{
				Debug.LogError("[PlayerPrefs] cannot read " + s_File + ": " + e.Message);
			}
		}

		internal static void Save()
		{
			if (s_File == null)
			{
				return;
			}
			using MemoryStream stream = new MemoryStream();
			using (Utf8JsonWriter w = new Utf8JsonWriter(stream, new JsonWriterOptions { Indented = true, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping }))
			{
				w.WriteStartObject();
				foreach (KeyValuePair<string, (string Type, object Value)> p in s_Values)
				{
					w.WriteStartObject(p.Key);
					w.WriteString("type", p.Value.Type);
					switch (p.Value.Value)
					{
						case int i:
							w.WriteNumber("value", i);
							break;
						case float f:
							w.WriteNumber("value", f);
							break;
						default:
							w.WriteString("value", (string)p.Value.Value);
							break;
					}
					w.WriteEndObject();
				}
				w.WriteEndObject();
			}
			Directory.CreateDirectory(Path.GetDirectoryName(s_File));
			File.WriteAllBytes(s_File, stream.ToArray());
		}

		public static int GetInt(string key, int defaultValue)
		{
			return s_Values.TryGetValue(key, out var v) && v.Type == "int" ? (int)v.Value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			s_Values[key] = ("int", value);
		}

		public static string GetString(string key)
		{
			return GetString(key, "");
		}

		public static string GetString(string key, string defaultValue)
		{
			return s_Values.TryGetValue(key, out var v) && v.Type == "string" ? (string)v.Value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			s_Values[key] = ("string", value ?? "");
		}

		public static void DeleteAll()
		{
			s_Values.Clear();
		}
	}
}
