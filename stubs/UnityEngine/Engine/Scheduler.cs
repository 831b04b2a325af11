// Stand-in of Unity's coroutine and Invoke scheduling for running the game without the engine.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class Scheduler
	{
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<Pending> s_Invokes = new List<Pending>();

		sealed class Pending
		{
			internal MonoBehaviour Owner;
			internal string Method;
			internal double At;
			internal float Repeat;
		}

		internal static void Reset()
		{
			s_Coroutines.Clear();
			s_Invokes.Clear();
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null)
			{
				return null;
			}
			if (owner.m_GameObject == null || !owner.m_GameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { m_Owner = owner, m_Routine = routine };
			s_Coroutines.Add(c);
			Step(c);
			return c;
		}

		/// <summary>Runs the routine to its next yield and records what it waits for.</summary>
		static void Step(Coroutine c)
		{
			c.m_WaitFor = null;
			c.m_EndOfFrame = false;
			c.m_WaitUntil = 0;
			bool more;
			try
			{
				more = c.m_Routine.MoveNext();
			}
			catch (Exception e)
			{
				Log.Exception(e);
				more = false;
			}
			if (!more)
			{
				c.m_Done = true;
				s_Coroutines.Remove(c);
				// A coroutine waiting on this one goes on at once, as in Unity.
				foreach (Coroutine waiting in s_Coroutines.ToArray())
				{
					if (waiting.m_WaitFor == c && Alive(waiting) && Time.frameCount > waiting.m_YieldFrame)
					{
						Step(waiting);
					}
				}
				return;
			}
			c.m_YieldFrame = Time.frameCount;
			object y = c.m_Routine.Current;
			switch (y)
			{
				case WaitForSeconds w:
					c.m_WaitUntil = Time.exactTime + w.m_Seconds;
					break;
				case WaitForEndOfFrame _:
					c.m_EndOfFrame = true;
					break;
				case Coroutine _:
				case WWW _:
				case AsyncOperation _:
					c.m_WaitFor = y;
					break;
				case IEnumerator nested:
					c.m_WaitFor = StartCoroutine(c.m_Owner, nested);
					break;
			}
		}

		static bool Ready(Coroutine c)
		{
			if (Time.frameCount <= c.m_YieldFrame)
			{
				return false;
			}
			switch (c.m_WaitFor)
			{
				case Coroutine inner:
					return inner.m_Done;
				case WWW www:
					return www.isDone;
				case AsyncOperation op:
					return op.isDone;
			}
			return Time.Reached(c.m_WaitUntil);
		}

		static bool Alive(Coroutine c)
		{
			return !c.m_Done && !c.m_Owner.m_Destroyed;
		}

		/// <summary>Resumes every coroutine whose wait is over (after Update, as Unity does).</summary>
		internal static void RunCoroutines()
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (!Alive(c))
				{
					s_Coroutines.Remove(c);
				}
				else if (!c.m_EndOfFrame && Ready(c))
				{
					Step(c);
				}
			}
		}

		internal static void RunEndOfFrame()
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (Alive(c) && c.m_EndOfFrame)
				{
					Step(c);
				}
			}
		}

		internal static void StopAll(MonoBehaviour owner)
		{
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (c.m_Owner == (object)owner)
				{
					c.m_Done = true;
					s_Coroutines.Remove(c);
				}
			}
		}

		internal static void Invoke(MonoBehaviour owner, string method, float time, float repeat)
		{
			s_Invokes.Add(new Pending { Owner = owner, Method = method, At = Time.exactTime + time, Repeat = repeat });
		}

		/// <summary>Cancels the owner's pending Invokes of that method, or all of them when method is null.</summary>
		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			s_Invokes.RemoveAll(p => p.Owner == (object)owner && (method == null || p.Method == method));
		}

		internal static void RunInvokes()
		{
			foreach (Pending p in s_Invokes.ToArray())
			{
				if (!s_Invokes.Contains(p))
				{
					continue;
				}
				if (p.Owner.m_Destroyed)
				{
					s_Invokes.Remove(p);
					continue;
				}
				if (!Time.Reached(p.At))
				{
					continue;
				}
				if (p.Repeat > 0f)
				{
					p.At += p.Repeat;
				}
				else
				{
					s_Invokes.Remove(p);
				}
				if (!Messages.Call(p.Owner, p.Method))
				{
					Debug.LogError("Trying to Invoke method: " + p.Owner.GetType().Name + "." + p.Method + " couldn't be called.");
				}
			}
		}
	}
}
