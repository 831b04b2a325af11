// Stand-in of Unity's Animator (state bookkeeping: what plays, its time and speed) for running the game without the engine.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
	public enum AnimatorUpdateMode
	{
		Normal = 0,
		UnscaledTime = 2
	}

	public struct AnimatorStateInfo
	{
		internal float m_NormalizedTime;
		internal float m_Length;

		public float normalizedTime => m_NormalizedTime;

		public float length => m_Length;
	}

	public class RuntimeAnimatorController : Object
	{
		internal AnimationClip[] m_Clips = new AnimationClip[0];

		public AnimationClip[] animationClips => m_Clips;
	}

	/// <summary>In a prefab: "states": ["Idle", {"name": "Attack", "length": 0.8, "events": […]}] (a state without a
	/// length lasts 1 s, as an empty Unity state does). A state that is played becomes known too.</summary>
	public sealed class Animator : Behaviour, IEngineTick, IJsonFields
	{
		internal List<AnimationClip> m_States = new List<AnimationClip>();
		internal float m_Speed = 1f;
		internal AnimatorUpdateMode m_UpdateMode = AnimatorUpdateMode.Normal;
		[NonSerialized]
		AnimationClip m_Current;
		[NonSerialized]
		float m_Time;
		[NonSerialized]
		RuntimeAnimatorController m_Controller;

		bool IJsonFields.ReadJson(string key, JsonElement value, JsonLoader loader)
		{
			if (key != "states")
			{
				return false;
			}
			m_States.Clear();
			foreach (JsonElement e in value.EnumerateArray())
			{
				AnimationClip clip = e.ValueKind == JsonValueKind.String
					? new AnimationClip { name = e.GetString(), length = 1f }
					: (AnimationClip)loader.Convert(e, typeof(AnimationClip));
				if (clip != null)
				{
					m_States.Add(clip);
				}
			}
			return true;
		}

		public float speed
		{
			get { return m_Speed; }
			set { m_Speed = value; }
		}

		public AnimatorUpdateMode updateMode
		{
			get { return m_UpdateMode; }
			set { m_UpdateMode = value; }
		}

		/// <summary>A controller whose clips are the animator's states.</summary>
		public RuntimeAnimatorController runtimeAnimatorController
		{
			get
			{
				if (m_Controller == null || m_Controller.m_Clips.Length != m_States.Count)
				{
					m_Controller = new RuntimeAnimatorController { name = name, m_Clips = m_States.ToArray() };
				}
				return m_Controller;
			}
		}

		AnimationClip StateNamed(string stateName)
		{
			AnimationClip state = m_States.Find(s => s.name == stateName);
			if (state == null)
			{
				state = new AnimationClip { name = stateName, length = 1f };
				m_States.Add(state);
			}
			return state;
		}

		public void Play(string stateName, int layer, float normalizedTime)
		{
			m_Current = StateNamed(stateName);
			m_Time = normalizedTime * m_Current.length;
		}

		/// <summary>Switches to the state at once (no blending is shown); the state already playing is kept.</summary>
		public void CrossFade(string stateName, float transitionDuration, int layer)
		{
			if (m_Current == null || m_Current.name != stateName)
			{
				Play(stateName, layer, 0f);
			}
		}

		public bool HasState(int layerIndex, int stateID)
		{
			return m_States.Exists(s => StringToHash(s.name) == stateID);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			if (m_Current == null)
			{
				return new AnimatorStateInfo();
			}
			float length = m_Current.length;
			return new AnimatorStateInfo { m_Length = length, m_NormalizedTime = length > 0f ? m_Time / length : 1f };
		}

		/// <summary>The CRC-32 of the name.</summary>
		public static int StringToHash(string name)
		{
			uint crc = 0xFFFFFFFF;
			foreach (byte b in Encoding.UTF8.GetBytes(name ?? ""))
			{
				crc ^= b;
				for (int k = 0; k < 8; k++)
				{
					crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
				}
			}
			return (int)~crc;
		}

		void IEngineTick.EngineTick()
		{
			if (m_Current != null)
			{
				AnimationClip clip = m_Current;
				float from = m_Time;
				m_Time += (m_UpdateMode == AnimatorUpdateMode.UnscaledTime ? Time.unscaledDeltaTime : Time.deltaTime) * m_Speed;
				// The state's events passed in this step, until one of them plays another state.
				foreach (AnimationEvent e in clip.events)
				{
					if (m_Current == clip && e.time > from && e.time <= m_Time)
					{
						gameObject.SendMessage(e.functionName);
					}
				}
			}
		}
	}
}
