// Stand-in of Unity's navigation mesh (bookkeeping: every point counts as on the mesh) for running the game without the engine.
namespace UnityEngine
{
	public sealed class NavMeshAgent : Behaviour
	{
	}

	public struct NavMeshHit
	{
		public Vector3 position { get; set; }
	}

	public sealed class NavMesh
	{
		/// <summary>There is no baked mesh: the point itself is the nearest point on it.</summary>
		public static bool SamplePosition(Vector3 sourcePosition, out NavMeshHit hit, float maxDistance, int areaMask)
		{
			hit = new NavMeshHit { position = sourcePosition };
			return true;
		}
	}
}
