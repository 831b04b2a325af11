/*
 * Sets up a displayed model on first initialisation, choosing between two paths. When the
 * AnimationAndBindViewer on the same object has no actor, it instantiates an ActionManager prefab
 * as a child bound to this model. When an actor is present, it scales the model by the actor's
 * category and attaches a shadow. InitActionManager must run before ResetScale, because it fetches
 * the viewer that ResetScale reads.
 */
using UnityEngine;

public class ActionManagerGuider : MonoBehaviour {


    public GameObject m_actionManagerPrefab;

    [HideInInspector]
    public ActionManager m_actionManager;

    bool isInit = false;

    AnimationAndBindViewer viewer;

    public float m_playerScale = 1.0f;
    public float m_normalScale = 1.0f;
    public float m_eliteScale = 1.0f;
    public float m_bossScale = 1.0f;

	void Start () {
	}

    /// <summary>
    /// Runs once, and later calls return immediately. Requires an AnimationAndBindViewer on this
    /// GameObject.
    /// </summary>
    public void InitActionManager()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        viewer = GetComponent<AnimationAndBindViewer>();
        if (viewer.m_actor == null && m_actionManager == null && m_actionManagerPrefab != null)
        {
            GameObject g = (GameObject)Instantiate(m_actionManagerPrefab);
            if (g)
            {
                m_actionManager = g.GetComponent<ActionManager>();
                // The new manager animates this object and reports section ends to the viewer
                // through ActionOver.
                m_actionManager.m_meshObject = this.gameObject;
                m_actionManager.aniBindViewer = viewer;
                g.transform.parent = this.transform;
            }
        }
        ResetScale();
    }


    /// <summary>
    /// 设置缩放
    /// </summary>
    public void ResetScale()
    {
        // Without an actor, nothing is scaled and no shadow is made, so a model set up through the
        // prefab path keeps its scale.
        if (viewer.m_actor != null)
        {
            // Player is checked first. Other actors get the first match among normal, elite and
            // boss, and no match leaves the scale unchanged.
            if (viewer.m_actor.IsPlayer())
            {
                transform.localScale = new Vector3(m_playerScale, m_playerScale, m_playerScale);
            }
            else
            {
                if (viewer.m_actor.IsNormal())
                {
                    transform.localScale = new Vector3(m_normalScale, m_normalScale, m_normalScale);
                }
                else if (viewer.m_actor.IsElite())
                {
                    transform.localScale = new Vector3(m_eliteScale, m_eliteScale, m_eliteScale);
                }
                else if (viewer.m_actor.IsBoss())
                {
                    transform.localScale = new Vector3(m_bossScale, m_bossScale, m_bossScale);
                }
            }

            if (viewer.m_actor != null && viewer.m_actor.m_enemyMark != null)
            {
                viewer.m_actor.m_enemyMark.transform.localScale = transform.localScale;
            }

            // 加载阴影
            if (viewer.m_actor.m_shadow == null)
            {
                // The shadow is created once per actor, and only if the viewer has a node named
                // node_shadow.
                GameObject node_shadow = viewer.GetNodeObjByName("node_shadow");
                if (node_shadow)
                {
                    viewer.m_actor.m_shadow = (GameObject)Instantiate(Spawner.shadowPrefab);
                    Vector3 scale = viewer.m_actor.m_shadow.transform.localScale;
                    viewer.m_actor.m_shadow.transform.parent = node_shadow.transform;
                    // Placed 0.1 above the node and turned -90° around X, with the model's scale.
                    viewer.m_actor.m_shadow.transform.localPosition = new Vector3(0,0.1f,0);
                    viewer.m_actor.m_shadow.transform.localEulerAngles = new Vector3(-90, 0, 0);
                    viewer.m_actor.m_shadow.transform.localScale = transform.localScale;
                }
            }
        }
    }

}
