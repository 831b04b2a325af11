/*
 * Tracks tutorial progress as a stage (Type) and a step within that stage. The stage is kept as an
 * int and read from network player data or from the encrypted local store, depending on the
 * ClientMgr flags. The stored value is the last completed stage: Init loads it and moves one stage
 * ahead unless the last stage is stored. Steps advance through one callback slot: AddNextStep
 * registers it, SetStepEnd marks the current step done, and DoNextStep invokes it and increments
 * the step. The class also equips a temporary skill book for the tutorial and keeps a first-launch
 * flag in player settings.
 */
using System;

/// <summary>
/// 玩家教程数据和流程控制
/// </summary>
public class PlayerTeach
{
    /// <summary>
    /// Stages are compared as ints in IsTypeComplete, so declaration order is progress order.
    /// </summary>
    public enum Type
    {
        None,
        FirstGate,
        BackToMenu,
        Cultivate,
        EnterGate,
        Calling,
        PasstiveSkill
    }

    public enum Step
    {
        Begin,
        Step1,
        Step2,
        Step3,
        Step4,
        Step5,
        Step6,
        Step7,
        Step8,
        Step9,
        Step10,
        Step11,
        Step12,
        Step13,
        Step14
    }

    /// <summary>
    /// Kept as an int so Init can increment it to the next stage.
    /// </summary>
    private int m_CurrentTeachType = (int)Type.None;

    public PlayerTeach.Type CurrentTeachType
    {
        get
        {
            return (Type)m_CurrentTeachType;
        }
    }

    private int m_CurrentTeachStep = (int)Step.Begin;

    public PlayerTeach.Step CurrentTeachStep
    {
        get
        {
            return (Step)m_CurrentTeachStep;
        }
    }

    private bool m_isFirstGate = false;
    public bool isFirstGate
    {
        get
        {
            return m_isFirstGate;
        }
    }

    private event Action NextStep;
    private event Action NextStepTemp;

    private bool isHasNextStepEvent = false;

