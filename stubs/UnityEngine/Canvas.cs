// Stand-in of Unity's Canvas, CanvasRenderer and CanvasGroup for running the game without the engine.
namespace UnityEngine
{
	public class Canvas : Behaviour
	{
	}

	public sealed class CanvasRenderer : Component
	{
		internal float m_Alpha = 1f;

		public void SetAlpha(float alpha)
		{
			m_Alpha = alpha;
		}
	}

	/// <summary>Decides whether taps reach the controls below it (see EngineHost.Click).</summary>
	public sealed class CanvasGroup : Behaviour
	{
		internal bool m_Interactable = true;
		internal bool m_BlocksRaycasts = true;
		internal bool m_IgnoreParentGroups;

		internal bool interactable
		{
			get { return m_Interactable; }
			set { m_Interactable = value; }
		}

		public bool blocksRaycasts
		{
			get { return m_BlocksRaycasts; }
			set { m_BlocksRaycasts = value; }
		}

		public bool ignoreParentGroups
		{
			get { return m_IgnoreParentGroups; }
			set { m_IgnoreParentGroups = value; }
		}
	}
}
