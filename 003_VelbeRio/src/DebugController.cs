/// <summary>
/// 调试开关，默认全部关闭
/// </summary>
public class DebugController
{
    /// <summary>
    /// Built on the first read of Inst and returned on every later read.
    /// </summary>
    static DebugController m_inst;

    /// <summary>
    /// Every caller shares this one instance, so a flag set through Inst stays set until something
    /// resets it. All flags start false.
    /// </summary>
    public static DebugController Inst
    {
        get
        {
            if (m_inst == null)
            {
                m_inst = new DebugController();
            }
            return m_inst;
        }
    }

    //不进入新手教学
    public bool notTeach = false;
    //更新器输出调试信息
    public bool updaterDebug = false;
    //关卡立即完成
    public bool quickComplete = false;
    //选关界面加星
    public bool addStars = false;
    //不检查关卡解锁
    public bool notCheckGateUnlock = false;
    //进入关卡不消耗体力
    public bool notExpendStrength = false;
    //解锁全部技能
    public bool skillUnlock = false;
    //战斗键盘操作
    public bool battleDebug = false;
    //技能调试信息
    public bool skillDebug = false;
}
