using VelbeRio.Table;
using UnityEngine;

public class ShadowCamera : MonoBehaviour
{
    public ShadowCamera() { }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Unity calls this before rendering when the component is on a camera; it currently does
    /// nothing.
    /// </summary>
    public void OnPreRender()
    {
        
    }
}
