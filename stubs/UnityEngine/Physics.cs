// Stand-in of Unity's physics (collider bounds, trigger and collision messages from overlaps, raycasts, Rigidbody bookkeeping) for running the game without the engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RigidbodyConstraints
	{
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezePosition = 14,
		FreezeRotation = 112,
		FreezeAll = 126
	}

	/// <summary>A collider is the axis-aligned box around its shape in world space.</summary>
	public class Collider : Component
	{
		internal bool m_Enabled = true;
		internal bool m_IsTrigger;

		public bool enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}

		internal bool isTrigger
		{
			get { return m_IsTrigger; }
			set { m_IsTrigger = value; }
		}

		/// <summary>The shape as a box in local space (center, size).</summary>
		internal virtual void LocalBox(out Vector3 center, out Vector3 size)
		{
			center = Vector3.zero;
			size = Vector3.one;
		}

		public Bounds bounds
		{
			get
			{
				LocalBox(out Vector3 center, out Vector3 size);
				Transform t = transform;
				Vector3 half = size * 0.5f;
				Vector3 min = new Vector3(float.PositiveInfinity, float.PositiveInfinity, float.PositiveInfinity);
				Vector3 max = -min;
				for (int i = 0; i < 8; i++)
				{
					Vector3 corner = center + new Vector3((i & 1) == 0 ? -half.x : half.x, (i & 2) == 0 ? -half.y : half.y, (i & 4) == 0 ? -half.z : half.z);
					Vector3 p = t.TransformPoint(corner);
					min = Vector3.Min(min, p);
					max = Vector3.Max(max, p);
				}
				Bounds b = new Bounds();
				b.SetMinMax(min, max);
				return b;
			}
		}

		public Vector3 ClosestPointOnBounds(Vector3 position)
		{
			return bounds.ClosestPoint(position);
		}

		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.m_Parent)
				{
					Rigidbody rb = t.m_GameObject.GetComponent<Rigidbody>();
					if (rb != null)
					{
						return rb;
					}
				}
				return null;
			}
		}

		internal bool Live => !m_Destroyed && m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy;
	}

	public class BoxCollider : Collider
	{
		internal Vector3 m_Center = Vector3.zero;
		internal Vector3 m_Size = Vector3.one;

		public Vector3 center
		{
			get { return m_Center; }
			set { m_Center = value; }
		}

		public Vector3 size
		{
			get { return m_Size; }
			set { m_Size = value; }
		}

		internal override void LocalBox(out Vector3 center, out Vector3 size)
		{
			center = m_Center;
			size = m_Size;
		}
	}

	public class CapsuleCollider : Collider
	{
		internal Vector3 m_Center = Vector3.zero;
		internal float m_Radius = 0.5f;
		internal float m_Height = 2f;
		internal int m_Direction = 1;

		internal Vector3 center
		{
			get { return m_Center; }
			set { m_Center = value; }
		}

		public float radius
		{
			get { return m_Radius; }
			set { m_Radius = value; }
		}

		internal float height
		{
			get { return m_Height; }
			set { m_Height = value; }
		}

		internal override void LocalBox(out Vector3 center, out Vector3 size)
		{
			center = m_Center;
			float d = m_Radius * 2f, h = Math.Max(m_Height, d);
			size = new Vector3(m_Direction == 0 ? h : d, m_Direction == 1 ? h : d, m_Direction == 2 ? h : d);
		}
	}

	/// <summary>State only: nothing moves a body but the game (MovePosition, position) — no gravity or drag.</summary>
	public sealed class Rigidbody : Component
	{
		internal Vector3 m_Velocity;
		internal Vector3 m_AngularVelocity;
		internal float m_Mass = 1f;
		internal bool m_IsKinematic;
		internal bool m_UseGravity = true;
		internal bool m_DetectCollisions = true;
		internal RigidbodyConstraints m_Constraints;

		public Vector3 velocity
		{
			get { return m_Velocity; }
			set { m_Velocity = value; }
		}

		public Vector3 angularVelocity
		{
			get { return m_AngularVelocity; }
			set { m_AngularVelocity = value; }
		}

		public bool useGravity
		{
			get { return m_UseGravity; }
			set { m_UseGravity = value; }
		}

		public bool detectCollisions
		{
			get { return m_DetectCollisions; }
			set { m_DetectCollisions = value; }
		}

		public RigidbodyConstraints constraints
		{
			get { return m_Constraints; }
			set { m_Constraints = value; }
		}

		public Vector3 position
		{
			get { return transform.position; }
			set { transform.position = value; }
		}

		public void MovePosition(Vector3 position)
		{
			// The transform moves at once here; Unity applies MovePosition during the next physics
			// step.
			transform.position = position;
		}

		/// <summary>A continuous force over one physics step: the velocity changes by force / mass × step.</summary>
		public void AddForce(Vector3 force)
		{
			if (!m_IsKinematic)
			{
				m_Velocity += force * (Time.fixedDeltaTime / (m_Mass > 0f ? m_Mass : 1f));
			}
		}

		public bool IsSleeping()
		{
			return m_Velocity.sqrMagnitude < 1E-4f && m_AngularVelocity.sqrMagnitude < 1E-4f;
		}
	}

	public struct RaycastHit
	{
		internal Collider m_Collider;
		internal float m_Distance;

		public Vector3 point { get; set; }

		public Collider collider => m_Collider;
	}

	public class Collision
	{
		readonly Collider m_Collider;

		internal Collision(Collider other)
		{
			m_Collider = other;
		}

		public Collider collider => m_Collider;
	}

	public class Physics
	{
		static readonly Dictionary<(int, int), (Collider A, Collider B, bool Trigger)> s_Touching = new Dictionary<(int, int), (Collider, Collider, bool)>();

		internal static void Reset()
		{
			s_Touching.Clear();
		}

		static List<Collider> LiveColliders()
		{
			List<Collider> list = new List<Collider>();
			foreach (Component c in World.Colliders)
			{
				Collider collider = (Collider)c;
				if (collider.Live)
				{
					list.Add(collider);
				}
			}
			return list;
		}

		/// <summary>Which overlapping pairs Unity would report: a trigger pair needs a rigidbody on one side,
		/// a collision pair a non-kinematic one; colliders of one body never touch each other.</summary>
		static bool Reports(Collider a, Collider b, bool trigger)
		{
			Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
			if (ra != null && ra == rb)
			{
				return false;
			}
			if ((ra != null && !ra.m_DetectCollisions) || (rb != null && !rb.m_DetectCollisions))
			{
				return false;
			}
			if (trigger)
			{
				return ra != null || rb != null;
			}
			return (ra != null && !ra.m_IsKinematic) || (rb != null && !rb.m_IsKinematic);
		}

		/// <summary>One physics step: overlaps of collider bounds give Enter, Stay and Exit messages on both sides.</summary>
		internal static void Step()
		{
			List<Collider> colliders = LiveColliders();
			Bounds[] bounds = new Bounds[colliders.Count];
			for (int i = 0; i < colliders.Count; i++)
			{
				bounds[i] = colliders[i].bounds;
			}
			Dictionary<(int, int), (Collider, Collider, bool)> now = new Dictionary<(int, int), (Collider, Collider, bool)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (a.m_GameObject == b.m_GameObject || !bounds[i].Intersects(bounds[j]))
					{
						continue;
					}
					bool trigger = a.m_IsTrigger || b.m_IsTrigger;
					if (Reports(a, b, trigger))
					{
						int x = a.GetInstanceID(), y = b.GetInstanceID();
						now[(Math.Min(x, y), Math.Max(x, y))] = (a, b, trigger);
					}
				}
			}
			List<(Collider, Collider, bool, string)> events = new List<(Collider, Collider, bool, string)>();
			foreach (KeyValuePair<(int, int), (Collider A, Collider B, bool Trigger)> pair in now)
			{
				events.Add((pair.Value.A, pair.Value.B, pair.Value.Trigger, s_Touching.ContainsKey(pair.Key) ? "Stay" : "Enter"));
			}
			foreach (KeyValuePair<(int, int), (Collider A, Collider B, bool Trigger)> pair in s_Touching)
			{
				if (!now.ContainsKey(pair.Key) && pair.Value.A.Live && pair.Value.B.Live)
				{
					events.Add((pair.Value.A, pair.Value.B, pair.Value.Trigger, "Exit"));
				}
			}
			s_Touching.Clear();
			foreach (KeyValuePair<(int, int), (Collider, Collider, bool)> pair in now)
			{
				s_Touching[pair.Key] = pair.Value;
			}
			foreach ((Collider a, Collider b, bool trigger, string phase) in events)
			{
				Send(a, b, trigger, phase);
				Send(b, a, trigger, phase);
			}
		}

		/// <summary>To every script on the collider's object and on its rigidbody's object, enabled or not.</summary>
		static void Send(Collider self, Collider other, bool trigger, string phase)
		{
			if (self.m_Destroyed || other.m_Destroyed)
			{
				return;
			}
			string message = (trigger ? "OnTrigger" : "OnCollision") + phase;
			object arg = trigger ? (object)other : new Collision(other);
			List<GameObject> targets = new List<GameObject> { self.m_GameObject };
			Rigidbody body = self.attachedRigidbody;
			if (body != null && body.m_GameObject != self.m_GameObject)
			{
				targets.Add(body.m_GameObject);
			}
			foreach (GameObject go in targets)
			{
				foreach (Component c in go.m_Components.ToArray())
				{
					if (c is MonoBehaviour mb && !mb.m_Destroyed && Messages.Has(mb, message))
					{
						Messages.Call(mb, message, arg, true);
					}
				}
			}
		}

		static List<RaycastHit> Hits(Ray ray, float maxDistance, int layerMask)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (Collider c in LiveColliders())
			{
				if ((layerMask & (1 << c.m_GameObject.layer)) == 0)
				{
					continue;
				}
				if (c.bounds.IntersectRay(ray, out float distance) && distance <= maxDistance)
				{
					hits.Add(new RaycastHit { m_Collider = c, m_Distance = distance, point = ray.GetPoint(distance) });
				}
			}
			hits.Sort((x, y) => x.m_Distance.CompareTo(y.m_Distance));
			return hits;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			List<RaycastHit> hits = Hits(ray, maxDistance, layerMask);
			hitInfo = hits.Count > 0 ? hits[0] : default(RaycastHit);
			return hits.Count > 0;
		}

		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance)
		{
			// Hits come nearest first here; Unity leaves the order of RaycastAll results
			// undefined.
			return Hits(ray, maxDistance, ~0).ToArray();
		}
	}
}
