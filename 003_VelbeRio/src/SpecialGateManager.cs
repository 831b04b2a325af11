/*
 * Drives the special gate lifecycle from a MonoBehaviour. About every five seconds, Update
 * inspects the player's CurrentSpecialGate, starts the gate replacement once for an unfinished
 * gate, and creates a new gate once a finished gate's trigger time passes. CreateSpecialGate draws
 * a difficulty by configured weights among the difficulties that have progress, then draws a
 * chapter and order within that progress. It packs them with SpecialGate.CreateSpecialGateId and
 * picks a replacement gate from the table. Every change to CurrentSpecialGate is followed by
 * playerGate.Save().
 */
using System.Collections.Generic;
using UnityEngine;
using VelbeRio.Table;
using ProtoMsg;

public partial class SpecialGateManager : MonoBehaviour
{
    /// <summary>
    /// Static handle set in Start, so it stays null until this component has started.
    /// </summary>
    public static SpecialGateManager Active;
    /// <summary>
    /// Countdown in seconds; Update resets it to 5 each time it drops below zero, so the checks run
    /// about every five seconds rather than every frame.
    /// </summary>
    float m_checkTime = 5f;
    private void Start()
    {
        Active = this;
    }
    void Update()
    {
        m_checkTime -= Time.deltaTime;
        if (m_checkTime < 0f)
        {
            m_checkTime = 5f;
            if (!IsSpecialGateUnlcok())
            {
                return;
            }
            SpecialGate currentSpecialGate = PlayerData.Inst.playerGate.CurrentSpecialGate;
            if (currentSpecialGate != null)
            {
                //如果当前时间小于限时挑战的创建时间
                if (GlobalFunction.GetCurrentTimeSenconds() < currentSpecialGate.CreatedTime)
                {
                    PlayerData.Inst.playerGate.CurrentSpecialGate = SpecialGate.CreateVirtualSpecialGate();
                    PlayerData.Inst.playerGate.Save();
                    return;
                }
                //没完成的状态
                if (!currentSpecialGate.IsFinished)
                {
                    //是否开始替换关卡
                    if (!PlayerData.Inst.isRunningSpecialGate)
                    {
                        //关卡数据
                        int order = 0;
                        //关卡Id
                        int chapterId = currentSpecialGate.GetChapterIdAndOrder(ref order);
                        //替换的关卡
                        ReplaceSpecialGateToGate(chapterId, currentSpecialGate.Difficulty, order);

                        PlayerData.Inst.playerGate.Save();
                        //表示，收到挑战开始的消息
                        PlayerData.Inst.isRunningSpecialGate = true;
                    }
                }
                else
                {
                    PlayerData.Inst.isRunningSpecialGate = false;
                    // A finished gate only gives way to a new one once its NextGateTriggerTime is
                    // reached.
                    if (GlobalFunction.GetCurrentTimeSenconds() >= currentSpecialGate.NextGateTriggerTime)
                    {
                        CreateSpecialGate();
                    }
                }
            }
            else
            {
                // With no gate at all, a finished placeholder is stored, so the first real gate
                // waits for a random trigger span.
                PlayerData.Inst.playerGate.CurrentSpecialGate = SpecialGate.CreateVirtualSpecialGate();
                PlayerData.Inst.playerGate.Save();
            }
        }
    }

    /// <summary>
    /// 创建限时副本
    /// </summary>
    private void CreateSpecialGate()
    {

        string normalGateProgressString; string hardGateProgressString; string masterGateProgressString;
        PlayerData.Inst.playerGate.GetProgress(out normalGateProgressString, out hardGateProgressString, out masterGateProgressString);
        // If any of the three progress strings is empty, nothing changes, and the next check after
        // the trigger time tries again.
        if (string.IsNullOrEmpty(normalGateProgressString) || string.IsNullOrEmpty(hardGateProgressString) || string.IsNullOrEmpty(masterGateProgressString))
        {
            return;
        }
        int normalChapterProgress = 0;
        int normalOrderProgress = 0;
        int hardChapterProgress = 0;
        int hardlOrderProgress = 0;
        int masterChapterProgress = 0;
        int masterOrderProgress = 0;
        PlayerData.Inst.playerGate.GetInfoByOneGateProgress(normalGateProgressString, ref normalChapterProgress, ref normalOrderProgress);
        PlayerData.Inst.playerGate.GetInfoByOneGateProgress(hardGateProgressString, ref hardChapterProgress, ref hardlOrderProgress);
        PlayerData.Inst.playerGate.GetInfoByOneGateProgress(masterGateProgressString, ref masterChapterProgress, ref masterOrderProgress);
        //从这几个难度中，通过权值，随机产生一个难度
        bool isNotFindDifficulty = false;
        // When no difficulty has any chapter progress, the method returns and CurrentSpecialGate
        // stays unchanged.
        Global.GameDifficulty difficulty = GetDifficultyByWeights(normalChapterProgress, hardChapterProgress, masterChapterProgress, ref isNotFindDifficulty);
        if (isNotFindDifficulty)
        {
            return;
        }
        //根据难度，以及关卡进度，随机产生副本Id
        int specialGateId = GetSpecialGateId(difficulty, normalChapterProgress, normalOrderProgress, hardChapterProgress, hardlOrderProgress, masterChapterProgress, masterOrderProgress);
        Debug.Log("specialGateId:" + specialGateId);
        //通过副本Id，产生替换的副本Id
        int replaceGateId = GetReplaceGateId(specialGateId);
        // The new gate's deadline and next trigger time are computed in its constructor from the
        // current time.
        PlayerData.Inst.playerGate.CurrentSpecialGate = new SpecialGate(specialGateId, difficulty, replaceGateId);
        PlayerData.Inst.playerGate.Save();
    }


