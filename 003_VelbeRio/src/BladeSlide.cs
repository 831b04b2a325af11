/*
 * Holds one on/off flag for a blade trail effect. The property only stores and returns the flag,
 * and ClearFragment has an empty body.
 */
using UnityEngine;

/// <summary>
/// 刀光拖尾：挂在武器盒（BoxAndBindPoint.TYPE.WEAPONBOX）上，由动作事件开启或关闭。
/// 拖尾的片段只用于绘制，这里不记录。
/// </summary>
public class BladeSlide : MonoBehaviour
{
    private bool m_effectEnable = false;

    /// <summary>
    /// 开启或关闭拖尾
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

    //清除已绘制的拖尾（无绘制时无事可做）
    public void ClearFragment()
    {
    }
}
