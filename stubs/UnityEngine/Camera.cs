// Stand-in of Unity's Camera (a simple perspective or orthographic projection on the 1280×720 screen) for running the game without the engine.
using System;

namespace UnityEngine
{
	public enum CameraClearFlags
	{
		Depth = 3
	}

	public sealed class Camera : Behaviour
	{
		internal float m_FieldOfView = 60f;
		internal bool m_Orthographic;
		internal float m_OrthographicSize = 5f;
		internal float m_NearClipPlane = 0.3f;
		internal float m_FarClipPlane = 1000f;
		internal float m_Depth;
		internal int m_CullingMask = -1;
		internal CameraClearFlags m_ClearFlags;

		/// <summary>The first active, enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (Component c in World.Cameras)
				{
					Camera camera = (Camera)c;
					if (!camera.m_Destroyed && camera.enabled && camera.gameObject.activeInHierarchy && camera.gameObject.CompareTag("MainCamera"))
					{
						return camera;
					}
				}
				return null;
			}
		}

		public float fieldOfView
		{
			get { return m_FieldOfView; }
			set { m_FieldOfView = value; }
		}

		public bool orthographic
		{
			get { return m_Orthographic; }
			set { m_Orthographic = value; }
		}

		public float nearClipPlane
		{
			get { return m_NearClipPlane; }
			set { m_NearClipPlane = value; }
		}

		public float farClipPlane
		{
			get { return m_FarClipPlane; }
			set { m_FarClipPlane = value; }
		}

		public float depth
		{
			get { return m_Depth; }
			set { m_Depth = value; }
		}

		public int cullingMask
		{
			get { return m_CullingMask; }
			set { m_CullingMask = value; }
		}

		public CameraClearFlags clearFlags
		{
			get { return m_ClearFlags; }
			set { m_ClearFlags = value; }
		}

		static float Aspect => Screen.width / (float)Screen.height;

		float HalfHeight(float distance)
		{
			return m_Orthographic ? m_OrthographicSize : distance * (float)Math.Tan(m_FieldOfView * 0.5f * Mathf.Deg2Rad);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Transform t = transform;
			Vector3 local = Quaternion.Inverse(t.rotation) * (position - t.position);
			float h = HalfHeight(local.z);
			float x = h == 0f ? 0f : local.x / (h * Aspect);
			float y = h == 0f ? 0f : local.y / h;
			return new Vector3((x + 1f) * 0.5f * Screen.width, (y + 1f) * 0.5f * Screen.height, local.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float h = HalfHeight(position.z);
			Vector3 local = new Vector3((position.x * 2f - 1f) * h * Aspect, (position.y * 2f - 1f) * h, position.z);
			Transform t = transform;
			return t.position + t.rotation * local;
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 viewport = new Vector3(position.x / Screen.width, position.y / Screen.height, m_NearClipPlane);
			Vector3 origin = ViewportToWorldPoint(viewport);
			Vector3 direction = m_Orthographic ? transform.forward : origin - transform.position;
			return new Ray(origin, direction);
		}
	}
}
