// Stand-in of Unity's scene and object lifecycle (roots, Awake/OnEnable/Start/OnDisable/OnDestroy, Destroy at end of frame) for running the game without the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>Components with per-frame engine work (animation time, audio play time, fades).</summary>
	internal interface IEngineTick
	{
		void EngineTick();
	}

	internal static class World
	{
		internal static readonly List<GameObject> Roots = new List<GameObject>();
		internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
		internal static readonly List<Component> Tickers = new List<Component>();
		internal static readonly List<Component> Colliders = new List<Component>();
		internal static readonly List<Component> Cameras = new List<Component>();
		static readonly List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
		static readonly List<Object> s_DestroyQueue = new List<Object>();
		static int s_NextInstanceId;

		/// <summary>Removes that very object (a destroyed object equals every other destroyed one).</summary>
		internal static void RemoveRef<T>(List<T> list, T item) where T : class
		{
			int i = list.FindIndex(x => ReferenceEquals(x, item));
			if (i >= 0)
			{
				list.RemoveAt(i);
			}
		}

		internal static int NewInstanceId()
		{
			return ++s_NextInstanceId;
		}

		/// <summary>Drops the whole scene without messages (a fresh start of the engine).</summary>
		internal static void Reset()
		{
			foreach (GameObject root in Roots.ToArray())
			{
				MarkDestroyed(root);
			}
			foreach (MonoBehaviour mb in Behaviours)
			{
				mb.m_Destroyed = true;
			}
			Roots.Clear();
			Behaviours.Clear();
			Tickers.Clear();
			Colliders.Clear();
			Cameras.Clear();
			s_PendingStart.Clear();
			s_DestroyQueue.Clear();
			s_NextInstanceId = 0;
		}

		static void MarkDestroyed(GameObject go)
		{
			go.m_Destroyed = true;
			foreach (Component c in go.m_Components)
			{
				c.m_Destroyed = true;
			}
			foreach (Transform child in go.m_Transform.m_Children)
			{
				MarkDestroyed(child.m_GameObject);
			}
		}

		internal static void AddRoot(GameObject go)
		{
			if (!go.m_IsTemplate && !Roots.Exists(r => ReferenceEquals(r, go)))
			{
				Roots.Add(go);
			}
		}

		/// <summary>Adds a component to an object without lifecycle messages.</summary>
		internal static void Attach(Component c, GameObject go)
		{
			c.m_GameObject = go;
			go.m_Components.Add(c);
			if (!go.m_IsTemplate)
			{
				Register(c);
			}
		}

		static void Register(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				Behaviours.Add(mb);
			}
			if (c is IEngineTick)
			{
				Tickers.Add(c);
			}
			if (c is Collider)
			{
				Colliders.Add(c);
			}
			if (c is Camera)
			{
				Cameras.Add(c);
			}
		}

		/// <summary>A template tree (prefab) becomes a live tree (an Instantiate copy or a scene root).</summary>
		internal static void MakeLive(GameObject go)
		{
			go.m_IsTemplate = false;
			foreach (Component c in go.m_Components)
			{
				Register(c);
			}
			foreach (Transform child in go.m_Transform.m_Children)
			{
				MakeLive(child.m_GameObject);
			}
		}

		internal static Component AddComponent(GameObject go, Type type)
		{
			if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
			{
				Debug.LogError("AddComponent: " + (type == null ? "null" : type.Name) + " is not a component type");
				return null;
			}
			Component c = CreateComponent(go, type);
			if (go.activeInHierarchy)
			{
				Wake(c);
			}
			return c;
		}

		/// <summary>Creates the component (and the ones its RequireComponent names, listed in required) on the
		/// object, no messages.</summary>
		internal static Component CreateComponent(GameObject go, Type type, List<Component> required = null)
		{
			if (typeof(Transform).IsAssignableFrom(type))
			{
				return go.m_Transform;
			}
			foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				// Only the first type of each RequireComponent is added; Unity's attribute can
				// name up to three and adds them all.
				if (req.m_Type0 != null && go.GetComponent(req.m_Type0) == null)
				{
					required?.Add(CreateComponent(go, req.m_Type0, required));
				}
			}
			Component c = (Component)Activator.CreateInstance(type, true);
			Serialization.FillDefaults(c);
			Attach(c, go);
			return c;
		}

		/// <summary>The object has just become active in the hierarchy: wake every component below it.</summary>
		internal static void Activate(GameObject go)
		{
			List<Component> list = new List<Component>();
			CollectLive(go, list);
			foreach (Component c in list)
			{
				Wake(c);
			}
		}

		static void CollectLive(GameObject go, List<Component> list)
		{
			if (!go.m_ActiveSelf)
			{
				return;
			}
			list.AddRange(go.m_Components);
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
			{
				CollectLive(child.m_GameObject, list);
			}
		}

		/// <summary>Awake once, then OnEnable when the component is switched on.</summary>
		internal static void Wake(Component c)
		{
			if (c.m_Destroyed || c.m_GameObject == null || !c.m_GameObject.activeInHierarchy)
			{
				return;
			}
			if (!c.m_Awoken)
			{
				c.m_Awoken = true;
				c.EngineAwake();
				if (c is MonoBehaviour awake)
				{
					Messages.Call(awake, "Awake");
				}
			}
			if (c.m_Destroyed || !c.m_GameObject.activeInHierarchy)
			{
				return;
			}
			if (!c.m_EnabledActive && c.EnabledForLifecycle)
			{
				Enable(c);
			}
		}

		static void Enable(Component c)
		{
			c.m_EnabledActive = true;
			c.EngineEnable();
			if (c is MonoBehaviour mb)
			{
				Messages.Call(mb, "OnEnable");
				if (!mb.m_Started)
				{
					s_PendingStart.Add(mb);
				}
			}
		}

		static void Disable(Component c)
		{
			c.m_EnabledActive = false;
			c.EngineDisable();
			if (c is MonoBehaviour mb)
			{
				Messages.Call(mb, "OnDisable");
			}
		}

		/// <summary>The object has just become inactive in the hierarchy: OnDisable below it, coroutines stop.</summary>
		internal static void Deactivate(GameObject go)
		{
			List<Component> list = new List<Component>();
			CollectAll(go, list);
			foreach (Component c in list)
			{
				if (c.m_EnabledActive && !c.m_Destroyed)
				{
					Disable(c);
				}
				if (c is MonoBehaviour mb)
				{
					Scheduler.StopAll(mb);
				}
			}
		}

		internal static void CollectAll(GameObject go, List<Component> list)
		{
			list.AddRange(go.m_Components);
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
			{
				CollectAll(child.m_GameObject, list);
			}
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!b.m_Awoken || b.m_Destroyed || b.m_GameObject == null || !b.m_GameObject.activeInHierarchy)
			{
				return;
			}
			if (b.enabled && !b.m_EnabledActive)
			{
				Enable(b);
			}
			else if (!b.enabled && b.m_EnabledActive)
			{
				Disable(b);
			}
		}

		/// <summary>Start for every component switched on since the last call, before its first Update.</summary>
		internal static void RunStarts()
		{
			for (int round = 0; round < 16 && s_PendingStart.Count > 0; round++)
			{
				MonoBehaviour[] pending = s_PendingStart.ToArray();
				s_PendingStart.Clear();
				foreach (MonoBehaviour mb in pending)
				{
					if (mb.m_Destroyed || mb.m_Started || !mb.m_EnabledActive)
					{
						continue;
					}
					mb.m_Started = true;
					Messages.Call(mb, "Start");
				}
			}
		}

		/// <summary>Calls a message on every started, switched-on behaviour that defines it.</summary>
		internal static void RunUpdate(string message)
		{
			foreach (MonoBehaviour mb in Behaviours.ToArray())
			{
				if (mb.m_Started && mb.m_EnabledActive && !mb.m_Destroyed && Messages.Has(mb, message))
				{
					Messages.Call(mb, message);
				}
			}
		}

		internal static void RunTicks()
		{
			foreach (Component c in Tickers.ToArray())
			{
				if (!c.m_Destroyed && c.m_EnabledActive)
				{
					((IEngineTick)c).EngineTick();
				}
			}
		}

		/// <summary>A message with an optional argument to every awake behaviour in an active object.</summary>
		internal static void Broadcast(string message, object arg, bool hasArg)
		{
			foreach (MonoBehaviour mb in Behaviours.ToArray())
			{
				if (mb.m_Awoken && !mb.m_Destroyed && mb.m_GameObject.activeInHierarchy && Messages.Has(mb, message))
				{
					Messages.Call(mb, message, arg, hasArg);
				}
			}
		}

		internal static void QueueDestroy(Object obj)
		{
			if (!ReferenceEquals(obj, null) && !obj.m_Destroyed && !s_DestroyQueue.Exists(o => ReferenceEquals(o, obj)))
			{
				s_DestroyQueue.Add(obj);
			}
		}

		internal static void FlushDestroyQueue()
		{
			while (s_DestroyQueue.Count > 0)
			{
				Object[] queue = s_DestroyQueue.ToArray();
				s_DestroyQueue.Clear();
				foreach (Object obj in queue)
				{
					DestroyNow(obj);
				}
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.m_Destroyed)
			{
				return;
			}
			if (obj is GameObject go)
			{
				DestroyGameObject(go);
			}
			else if (obj is Transform)
			{
				Debug.LogError("Destroying the Transform component is not permitted; destroy the GameObject instead.");
			}
			else if (obj is Component c)
			{
				DestroyComponent(c);
			}
			else
			{
				// Other objects only get the flag; Unity also sends OnDisable and OnDestroy to a
				// ScriptableObject destroyed this way.
				obj.m_Destroyed = true;
			}
		}

		static void DestroyGameObject(GameObject go)
		{
			List<Component> list = new List<Component>();
			CollectAll(go, list);
			foreach (Component c in list)
			{
				if (c.m_EnabledActive && !c.m_Destroyed)
				{
					Disable(c);
				}
			}
			foreach (Component c in list)
			{
				if (c.m_Awoken && !c.m_Destroyed && c is MonoBehaviour mb)
				{
					Messages.Call(mb, "OnDestroy");
				}
			}
			foreach (Component c in list)
			{
				Forget(c);
			}
			MarkDestroyed(go);
			Detach(go.m_Transform);
		}

		static void DestroyComponent(Component c)
		{
			if (c.m_EnabledActive)
			{
				Disable(c);
			}
			if (c.m_Awoken && c is MonoBehaviour mb)
			{
				Messages.Call(mb, "OnDestroy");
			}
			Forget(c);
			if (c.m_GameObject != null)
			{
				RemoveRef(c.m_GameObject.m_Components, c);
			}
			c.m_Destroyed = true;
		}

		static void Forget(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				Scheduler.StopAll(mb);
				Scheduler.CancelInvoke(mb, null);
				RemoveRef(Behaviours, mb);
			}
			if (c is IEngineTick)
			{
				RemoveRef(Tickers, c);
			}
			if (c is Collider)
			{
				RemoveRef(Colliders, c);
			}
			if (c is Camera)
			{
				RemoveRef(Cameras, c);
			}
		}

		static void Detach(Transform t)
		{
			if (t.m_Parent != null)
			{
				RemoveRef(t.m_Parent.m_Children, t);
				t.m_Parent = null;
			}
			else
			{
				RemoveRef(Roots, t.m_GameObject);
			}
		}

		/// <summary>Destroys every root that is not kept across scene loads.</summary>
		internal static void DestroySceneRoots()
		{
			foreach (GameObject root in Roots.ToArray())
			{
				if (!root.m_DontDestroyOnLoad)
				{
					DestroyNow(root);
				}
			}
		}

		/// <summary>Destroys everything (quitting).</summary>
		internal static void DestroyAll()
		{
			foreach (GameObject root in Roots.ToArray())
			{
				DestroyNow(root);
			}
		}

		internal static void SetParent(Transform t, Transform parent, bool worldPositionStays)
		{
			if (parent == t.m_Parent)
			{
				return;
			}
			for (Transform p = parent; p != null; p = p.m_Parent)
			{
				if (p == t)
				{
					Debug.LogError("SetParent: " + t.name + " cannot become a child of itself or of its own child");
					return;
				}
			}
			if (parent != null && parent.m_GameObject.m_IsTemplate != t.m_GameObject.m_IsTemplate)
			{
				Debug.LogError("SetParent: " + t.name + " cannot be put under the prefab " + parent.name);
				return;
			}
			bool wasActive = t.m_GameObject.activeInHierarchy;
			Vector3 pos = t.position;
			Quaternion rot = t.rotation;
			Vector3 scale = t.lossyScale;
			Detach(t);
			if (parent != null)
			{
				t.m_Parent = parent;
				parent.m_Children.Add(t);
			}
			else
			{
				AddRoot(t.m_GameObject);
			}
			if (worldPositionStays)
			{
				t.position = pos;
				t.rotation = rot;
				Vector3 ps = parent != null ? parent.lossyScale : Vector3.one;
				t.m_LocalScale = new Vector3(ps.x == 0f ? 0f : scale.x / ps.x, ps.y == 0f ? 0f : scale.y / ps.y, ps.z == 0f ? 0f : scale.z / ps.z);
			}
			bool nowActive = t.m_GameObject.activeInHierarchy;
			if (wasActive != nowActive)
			{
				if (nowActive)
				{
					Activate(t.m_GameObject);
				}
				else
				{
					Deactivate(t.m_GameObject);
				}
			}
		}

		/// <summary>Components of type T on the object and below; inactive objects only when asked.</summary>
		internal static void Collect<T>(GameObject go, List<T> list, bool includeInactive, bool firstOnly)
		{
			if (!includeInactive && !go.ActiveChain)
			{
				return;
			}
			CollectBelow(go, list, includeInactive, firstOnly);
		}

		static bool CollectBelow<T>(GameObject go, List<T> list, bool includeInactive, bool firstOnly)
		{
			if (!includeInactive && !go.m_ActiveSelf)
			{
				return false;
			}
			foreach (Component c in go.m_Components)
			{
				if (!c.m_Destroyed && c is T t)
				{
					list.Add(t);
					if (firstOnly)
					{
						return true;
					}
				}
			}
			foreach (Transform child in go.m_Transform.m_Children)
			{
				if (CollectBelow(child.m_GameObject, list, includeInactive, firstOnly))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>Objects in hierarchy order: roots in creation order, children in sibling order.</summary>
		internal static IEnumerable<GameObject> AllLive()
		{
			foreach (GameObject root in Roots.ToArray())
			{
				foreach (GameObject go in Walk(root))
				{
					yield return go;
				}
			}
		}

		static IEnumerable<GameObject> Walk(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.m_Transform.m_Children.ToArray())
			{
				foreach (GameObject below in Walk(child.m_GameObject))
				{
					yield return below;
				}
			}
		}

		internal static string PathOf(GameObject go)
		{
			string path = go.name;
			for (Transform t = go.m_Transform.m_Parent; t != null; t = t.m_Parent)
			{
				path = t.m_GameObject.name + "/" + path;
			}
			return path;
		}

		/// <summary>GameObject.Find: a name, or a path from a root ("Root/Child", "/Root/Child") when it holds '/'.</summary>
		internal static GameObject FindActive(string name)
		{
			if (string.IsNullOrEmpty(name))
			{
				return null;
			}
			if (name.Contains("/"))
			{
				string path = name.TrimStart('/');
				foreach (GameObject go in AllLive())
				{
					if (go.activeInHierarchy && PathOf(go) == path)
					{
						return go;
					}
				}
				return null;
			}
			foreach (GameObject go in AllLive())
			{
				if (go.activeInHierarchy && go.name == name)
				{
					return go;
				}
			}
			return null;
		}
	}
}
