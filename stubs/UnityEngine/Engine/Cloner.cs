// Stand-in of Unity's Instantiate (deep copy of an object tree with its components and stored fields) for running the game without the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	internal static class Cloner
	{
		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (!original)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject go = original as GameObject ?? (original as Component)?.m_GameObject;
			if (go == null)
			{
				Object copy = original.CloneAsset();
				copy.m_InstanceID = World.NewInstanceId();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject clone = CopyTree(go, map);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is Component source && !(source is Transform))
				{
					CopyComponent(source, (Component)pair.Value, map);
				}
			}
			Transform t = clone.m_Transform;
			t.m_LocalPosition = position ?? go.m_Transform.position;
			t.m_LocalRotation = rotation ?? go.m_Transform.rotation;
			t.m_LocalScale = go.m_Transform.m_LocalScale;
			clone.name = go.name + "(Clone)";
			World.MakeLive(clone);
			World.AddRoot(clone);
			if (clone.activeInHierarchy)
			{
				World.Activate(clone);
			}
			return map[original];
		}

		/// <summary>Copies objects, transforms and empty components (built outside the scene, no messages).</summary>
		static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name, true);
			copy.m_ActiveSelf = source.m_ActiveSelf;
			copy.layer = source.layer;
			copy.tag = source.tag;
			map[source] = copy;
			Transform st = source.m_Transform, ct = copy.m_Transform;
			map[st] = ct;
			ct.m_LocalPosition = st.m_LocalPosition;
			ct.m_LocalRotation = st.m_LocalRotation;
			ct.m_LocalScale = st.m_LocalScale;
			((RectTransform)ct).m_SizeDelta = ((RectTransform)st).m_SizeDelta;
			foreach (Component c in source.m_Components)
			{
				if (c is Transform || c.m_Destroyed)
				{
					continue;
				}
				Component d = (Component)Activator.CreateInstance(c.GetType(), true);
				World.Attach(d, copy);
				map[c] = d;
			}
			foreach (Transform child in st.m_Children)
			{
				if (child.m_GameObject.m_Destroyed)
				{
					continue;
				}
				GameObject childCopy = CopyTree(child.m_GameObject, map);
				childCopy.m_Transform.m_Parent = ct;
				ct.m_Children.Add(childCopy.m_Transform);
			}
			return copy;
		}

		static void CopyComponent(Component source, Component target, Dictionary<Object, Object> map)
		{
			if (source is Behaviour sb)
			{
				((Behaviour)target).m_Enabled = sb.m_Enabled;
			}
			Serialization.CopyFields(source, target, map);
		}
	}
}
