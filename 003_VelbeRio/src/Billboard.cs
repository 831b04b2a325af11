/*
 * Turns the object each frame to face the main camera, using the parent's forward direction as the
 * up vector, and can then zero chosen Euler axes.
 */
using UnityEngine;

public class Billboard : MonoBehaviour
{
    public bool freezeX = false;
    public bool freezeY = false;
    public bool freezeZ = false;
    //相机的transform
    private Transform m_camera;
    private Transform m_parent;

    void Start()
    {
        // If there is no main camera at Start, m_camera and m_parent stay null, and UpdateFix
        // never rotates the object afterwards.
        if(Camera.main)
        {
            m_camera = Camera.main.transform;
            m_parent = this.transform.parent;
            UpdateFix();       
        }
    }

    void Update()
    {
        UpdateFix();
    }
    //在相机坐标系中，朝向相机。
    void UpdateFix()
    {
        if(m_camera && m_parent)
        {
            this.transform.LookAt(m_camera.gameObject.transform.position, this.transform.parent.forward);
            if(freezeX || freezeY || freezeZ)
            {
                // Zeroing is applied to world Euler angles after LookAt. For example, freezeX
                // keeps the object upright instead of letting it tilt toward a camera above it.
                this.transform.eulerAngles = new Vector3(freezeX?0:this.transform.eulerAngles.x, 
                                                         freezeY?0:this.transform.eulerAngles.y, 
                                                         freezeZ?0:this.transform.eulerAngles.z);
            }      
        }
    }
}
