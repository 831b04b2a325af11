/*
 * Overrides the global fog switch only while this camera renders: OnPreRender saves
 * RenderSettings.fog and applies enableFog, OnPostRender restores it.
 */
using UnityEngine;

/// <summary> 控制摄像头是否渲染迷雾
/// </summary>
[RequireComponent(typeof(Camera))]
public class CameraFogSetting : MonoBehaviour
{
    [SerializeField]
    private bool enableFog = true;

    private bool revertFogState;

    private void OnPreRender()
    {
        revertFogState = RenderSettings.fog;

        RenderSettings.fog = enableFog;
    }

    private void OnPostRender()
    {
        RenderSettings.fog = revertFogState;
    }
}
