/*
 * In Start, on the Windows or macOS editor, reloads a particle shader onto this renderer by name,
 * then removes itself.
 */
using UnityEngine;

public class ParticlesShader : MonoBehaviour
{


    private Shader shader;

    private Transform tr;


    void Start()
    {
        tr = transform;

        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
        {
            // The shared material is checked by shader name: Particles/Multiply stays Multiply,
            // and any other name becomes Particles/Additive.
            if (tr.GetComponent<Renderer>().sharedMaterial.shader.name.Equals("Particles/Multiply"))
            {
                shader = Shader.Find("Particles/Multiply");
                tr.GetComponent<Renderer>().material.shader = shader;
            }
            else
            {
                shader = Shader.Find("Particles/Additive");
                tr.GetComponent<Renderer>().material.shader = shader;
            }
        
        }
        Destroy(this);
    }


}
