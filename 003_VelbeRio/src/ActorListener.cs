using UnityEngine;

public class ActorListener : MonoBehaviour
{
    private GameObject m_actorObj;

    public void SetActor(GameObject go)
    {
        m_actorObj = go;
    }

    void Update()
    {
        if (m_actorObj != null && !m_actorObj.activeInHierarchy)
        {
            // Runs every frame while the tracked object is inactive in the hierarchy.
            m_actorObj.GetComponent<Actor>().HideHp();
        }
    }
}
