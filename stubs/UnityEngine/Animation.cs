// Stand-in of Unity's legacy Animation (clips by name, play time advancing each frame) for running the game without the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.Json;

namespace UnityEngine
{
	public enum WrapMode
	{
		Once = 1,
		Loop = 2,
		ClampForever = 8
	}

	public class TrackedReference
	{
	}

	/// <summary>Art the code only names: a clip is a name and a length (seconds), with the events an Animator
	/// state sends ("events": [{"functionName": "AnimationOver", "time": 0.5}]).</summary>
	public sealed class AnimationClip : Object
	{
		public float length { get; internal set; }

		internal WrapMode wrapMode { get; set; }

		internal AnimationEvent[] events { get; set; } = new AnimationEvent[0];
	}

	/// <summary>A clip's call of a method by name on the animated object at a time of the clip.</summary>
	[Serializable]
	internal sealed class AnimationEvent
	{
		internal string functionName { get; set; }

		internal float time { get; set; }
	}

	public sealed class AnimationState : TrackedReference
	{
		internal readonly AnimationClip m_Clip;

		internal AnimationState(AnimationClip clip)
		{
			m_Clip = clip;
			speed = 1f;
			wrapMode = clip.wrapMode;
		}

		public string name => m_Clip.name;

		public AnimationClip clip => m_Clip;

		public float length => m_Clip.length;

		public float time { get; set; }

		public float speed { get; set; }

		public bool enabled { get; set; }

		internal WrapMode wrapMode { get; set; }
	}

	/// <summary>In a prefab: "clips": [{"name": "Start", "length": 1.0, "wrapMode": "Once"}], "clip": "Start"
	/// (the default clip), "playAutomatically": true. A clip name the prefab does not list still plays, with
	/// length 0.</summary>
	public sealed class Animation : Behaviour, IEnumerable, IEngineTick, IJsonFields
	{
		internal List<AnimationClip> m_Clips = new List<AnimationClip>();
		internal AnimationClip m_Clip;
		internal string m_ClipName;
		internal bool m_PlayAutomatically = true;
		[NonSerialized]
		Dictionary<string, AnimationState> m_States;

		Dictionary<string, AnimationState> States
		{
			get
			{
				if (m_States == null)
				{
					m_States = new Dictionary<string, AnimationState>();
					foreach (AnimationClip clip in m_Clips)
					{
						if (clip != null && !m_States.ContainsKey(clip.name))
						{
							m_States[clip.name] = new AnimationState(clip);
						}
					}
				}
				return m_States;
			}
		}

		AnimationState State(string name)
		{
			if (!States.TryGetValue(name, out AnimationState state))
			{
				AnimationClip clip = new AnimationClip { name = name };
				m_Clips.Add(clip);
				state = new AnimationState(clip);
				m_States[name] = state;
			}
			return state;
		}

		internal AnimationClip clip
		{
			get
			{
				if (m_Clip == null && m_ClipName != null)
				{
					m_Clip = State(m_ClipName).clip;
				}
				return m_Clip;
			}
		}

		bool IJsonFields.ReadJson(string key, JsonElement value, JsonLoader loader)
		{
			switch (key)
			{
				case "clips":
					m_Clips = (List<AnimationClip>)loader.Convert(value, typeof(List<AnimationClip>));
					m_States = null;
					return true;
				case "clip":
					if (value.ValueKind == JsonValueKind.String)
					{
						m_ClipName = value.GetString();
						m_Clip = null;
					}
					else
					{
						m_Clip = (AnimationClip)loader.Convert(value, typeof(AnimationClip));
						m_Clips.Add(m_Clip);
						m_States = null;
					}
					return true;
				case "playAutomatically":
					m_PlayAutomatically = value.GetBoolean();
					return true;
			}
			return false;
		}

		internal override void EngineEnable()
		{
			if (m_PlayAutomatically && clip != null)
			{
				Play(clip.name);
			}
		}

		public bool isPlaying
		{
			get
			{
				foreach (AnimationState state in States.Values)
				{
					if (state.enabled)
					{
						return true;
					}
				}
				return false;
			}
		}

		public bool IsPlaying(string name)
		{
			return States.TryGetValue(name, out AnimationState state) && state.enabled;
		}

		public bool Play()
		{
			return clip != null && Play(clip.name);
		}

		/// <summary>Plays the clip and stops the others; a clip already playing is not rewound.</summary>
		public bool Play(string animation)
		{
			AnimationState target = State(animation);
			foreach (AnimationState state in States.Values)
			{
				if (state != target && state.enabled)
				{
					state.enabled = false;
					state.time = 0f;
				}
			}
			target.enabled = true;
			return true;
		}

		/// <summary>Applies the current pose: nothing to draw here.</summary>
		public void Sample()
		{
		}

		public IEnumerator GetEnumerator()
		{
			return new List<AnimationState>(States.Values).GetEnumerator();
		}

		void IEngineTick.EngineTick()
		{
			float dt = Time.deltaTime;
			foreach (AnimationState state in States.Values)
			{
				if (!state.enabled)
				{
					continue;
				}
				state.time += dt * state.speed;
				float length = state.length;
				switch (state.wrapMode)
				{
					case WrapMode.Loop:
						if (length > 0f)
						{
							state.time = Mathf.Repeat(state.time, length);
						}
						break;
					case WrapMode.ClampForever:
						state.time = Mathf.Clamp(state.time, 0f, length);
						break;
					default:
						if (state.speed >= 0f ? state.time >= length : state.time <= 0f)
						{
							state.enabled = false;
							state.time = 0f;
						}
						break;
				}
			}
		}
	}
}
