/*
 * Runs one stage. It counts down the time limit each frame, watches area progress and hero death,
 * and decides between success, failure and waiting for resurrection. Start loads the stage and
 * chapter rows, the first Update puts all areas to sleep, and later Updates call CheckGateState
 * while the state is None. A result goes either to the server, whose reply returns through
 * GateSettlementCallBack, or straight to ShowBalanceUIByState offline. Settlement writes drops,
 * appraise and stars into PlayerData and opens the settlement window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using VelbeRio.Table;
using ProtoMsg;

public class Gate : MonoBehaviour
{
    /// <summary>
    /// Set in Start; the most recently started Gate is the one reached through this field, for
    /// example by EventQueue's win show.
    /// </summary>
    public static Gate Active = null;
    /// <summary>
    /// Seconds left; it can drop below zero, and the value also feeds time scoring, the RemainTime
    /// star and the settlement message.
    /// </summary>
    public float m_remainTime;
    /// <summary>
    /// Only None lets the countdown and result checks run; Success, Fail and WaitResurrection
    /// freeze them until ClearGateState.
    /// </summary>
    GateState m_state = GateState.None;
    Global.GateMode m_mode;
    Tab_Gate m_gateTab;
    /// <summary>
    /// Raised by SetPlayerDie and read by the resurrection limit check, the NoDie star and the
    /// settlement message.
    /// </summary>
    int m_dieCount = 0;
    public int DieCount
    {
        get
        {
            return m_dieCount;
        }
    }

    [HideInInspector]
    public int DropExp = 0;       //仅在服务器关卡条件下有效
    [HideInInspector]
    public int DropGold = 0;      //仅在服务器关卡条件下有效
    [HideInInspector]
    public Dictionary<int, int> DropItemNumPairs = new Dictionary<int, int>();      //仅在服务器关卡条件下有效

    /// <summary>
    /// Makes EnterGate run once, on the first Update rather than in Start.
    /// </summary>
    private bool isEnter;
    /// <summary>
    /// Hard currency from a first clear; it is set to 0 when the stage already has a stored
    /// appraise.
    /// </summary>
    public int GetHCNum = 0;  //仅在服务器关卡条件下有效

    void Start()
    {
        Active = this;

        //关卡参数赋值
        m_gateTab = TableManager.GetGateByID(PlayerData.Inst.playerGate.CurrentGateId);
        if (m_gateTab != null)
        {
            // Time limit plus the item bonus for battle time, computed from the base limit;
            // ResetTime repeats the same sum.
            m_remainTime = m_gateTab.TimeLimit + PlayerData.Inst.playerItem.GetFixedBattleReadyEffect(m_gateTab.TimeLimit, Global.BattleReadyFixedType.BattleTime);
        }                 

        Tab_Chapter tabChapter = TableManager.GetChapterByID(PlayerData.Inst.playerGate.CurrentChapterId);
        if (tabChapter != null)
        {
            // The chapter row decides the mode; without a row m_mode keeps its default.
            m_mode = (Global.GateMode)tabChapter.ChapterMode;
        }

        m_dieCount = 0;
    }

    /// <summary>
    /// 重置关卡倒计时
    /// </summary>
    public void ResetTime()
    {
        if (m_gateTab != null)
        {
            m_remainTime = m_gateTab.TimeLimit + PlayerData.Inst.playerItem.GetFixedBattleReadyEffect(m_gateTab.TimeLimit, Global.BattleReadyFixedType.BattleTime);
        }        
    }
    
    void Update()
    {
        // EnterGate waits for the first frame, and the flag keeps it from running again.
        if (!isEnter)
        {
            EnterGate();
            isEnter = true;
        }
        CheckGateState();
    }

    public Global.GateMode GetMode()
    {
        return m_mode;
    }

    void CheckGateState()
    {
        // Any state other than None stops both the countdown and the result checks.
        if (m_state == GateState.None)
        {
            // The timer runs only while the battle is not paused, a battle UI exists and that UI
            // allows time updates.
            if (!BattleScene.Active.IsGamePause())
            {
                if (UIBattle.Active)
                {
                    if (!UIBattle.Active.DontUpdateTime())
                    {
                        m_remainTime -= Time.deltaTime;
                    }
                }
            }

            switch (m_mode)
            {
                case Global.GateMode.Normal:
                case Global.GateMode.Challenge:
                    if (CheckGateStateByMode())
                    {
                        return;
                    }
                    break;
                // Endless and PVP only log, so these modes get no result from this class.
                case Global.GateMode.Endless:
                case Global.GateMode.PVP:
                    Debug.Log("not process now");
                    break;
                default:
                    break;
            }
        }
    }
    //关卡状态检查
    bool CheckGateStateByMode()
    {
        if (AreaManager.Active)
        {
            // Success when every area is closed or the debug quick-complete flag is set; the
            // other-trigger hooks here always return false.
            if (AreaManager.Active.IsAllAreaClose() || OtherTriggerSuccess() || DebugController.Inst.quickComplete)
            {
                m_state = GateState.Success;
                // Online, the result goes to the server and the UI waits for
                // GateSettlementCallBack; offline, it shows now.
                if (ClientMgr.useNet)
                {
                    GateHundler.CG_Msg_GateSettlement(GetProtoGateSettlementSendData());                  
                }
                else
                {
                    ShowBalanceUIByState(m_state);
                }
                return true;
            }
            else if (OtherTriggerFail())
            {
                m_state = GateState.Fail;
                if (ClientMgr.useNet)
                {
                }
                else
                {
                    ShowBalanceUIByState(m_state);
                }
                return true;
            }
            else
            {
                Actor actorHero = Spawner.Active.GetHeroActor();
                // A time-out fails only while some area is still open; the all-closed case already
                // returned as a success above.
                if (m_remainTime < 0)
                {
                    if (!AreaManager.Active.IsAllAreaClose())
                    {
                        ShowFail();
                        return true;
                    }
                }
                else if (actorHero.isDead)
                {
                    // Example: with a config limit of 2, a death with m_dieCount at 2 opens the
                    // resurrection panel, while m_dieCount at 3 fails the stage.
                    if (m_state != GateState.WaitResurrection)
                    {
                        if (m_dieCount > Global.GetGameConfigInt(Global.GameConfigType.ResurrectionConfig, 11))
                        {
                            ShowFail();
                            return true;
                        }


                        // WaitResurrection pauses the battle and halts all checks until something
                        // calls ClearGateState.
                        m_state = GateState.WaitResurrection;
                        BattleScene.Active.GamePause();
                        UIBattle.Active.OpenResurrectionPanel();
                        return true;
                    }
                }                
            }
        }

        return false;
    }

    public void GateSettlementCallBack(GetGateSettlementBack_ backdata) //服务器关卡
    {
        // Server reply path: player data is replaced first, then the balance flow runs with the
        // reply.
        GlobalFunction.SetPlayerData(backdata.PlayerData);  
        ShowBalanceUIByState(m_state, backdata);
    }

    void SetGateData(GetGateSettlementBack_ backdata)
    {
        // Pass replaces every local entry with the same gateId, Unlock appends a new entry, and
        // any other status is ignored.
        foreach (var data in backdata.gateData)
        {
            switch ((Global.ServersGateStatus)data.Status)
            {
                case Global.ServersGateStatus.Pass:
                    for (int i = 0; i < PlayerData.m_GateData.GateDataList.Count; i++)
                    {
                        if (PlayerData.m_GateData.GateDataList[i].gateId == data.gateId)
                        {
                            PlayerData.m_GateData.GateDataList[i] = data;
                        }
                    }
                    break;

                case Global.ServersGateStatus.Unlock:
                    PlayerData.m_GateData.GateDataList.Add(data);
                    break;
            }         
        }
    }

    ProtoMsg.GateSettlementSend_ GetProtoGateSettlementSendData()
    {
        ProtoMsg.GateSettlementSend_ sendData = new ProtoMsg.GateSettlementSend_();
        sendData.chapterId = PlayerData.Inst.playerGate.CurrentChapterId;
        // gateId carries the gate's order within its difficulty, not CurrentGateId.
        sendData.gateId = PlayerData.Inst.playerGate.CurrentGateOrderInDifficulty;
        sendData.Difficulty = (int)PlayerData.Inst.playerGate.CurrentDifficulty;
        sendData.timeAppraise = m_remainTime;
        sendData.damageAppraise = BattleScene.Active.AttackDamage;

        Actor actorHero = Spawner.Active.GetHeroActor();
        // Hero's remaining HP relative to maximum HP.
        sendData.hurtAppraise = actorHero.CUR_HP / actorHero.MAX_HP;
        sendData.comboAppraise = BattleScene.Active.GetTotalCombo();
        sendData.dieCount = m_dieCount;
        List<int> killBossTimediff = BattleScene.Active.GetKillBossTimeDiff();
        sendData.killBossTimeDiff.AddRange(killBossTimediff);
        sendData.maxCombo = BattleScene.Active.GetMaxCombo();
        // successState is the enum value: 1 for Success, 2 for Fail.
        sendData.successState = (int)m_state;
        // 1 when the hero took no damage, otherwise 0.
        sendData.isNoHurtPassGate = (IsNoHurtPassGate() ? 1 : 0);
        return sendData;
    }

    public void StartWinShow()
    {
        StartCoroutine(WinShow());
    }

    IEnumerator WinShow()
    {
        // WaitForSeconds counts scaled time, so at 0.1 speed the 2.5 seconds last about 25 real
        // seconds before normal speed returns.
        Time.timeScale = 0.1f;      
        UIBattle.Active.PlayWinShow();
        CameraControl.Active.CameraNearHero();
        yield return new WaitForSeconds(2.5f);
        Time.timeScale = 1f;
        UIBattle.Active.EndWinShow();
        CameraControl.Active.ResetCameraX();
        if (AreaManager.Active)
        {
            // Finishing the area event lets the WinShowOnlyByCode event that started this show
            // complete once it ends.
            AreaManager.Active.InvokeFinishCurrentEventInArea(0);
        }
    }

    /// <summary>
    /// 关卡状态置为None
    /// </summary>
    public void ClearGateState()
    {
        // The way back to None after WaitResurrection, which restarts the countdown and checks.
        m_state = GateState.None;
    }

    public void ShowFail()
    {
        // Does nothing once every area is closed, so no fail is reported after the last area
        // closes.
        if (!AreaManager.Active.IsAllAreaClose())
        {
            m_state = GateState.Fail;
            if(ClientMgr.useNet)
            {
                GateHundler.CG_Msg_GateSettlement(GetProtoGateSettlementSendData());
            }
            else
            {
                ShowBalanceUIByState(m_state);
            }
        }
    }

    void ShowBalanceUIByState(GateState gateState, ProtoMsg.GetGateSettlementBack_ backdata = null)
    {
        // Power is read before any settlement so the challenge tip can compare it with the power
        // afterwards.
        int powerBefore = PlayerData.Inst.GetPower();
        PlayerData.Inst.LastPowerTemp = powerBefore;   //用于章节战成功时战力提升界面,暂时临时存储
        if (!ClientMgr.useNet)
        {
            if (ClientMgr.UseSFNet)//SFNet
            {
                GameDataManager.GetInstance().SetGameData(false);
            }
        }
        switch (gateState)
        {
            case GateState.Success:
                // Normal mode settles through BeginSettlement, with either the server reply or
                // local data; Challenge only opens the window and handles power.
                if (m_mode == Global.GateMode.Normal)      //由服务器控制的关卡              
                {
                    if (ClientMgr.useNet)
                    {
                        BeginSettlement(backdata);
                        // BeginSettlement runs first, while it still reads the appraise stored for
                        // this gate before this run.
                        PlayerData.Inst.playerGate.SetGateProgress();                        
                        SetGateData(backdata);
                    }
                    else
                    {                        
                        BeginSettlement();
                        PlayerData.Inst.playerGate.Save();
                    }
                    PlayerData.Inst.playerItem.CheckPSUnlockTip();
                    PlayerData.Inst.playerItem.CheckPSUnlock();
                }
                else if (m_mode == Global.GateMode.Challenge)
                {
                    BeginChallengeSettlement();

                    // 成功后战力发生变化時，出现战力提升界面
                    PlayerData.Inst.playerItem.HandleSkillDekaron(PlayerData.Inst.playerGate.CurDekaronItemBookId);                    
                    UITips.SetPowerUpTipInfo(powerBefore, PlayerData.Inst.GetPower());
                }

                if (ClientMgr.useDataEye && PlayerData.Inst.playerTeach.CurrentTeachType != PlayerTeach.Type.FirstGate)
                {                    
                    // Example: chapter id 3 and gate order 0 give chapter 2 and gate 1 in the
                    // event label, with the selected difficulty between them.
                    string gameLevel = UIChooseLevel.Active.SelectGameDifficulty.ToString() + "难度:";
                    string gameZhang = "第" + (PlayerData.Inst.playerGate.CurrentChapterId - 1).ToString() + "章";
                    string gameGan = "第" + (PlayerData.Inst.playerGate.CurrentGateOrderInDifficulty + 1).ToString() + "关";
                    string gateEvent = gameZhang + gameLevel + gameGan;
                    SDKManager.GetInstance().CompleteLevel(gateEvent);
                }

                AudioMagnager.PlayeBG("victory");
                AudioMagnager.Instance.ErgodicStopLoopandBreak();
                break;
            case GateState.Fail:
                // Fail opens the settlement window with no drops, appraise or stars computed.
                if (m_mode == Global.GateMode.Normal || m_mode == Global.GateMode.Challenge)
                {
                    ShowSettlementUI();
                }

                if (ClientMgr.useDataEye && PlayerData.Inst.playerTeach.CurrentTeachType != PlayerTeach.Type.FirstGate)
                {
                    string gameLevel = UIChooseLevel.Active.SelectGameDifficulty.ToString() + "难度:";
                    string gameZhang = "第" + (PlayerData.Inst.playerGate.CurrentChapterId - 1).ToString() + "章";
                    string gameGan = "第" + (PlayerData.Inst.playerGate.CurrentGateOrderInDifficulty + 1).ToString() + "关";
                    string gateEvent = gameZhang + gameLevel + gameGan;
                    SDKManager.GetInstance().FailLevel(gateEvent, "通关失败");
                }

                AudioMagnager.PlayeBG("failure");
                AudioMagnager.Instance.ErgodicStopLoopandBreak();
                break;
            default:
                break;
        }
    }

    void BeginSettlement(GetGateSettlementBack_ backdata = null)
    {
        if (PlayerData.Inst != null)
        {
            if (ClientMgr.useNet)
            {
                // Online, the first-clear reward and total appraise come from the reply; offline,
                // they are computed here.
                GetFirstDropHC(backdata.addHc);
                int appraise = backdata.totalAppraise;
                PlayerData.Inst.playerGate.CurrentGateAppraise = appraise;               
            }
            else
            {
                GetFirstDropHC(0);
                int appraise = GetTotalAppraise();
                PlayerData.Inst.playerGate.CurrentGateAppraise = appraise;               
            }

            if (ClientMgr.useDataEye)
            {
                if (PlayerData.Inst.playerTeach.CurrentTeachType != PlayerTeach.Type.FirstGate)
                {                    
                    int lastAppraise = PlayerData.Inst.playerGate.GetGateAppraise(PlayerData.Inst.playerGate.CurrentGateId);
                    // The analytics event is sent only when the new appraise beats the stored one;
                    // appraise 6 to 3 map to S to C labels, and other values send an empty label.
                    if (PlayerData.Inst.playerGate.CurrentGateAppraise > lastAppraise)
                    {
                        string gateResult = string.Empty;
                        switch (PlayerData.Inst.playerGate.CurrentGateAppraise)
                        {
                            case 6:
                                gateResult = "S级评价";
                                break;
                            case 5:
                                gateResult = "A级评价";
                                break;
                            case 4:
                                gateResult = "B级评价";
                                break;
                            case 3:
                                gateResult = "C级评价";
                                break;
                        }

                        string gameLevel = UIChooseLevel.Active.SelectGameDifficulty.ToString() + "难度:";
                        string gameZhang = "第" + (PlayerData.Inst.playerGate.CurrentChapterId - 1).ToString() + "章";
                        string gameGan = "第" + (PlayerData.Inst.playerGate.CurrentGateOrderInDifficulty + 1).ToString() + "关";
                        string gateEvent = gameZhang + gameLevel + gameGan;
                        SDKManager.GetInstance().Event(gateResult, gateEvent);
                    }
                                      
                }
            }

            if (!ClientMgr.useNet)
            {
                // Offline, drops come from the gate row and the appraise; online, they come from
                // the reply's exp, gold and item list.
                PlayerData.Inst.playerGate.GetDropResources(PlayerData.Inst.playerGate.CurrentGateAppraise, m_gateTab, ref DropExp, ref DropGold);
                DropItemNumPairs = PlayerData.Inst.playerGate.GetDropItem(m_gateTab);
            }
            else
            {
                //增加经验
                DropExp = backdata.addExp;
                //增加金币
                DropGold = backdata.addGold;
                //已拥有的材料和新增材料一并增加(需检验unlock中是否有增加的材料)
                DropItemNumPairs = GlobalFunction.ProtoIntListToDictionary(backdata.dropItems);
            }
                      
            // Drops are stored, then stars are written, then the settlement window opens.
            SaveExpAndGoldAndDropItem();
            SaveGateStar(backdata);                                 
            ShowSettlementUI();
        }
    }

    void GetFirstDropHC(int hcNum = 0)
    {
        // A stored appraise of 0 marks a first clear, the only case that gives hard currency.
        int appraise = PlayerData.Inst.playerGate.GetGateAppraise(PlayerData.Inst.playerGate.CurrentGateId);
        if (appraise == 0)
        {
            if (ClientMgr.useNet)
            {
                GetHCNum = hcNum;
            }
            else
            {
                // Offline, the amount is looked up by difficulty in config, then added and saved
                // at once.
                GetHCNum = Global.GetGameConfigInt(Global.GameConfigType.GateHCReward, (int)PlayerData.Inst.playerGate.CurrentDifficulty);
                PlayerData.Inst.AddHC(GetHCNum);
                PlayerData.Inst.SavePlayerData();
            }
        }
        else
        {
            GetHCNum = 0;
        }
    }

    void BeginChallengeSettlement()
    {
        ShowSettlementUI();
    }

    void SaveExpAndGoldAndDropItem()
    {
        // Keys are copied into a list first; each material is then added with its count from the
        // same dictionary.
        List<int> matIds = GetDropItems(DropItemNumPairs);
        for (int i = 0; i < matIds.Count; i++)
        {
            PlayerData.Inst.playerItem.AddMaterial(matIds[i], DropItemNumPairs[matIds[i]]);
        }

        PlayerData.Inst.AddExp(DropExp);

        // Gold and saving happen only offline; online, only materials and exp are added here.
        if (!ClientMgr.useNet)
        {
            PlayerData.Inst.AddGold(DropGold);            
            PlayerData.Inst.playerItem.SaveMaterialItem();
            PlayerData.Inst.SavePlayerData();
        }
    }

    List<int> GetDropItems(Dictionary<int,int> dictionary)
    {
        List<int> ids = new List<int>();
        foreach (KeyValuePair<int, int> aPair in dictionary)
        {
            ids.Add(aPair.Key);
        }

        return ids;
    }

    void ShowSettlementUI()
    {
        GlobalFunction.GetUIManager().SetUIActive(UIType.Settlement, true);
    }

    public GateState GetGateState()
    {
        return m_state;
    }

    void SaveGateStar(ProtoMsg.GetGateSettlementBack_ backdata = null)
    {
        // Counts the stars reached and builds a comma list of their numbers in
        // CurrentGateStarInfo.
        int star = 0;
        if (m_gateTab != null && Spawner.Active != null)
        {
            if (Active)
            {
                PlayerData.Inst.playerGate.CurrentGateStarInfo = string.Empty;
                if (!ClientMgr.useNet)  //本地关卡
                {
                    if (GetReachStar(1))
                    {
                        PlayerData.Inst.playerGate.CurrentGateStarInfo += "1,";
                        star++;
                    }
                    if (GetReachStar(2))
                    {
                        PlayerData.Inst.playerGate.CurrentGateStarInfo += "2,";
                        star++;
                    }
                    if (GetReachStar(3))
                    {
                        PlayerData.Inst.playerGate.CurrentGateStarInfo += "3";
                        star++;
                    }

                    // Example: reaching only star 2 gives "2,", which becomes "2"; reaching stars
                    // 1 and 3 gives "1,3".
                    if (star == 1)
                    {
                        PlayerData.Inst.playerGate.CurrentGateStarInfo = PlayerData.Inst.playerGate.CurrentGateStarInfo.Replace(",", string.Empty);
                    }
                    PlayerData.Inst.playerGate.CurrentGateStar = star;
                    PlayerData.Inst.playerGate.Save();
                }
                else
                {
                    // Online, the server star count n is stored as the list 1..n, so the star info
                    // always starts at 1.
                    switch (backdata.star)
                    {
                        case 1:
                            PlayerData.Inst.playerGate.CurrentGateStarInfo = "1";
                            break;
                        case 2:
                            PlayerData.Inst.playerGate.CurrentGateStarInfo = "1,2";
                            break;
                        case 3:
                            PlayerData.Inst.playerGate.CurrentGateStarInfo = "1,2,3";
                            break;
                        default:
                            break;
                    }
                    PlayerData.Inst.playerGate.CurrentGateStar = backdata.star;
                }
            }
        }
    }

    bool GetReachStar(int starCount)
    {
        // starCount 1 to 3 selects row slot 0 to 2 for both the condition type and its parameter.
        GateStarType starType = (GateStarType)m_gateTab.GetStarbyIndex(starCount - 1);
        int par = m_gateTab.GetStarParbyIndex(starCount - 1);
        bool ycwc = false;
        switch (starType)
        {
            case GateStarType.None:
                break;
            case GateStarType.RemainHP:
                Actor actorHero = Spawner.Active.GetHeroActor();
                float hpTemp = actorHero.CUR_HP / actorHero.MAX_HP;
                // Example: 60% HP against a parameter of 50 passes, since 60 > 50.
                if (hpTemp * 100 > par)
                {
                    ycwc = true;
                }
                break;
            case GateStarType.RemainTime:
                if (m_remainTime > par)
                {
                    ycwc = true;
                }
                break;
            case GateStarType.NoDie:
                if (m_dieCount == 0)
                {
                    ycwc = true;
                }
                break;
            case GateStarType.LimitTimeKillBoss:
                //是否在规定时间内杀死过n个Boss
                if (BattleScene.Active != null)
                {
                    List<int> killBossTimeDiff = BattleScene.Active.GetKillBossTimeDiff();                   
                    if (killBossTimeDiff.Count > 0)
                    {
                        // Find returns the first time difference below par, or 0 when none
                        // matches, so only a positive difference under par earns the star.
                        int findCout = killBossTimeDiff.Find(s => s < par);
                        if (findCout > 0)
                        {
                            ycwc = true;
                        }
                    }
                }
                break;
            case GateStarType.MaxCombo:
                //连击数高于n
                if (BattleScene.Active.GetMaxCombo() > par)
                {
                    ycwc = true;
                }
                break;
            case GateStarType.SuccessLevel:
                // Checked against the state already set; settlement reaches here only on success,
                // so this star passes.
                if(m_state == GateState.Success)
                {
                    ycwc = true;
                }
                break;
            default:
                break;
        }
        return ycwc;
    }

    int GetTotalAppraise()
    {
        if (m_gateTab == null)
        {
            Debug.LogError("m_gateTab is null");
            return 0;
        }
        int timeAppraise = m_gateTab.TimeAppraise;
        int damageAppraise = m_gateTab.DamageAppraise;
        int defenseAppraise = m_gateTab.DefenseAppraise;
        int hitAppraise = m_gateTab.HitAppraise;

        // Any zero target, a missing scene or spawner, or a zero total weight gives an appraise of
        // 0.
        if (timeAppraise == 0 || damageAppraise == 0 || defenseAppraise == 0 || hitAppraise == 0)
        {
            Debug.LogError("appraise == 0");
            return 0;
        }

        if (BattleScene.Active == null || Spawner.Active == null)
        {
            Debug.LogError("BattleScene.Active or Spawner.Active is null");
            return 0;
        }

        // Each ratio compares the run with the row target, where 1 or more means the target was
        // met; defense multiplies the HP fraction by 100 to match a percent target.
        float myTimeAppraise = m_remainTime / timeAppraise;
        float myDamageAppraise = BattleScene.Active.AttackDamage / damageAppraise;
        Actor actorHero = Spawner.Active.GetHeroActor();
        float myDefenseAppraise = actorHero.CUR_HP / actorHero.MAX_HP / defenseAppraise * 100;
        float myAttackAppraise = BattleScene.Active.GetTotalCombo() / (float)hitAppraise;

        int s1 = GetScoreByAppraiseRatio(myTimeAppraise);
        int s2 = GetScoreByAppraiseRatio(myDamageAppraise);
        int s3 = GetScoreByAppraiseRatio(myDefenseAppraise);
        int s4 = GetScoreByAppraiseRatio(myAttackAppraise);

        int w1 = GetAppraiseScoreWeightByType(GateAppraiseType.Time);
        int w2 = GetAppraiseScoreWeightByType(GateAppraiseType.Damage);
        int w3 = GetAppraiseScoreWeightByType(GateAppraiseType.Hurt);
        int w4 = GetAppraiseScoreWeightByType(GateAppraiseType.Combo);

        int totalWeight = w1 + w2 + w3 + w4;
        if (totalWeight == 0)
        {
            Debug.LogError("totalWeight==0");
            return 0;
        }
        // Example: scores 5, 4, 3, 2 with equal weights give 3.5, rounded up to 4, plus 1 for a
        // no-damage clear; 5 from every score plus that bonus gives 6.
        float appraise = (float)(s1 * w1 + s2 * w2 + s3 * w3 + s4 * w4) / totalWeight;
        bool isNoHurt = IsNoHurtPassGate();
        int result = (int)Mathf.CeilToInt(appraise) + (isNoHurt ? 1 : 0);
        return result;
    }

    public bool IsNoHurtPassGate()
    {
        // A no-damage clear means BeAttackDamage is exactly 0.
        return BattleScene.Active.BeAttackDamage == 0;
    }

    static int GetAppraiseScoreWeightByType(GateAppraiseType type)
    {
        // Weights are config values indexed by the appraise type's enum value.
        return Global.GetGameConfigInt(Global.GameConfigType.GateAppraiseScore_Weight, (int)type);
    }

    int GetScoreByAppraiseRatio(float appraiseRatio)
    {
        // Example: ratio 0.9 gives 4, 0.3 gives 2 and 1.4 gives 5; a negative ratio logs an error
        // and returns -1.
        if (appraiseRatio >= 1.0f)
        {
            return 5;
        }
        else if (appraiseRatio >= 0.8)
        {
            return 4;
        }
        else if (appraiseRatio >= 0.5)
        {
            return 3;
        }
        else if (appraiseRatio >= 0.2)
        {
            return 2;
        }
        else if (appraiseRatio >= 0)
        {
            return 1;
        }
        else
        {
            Debug.LogError("appraiseRatio is error");
            return -1;
        }
    }

    bool OtherTriggerFail()
    {
        return false;
    }

    bool OtherTriggerSuccess()
    {
        return false;
    }

    public void EnterGate()
    {
        if (AreaManager.Active)
        {
            // All areas start asleep, and the enter-stage window is closed when entry runs.
            AreaManager.Active.SetAllAreasSleep();
            GlobalFunction.GetUIManager().SetUIActive(UIType.EnterGate, false);
        }
        else
        {
            Debug.LogError("AreaManager.Active is null");
        }
    }

    public void SetPlayerDie()
    {
        // Only counts the death; the state check in CheckGateStateByMode reacts to the hero being
        // dead.
        m_dieCount++;
    }
    
    /// <summary>
    /// Sent as an int in the settlement message, so the order of values matters.
    /// </summary>
    public enum GateState
    {
        None,
        Success,
        Fail,
        WaitResurrection,
    }

    /// <summary>
    /// Cast to int as the config index for each weight.
    /// </summary>
    enum GateAppraiseType
    {
        Time,
        Damage,
        Hurt,
        Combo,
    }

    /// <summary>
    /// Cast from the star type numbers stored in the gate row, so the order must match the table.
    /// </summary>
    enum GateStarType
    {
        None,
        RemainHP,
        RemainTime,
        NoDie,
        LimitTimeKillBoss,
        MaxCombo,
        SuccessLevel,
    }
}
