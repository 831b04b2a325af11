/*
 * Snaps this transform to a target's position in LateUpdate, after Update has moved objects; with
 * no target it stays put.
 */
using UnityEngine;

public class FollowObj : MonoBehaviour 
{
    GameObject m_followObj;
	void Start () 
	{
	
	}
	
	void Update () 
	{
	    
	}

	public void SetFollowObj(GameObject go)
	{
	    m_followObj = go;
	}

    void LateUpdate()
    {
        if (m_followObj != null)
        {
            transform.position = m_followObj.transform.position;
        }
    }
}
