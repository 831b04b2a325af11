/*
 * In Start, puts the T4M 4 Textures for Mobile shader on this renderer's material only in the
 * Windows or macOS editor, then removes itself.
 */
using UnityEngine;

public class TerrainShader:MonoBehaviour
{
    private Shader shader;

    private Transform tr;


    void Start()
    {
        tr = transform;

        shader = Shader.Find("T4MShaders/T4M 4 Textures for Mobile");

        if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
        {
            tr.GetComponent<Renderer>().material.shader = shader;

        }

        Destroy(this);
    }
 }
