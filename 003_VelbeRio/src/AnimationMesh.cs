/*
 * Makes a mesh effect destroy itself after LastTime seconds and fade its _TintColor alpha over the
 * final part of that life. It is removed at Start when flagged as optimizable and high effects are
 * off.
 */
using UnityEngine;

public class AnimationMesh : MonoBehaviour
{
    public bool IsOptimizeEffect = false;
    [HideInInspector]
    public float m_time;
    public float LastTime = 3.0f;
    public float MeshAlphaTime = 0.8f;
    public string BornSound = string.Empty;
    public bool ProcessAlpha = true;
    void Start()
    {
        if (IsOptimizeEffect && GlobalFunction.IsNeedHightEffect() == false)
        {
            Destroy(gameObject);
            return;
        }

        // Any value written to m_time before Start is overwritten here.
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

        if (ProcessAlpha)
        {
            // Example: LastTime 3 and MeshAlphaTime 0.8 give alphaTime 0.6, so the fade starts
            // with 0.6 s left and alpha is 0.5 at 0.3 s.
            float alphaTime = LastTime * (1 - MeshAlphaTime);
            if (m_time <= alphaTime && GetComponent<Renderer>() != null && GetComponent<Renderer>().material.HasProperty("_TintColor"))
            {
                Color color = GetComponent<Renderer>().material.GetColor("_TintColor");
                color.a = m_time / alphaTime;
                GetComponent<Renderer>().material.SetColor("_TintColor", color);
            }
        }
    }
}
