/*
 * Destroys its own object once the longest LastTime among child AnimationMesh components has
 * passed, so it outlives every child's fade.
 */
using UnityEngine;

public class AnimationMeshParent : MonoBehaviour 
{
    private float  m_time;
    private float  LastTime = 0;
    void Start()
    {
        AnimationMesh[] meshList = GetComponentsInChildren<AnimationMesh>();
        foreach (AnimationMesh m in meshList)
        {
            if (m.LastTime > LastTime)
            {
                LastTime = m.LastTime;
            }
        }
        // With no children LastTime stays 0, so the object is destroyed on the first Update.
        m_time = LastTime;
    }

    // Update is called once per frame
    void Update()
    {
        m_time -= Time.deltaTime;
        if (m_time <= 0)
        {
            Destroy(gameObject);
        }
    }
}
