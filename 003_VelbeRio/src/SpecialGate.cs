/*
 * Models one timed special gate: its id, difficulty, replacement gate and three timestamps in
 * seconds, plus a comma-separated form used for saving. A new gate finishes ExistTime minutes
 * after it is created, and the next gate may start a random span after that deadline. IsFinished
 * latches to true once the deadline passes. The static helpers pack chapter, difficulty and order
 * into one id and unpack it again.
 */
using VelbeRio.Table;

/// <summary>
/// 限时副本
/// </summary>
public class SpecialGate
{
    //副本Id
    int specialGateId;
    //是否完成
    bool isFinished;
    //创建时间
    int createdTime;
    //应该完成的时间
    int shouldFinishTime;
    //难度
    Global.GameDifficulty difficulty;
    //替换的副本
    int replaceGateId;
    public int NextGateTriggerTime
    {
        get { return nextGateTriggerTime; }
    }

    //下次触发时间
    int nextGateTriggerTime;

    public SpecialGate(int specialGateId, Global.GameDifficulty difficulty, int replaceGateId)
    {
        this.createdTime = GlobalFunction.GetCurrentTimeSenconds();
        // Example: an ExistTime config of 30 puts the deadline 1800 seconds after createdTime.
        this.shouldFinishTime = createdTime + Global.GetGameConfigInt(Global.GameConfigType.SpecialGate_ExistTime, 0) * 60;
        this.specialGateId = specialGateId;
        this.difficulty = difficulty;
        this.replaceGateId = replaceGateId;

        // The next gate can only be triggered after this gate's deadline plus the random span.
        this.nextGateTriggerTime = shouldFinishTime + GetTriggerTimeSpanSeconds();
    }

    public SpecialGate(string info)
    {
        // On null, empty or comma-free input the constructor only logs. Every field then keeps its
        // default: id 0, not finished, all times 0.
        if (string.IsNullOrEmpty(info))
        {
            UnityEngine.Debug.LogError("info is null");
            return;
        }
        if (!info.Contains(","))
        {
            UnityEngine.Debug.LogError("info is error");
            return;
        }
        // Fields are read in the same order ToInfo writes them. A missing or non-numeric field
        // makes the indexing or int.Parse throw.
        this.specialGateId = int.Parse(info.Split(',')[0]);
        this.isFinished = int.Parse(info.Split(',')[1]) == 1 ? true : false;
        this.createdTime = int.Parse(info.Split(',')[2]);
        this.difficulty = (Global.GameDifficulty)int.Parse(info.Split(',')[3]);
        this.replaceGateId = int.Parse(info.Split(',')[4]);
        this.shouldFinishTime = int.Parse(info.Split(',')[5]);
        this.nextGateTriggerTime = int.Parse(info.Split(',')[6]);
    }

    public static SpecialGate CreateVirtualSpecialGate()
    {
        SpecialGate virtualSpecialGate = new SpecialGate(0, Global.GameDifficulty.Normal, 0);
        virtualSpecialGate.IsFinished = true;
        // Moving the deadline back to the creation time makes the next trigger a random span from
        // now.
        virtualSpecialGate.shouldFinishTime = virtualSpecialGate.CreatedTime;
        virtualSpecialGate.nextGateTriggerTime = virtualSpecialGate.shouldFinishTime + GetTriggerTimeSpanSeconds();
        return virtualSpecialGate;
    }

    public int SpecialGateId
    {
        get
        {
            return specialGateId;
        }
    }

    public bool IsFinished
    {
        get
        {
            if (!isFinished)
            {
                // Once the clock reaches the deadline the flag stays true, so reading IsFinished,
                // including through ToInfo, can change state.
                isFinished = GlobalFunction.GetCurrentTimeSenconds() >= shouldFinishTime;
            }
            return isFinished;
        }
        set
        {
            isFinished = value;
        }
    }

    public int CreatedTime
    {
        get
        {
            return createdTime;
        }
    }

    public Global.GameDifficulty Difficulty
    {
        get
        {
            return difficulty;
        }
    }

    public int ReplaceGateId
    {
        get
        {
            return replaceGateId;
        }
    }

    public string ToInfo()
    {
        return string.Format("{0},{1},{2},{3},{4},{5},{6}",
            specialGateId,
            IsFinished ? 1 : 0,
            CreatedTime,
            (int)difficulty,
            ReplaceGateId,
            shouldFinishTime,
            nextGateTriggerTime);
    }

    /// <summary>
    /// 通过特殊副本Id，得到关卡Id
    /// </summary>
    /// <param name="order"></param>
    /// <returns></returns>
    public int GetChapterIdAndOrder(ref int order)
    {
        // This reverses CreateSpecialGateId: 1203 gives chapter 1, and 1203 - 1200 - 1 gives order
        // 2. The hundreds digit, which holds difficulty + 1, is dropped.
        int chapterId = specialGateId / 1000;
        order = specialGateId - (specialGateId / 100 * 100) - 1;
        return chapterId;
    }

    /// <summary>
    /// 通过关卡Id和关卡进程，产生特殊副本Id
    /// </summary>
    /// <param name="difficulty"></param>
    /// <param name="orderProgress"></param>
    /// <param name="chapterId"></param>
    /// <returns></returns>
    public static int CreateSpecialGateId(Global.GameDifficulty difficulty, int orderProgress, int chapterId)
    {
        // Example: chapter 1, difficulty value 1 and order 2 give 1000 + 200 + 3 = 1203. Unpacking
        // stays exact only while order + 1 stays below 100 and difficulty + 1 stays below 10.
        return chapterId * 1000 + ((int)difficulty + 1) * 100 + orderProgress + 1;
    }

    /// <summary>
    /// 得到下一次特殊副本触发的时间
    /// </summary>
    /// <returns></returns>
    static int GetTriggerTimeSpanSeconds()
    {
        // Indexes 0 and 1 of the TriggerTime config are the bounds in minutes; for example, a draw
        // of 90 gives 5400 seconds.
        int minTriggerTime = Global.GetGameConfigInt(Global.GameConfigType.SpecialGate_TriggerTime, 0);
        int maxTriggerTime = Global.GetGameConfigInt(Global.GameConfigType.SpecialGate_TriggerTime, 1);
        int minute = GlobalFunction.GetRandomInt(minTriggerTime, maxTriggerTime);
        return minute * 60;
    }
}
