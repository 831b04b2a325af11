// Stand-in of Unity's serializer rules (which fields a prefab keeps, Instantiate's deep copy) for running the game without the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
	internal static class Serialization
	{
		const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		const int MaxDepth = 7;
		static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();

		/// <summary>Types of the engine stand-in and of the plug-in stand-ins (their state is all copied).</summary>
		internal static bool IsEngineType(Type t)
		{
			return t.Assembly == typeof(Object).Assembly || t.Assembly.GetName().Name == "Plugins";
		}

		static bool IsBase(Type t)
		{
			return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)
				|| t == typeof(ScriptableObject) || t == typeof(object) || t == typeof(Transform) || t == typeof(RectTransform);
		}

		/// <summary>The fields a prefab stores: public or [SerializeField], not static, not [NonSerialized];
		/// for stand-in types every field but [NonSerialized] ones.</summary>
		internal static FieldInfo[] Fields(Type type)
		{
			if (s_Fields.TryGetValue(type, out FieldInfo[] found))
			{
				return found;
			}
			List<FieldInfo> list = new List<FieldInfo>();
			for (Type t = type; t != null && !IsBase(t); t = t.BaseType)
			{
				bool engine = IsEngineType(t);
				foreach (FieldInfo f in t.GetFields(Declared))
				{
					if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsLiteral || f.IsInitOnly)
					{
						continue;
					}
					if (!engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField), true))
					{
						continue;
					}
					if (CanSerialize(f.FieldType))
					{
						list.Add(f);
					}
				}
			}
			found = list.ToArray();
			s_Fields[type] = found;
			return found;
		}

		internal static bool CanSerialize(Type t)
		{
			// Every struct is accepted here, whether or not it is marked [Serializable], and so
			// are types such as DateTime and nullable types. Unity stores only its own structs and
			// custom ones marked [Serializable].
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType)
			{
				return true;
			}
			if (typeof(Object).IsAssignableFrom(t) || typeof(UnityEventBase).IsAssignableFrom(t))
			{
				return true;
			}
			// A jagged array such as int[][] or a List<List<int>> is accepted, because only the
			// outer container is checked. Unity does not store nested containers.
			if (t.IsArray)
			{
				return t.GetArrayRank() == 1 && CanSerialize(t.GetElementType());
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				return CanSerialize(t.GetGenericArguments()[0]);
			}
			return IsSerializableClass(t);
		}

		internal static bool IsSerializableClass(Type t)
		{
			return t.IsClass && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false)
				&& !typeof(Delegate).IsAssignableFrom(t) && !typeof(IEnumerable).IsAssignableFrom(t)
				&& t.Namespace?.StartsWith("System") != true;
		}

		internal static object New(Type t)
		{
			return Activator.CreateInstance(t, true);
		}

		/// <summary>A new instance for a stored value, or null when its constructor fails.</summary>
		static object TryNew(Type t)
		{
			try
			{
				return New(t);
			}
			catch (Exception e) when (e is TargetInvocationException || e is MissingMethodException || e is MemberAccessException)
			{
				return null;
			}
		}

		/// <summary>As Unity's serializer leaves them: strings "", lists and arrays empty, [Serializable] classes created.</summary>
		internal static void FillDefaults(object target)
		{
			FillDefaults(target, 0);
		}

		static void FillDefaults(object target, int depth)
		{
			if (IsEngineType(target.GetType()))
			{
				return;
			}
			foreach (FieldInfo f in Fields(target.GetType()))
			{
				Type t = f.FieldType;
				object value = f.GetValue(target);
				if (value != null)
				{
					if (depth < MaxDepth && IsSerializableClass(t))
					{
						FillDefaults(value, depth + 1);
					}
					continue;
				}
				if (t == typeof(string))
				{
					f.SetValue(target, "");
				}
				else if (t.IsArray)
				{
					f.SetValue(target, Array.CreateInstance(t.GetElementType(), 0));
				}
				else if ((t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) || (typeof(UnityEventBase).IsAssignableFrom(t) && !t.IsAbstract))
				{
					f.SetValue(target, TryNew(t));
				}
				else if (depth < MaxDepth && IsSerializableClass(t))
				{
					object inner = TryNew(t);
					if (inner != null)
					{
						FillDefaults(inner, depth + 1);
						f.SetValue(target, inner);
					}
				}
			}
		}

		/// <summary>Copies the stored fields of one object onto another of the same type.</summary>
		internal static void CopyFields(object source, object target, Dictionary<Object, Object> map)
		{
			foreach (FieldInfo f in Fields(source.GetType()))
			{
				if (typeof(Delegate).IsAssignableFrom(f.FieldType))
				{
					continue;
				}
				f.SetValue(target, CopyValue(f.GetValue(source), map, 0));
			}
		}

		/// <summary>A copy by value of a stored value; objects inside the copied tree become their copies.</summary>
		internal static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
		{
			switch (value)
			{
				case null:
					return null;
				case Object o:
					return map != null && map.TryGetValue(o, out Object copy) ? copy : o;
				case string _:
					return value;
				case UnityEventBase e:
					return e.Copy(map);
				case Array array:
				{
					Array result = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
					for (int i = 0; i < array.Length; i++)
					{
						result.SetValue(CopyValue(array.GetValue(i), map, depth + 1), i);
					}
					return result;
				}
			}
			Type t = value.GetType();
			if (t.IsValueType)
			{
				// A struct is copied only shallowly, so arrays, lists and object references inside
				// it stay shared with the source and are not remapped. Unity's Instantiate copies
				// such fields and remaps those references.
				return value;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList result = (IList)New(t);
				foreach (object item in (IList)value)
				{
					result.Add(CopyValue(item, map, depth + 1));
				}
				return result;
			}
			if (depth < MaxDepth && IsSerializableClass(t))
			{
				object result = TryNew(t);
				if (result != null)
				{
					CopyFields(value, result, map);
				}
				return result;
			}
			return null;
		}
	}
}
