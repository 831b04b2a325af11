// Stand-in of Unity's UIBehaviour (base of the UI components) for running the game without the engine.
namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour
	{
		internal bool IsActive()
		{
			return enabled && gameObject != null && gameObject.activeInHierarchy;
		}
	}
}
