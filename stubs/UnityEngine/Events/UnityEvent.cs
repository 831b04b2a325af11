// Stand-in of Unity's UnityEvent (persistent calls wired in a prefab plus listeners added by code) for running the game without the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
	public delegate void UnityAction<T0>(T0 arg0);

	/// <summary>One call wired in a prefab: a method of a component (or of the object) with an optional fixed argument.</summary>
	internal sealed class PersistentCall
	{
		internal Object Target;
		internal string Method;
		internal object Argument;
		internal bool HasArgument;

		internal PersistentCall Copy(Dictionary<Object, Object> map)
		{
			return new PersistentCall
			{
				Target = (Object)Serialization.CopyValue(Target, map, 0),
				Method = Method,
				Argument = Argument is Object o ? Serialization.CopyValue(o, map, 0) : Argument,
				HasArgument = HasArgument
			};
		}

		/// <summary>The target's public or private method of that name taking the given number of parameters.</summary>
		internal static MethodInfo FindMethod(Type type, string name, int parameters)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (m.Name == name && m.GetParameters().Length == parameters && !m.IsGenericMethodDefinition)
					{
						return m;
					}
				}
			}
			return null;
		}

		internal void Invoke(object dynamicArg, bool hasDynamicArg)
		{
			if (!Target)
			{
				return;
			}
			MethodInfo m = null;
			object[] args = null;
			if (HasArgument)
			{
				m = FindMethod(Target.GetType(), Method, 1);
				args = new object[] { Argument };
			}
			else
			{
				if (hasDynamicArg)
				{
					m = FindMethod(Target.GetType(), Method, 1);
					args = new object[] { dynamicArg };
				}
				if (m == null)
				{
					m = FindMethod(Target.GetType(), Method, 0);
					args = null;
				}
			}
			if (m == null)
			{
				Debug.LogError("UnityEvent: no method " + Method + " on " + Target.GetType().Name + " " + Target.name);
				return;
			}
			if (args != null)
			{
				args[0] = Convert(args[0], m.GetParameters()[0].ParameterType);
			}
			try
			{
				m.Invoke(Target, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException ?? e;
			}
		}

		static object Convert(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value))
			{
				return value ?? (type.IsValueType ? Activator.CreateInstance(type) : null);
			}
			if (type.IsEnum)
			{
				return Enum.ToObject(type, System.Convert.ToInt64(value));
			}
			return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
		}
	}

	public abstract class UnityEventBase
	{
		internal readonly List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();
		internal readonly List<Delegate> m_Listeners = new List<Delegate>();

		/// <summary>A new event of the same type holding the same persistent calls (runtime listeners are not copied).</summary>
		internal UnityEventBase Copy(Dictionary<Object, Object> map)
		{
			UnityEventBase copy = (UnityEventBase)Activator.CreateInstance(GetType(), true);
			foreach (PersistentCall call in m_PersistentCalls)
			{
				copy.m_PersistentCalls.Add(call.Copy(map));
			}
			return copy;
		}

		/// <summary>Persistent calls first, then the listeners added by code, as Unity does.</summary>
		internal void InvokeAll(object arg, bool hasArg)
		{
			foreach (PersistentCall call in m_PersistentCalls.ToArray())
			{
				call.Invoke(arg, hasArg);
			}
			foreach (Delegate listener in m_Listeners.ToArray())
			{
				try
				{
					listener.DynamicInvoke(hasArg ? new object[] { arg } : null);
				}
				catch (TargetInvocationException e)
				{
					throw e.InnerException ?? e;
				}
			}
		}
	}

	public class UnityEvent : UnityEventBase
	{
		internal void Invoke()
		{
			InvokeAll(null, false);
		}
	}

	public abstract class UnityEvent<T0> : UnityEventBase
	{
		public void AddListener(UnityAction<T0> call)
		{
			m_Listeners.Add(call);
		}

		internal void Invoke(T0 arg0)
		{
			InvokeAll(arg0, true);
		}
	}
}
