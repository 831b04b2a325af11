// Stand-in of Unity's Screen, SystemInfo, SleepTimeout and the Android Java bridge (the sign-in and payment SDK side) for running the game without the engine.
using System;

namespace UnityEngine
{
	public sealed class Screen
	{
		static int s_SleepTimeout = SleepTimeout.SystemSetting;

		internal static void Reset()
		{
			s_SleepTimeout = SleepTimeout.SystemSetting;
		}

		public static int width => 1280;

		public static int height => 720;

		public static int sleepTimeout
		{
			get { return s_SleepTimeout; }
			set { s_SleepTimeout = value; }
		}
	}

	public sealed class SleepTimeout
	{
		public const int NeverSleep = -1;
		internal const int SystemSetting = -2;
	}

	/// <summary>A fixed machine: the values never change (the save encryption keys on the graphics values).</summary>
	public sealed class SystemInfo
	{
		public static string deviceUniqueIdentifier => "5e1a7c0d2b9f4e63a8d07c41f2b6e935";

		public static string graphicsDeviceName => "Stand-in Graphics Device";

		public static int graphicsDeviceID => 4096;

		public static int graphicsDeviceVendorID => 4318;
	}

	/// <summary>For tests only: makes the next purchase of the payment SDK stand-in answer paid.</summary>
	public static class AndroidJavaStandIn
	{
		static bool s_PayNext;

		public static void AnswerNextPurchasePaid()
		{
			s_PayNext = true;
		}

		internal static void Reset()
		{
			s_PayNext = false;
		}

		/// <summary>The Java side of the sign-in and payment SDK: it answers through UnitySendMessage to the
		/// object AndroidBackMsg, delivered at the start of the next frame. Sign-in always succeeds; a purchase
		/// is not paid unless a test asked for the next one to be.</summary>
		internal static object Call(AndroidJavaObject target, string method, object[] args)
		{
			if (target.m_ClassName == "currentActivity")
			{
				switch (method)
				{
					case "Login":
						EngineHost.QueueMessage("AndroidBackMsg", "LoginBackHandle", "Login_Success");
						return null;
					case "Buy":
						string answer = s_PayNext ? "Pay_Success" : "Pay_Fail";
						s_PayNext = false;
						EngineHost.QueueMessage("AndroidBackMsg", "PayBackHandle", answer);
						return null;
				}
			}
			Debug.LogError("[Android] no Java method " + target.m_ClassName + "." + method);
			return null;
		}

		internal static object GetStatic(AndroidJavaObject target, string field)
		{
			if (target.m_ClassName == "com.unity3d.player.UnityPlayer" && field == "currentActivity")
			{
				return new AndroidJavaObject("currentActivity", true);
			}
			Debug.LogError("[Android] no Java field " + target.m_ClassName + "." + field);
			return null;
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		internal readonly string m_ClassName;

		internal AndroidJavaObject(string className, bool instance)
		{
			m_ClassName = className;
		}

		public void Call(string methodName, params object[] args)
		{
			AndroidJavaStandIn.Call(this, methodName, args);
		}

		public FieldType GetStatic<FieldType>(string fieldName)
		{
			object value = AndroidJavaStandIn.GetStatic(this, fieldName);
			return value is FieldType v ? v : default(FieldType);
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, false)
		{
		}
	}
}
