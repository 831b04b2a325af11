/*
 * In Awake, puts the Mobile/Particles/Alpha Blended shader on this renderer's material only in the
 * Windows editor or player, then removes itself.
 */
using UnityEngine;

public class ParticlesBlendedShader : MonoBehaviour
{
   
    private Shader shader;

    private Transform tr;


    void Awake()
    {
        tr = transform;

        shader = Shader.Find("Mobile/Particles/Alpha Blended");

        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            tr.GetComponent<Renderer>().material.shader = shader;
        }

        Destroy(this);
    }

}
