/// <summary>
/// 防内存修改的浮点数：内存中只保存加密后的值和加密码
/// </summary>
public class EncodeFloatValue
{
    /// <summary>
    /// Read back only through DecodeFloat together with m_cheatCode.
    /// </summary>
    private float m_value;
    /// <summary>
    /// EncodeFloat sets this through ref on every write, so the value and code always change
    /// together.
    /// </summary>
    private float m_cheatCode;

    public EncodeFloatValue() : this(0f)
    {
    }

    public EncodeFloatValue(float value)
    {
        FloatValue = value;
    }

    public float FloatValue
    {
        get
        {
            return GlobalFunction.DecodeFloat(m_value, m_cheatCode);
        }
        set
        {
            // The encoded value is decoded again right away, before anything else can read the
            // pair.
            m_value = GlobalFunction.EncodeFloat(value, ref m_cheatCode);
            // 加上偏移后精度不够、解不回原值时，不加密保存（加密码0解密时原样返回）
            if (GlobalFunction.DecodeFloat(m_value, m_cheatCode) != value)
            {
                m_value = value;
                m_cheatCode = 0;
            }
        }
    }
}
