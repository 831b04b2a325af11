// Stand-in of Unity's Bounds, Rect and Ray for running the game without the engine.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Bounds
	{
		Vector3 m_Center;
		Vector3 m_Extents;

		public Vector3 center
		{
			get { return m_Center; }
			set { m_Center = value; }
		}

		public Vector3 extents
		{
			get { return m_Extents; }
			set { m_Extents = value; }
		}

		public Vector3 min
		{
			get { return m_Center - m_Extents; }
			set { SetMinMax(value, max); }
		}

		public Vector3 max
		{
			get { return m_Center + m_Extents; }
			set { SetMinMax(min, value); }
		}

		internal void SetMinMax(Vector3 min, Vector3 max)
		{
			m_Extents = (max - min) * 0.5f;
			m_Center = min + m_Extents;
		}

		internal bool Intersects(Bounds other)
		{
			Vector3 a0 = min, a1 = max, b0 = other.min, b1 = other.max;
			return a0.x <= b1.x && a1.x >= b0.x && a0.y <= b1.y && a1.y >= b0.y && a0.z <= b1.z && a1.z >= b0.z;
		}

		internal Vector3 ClosestPoint(Vector3 point)
		{
			Vector3 a = min, b = max;
			return new Vector3(Mathf.Clamp(point.x, a.x, b.x), Mathf.Clamp(point.y, a.y, b.y), Mathf.Clamp(point.z, a.z, b.z));
		}

		/// <summary>Slab test: distance along the ray to the first face it enters, or false when the
		/// ray misses or starts inside.</summary>
		internal bool IntersectRay(Ray ray, out float distance)
		{
			distance = 0f;
			Vector3 lo = min, hi = max, o = ray.origin, d = ray.direction;
			float tEnter = float.NegativeInfinity, tExit = float.PositiveInfinity;
			int enterAxis = -1;
			for (int axis = 0; axis < 3; axis++)
			{
				float oa = axis == 0 ? o.x : axis == 1 ? o.y : o.z;
				float da = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
				float la = axis == 0 ? lo.x : axis == 1 ? lo.y : lo.z;
				float ha = axis == 0 ? hi.x : axis == 1 ? hi.y : hi.z;
				if (Math.Abs(da) < 1E-12f)
				{
					if (oa < la || oa > ha)
					{
						return false;
					}
					continue;
				}
				float t1 = (la - oa) / da, t2 = (ha - oa) / da;
				if (t1 > t2)
				{
					float t = t1;
					t1 = t2;
					t2 = t;
				}
				if (t1 > tEnter)
				{
					tEnter = t1;
					enterAxis = axis;
				}
				tExit = Math.Min(tExit, t2);
			}
			if (enterAxis < 0 || tEnter > tExit || tEnter < 0f)
			{
				return false;
			}
			distance = tEnter;
			return true;
		}

		public override string ToString()
		{
			return "Center: " + m_Center + ", Extents: " + m_Extents;
		}
	}

	public struct Rect
	{
		float m_X;
		float m_Y;
		float m_Width;
		float m_Height;

		public Rect(float x, float y, float width, float height)
		{
			m_X = x;
			m_Y = y;
			m_Width = width;
			m_Height = height;
		}

		public bool Contains(Vector2 point)
		{
			// A negative width or height is flipped here, as Unity does only in the Contains
			// overload with allowInverse true; with x 0 and width -2, the point x -1 is inside
			// here but not for Unity's one-argument Contains.
			float xMin = Math.Min(m_X, m_X + m_Width), xMax = Math.Max(m_X, m_X + m_Width);
			float yMin = Math.Min(m_Y, m_Y + m_Height), yMax = Math.Max(m_Y, m_Y + m_Height);
			return point.x >= xMin && point.x < xMax && point.y >= yMin && point.y < yMax;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "(x:{0:F2}, y:{1:F2}, width:{2:F2}, height:{3:F2})", m_X, m_Y, m_Width, m_Height);
		}
	}

	public struct Ray
	{
		Vector3 m_Origin;
		Vector3 m_Direction;

		internal Ray(Vector3 origin, Vector3 direction)
		{
			m_Origin = origin;
			m_Direction = direction.normalized;
		}

		internal Vector3 origin => m_Origin;
		internal Vector3 direction => m_Direction;

		internal Vector3 GetPoint(float distance)
		{
			return m_Origin + m_Direction * distance;
		}

		public override string ToString()
		{
			return "Origin: " + m_Origin + ", Dir: " + m_Direction;
		}
	}
}
