// Stand-in of Unity's Time (frame-stepped: 0.02 s of unscaled time per frame) for running the game without the engine.
namespace UnityEngine
{
	public sealed class Time
	{
		internal const float FrameSeconds = 0.02f;
		static double s_Time;
		static double s_RealTime;
		static double s_LevelLoadTime;
		static float s_TimeScale = 1f;
		static float s_FixedDeltaTime = FrameSeconds;
		static float s_DeltaTime = FrameSeconds;
		static int s_FrameCount;
		static double s_FixedPending;
		static bool s_InFixedStep;

		internal static void Reset()
		{
			s_Time = 0;
			s_RealTime = 0;
			s_LevelLoadTime = 0;
			s_TimeScale = 1f;
			s_FixedDeltaTime = FrameSeconds;
			s_DeltaTime = FrameSeconds;
			s_ExactDelta = ExactFrameSeconds;
			s_FrameCount = 0;
			s_FixedPending = 0;
			s_InFixedStep = false;
		}

		/// <summary>Fixes this frame's delta from the current time scale.</summary>
		const double ExactFrameSeconds = 0.02;
		static double s_ExactDelta = ExactFrameSeconds;

		internal static void BeginFrame()
		{
			s_DeltaTime = FrameSeconds * s_TimeScale;
			s_ExactDelta = ExactFrameSeconds * s_TimeScale;
		}

		/// <summary>The fixed steps this frame owes (game time passed ÷ fixedDeltaTime, as Unity: once per frame
		/// at timeScale 1, every other frame at 0.5, none while paused); at most 10.</summary>
		internal static int FixedSteps()
		{
			s_FixedPending += s_ExactDelta;
			double step = s_FixedDeltaTime > 0f ? s_FixedDeltaTime : ExactFrameSeconds;
			int n = 0;
			while (s_FixedPending >= step - 1E-6 && n < 10)
			{
				s_FixedPending -= step;
				n++;
			}
			if (n == 10)
			{
				s_FixedPending = 0;
			}
			return n;
		}

		/// <summary>Inside FixedUpdate, deltaTime is the fixed step.</summary>
		internal static bool inFixedStep
		{
			set { s_InFixedStep = value; }
		}

		internal static void EndFrame()
		{
			s_Time += s_ExactDelta;
			s_RealTime += ExactFrameSeconds;
			s_FrameCount++;
			BeginFrame();
		}

		internal static void LevelLoaded()
		{
			s_LevelLoadTime = s_Time;
		}

		internal static double exactTime => s_Time;

		/// <summary>Whether game time has reached the moment (to a microsecond, so 0.06 + 0.1 is reached at 0.16).</summary>
		internal static bool Reached(double moment)
		{
			return s_Time >= moment - 1E-6;
		}

		internal static double exactRealtime => s_RealTime;

		internal static float unscaledDeltaTime => FrameSeconds;

		public static float deltaTime => s_InFixedStep ? s_FixedDeltaTime : s_DeltaTime;

		public static float time => (float)s_Time;

		public static int frameCount => s_FrameCount;

		public static float timeScale
		{
			get { return s_TimeScale; }
			set { s_TimeScale = value < 0f ? 0f : value; }
		}

		public static float fixedDeltaTime
		{
			get { return s_FixedDeltaTime; }
			set { s_FixedDeltaTime = value; }
		}

		public static float realtimeSinceStartup => (float)s_RealTime;

		public static float timeSinceLevelLoad => (float)(s_Time - s_LevelLoadTime);
	}
}
