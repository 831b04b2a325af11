// Stand-in of Unity's renderers, materials, shaders, meshes and art assets (state bookkeeping, nothing is drawn) for running the game without the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public sealed class Sprite : Object
	{
	}

	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> s_Shaders = new Dictionary<string, Shader>();

		internal static void Reset()
		{
			s_Shaders.Clear();
		}

		/// <summary>The shader of that name (one object per name).</summary>
		public static Shader Find(string name)
		{
			if (!s_Shaders.TryGetValue(name, out Shader shader))
			{
				shader = new Shader { name = name };
				s_Shaders[name] = shader;
			}
			return shader;
		}
	}

	/// <summary>A material keeps the properties set on it (or listed in its asset file under "properties").</summary>
	public class Material : Object, IJsonFields
	{
		internal Shader m_Shader;
		[NonSerialized]
		internal Dictionary<string, object> m_Properties = new Dictionary<string, object>();

		internal Material()
		{
		}

		internal Material(Material source)
		{
			name = source.name;
			m_Shader = source.m_Shader;
			m_Properties = new Dictionary<string, object>(source.m_Properties);
		}

		internal override Object CloneAsset()
		{
			return new Material(this);
		}

		public Shader shader
		{
			get { return m_Shader; }
			set { m_Shader = value; }
		}

		T Get<T>(string property, T fallback)
		{
			return m_Properties.TryGetValue(property, out object value) && value is T t ? t : fallback;
		}

		public bool HasProperty(string propertyName)
		{
			return m_Properties.ContainsKey(propertyName);
		}

		public void SetColor(string propertyName, Color color)
		{
			m_Properties[propertyName] = color;
		}

		public Color GetColor(string propertyName)
		{
			return Get(propertyName, new Color(0f, 0f, 0f, 0f));
		}

		public Texture mainTexture
		{
			get { return Get<Texture>("_MainTex", null); }
			set { m_Properties["_MainTex"] = value; }
		}

		public Vector2 mainTextureOffset
		{
			get { return Get("_MainTex_Offset", Vector2.zero); }
			set { m_Properties["_MainTex_Offset"] = value; }
		}

		public Vector2 mainTextureScale
		{
			get { return Get("_MainTex_Scale", new Vector2(1f, 1f)); }
			set { m_Properties["_MainTex_Scale"] = value; }
		}

		/// <summary>From an asset file: "properties": { "_TintColor": [r,g,b,a], "_Cutoff": 0.5, … }.</summary>
		bool IJsonFields.ReadJson(string key, System.Text.Json.JsonElement value, JsonLoader loader)
		{
			if (key != "properties")
			{
				return false;
			}
			foreach (System.Text.Json.JsonProperty p in value.EnumerateObject())
			{
				m_Properties[p.Name] = p.Value.ValueKind == System.Text.Json.JsonValueKind.Number
					? p.Value.GetSingle() : loader.Convert(p.Value, typeof(Color));
			}
			return true;
		}
	}

	public sealed class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];

		public Vector2[] uv { get; set; } = new Vector2[0];

		public int[] triangles { get; set; } = new int[0];
	}

	public class MeshFilter : Component
	{
		internal Mesh m_Mesh;

		public Mesh mesh
		{
			get { return m_Mesh ??= new Mesh { name = name }; }
			set { m_Mesh = value; }
		}
	}

	/// <summary>A renderer without a material has a blank default one; reading material gives this renderer
	/// its own copy of the shared one, as in Unity.</summary>
	public class Renderer : Component
	{
		internal bool m_Enabled = true;
		internal Material[] m_SharedMaterials = new Material[0];
		[NonSerialized]
		bool m_Instanced;

		public bool enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}

		public Material sharedMaterial
		{
			get
			{
				if (m_SharedMaterials.Length == 0)
				{
					m_SharedMaterials = new[] { new Material { name = "Default-Material" } };
				}
				return m_SharedMaterials[0];
			}
			set
			{
				m_SharedMaterials = new[] { value };
				m_Instanced = false;
			}
		}

		void Instance()
		{
			Material first = sharedMaterial;
			if (m_Instanced)
			{
				return;
			}
			Material[] copies = new Material[m_SharedMaterials.Length];
			for (int i = 0; i < copies.Length; i++)
			{
				Material source = m_SharedMaterials[i];
				copies[i] = source == null ? null : new Material(source) { name = source.name + " (Instance)" };
			}
			m_SharedMaterials = copies;
			m_Instanced = true;
		}

		public Material material
		{
			get
			{
				Instance();
				return m_SharedMaterials[0];
			}
			set
			{
				sharedMaterial = value;
			}
		}

		public Material[] materials
		{
			get
			{
				Instance();
				return (Material[])m_SharedMaterials.Clone();
			}
			set
			{
				m_SharedMaterials = value ?? new Material[0];
				m_Instanced = false;
			}
		}
	}

	public class MeshRenderer : Renderer
	{
	}

	public class SkinnedMeshRenderer : Renderer
	{
	}

	public class LineRenderer : Renderer
	{
		internal Vector3[] m_Positions = new Vector3[2];

		public void SetPosition(int index, Vector3 position)
		{
			if (index >= 0 && index < m_Positions.Length)
			{
				m_Positions[index] = position;
			}
		}
	}

	public sealed class SpriteRenderer : Renderer
	{
		internal Sprite m_Sprite;

		public Sprite sprite
		{
			get { return m_Sprite; }
			set { m_Sprite = value; }
		}
	}

	public sealed class TextMesh : Component
	{
		internal string m_Text = "";

		public string text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}
	}

	public sealed class RenderSettings
	{
		static bool s_Fog;

		internal static void Reset()
		{
			s_Fog = false;
		}

		public static bool fog
		{
			get { return s_Fog; }
			set { s_Fog = value; }
		}
	}

	/// <summary>Immediate-mode GUI is drawn by OnGUI, which the stand-in never calls.</summary>
	public class GUI
	{
		public static bool Button(Rect position, string text)
		{
			return false;
		}
	}

	/// <summary>Emission bookkeeping: a system plays for its duration (forever when looping) and stays alive
	/// while its last particles live.</summary>
	public sealed class ParticleSystem : Component, IEngineTick
	{
		internal float m_Duration = 5f;
		internal bool m_Loop = true;
		internal bool m_PlayOnAwake = true;
		internal float m_StartLifetime = 5f;
		internal float m_StartSize = 1f;
		[NonSerialized]
		bool m_Emitting;
		[NonSerialized]
		float m_Time;
		[NonSerialized]
		float m_AliveFor;

		internal float duration
		{
			get { return m_Duration; }
			set { m_Duration = value; }
		}

		public bool loop
		{
			get { return m_Loop; }
			set { m_Loop = value; }
		}

		internal bool playOnAwake
		{
			get { return m_PlayOnAwake; }
			set { m_PlayOnAwake = value; }
		}

		internal float startLifetime
		{
			get { return m_StartLifetime; }
			set { m_StartLifetime = value; }
		}

		public float startSize
		{
			get { return m_StartSize; }
			set { m_StartSize = value; }
		}

		internal override void EngineEnable()
		{
			if (m_PlayOnAwake)
			{
				Play();
			}
		}

		public void Play()
		{
			m_Emitting = true;
			m_Time = 0f;
			m_AliveFor = 0f;
		}

		void Stop()
		{
			m_Emitting = false;
			m_AliveFor = m_StartLifetime;
		}

		/// <summary>This system or one below it is emitting or still has particles.</summary>
		public bool IsAlive()
		{
			foreach (ParticleSystem ps in gameObject.GetComponentsInChildren<ParticleSystem>(true))
			{
				if (ps.m_Emitting || ps.m_AliveFor > 0f)
				{
					return true;
				}
			}
			return false;
		}

		void IEngineTick.EngineTick()
		{
			float dt = Time.deltaTime;
			if (m_Emitting)
			{
				m_Time += dt;
				if (!m_Loop && m_Time >= m_Duration)
				{
					Stop();
				}
			}
			else if (m_AliveFor > 0f)
			{
				m_AliveFor -= dt;
			}
		}
	}
}
