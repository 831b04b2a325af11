// Stand-in of Unity's UI graphics (Graphic, Text, Image, RawImage: what would be drawn, as state) for running the game without the engine.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	[RequireComponent(typeof(CanvasRenderer))]
	public abstract class Graphic : UIBehaviour, IEngineTick
	{
		internal Color m_Color = Color.white;
		[System.NonSerialized]
		float m_FadeFrom;
		[System.NonSerialized]
		float m_FadeTo;
		[System.NonSerialized]
		float m_FadeDuration;
		[System.NonSerialized]
		float m_FadeElapsed = -1f;
		[System.NonSerialized]
		bool m_FadeUnscaled;

		public virtual Color color
		{
			get { return m_Color; }
			set { m_Color = value; }
		}

		public RectTransform rectTransform => (RectTransform)transform;

		public CanvasRenderer canvasRenderer => GetComponent<CanvasRenderer>() ?? gameObject.AddComponent<CanvasRenderer>();

		/// <summary>Sizes the rect to the sprite's pixels; the stand-in's sprites have no pixels, so the size stays.</summary>
		public virtual void SetNativeSize()
		{
		}

		/// <summary>Fades the canvas renderer's alpha to the target over the duration.</summary>
		public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
		{
			m_FadeFrom = canvasRenderer.m_Alpha;
			m_FadeTo = alpha;
			m_FadeDuration = duration;
			m_FadeElapsed = 0f;
			m_FadeUnscaled = ignoreTimeScale;
			if (duration <= 0f)
			{
				canvasRenderer.SetAlpha(alpha);
				m_FadeElapsed = -1f;
			}
		}

		void IEngineTick.EngineTick()
		{
			if (m_FadeElapsed < 0f)
			{
				return;
			}
			m_FadeElapsed += m_FadeUnscaled ? Time.unscaledDeltaTime : Time.deltaTime;
			float t = Mathf.Clamp01(m_FadeElapsed / m_FadeDuration);
			canvasRenderer.SetAlpha(Mathf.Lerp(m_FadeFrom, m_FadeTo, t));
			if (t >= 1f)
			{
				m_FadeElapsed = -1f;
			}
		}
	}

	public abstract class MaskableGraphic : Graphic
	{
	}

	public class Text : MaskableGraphic
	{
		internal string m_Text = "";

		public virtual string text
		{
			get { return m_Text; }
			set { m_Text = value ?? ""; }
		}
	}

	public class Image : MaskableGraphic
	{
		internal Sprite m_Sprite;
		internal float m_FillAmount = 1f;

		public Sprite sprite
		{
			get { return m_Sprite; }
			set { m_Sprite = value; }
		}

		public float fillAmount
		{
			get { return m_FillAmount; }
			set { m_FillAmount = Mathf.Clamp01(value); }
		}
	}

	public class RawImage : MaskableGraphic
	{
	}
}