    /// <summary>
    /// 通过副本配置，产生替换副本Id
    /// </summary>
    /// <param name="specialGateId"></param>
    /// <returns></returns>
    int GetReplaceGateId(int specialGateId)
    {
        Tab_SpecialGate table = TableManager.GetSpecialGateByID(specialGateId);
        if (table != null)
        {
            List<int> gates = new List<int>();
            // Zero entries in the gate columns are skipped, so only configured gate ids can be
            // drawn.
            for (int i = 0; i < table.GetGateCount(); i++)
            {
                int gateId = table.GetGatebyIndex(i);
                if (gateId == 0)
                {
                    continue;
                }
                gates.Add(gateId);
            }
            if (gates.Count > 0)
            {
                int randomIndex = GlobalFunction.GetRandomInt(0, gates.Count - 1);
                return gates[randomIndex];
            }
            else
            {
                Debug.LogError("not find gate Id");
                return 0;
            }
        }
        // A missing table row is logged and also yields 0, which becomes the new gate's
        // replacement id, the same as when the row has no gates.
        Debug.LogError("specialGateId is error:" + specialGateId);
        return 0;
    }
    /// <summary>
    /// 通过难度和关卡的进度，产生特殊副本Id
    /// </summary>
    /// <param name="difficulty"></param>
    /// <param name="normalChapterProgress"></param>
    /// <param name="normalOrderProgress"></param>
    /// <param name="hardChapterProgress"></param>
    /// <param name="hardlOrderProgress"></param>
    /// <param name="masterChapterProgress"></param>
    /// <param name="masterOrderProgress"></param>
    /// <returns></returns>
    int GetSpecialGateId(Global.GameDifficulty difficulty,
        int normalChapterProgress, int normalOrderProgress,
         int hardChapterProgress, int hardlOrderProgress,
         int masterChapterProgress, int masterOrderProgress)
    {
        int chapterProgress = 0, orderProgress = 0;
        // Only the chosen difficulty's progress is used; any other value leaves both at 0.
        switch (difficulty)
        {
            case Global.GameDifficulty.Normal:
                chapterProgress = normalChapterProgress;
                orderProgress = normalOrderProgress;
                break;
            case Global.GameDifficulty.Hard:
                chapterProgress = hardChapterProgress;
                orderProgress = hardlOrderProgress;
                break;
            case Global.GameDifficulty.Master:
                chapterProgress = masterChapterProgress;
                orderProgress = masterOrderProgress;
                break;
            default:
                break;
        }
        //从0-进度数内产生副本Id
        int chapterId = GlobalFunction.GetRandomInt(1, chapterProgress);
        int order = GlobalFunction.GetRandomInt(0, orderProgress);
        return SpecialGate.CreateSpecialGateId(difficulty, order, chapterId);
    }

    private static Global.GameDifficulty GetDifficultyByWeights(int normalChapterProgress, int hardChapterProgress, int masterChapterProgress, ref bool isNotFindDifficulty)
    {
        isNotFindDifficulty = false;
        Global.GameDifficulty difficulty = Global.GameDifficulty.Normal;

        List<int> difficultyWeights = new List<int>();
        // A difficulty takes part only when its chapter progress is above zero. Its weight comes
        // from the DifficultyWeight config at index 0, 1 or 2.
        if (normalChapterProgress > 0)
        {
            difficultyWeights.Add(Global.GetGameConfigInt(Global.GameConfigType.SpecialGate_DifficultyWeight, 0));
        }
        if (hardChapterProgress > 0)
        {
            difficultyWeights.Add(Global.GetGameConfigInt(Global.GameConfigType.SpecialGate_DifficultyWeight, 1));
        }
        if (masterChapterProgress > 0)
        {
            difficultyWeights.Add(Global.GetGameConfigInt(Global.GameConfigType.SpecialGate_DifficultyWeight, 2));
        }

        if (difficultyWeights.Count > 0)
        {
            // With a single candidate no draw is made and the result stays Normal. With several,
            // the index from GetWeightIndex is cast directly to the enum.
            if (difficultyWeights.Count > 1)
            {
                int weightIndex = GlobalFunction.GetWeightIndex(difficultyWeights);
                difficulty = (Global.GameDifficulty)weightIndex;
            }
        }

        else
        {
            Debug.LogError("difficultyWeights.Count ==0");
            // Having no candidates is reported through the ref flag; CreateSpecialGate then
            // ignores the returned Normal.
            isNotFindDifficulty = true;
        }

        return difficulty;
    }

    /// <summary>
    /// 判断一个限时副本的产生条件，是否已经配置解锁
    /// 
    /// </summary>
    /// <returns></returns>
    public bool IsSpecialGateUnlcok()
    {
        return false;
    }
}
