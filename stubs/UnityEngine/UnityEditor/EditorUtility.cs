// Stand-in of Unity's editor utilities (only what 003's #if UNITY_EDITOR code names) for running the game without the engine.
namespace UnityEditor
{
	public sealed class EditorUtility
	{
		/// <summary>Marks an asset as changed for the editor to save; there is no editor here.</summary>
		public static void SetDirty(UnityEngine.Object target)
		{
		}
	}
}
