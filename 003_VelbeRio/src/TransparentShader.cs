/*
 * In Awake, puts the Transparent/Cutout/Soft Edge Unlit shader on this renderer's material only in
 * the Windows or macOS editor, then removes itself.
 */
using UnityEngine;

public class TransparentShader : MonoBehaviour 
{

    private Shader shader;

    private Transform tr;

    void Awake()
    {
        tr = transform;

        shader = Shader.Find("Transparent/Cutout/Soft Edge Unlit");

        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
        {
            tr.GetComponent<Renderer>().material.shader = shader;
        }
        Destroy(this);
    }

}
