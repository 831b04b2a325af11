/*
 * Keeps the player's stamina pool as a singleton that survives scene loads. Init must be called
 * before anything counts. It runs Reset, which loads the cap, the saved amount and the restore
 * period, credits points earned while offline, and then decides whether the per-second timer runs.
 * While the pool is below its cap, Update adds one point per restore period. Each spend, gain or
 * refill is written straight to encrypted player data. The save timestamp is refreshed on each
 * tick and when spending starts from a full pool, and it is set to zero when a tick or refill
 * fills the pool.
 */
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// 体力
/// </summary>
public class PlayerStrength : MonoBehaviour
{
    private bool isInit = false;
    private int OneMin = 60;
    private int m_LastStrength;
    private int CurrentStrength;
    private int StrengthRestoreTime;//体力恢复时间
    private int totalUpperLimit;
    private int RefreshStrengthTime;//秒,不是时间戳
    private int ChangingRefreshStrengthTime;//秒,不是时间戳
    private float OneSec = 1;
    private int thisGateStrenthCount;
    private bool IfUpdateFlag = true;

    // 体力单例
    private static PlayerStrength Instance = null;
    /// <summary>
    /// Lazily builds a GameObject carrying this component when none exists; AddComponent runs
    /// Awake, which also stores the instance and keeps it across scene loads.
    /// </summary>
    public static PlayerStrength Inst()
    {
        if (Instance == null)
        {
            GameObject obj = new GameObject("PlayerStrength");
            Instance = obj.AddComponent<PlayerStrength>();
        }
        return Instance;
    }

