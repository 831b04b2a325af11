/*
 * Copies the inspector value isUseNet into both ClientMgr network switches at Awake.
 */
using UnityEngine;

public class ControlNetSwitch : MonoBehaviour
{
    public bool isUseNet;

    void Awake()
    {        
        ClientMgr.useNet = isUseNet;
        ClientMgr.useNetPD = isUseNet;
    }
}
