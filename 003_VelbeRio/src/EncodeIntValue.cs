/// <summary>
/// 防内存修改的整数：内存中只保存加密后的值和加密码
/// </summary>
public class EncodeIntValue
{
    /// <summary>
    /// Both fields are written by EncodeInt on each set. IntValue decodes the pair on each read and
    /// never keeps a plain copy.
    /// </summary>
    private int m_value;
    private int m_cheatCode;

    public EncodeIntValue() : this(0)
    {
    }

    public EncodeIntValue(int value)
    {
        IntValue = value;
    }

    public int IntValue
    {
        get
        {
            return GlobalFunction.DecodeInt(m_value, m_cheatCode);
        }
        set
        {
            m_value = GlobalFunction.EncodeInt(value, ref m_cheatCode);
        }
    }
}