    void Awake()
    {
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    // 外部初始化
    public void Init()
    {
        isInit = true;
        Reset();
    }

    /// <summary>
    /// The cap is read first because a missing save falls back to it. The restore period must be
    /// set before the offline credit divides by it. The update flag is decided last, from the
    /// credited amount.
    /// </summary>
    public void Reset()
    {
        ResetStrengthUpperLimit();
        ResetLastStrength();
        ResetStrengthRestoreTime();
        RealRestoreStrengthToTotalStrength();

        InitUpdateFlag();
    }

    void Update()
    {
        if (!isInit) return;
        // IfUpdateFlag is refreshed by Reset, RestoreAllStrength, spending from the cap and each
        // growth tick; AddStrength leaves it unchanged.
        if (!IfUpdateFlag) return;//体力已经回满后,不再更新计时器.

        OneSec -= Time.deltaTime;
        //每秒走一次~体力恢复计时器
        if (OneSec <= 0)
        {
            OneSec = 1;
            ChangingRefreshStrengthTime -= 1;

            if (ChangingRefreshStrengthTime <= 0)
            {
                GrowStrength();//加体力
                SaveTimeSenconds();//重置保存时间
                CheckUpdateFlag();//体力还没有回满,需要刷新
            }
        }
    }

    /// <summary>
    /// Runs after a change that may reach the cap: at the cap the timer stops, and below it the
    /// countdown restarts at one full period.
    /// </summary>
    void CheckUpdateFlag()
    {
        InitUpdateFlag();
        if (!IfUpdateFlag)
        {
            SaveTimeSenconds(0);//体力已经回满了,置零
        }
        else
        {
            OneSec = 1;
            ChangingRefreshStrengthTime = RefreshStrengthTime;
        }
    }

    void InitUpdateFlag()
    {
        IfUpdateFlag = !IsReachStrengthUpperLimit();
    }

    #region 体力保存
    // 保存体力
    public void SaveStrength()
    {
        PlayerData.Inst.SaveWithEncrypt(DataKey.PlayerStrength, CurrentStrength);
    }

    // 保存体力保存的时间
    public void SaveTimeSenconds(int seconds = 1)
    {
        // Any nonzero argument is replaced by the current time in seconds; only zero is stored as
        // given, marking a pool that was full when saved.
        if (seconds != 0)
        {
            seconds = GlobalFunction.GetCurrentTimeSenconds();
        }

        PlayerData.Inst.SaveWithEncrypt(DataKey.PlayerStrengthSaveSeconds, seconds);
    }

    // 上次体力
    void ResetLastStrength()
    {
        string str = PlayerData.Inst.GetWithDecrypt(DataKey.PlayerStrength);
        if (string.IsNullOrEmpty(str))
        {
            m_LastStrength = GetStrengthUpperLimit();
        }
        else
        {
            m_LastStrength = int.Parse(str);
        }
        CurrentStrength = m_LastStrength;
    }
    int GetLastStrength()
    {
        return m_LastStrength;
    }

    // 上次体力保存的时间
    int GetLastStrengthSaveSeconds()
    {
        int time = PlayerData.Inst.GetIntValueWithDecrypt(DataKey.PlayerStrengthSaveSeconds, 0);
        // A zero or absent timestamp is read as now, so the offline gap is zero and nothing is
        // credited.
        if (time == 0)
        {
            time = GlobalFunction.GetCurrentTimeSenconds();
        }
        return time;
    }
    #endregion

    #region 体力(不区分难度,通用)
    /// <summary>
    /// 进入游戏重置体力
    /// </summary>
    public void ResetCurrentStrength()
    {
    }
    /// <summary>
    /// 当前体力 
    /// </summary>
    public int GetCurrentStrength()
    {
        return CurrentStrength;
    }

    // 体力生长
    void GrowStrength()
    {
        AddStrength(1);
    }
    // 可直接使用道具改变体力
    public void AddStrength(int addS)
    {
        // Not clamped to the cap, so items can push the pool above totalUpperLimit, which
        // IsReachStrengthUpperLimit then treats as full.
        CurrentStrength += addS;
        SaveStrength();
    }

    // 玩家刚刚进入游戏时,根据上次离线时间以及恢复时间,来恢复体力.大于等于总体力时,不执行.
    void RealRestoreStrengthToTotalStrength()
    {
        if (IsReachStrengthUpperLimit()) return;

        int seconds = GetLastStrengthSaveSeconds();
        if (seconds > 0)
        {
            int offSeconds = GlobalFunction.GetCurrentTimeSenconds() - seconds;
            if (offSeconds > 0)
            {
                // Only whole periods count. With a 5-minute restore time (300 s) and 1000 s
                // offline, 1000/300 = 3.33 truncates to 3 points, so 7 + 3 on a cap of 10 gives
                // 10, and 9 + 3 is clamped to 10. The leftover 100 s is not carried over, because
                // the live countdown starts at a full period.
                int CanRestorePoint = (int)((float)offSeconds / RefreshStrengthTime);//每次恢复的点数
                int newCurrentStrength = CurrentStrength + CanRestorePoint;
                CurrentStrength = (newCurrentStrength > totalUpperLimit) ? totalUpperLimit : newCurrentStrength;
                SaveStrength();
            }
        }
    }

    // 恢复体力的点数
    int GetStrengthRestorePoint()
    {
        return Global.GetGameConfigInt(Global.GameConfigType.StrengthRestorePoint);
    }

    #region 体力自动恢复时间
    /// <summary>
    /// 每(StrengthRestoreTime)分钟自动增加(StrengthRestorePoint)点体力 
    /// </summary>
    void ResetStrengthRestoreTime()
    {
        StrengthRestoreTime = Global.GetGameConfigInt(Global.GameConfigType.StrengthRestoreTime);//分钟
        RefreshStrengthTime = StrengthRestoreTime * OneMin;
        ChangingRefreshStrengthTime = RefreshStrengthTime;
    }
    int GetStrengthRestoreTime()
    {
        return StrengthRestoreTime;
    }
    #endregion

    //每个关卡消耗的体力和难度是相关的
    public int GetStrengthExpendPerGate(Global.GameDifficulty currentDifficulty)
    {
        return Global.GetGameConfigInt(Global.GameConfigType.StrengthExpendPerGate, (int)currentDifficulty);
    }

    #region 玩家拥有体力的上限
    public void ResetStrengthUpperLimit()
    {
        int baseUp = Global.GetGameConfigInt(Global.GameConfigType.StrengthUpperLimit);
        // The bonus grows by whole level steps through integer division. With base 50, step 10,
        // bonus 5 and level 23, 23 / 10 = 2 and 2 * 5 = 10, so the cap is 60. The step entry must
        // not be zero.
        int addUp = (PlayerData.Inst.Level / Global.GetGameConfigInt(Global.GameConfigType.StrengthUpperLimitAddByLevel))
                        * Global.GetGameConfigInt(Global.GameConfigType.StrengthUpperLimitAddByLevel, 1);
        totalUpperLimit = baseUp + addUp;
    }

    public int GetStrengthUpperLimit()
    {
        return totalUpperLimit;
    }
    /// <summary>
    /// 减体力,成功返回true,失败返回false
    /// </summary>
    public bool ReduceStrength(int num)
    {
        bool sucess = false;
        if (num > 0)
        {
            int newStrength = CurrentStrength - num;
            if (newStrength >= 0)
            {
                // Example: with cap 10 and strength 10, spending 3 leaves 7, restarts the
                // countdown at a full period and stamps the current time. A spend that still
                // leaves the pool at or above the cap keeps the timer stopped.
                bool wasFull = IsReachStrengthUpperLimit();
                CurrentStrength = newStrength;
                SaveStrength();
                if (wasFull) CheckUpdateFlag();//未满时计时器继续走

                //从满体力开始消耗体力,重置保存时间为当前时间
                if (wasFull && IfUpdateFlag)
                {
                    SaveTimeSenconds();
                }
                sucess = true;
            }
        }
        return sucess;
    }

    /// <summary>
    /// 减少每关体力,成功返回true,失败返回false
    /// </summary>
    public bool ReduceGateExpendStrength(Global.GameDifficulty currentDifficulty)
    {
        // The cost is stored before the attempt, whether or not it succeeds, and GetStrenthBack
        // adds exactly this amount back.
        thisGateStrenthCount = GetStrengthExpendPerGate(currentDifficulty);
        return ReduceStrength(thisGateStrenthCount);
    }

    /// <summary>
    /// 玩家的体力是否足够进入关卡
    /// </summary>
    public bool IsPlayerHasEnoughStrengthToEnterGate(Global.GameDifficulty currentDifficulty)
    {
        return GetCurrentStrength() >= GetStrengthExpendPerGate(currentDifficulty);
    }

    //当前体力/最大体力
    public string GetStrengthShowInfo()
    {
        return string.Format(Global.GetString(1), GetCurrentStrength(), GetStrengthUpperLimit());
    }

    /// <summary>
    /// 返回当前体力增加一点到需要的时间(秒)
    /// </summary>
    public int GetChangingRefreshStrengthTime()
    {
        return ChangingRefreshStrengthTime;
    }
    #endregion

    /// <summary>
    /// 立即恢复所有体力
    /// </summary>
    public void RestoreAllStrength()
    {
        if (CurrentStrength < GetStrengthUpperLimit())
        {
            CurrentStrength = GetStrengthUpperLimit();
            SaveStrength();
            // The pool is full: the timer stops and zero is saved.
            CheckUpdateFlag();
        }
    }
    /// <summary>
    /// 是否达到体力的上限
    /// </summary>
    public bool IsReachStrengthUpperLimit()
    {
        return CurrentStrength >= GetStrengthUpperLimit();
    }
    /// <summary>
    /// 复活惩罚-体力
    /// </summary>
    public void GetStrenthBack()
    {
        AddStrength(thisGateStrenthCount);
    }

    #endregion
}
