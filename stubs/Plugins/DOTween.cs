// Stand-in of the DOTween plug-in (DG.Tweening: a transform moved over the frames) for running the game without the engine.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	/// <summary>OutQuad is DOTween's default ease.</summary>
	public enum Ease
	{
		Linear = 1,
		OutQuad = 6
	}

	public abstract class Tween
	{
		public TweenCallback onComplete;
		internal Ease m_Ease = Ease.OutQuad;
		internal bool m_IndependentUpdate;
		internal float m_Duration;
		internal float m_Elapsed;
		internal bool m_Started;
		internal bool m_Killed;

		/// <summary>Stops the tween; with complete it first jumps to its end and runs onComplete.</summary>
		public void Kill(bool complete = false)
		{
			if (m_Killed)
			{
				return;
			}
			if (complete && Alive())
			{
				Start();
				Apply(1f);
				m_Killed = true;
				onComplete?.Invoke();
			}
			m_Killed = true;
		}

		internal float Eased(float t)
		{
			return m_Ease == Ease.Linear ? t : 1f - (1f - t) * (1f - t);
		}

		internal void Start()
		{
			if (!m_Started)
			{
				m_Started = true;
				Begin();
			}
		}

		internal abstract bool Alive();

		internal abstract void Begin();

		internal abstract void Apply(float eased);

		/// <summary>Advances the tween; true once it has ended.</summary>
		internal bool Step(float deltaTime, float unscaledDeltaTime)
		{
			if (m_Killed || !Alive())
			{
				return true;
			}
			Start();
			m_Elapsed += m_IndependentUpdate ? unscaledDeltaTime : deltaTime;
			float t = m_Duration > 0f ? Mathf.Clamp01(m_Elapsed / m_Duration) : 1f;
			Apply(Eased(t));
			if (t < 1f)
			{
				return false;
			}
			m_Killed = true;
			onComplete?.Invoke();
			return true;
		}
	}

	public abstract class Tweener : Tween
	{
	}

	sealed class MoveTweener : Tweener
	{
		readonly Transform m_Target;
		readonly Vector3 m_End;
		readonly bool m_Snapping;
		Vector3 m_Start;

		internal MoveTweener(Transform target, Vector3 end, float duration, bool snapping)
		{
			m_Target = target;
			m_End = end;
			m_Duration = duration;
			m_Snapping = snapping;
		}

		internal override bool Alive()
		{
			return m_Target;
		}

		/// <summary>The start is where the transform is when the tween starts.</summary>
		internal override void Begin()
		{
			m_Start = m_Target.position;
		}

		internal override void Apply(float eased)
		{
			Vector3 p = m_Start + (m_End - m_Start) * eased;
			if (m_Snapping)
			{
				p = new Vector3((float)Math.Round(p.x), (float)Math.Round(p.y), (float)Math.Round(p.z));
			}
			m_Target.position = p;
		}
	}

	/// <summary>Runs the tweens each frame from a hidden object kept across scenes, as DOTween does.</summary>
	sealed class DOTweenComponent : MonoBehaviour
	{
		static DOTweenComponent s_Instance;
		static readonly List<Tween> s_Tweens = new List<Tween>();
		float m_LastRealtime;

		internal static void Add(Tween tween)
		{
			if (!s_Instance)
			{
				s_Tweens.Clear();
				GameObject go = new GameObject("[DOTween]");
				DontDestroyOnLoad(go);
				s_Instance = go.AddComponent<DOTweenComponent>();
			}
			s_Tweens.Add(tween);
		}

		void Awake()
		{
			m_LastRealtime = Time.realtimeSinceStartup;
		}

		void Update()
		{
			float unscaled = Mathf.Max(0f, Time.realtimeSinceStartup - m_LastRealtime);
			m_LastRealtime = Time.realtimeSinceStartup;
			foreach (Tween tween in s_Tweens.ToArray())
			{
				bool ended;
				try
				{
					ended = tween.Step(Time.deltaTime, unscaled);
				}
				catch (Exception e)
				{
					Debug.LogError("[DOTween] " + e.GetType().Name + ": " + e.Message);
					ended = true;
				}
				if (ended)
				{
					s_Tweens.Remove(tween);
				}
			}
		}
	}

	public static class ShortcutExtensions
	{
		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			MoveTweener tween = new MoveTweener(target, endValue, duration, snapping);
			DOTweenComponent.Add(tween);
			return tween;
		}
	}

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween
		{
			t.m_Ease = ease;
			return t;
		}

		/// <summary>With true the tween runs on unscaled time (it goes on while the game is paused).</summary>
		public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
		{
			t.m_IndependentUpdate = isIndependentUpdate;
			return t;
		}
	}
}