    private PlayerData playerData;
    /// <summary>
    /// For example, a stored Cultivate makes the current stage EnterGate, while a stored
    /// PasstiveSkill stays as it is. The step is then reset to 0.
    /// </summary>
    internal void Init(PlayerData playerData)
    {
        this.playerData = playerData;

        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            m_CurrentTeachType = PlayerData.Inst.GetPlayerData().Player_TeachType;
        }
        else
        {
            m_CurrentTeachType = this.playerData.GetIntValueWithDecrypt(DataKey.TeachType, (int)PlayerTeach.Type.None);
        }
        if (!IsFinish())
        {
            ++m_CurrentTeachType;
        }
        Reset();
    }

    public bool IsFinish()
    {
        PlayerTeach.Type temp_currentTeach;

        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            temp_currentTeach = (PlayerTeach.Type)PlayerData.Inst.GetPlayerData().Player_TeachType;
        }
        else
        {
            temp_currentTeach = (PlayerTeach.Type)playerData.GetIntValueWithDecrypt(DataKey.TeachType, (int)PlayerTeach.Type.None);
        }
        // Finished only when the stored stage is PasstiveSkill, the last value.
        return temp_currentTeach == PlayerTeach.Type.PasstiveSkill;

    }

    public bool IsNotCompleteFirstGateTeach()
    {
        PlayerTeach.Type temp_currentTeach;

        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            temp_currentTeach = (PlayerTeach.Type)PlayerData.Inst.GetPlayerData().Player_TeachType;
        }
        else
        {
            temp_currentTeach = (PlayerTeach.Type)playerData.GetIntValueWithDecrypt(DataKey.TeachType, (int)PlayerTeach.Type.None);
        }

        return temp_currentTeach == PlayerTeach.Type.None;

    }

    /// <summary>
    /// Compares the stored stage as an int; for example, a stored Cultivate (3) makes EnterGate (4)
    /// incomplete.
    /// </summary>
    public bool IsTypeComplete(PlayerTeach.Type type)
    {
        if (ClientMgr.useNet && ClientMgr.useNetPD)
        {
            return PlayerData.Inst.GetPlayerData().Player_TeachType >= (int)type;
        
        }
        else
        {
            return playerData.GetIntValueWithDecrypt(DataKey.TeachType, (int)PlayerTeach.Type.None) >= (int)type;

        }
	}

    /// <summary>
    /// Only the first callback since the last DoNextStep is kept; later ones are ignored. It is
    /// registered on PlayerData.Inst.playerTeach.
    /// </summary>
    public void AddNextStep(Action nextAction)
    {
        if (!isHasNextStepEvent)
        {
            PlayerData.Inst.playerTeach.NextStep += nextAction;
            isHasNextStepEvent = true;
        }
    }

    private bool isCurrentStepEnd = false;
    public void SetStepEnd(PlayerTeach.Step step)
    {
        if (CurrentTeachStep == step)
        {
            isCurrentStepEnd = true;
        }
    }

    /// <summary>
    /// Runs only with a stage set, a callback registered and the step marked ended. The slot is
    /// cleared before the callback runs, so the callback can register the next step. The step
    /// counter rises after the callback, and an analytics event with stage and step numbers is sent
    /// when enabled.
    /// </summary>
    public void DoNextStep()
    {
        if (CurrentTeachType != Type.None && NextStep != null && isCurrentStepEnd)
        {
            NextStepTemp = NextStep;
            NextStep = null;
            isHasNextStepEvent = false;
            NextStepTemp();
            ++m_CurrentTeachStep;

            if (ClientMgr.useDataEye)
            {
                string event_name = "引导第" + m_CurrentTeachType.ToString() + "部分";
                string event_message = "进行到第" + m_CurrentTeachStep + "步";
                SDKManager.GetInstance().Event(event_name, event_message);
            }
        }
    }

    public void StartTeach()
    {
        Reset();
        m_isFirstGate = true;
    }

    /// <summary>
    /// Clears both callback slots and returns to step 0.
    /// </summary>
    private void Reset()
    {
        // 在do之前有清，所以在这里用不到，也可以在调用Do后清空
        NextStep = null;
        NextStepTemp = null;

        m_CurrentTeachStep = 0;
    }

    public void ResetIsFirstGate()
    {
        m_isFirstGate = false;
    }

    /// <summary>
    /// Saves the stage being left before switching, so the stored value is always the completed
    /// stage; for example, SetNextType(EnterGate) while in Cultivate saves Cultivate.
    /// </summary>
    public void SetNextType(Type type)
    {
        PlayerData.Inst.SaveWithEncrypt(DataKey.TeachType, m_CurrentTeachType);
        m_CurrentTeachType = (int)type;
        m_CurrentTeachStep = 0;
    }

    public void SetCurrentTeachType(int type)
    {
        m_CurrentTeachType = type;

    }

    private int TempTeachSkill2ItemBookID = 12;
    public bool TeackSkill2Flag = false;
    /// <summary>
    /// Puts skill book 12 into initiative slot 1 and sets the flag so Unequip only clears a slot
    /// this method filled. Returns the book's item id.
    /// </summary>
    public int EquipTempTeachSKill_2()
    {

        ItemBookInfo TempIteamBook = playerData.playerItem.GetItemBookInfoByID(TempTeachSkill2ItemBookID);
        PlayerData.Inst.playerSkill.initiativeSkillBookInfo[1] = TempIteamBook;

        TeackSkill2Flag = true;

        return TempIteamBook.itemId;
    }

    public void UnequipTempTeachSKill_2()
    {
        if (TeackSkill2Flag)
        {
            PlayerData.Inst.playerSkill.initiativeSkillBookInfo[1] = new ItemBookInfo();
            TeackSkill2Flag = false;
        }
       
    }

    /// <summary>
    /// Player setting key; JudgeIsFirstEnterGame returns its stored string, and SaveKey writes a
    /// fixed marker to it.
    /// </summary>
    private string key = "titleStory";

    public string JudgeIsFirstEnterGame()
    {
        return PlayerSetting.GetPlayerData(key);
    }

    public void SaveKey()
    {
        PlayerSetting.SavePlayerData(key, "Nofirst");
    }
}
