// Stand-in of Unity's GameObject for running the game without the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum SendMessageOptions
	{
		RequireReceiver = 0,
		DontRequireReceiver = 1
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_Components = new List<Component>();
		internal Transform m_Transform;
		internal bool m_ActiveSelf = true;
		internal bool m_IsTemplate;
		internal bool m_DontDestroyOnLoad;
		int m_Layer;
		string m_Tag = "Untagged";

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name) : this(name, false)
		{
			World.AddRoot(this);
		}

		/// <summary>An object outside the scene's root list (being built from JSON or as a prefab template).</summary>
		internal GameObject(string name, bool template)
		{
			this.name = name;
			m_IsTemplate = template;
			// Every object gets a RectTransform here, while a GameObject built by Unity's
			// constructor gets a plain Transform.
			m_Transform = new RectTransform();
			World.Attach(m_Transform, this);
		}

		public Transform transform => m_Transform;

		public GameObject gameObject => this;

		public int layer
		{
			get { return m_Layer; }
			// Any int is stored here, while Unity accepts only layers 0 to 31 and logs an error
			// for any other value.
			set { m_Layer = value; }
		}

		public string tag
		{
			get { return m_Tag; }
			// Any string is taken as the tag here, while Unity throws when the tag is not defined
			// in the project's tag list.
			set { m_Tag = value ?? "Untagged"; }
		}

		public bool activeSelf => m_ActiveSelf;

		public bool activeInHierarchy => !m_IsTemplate && !m_Destroyed && ActiveChain;

		/// <summary>activeSelf here and in every parent (what a template's activity would be in a scene).</summary>
		internal bool ActiveChain
		{
			get
			{
				for (Transform t = m_Transform; t != null; t = t.m_Parent)
				{
					if (!t.m_GameObject.m_ActiveSelf)
					{
						return false;
					}
				}
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (m_ActiveSelf == value)
			{
				return;
			}
			bool was = activeInHierarchy;
			m_ActiveSelf = value;
			bool now = activeInHierarchy;
			if (was != now)
			{
				if (now)
				{
					World.Activate(this);
				}
				else
				{
					World.Deactivate(this);
				}
			}
		}

		internal bool CompareTag(string tag)
		{
			return m_Tag == tag;
		}

		internal Component GetComponent(Type type)
		{
			foreach (Component c in m_Components)
			{
				if (!c.m_Destroyed && type.IsInstanceOfType(c))
				{
					return c;
				}
			}
			return null;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in m_Components)
			{
				if (!c.m_Destroyed && c is T t)
				{
					return t;
				}
			}
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			List<T> list = new List<T>();
			foreach (Component c in m_Components)
			{
				if (!c.m_Destroyed && c is T t)
				{
					list.Add(t);
				}
			}
			return list.ToArray();
		}

		public T GetComponentInChildren<T>()
		{
			List<T> list = new List<T>();
			World.Collect(this, list, false, true);
			return list.Count > 0 ? list[0] : default(T);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> list = new List<T>();
			World.Collect(this, list, includeInactive, false);
			return list.ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)World.AddComponent(this, typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			return World.AddComponent(this, componentType);
		}

		public void SendMessage(string methodName)
		{
			Messages.SendMessage(this, methodName, null, false, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Messages.SendMessage(this, methodName, value, true, options);
		}

		/// <summary>The first active object with this name, or at this path when the name holds '/'.</summary>
		public static GameObject Find(string name)
		{
			return World.FindActive(name);
		}
	}
}
