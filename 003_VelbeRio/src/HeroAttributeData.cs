/*
 * Holds a hero's display fields and SP. Current SP is stored in an EncodeFloatValue, and the CurSp
 * setter clamps it to the range 0 to m_spMax.
 */
using VelbeRio.Table;
using UnityEngine;

public class HeroAttributeData
{
    public string m_displayName;
    public int m_headIcon;
    public int m_soldier;
    public int m_vipLevel;
    public float m_spMax;
    public EncodeFloatValue m_currSp = new EncodeFloatValue();

    public float CurSp
    {
        get
        {
            return m_currSp.FloatValue;
        }

        set
        {
            // Example: with m_spMax 100, setting 130 stores 100 and setting -5 stores 0. Writing
            // m_currSp directly bypasses this clamp.
            if (value < 0.0f)
            {
                value = 0.0f;
            }
            else if (value > m_spMax)
            {
                value = m_spMax;
            }

            m_currSp.FloatValue = value;
        }
    }

    /// <summary>
    /// Copies name, icon, soldier and SP maximum from data. m_vipLevel and current SP keep their
    /// own values, and Clear also leaves m_soldier and m_vipLevel untouched.
    /// </summary>
    public void Init(HeroAttributeData data)
    {
        m_displayName = data.m_displayName;
        m_headIcon = data.m_headIcon;
        m_soldier = data.m_soldier;
        m_spMax = data.m_spMax;
    }

    public void Clear()
    {
        m_displayName = string.Empty;
        m_headIcon = 0;
        m_currSp.FloatValue = 0.0f;
        m_spMax = 0;
    }
}
