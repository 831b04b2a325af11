/*
 * Fades the renderer's _TintColor alpha to zero during the last part of the root Bullet's flight.
 * Start reads the bullet's times once, and then Update counts m_flyTime down each frame.
 */
using UnityEngine;

public class AlphaAnimation : MonoBehaviour
{
    public float m_animationStartTime = 0.8f;

    private float m_flyTime;
    private float m_MaxFlyTime;
    private bool m_isInit = false;
    private Color m_StartColor;
    private Color m_EndColor;    

    void Start()
    {
        if(this.transform.root)
        {
            Bullet m_bullet = this.transform.root.GetComponent<Bullet>();
            if(m_bullet)
            {
                m_flyTime = m_bullet.GetFlyTime();
                // The fade window is the final share of the maximum fly time. For example, 0.8 and
                // a 2 s maximum give a 0.4 s window.
                m_MaxFlyTime = m_bullet.GetMaxFlyTime() * (1 - m_animationStartTime);                                                
                
                m_StartColor = this.GetComponent<Renderer>().material.GetColor("_TintColor");
                m_EndColor = m_StartColor;
                m_EndColor.a = 0;
                m_isInit = true;
            }
        }
    }

    void Update()
    {
        if(m_isInit)
        {
            m_flyTime -= Time.deltaTime;
			if(m_flyTime <= m_MaxFlyTime)
	        {                
                // The factor goes from 0 to 1 as m_flyTime reaches zero. Color.Lerp clamps
                // anything beyond 1, so alpha stays at zero.
                this.GetComponent<Renderer>().material.SetColor("_TintColor", Color.Lerp(m_StartColor, m_EndColor, (m_MaxFlyTime - m_flyTime) / m_MaxFlyTime));
	        }
        }
    }
}
