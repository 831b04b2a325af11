// Stand-in of Unity's message dispatch (methods found by name through reflection, any access level) for running the game without the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class Messages
	{
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<(Type, string), MethodInfo[]> s_Cache = new Dictionary<(Type, string), MethodInfo[]>();

		/// <summary>Methods of that name with at most one parameter, in the class and its bases up to MonoBehaviour.</summary>
		static MethodInfo[] Find(Type type, string name)
		{
			if (s_Cache.TryGetValue((type, name), out MethodInfo[] found))
			{
				return found;
			}
			List<MethodInfo> list = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject) && t != typeof(Object); t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(Declared))
				{
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition)
					{
						if (!list.Exists(e => e.GetBaseDefinition() == m.GetBaseDefinition()))
						{
							list.Add(m);
						}
					}
				}
			}
			found = list.ToArray();
			s_Cache[(type, name)] = found;
			return found;
		}

		static MethodInfo Pick(MethodInfo[] methods, bool hasArg)
		{
			MethodInfo best = null;
			foreach (MethodInfo m in methods)
			{
				int n = m.GetParameters().Length;
				if ((n == 1) == hasArg)
				{
					return m;
				}
				best ??= m;
			}
			return best;
		}

		internal static bool Has(Object target, string name)
		{
			return Find(target.GetType(), name).Length > 0;
		}

		internal static bool Call(Object target, string name)
		{
			return Call(target, name, null, false);
		}

		/// <summary>Calls the named method; a coroutine method is started as a coroutine. Exceptions are logged.</summary>
		internal static bool Call(Object target, string name, object arg, bool hasArg)
		{
			MethodInfo m = Pick(Find(target.GetType(), name), hasArg);
			if (m == null)
			{
				return false;
			}
			ParameterInfo[] ps = m.GetParameters();
			object[] args = null;
			// With no argument given, a method that takes one parameter still runs here, with null
			// or the parameter type's default value. Unity instead logs that the function requires
			// a parameter and does not call it.
			if (ps.Length == 1)
			{
				object value = arg;
				Type pt = ps[0].ParameterType;
				if (value == null && pt.IsValueType)
				{
					value = Activator.CreateInstance(pt);
				}
				args = new object[] { value };
			}
			try
			{
				object result = m.Invoke(target, args);
				if (result is IEnumerator routine && target is MonoBehaviour mb)
				{
					Scheduler.StartCoroutine(mb, routine);
				}
			}
			catch (TargetInvocationException e)
			{
				Log.Exception(e.InnerException ?? e);
			}
			catch (ArgumentException e)
			{
				Log.Exception(e);
			}
			return true;
		}

		internal static void SendMessage(GameObject go, string name, object value, bool hasValue, SendMessageOptions options)
		{
			bool received = false;
			if (go.activeInHierarchy)
			{
				foreach (Component c in go.m_Components.ToArray())
				{
					if (c is MonoBehaviour mb && !mb.m_Destroyed && Has(mb, name))
					{
						Call(mb, name, value, hasValue);
						received = true;
					}
				}
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + name + " has no receiver!");
			}
		}
	}
}
