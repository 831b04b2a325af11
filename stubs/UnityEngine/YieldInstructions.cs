// Stand-in of Unity's yield instructions (WaitForSeconds, WaitForEndOfFrame, Coroutine, AsyncOperation) for running the game without the engine.
using System.Collections;

namespace UnityEngine
{
	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_Seconds;

		public WaitForSeconds(float seconds)
		{
			m_Seconds = seconds;
		}
	}

	public sealed class WaitForEndOfFrame : YieldInstruction
	{
	}

	/// <summary>A running coroutine: its routine, what it waits for, and whether it has finished.</summary>
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_Owner;
		internal IEnumerator m_Routine;
		internal bool m_Done;
		internal int m_YieldFrame;
		internal double m_WaitUntil;
		internal bool m_EndOfFrame;
		internal object m_WaitFor;

		internal Coroutine()
		{
		}
	}

	/// <summary>A scene load (or an unload request) that finishes on a later frame.</summary>
	public class AsyncOperation : YieldInstruction
	{
		internal bool m_IsDone;
		internal float m_Progress;
		bool m_AllowSceneActivation = true;

		internal AsyncOperation()
		{
		}

		internal bool isDone => m_IsDone;

		public float progress => m_Progress;

		/// <summary>While false a scene load stops at progress 0.9 and the scene is not switched.</summary>
		public bool allowSceneActivation
		{
			get { return m_AllowSceneActivation; }
			set { m_AllowSceneActivation = value; }
		}
	}
}
