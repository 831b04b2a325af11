using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 刀光拖尾：开启时每帧记录一段刀身（根部、刀尖）的位置，超过存在时间的片段被丢弃。
/// 挂在武器盒（BoxAndBindPoint.TYPE.WEAPONBOX）上。
/// </summary>
public class BladeSlide : MonoBehaviour
{
    class Fragment
    {
        public Vector3 bottom;
        public Vector3 top;
        public float time;
    }

    //刀尖相对刀身根部（本物体）的位置
    public Vector3 tipOffset = new Vector3(0, 0, 1);
    //每段存在的时间
    public float fragmentLifeTime = 0.2f;
    //最多保留的段数
    public int maxFragmentCount = 30;

    private bool m_effectEnable = false;
    private List<Fragment> m_fragments = new List<Fragment>();

    /// <summary>
    /// 开启或关闭拖尾，关闭后不再记录新的片段
    /// </summary>
    public bool SetEffectEnable
    {
        get
        {
            return m_effectEnable;
        }
        set
        {
            m_effectEnable = value;
        }
    }

    //清除已记录的片段
    public void ClearFragment()
    {
        m_fragments.Clear();
    }

    void LateUpdate()
    {
        float now = Time.time;
        m_fragments.RemoveAll(f => now - f.time > fragmentLifeTime);
        if (!m_effectEnable)
        {
            return;
        }
        Fragment fragment = new Fragment();
        fragment.bottom = transform.position;
        fragment.top = transform.TransformPoint(tipOffset);
        fragment.time = now;
        m_fragments.Add(fragment);
        if (m_fragments.Count > maxFragmentCount)
        {
            m_fragments.RemoveAt(0);
        }
    }

    void OnDisable()
    {
        ClearFragment();
    }
}
