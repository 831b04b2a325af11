// Stand-in of Unity's audio (what plays, its time and volume; no sound) for running the game without the engine.
namespace UnityEngine
{
	/// <summary>Art the code only names: a clip is a name and a length (seconds; 0 for placeholders).</summary>
	public sealed class AudioClip : Object
	{
		internal float length { get; set; }
	}

	public sealed class AudioListener : Behaviour
	{
		static float s_Volume = 1f;

		internal static void Reset()
		{
			s_Volume = 1f;
		}

		public static float volume
		{
			get { return s_Volume; }
			set { s_Volume = value; }
		}
	}

	/// <summary>Playing lasts the clip's length (audio time does not scale with Time.timeScale), unless it loops.</summary>
	public sealed class AudioSource : Behaviour, IEngineTick
	{
		internal AudioClip m_Clip;
		internal float m_Volume = 1f;
		internal bool m_Loop;
		internal bool m_PlayOnAwake = true;
		internal int m_Priority = 128;
		[System.NonSerialized]
		bool m_Playing;
		[System.NonSerialized]
		float m_Time;

		public AudioSource()
		{
		}

		public AudioClip clip
		{
			get { return m_Clip; }
			set { m_Clip = value; }
		}

		public float volume
		{
			get { return m_Volume; }
			set { m_Volume = Mathf.Clamp01(value); }
		}

		public bool loop
		{
			get { return m_Loop; }
			set { m_Loop = value; }
		}

		public bool playOnAwake
		{
			get { return m_PlayOnAwake; }
			set { m_PlayOnAwake = value; }
		}

		public int priority
		{
			get { return m_Priority; }
			set { m_Priority = value; }
		}

		public float time
		{
			get { return m_Time; }
			set { m_Time = value; }
		}

		public bool isPlaying => m_Playing;

		public void Play()
		{
			if (m_Clip == null)
			{
				return;
			}
			m_Playing = true;
			m_Time = 0f;
		}

		public void Stop()
		{
			m_Playing = false;
			m_Time = 0f;
		}

		internal override void EngineEnable()
		{
			if (m_PlayOnAwake)
			{
				Play();
			}
		}

		internal override void EngineDisable()
		{
			m_Playing = false;
		}

		void IEngineTick.EngineTick()
		{
			if (!m_Playing)
			{
				return;
			}
			if (m_Clip == null)
			{
				m_Playing = false;
				return;
			}
			m_Time += Time.unscaledDeltaTime;
			float length = m_Clip.length;
			if (m_Time >= length)
			{
				if (m_Loop)
				{
					m_Time = length > 0f ? Mathf.Repeat(m_Time, length) : 0f;
				}
				else
				{
					m_Playing = false;
					m_Time = 0f;
				}
			}
		}
	}
}
