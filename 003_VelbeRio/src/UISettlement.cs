/*
 * Drives the end-of-gate results screen: it reads the finished gate's state and mode and shows a
 * victory, challenge-reward or defeat panel, after first hiding all of them. A normal victory runs
 * a chain of animation callbacks: title, grade, an optional no-hurt grade swap, reward tip, then
 * the experience bar and the staggered reward icons. The experience bar is advanced frame by frame
 * in Update from a per-level list of starting exp values, and the level-up tip is shown only after
 * that list is used up. Button handlers pick the default menu UI and load the next scene, and a
 * tutorial hook can lock input until the fail-back button is pressed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using VelbeRio.Table;

public class UISettlement : UIControl
{
    /// <summary>
    /// Set in Start to the most recently started instance and never cleared here.
    /// </summary>
    public static UISettlement Active = null;
    public GameObject Victory_Info;
    /// <summary>
    /// Panel whose activation and "Rank_Appear" animation frame the grade display in ObjAppraise.
    /// </summary>
    public GameObject Victory_Appraise;//a,b,c,d,e,s
    public GameObject Defeat_Info;
    /// <summary>
    /// Holds one child per grade letter; ShowGateAppraise enables exactly one of them, or hides the
    /// whole object for None.
    /// </summary>
    public GameObject ObjAppraise;//a,b,c,d,e,s
    public GameObject NoHurtPassGate;//没伤通关的object, 与Victory_Appraise同级
    public GameObject LevelUp;
    public GameObject DekaronPanel;//挑战关卡
    public GameObject ChooseLevelTeach;
    public GameObject BtnFailBack;
    public GameObject FailBackTeach;

    /// <summary>
    /// True only between StartSliderAnim and the frame where m_needExpList runs empty;
    /// UpdateSliderAnim does nothing while it is false.
    /// </summary>
    private bool isPlayExpSliderAnimation = false;
    /// <summary>
    /// Progress through the current level's segment, clamped to 0..1; each segment therefore lasts
    /// about one second.
    /// </summary>
    private float curMoveTime;
    private Text m_lbExpForAni;
    private Slider m_expSliderForAni;
    private Text m_lbLevel;
    /// <summary>
    /// Advances by one each time a full level segment finishes, so it also selects which level's
    /// cost row the slider divides by.
    /// </summary>
    private int m_lastLevel;    //动画开始时的玩家等级
    /// <summary>
    /// Set by ShowChooseLevelTeach and cleared by CloseChooseLevelTeach, so the teaching cleanup
    /// runs at most once per shown teaching.
    /// </summary>
    private bool m_showChooseLevelTeach = false;

    /// <summary>
    /// Queue of resource kinds (0 = gold, 1 = exp) that InsertRewardItem consumes from the front
    /// for the first reward cells.
    /// </summary>
    private List<int> m_resourceIndex = new List<int>();
    /// <summary>
    /// Reward cells hidden by ShowExpAnimation and revealed one per ShowRewardItem call, front
    /// first.
    /// </summary>
    private List<GameObject> m_rewardChilds = new List<GameObject>();
    /// <summary>
    /// One starting-exp value per level the slider must sweep; entries are removed as each level's
    /// segment completes.
    /// </summary>
    private List<int> m_needExpList = new List<int>();

    // Use this for initialization
    void Start ()
    {
        Active = this;
    }

    #region Interface
    //数据初始化
    public override void InitUIData(int fhId, int dbIndex)
    {
        base.InitUIData(fhId, dbIndex);
        // Init must run after the base data setup so the panels are reset for each opening of this
        // UI.
        Init();
    }
    #endregion

    private void Init()
    {
        // Hiding first means a state of None, or a success in a mode that is neither Normal nor
        // Challenge, leaves every panel hidden.
        HideUI();

        if (Gate.Active != null)
        {
            Gate.GateState state = Gate.Active.GetGateState();
            switch (state)
            {
                case Gate.GateState.None:
                    {
                        break;
                    }
                case Gate.GateState.Success:
                    {
                        if (Gate.Active.GetMode() == Global.GateMode.Normal)
                        {
                            ShowNormalSuccessPanel();
                            // Teaching is checked only for normal-mode success and for failure;
                            // challenge success never starts it.
                            CheckTeach();
                        }
                        else if (Gate.Active.GetMode() == Global.GateMode.Challenge)
                        {
                            ShowChallengeSuccessPanel();
                        }
                        break;
                    }
                case Gate.GateState.Fail:
                    {
                        Defeat_Info.SetActive(true);
                        CheckTeach();
                        break;
                    }
                default:
                    break;
            }
        }

    }

    private void ShowNormalSuccessPanel()
    {
        Victory_Info.SetActive(true);
        WalnutUiStructure uis = Victory_Info.GetComponent<WalnutUiStructure>();
        GameObject goReward = uis.GetObj<GameObject>("rewardGrid");
        GameObject goRewardTemple = uis.GetObj<GameObject>("rewardTemplete");
        GameObject goStar1 = uis.GetObj<GameObject>("star1");
        GameObject goStar2 = uis.GetObj<GameObject>("star2");
        GameObject goStar3 = uis.GetObj<GameObject>("star3");
        Text lbRewardTip = uis.GetObj<Text>("rewardTip");
        Text lbExpAdd = uis.GetObj<Text>("addExp");
        GameObject goTitle = uis.GetObj<GameObject>("title");
        Text lbLevel = uis.GetObj<Text>("level");
        // A LastLevel of 0 is treated as no recorded prior level, so the current level is shown;
        // otherwise the label starts at the old level and UpdateSliderAnim steps it up.
        if (PlayerData.Inst.LastLevel == 0)
        {
            lbLevel.text = string.Format(Global.GetString(55), PlayerData.Inst.Level);
        }
        else
        {
            lbLevel.text = string.Format(Global.GetString(55), PlayerData.Inst.LastLevel);
        }

        //掉落奖励提示(已启用)
        float rewardRatio = Global.GetGameConfig(Global.GameConfigType.GateAppraiseResource_Buff, PlayerData.Inst.playerGate.CurrentGateAppraise - 1);
        // Bonus is shown as whole percent above 1; for example a ratio of 1.5 gives (int)(0.5*100)
        // = 50, shown as "50%". A ratio of 1 or less hides the tip, which also decides whether
        // PlayRewardUpAnimaition plays "Reward_Up".
        lbRewardTip.text = string.Format(Global.GetString(21), ((int)((rewardRatio - 1)*100) + "%"));
        lbRewardTip.gameObject.SetActive(rewardRatio > 1);

        //计算经验
        lbExpAdd.text = "+" + Gate.Active.DropExp;
        //显示的道具id
        List<int> itemIdsShow = GetDropItemsShow(Gate.Active.DropItemNumPairs);
        //合并资源ID和添加id
        List<int> resourceItemIds = GetResourcesAndItemIds(Gate.Active.DropExp, Gate.Active.DropGold, itemIdsShow);
        // Gold is listed before exp both here and in GetResourcesAndItemIds, so the front of
        // m_resourceIndex lines up with the first amounts passed to InsertRewardItem.
        m_resourceIndex = GetResourceIndex();
        UITools.AddCopyChild(goReward, goRewardTemple, resourceItemIds, InsertRewardItem);

        //星级设置
        string starInfo = PlayerData.Inst.playerGate.CurrentGateStarInfo;
        // Each star's front image is lit when the star string contains that digit; with a null or
        // empty string the stars keep their current state.
        if (!string.IsNullOrEmpty(starInfo))
        {
            ShowGateStar(goStar1, starInfo.Contains("1"));
            ShowGateStar(goStar2, starInfo.Contains("2"));
            ShowGateStar(goStar3, starInfo.Contains("3"));
        }

        //星级信息
        ShowStarInfo(goStar1, 1);
        // Star texts are refreshed regardless of whether the star string was present.
        ShowStarInfo(goStar2, 2);
        ShowStarInfo(goStar3, 3);

        //显示评级动画
        GlobalFunction.PlayAnimation(goTitle, "Title_Scale", ShowRankAppearAnimation);
    }

    private void ShowChallengeSuccessPanel()
    {
        // The challenge panel skips the grade, exp and reward animation chain entirely.
        DekaronPanel.SetActive(true);
        WalnutUiStructure uis = DekaronPanel.GetComponent<WalnutUiStructure>();
        Text lbSkillName = uis.GetObj<Text>("skillName");
        Image iconSkill = uis.GetObj<Image>("skillIcon");
        GameObject goReward = uis.GetObj<GameObject>("rewardGrid");
        // Chain of lookups: current challenge item book -> its item row -> the item's Dekaron id
        // -> the challenge skill row whose rewards fill the grid.
        ItemBookInfo itemBookInfo = PlayerData.Inst.playerItem.GetItemBookInfoByID(PlayerData.Inst.playerGate.CurDekaronItemBookId);
        Tab_Item tabItem = itemBookInfo.itemInfo.itemData;
        Tab_SkillDekaron skillDesTab = TableManager.GetSkillDekaronByID(tabItem.Dekaron);

        lbSkillName.text = Global.GetString(tabItem.Name);
        GlobalFunction.SetSprite(iconSkill, tabItem.Icon);
        UISkill.UpdateDekaronReward(skillDesTab, goReward);
    }

    private void ShowRankAppearAnimation(ActiveAnimation anim)
    {
        Victory_Appraise.SetActive(true);
        // The stored appraise integer is cast straight to the GateAppraise enum, so its numbering
        // must match the enum values.
        Global.GateAppraise gateAppraise = (Global.GateAppraise)PlayerData.Inst.playerGate.CurrentGateAppraise;
        // For a no-hurt clear the grade shown first is one enum value below the stored one;
        // RankRotationComplete later swaps in the stored grade after the rotation.
        if (Gate.Active.IsNoHurtPassGate())
        {
            ShowGateAppraise(ObjAppraise, gateAppraise - 1);
        }
        else
        {
            ShowGateAppraise(ObjAppraise, gateAppraise);
        }
        GlobalFunction.PlayAnimation(Victory_Appraise, "Rank_Appear", ShowNoHurtAnimation);
    }

    private void ShowNoHurtAnimation(ActiveAnimation anim)
    {
        // Both the parent and the marker are activated because HideUI deactivates both.
        if (Gate.Active.IsNoHurtPassGate())
        {
            NoHurtPassGate.transform.parent.gameObject.SetActive(true);
            NoHurtPassGate.SetActive(true);
            GlobalFunction.PlayAnimation(ObjAppraise, "Rank_Rotation", RankRotationComplete);
        }
        else
        {
            PlayRewardUpAnimaition();
        }
    }

    private void RankRotationComplete(ActiveAnimation anim)
    {
        // Restores the stored grade once "Rank_Rotation" ends, after ShowRankAppearAnimation
        // showed the lowered one.
        Global.GateAppraise gateAppraise = (Global.GateAppraise)PlayerData.Inst.playerGate.CurrentGateAppraise;
        ShowGateAppraise(ObjAppraise, gateAppraise);
        PlayRewardUpAnimaition();
    }

    private void PlayRewardUpAnimaition()
    {
        WalnutUiStructure uis = Victory_Info.GetComponent<WalnutUiStructure>();
        Text lbRewardTip = uis.GetObj<Text>("rewardTip");

        // activeInHierarchy reflects the choice made in ShowNormalSuccessPanel; with no bonus the
        // "Reward_Up" step is skipped and the exp step is called directly with a null animation.
        if (lbRewardTip.gameObject.activeInHierarchy)
        {
            GlobalFunction.PlayAnimation(lbRewardTip.transform.parent.gameObject,
                "Reward_Up", ShowExpAnimation);
        }
        else
        {
            ShowExpAnimation(null);
        }
    }
    
    private void ShowExpAnimation(ActiveAnimation anim)
    {
        WalnutUiStructure uis = Victory_Info.GetComponent<WalnutUiStructure>();
        GameObject goBg1 = uis.GetObj<GameObject>("bg1");
        GameObject goReward = uis.GetObj<GameObject>("rewardGrid");
        Slider slider = uis.GetObj<Slider>("expSlider");
        Text lbExpRate = uis.GetObj<Text>("expRate");
        GameObject goBtnGrid = uis.GetObj<GameObject>("btnGrid");
        GameObject goStar1 = uis.GetObj<GameObject>("star1");
        Text lbLevel = uis.GetObj<Text>("level");

        // These three parents were hidden by HideUI and are revealed only at this stage of the
        // chain.
        goBg1.SetActive(true);
        goReward.transform.parent.gameObject.SetActive(true);
        slider.transform.parent.gameObject.SetActive(true);
        //做动画
        List<int> expList = GetNeedExpList();
        StartSliderAnim(lbExpRate, slider, expList, lbLevel);

        // Every reward cell currently visible is hidden and queued, so cells appear one by one
        // below instead of all at once.
        for (int i = 0; i < goReward.transform.childCount; i++)
        {
            GameObject goItem = goReward.transform.GetChild(i).gameObject;
            if (goItem.activeInHierarchy)
            {
                goItem.SetActive(false);
                m_rewardChilds.Add(goItem);
            }
        }

        // Cells appear 0.4 s apart and the buttons one step after the last; for 3 cells, Invoke
        // fires at 0.4, 0.8 and 1.2 s and ShowBackBtn at 1.6 s.
        for (int i = 0; i < m_rewardChilds.Count; i++)
        {
            Invoke("ShowRewardItem", (i + 1) * 0.4f);
        }
        Invoke("ShowBackBtn", (m_rewardChilds.Count + 1) * 0.4f);

        goStar1.transform.parent.gameObject.SetActive(true);
        // Buttons stay hidden until ShowBackBtn fires, so the player cannot leave mid-animation.
        goBtnGrid.SetActive(false);
    }

    private void ShowBackBtn()
    {
        WalnutUiStructure uis = Victory_Info.GetComponent<WalnutUiStructure>();
        GameObject goBtnGrid = uis.GetObj<GameObject>("btnGrid");
        goBtnGrid.SetActive(true);
        // The extra reward tip appears only when the gate reports a positive count; its title and
        // body strings come from game config entries 3 and 4.
        if (Gate.Active.GetHCNum > 0)
        {
            UITips.SetHcTipInfo(Global.GetString(Global.GetGameConfigInt(Global.GameConfigType.GateHCReward, 3)), Global.GetString(Global.GetGameConfigInt(Global.GameConfigType.GateHCReward, 4)), Gate.Active.GetHCNum);
        }
    }

    private void ShowLevelUpTip()
    {
        // Reached via Invoke from StopSliderAnim, so level-up effects come half a second after the
        // exp bar settles.
        if (PlayerData.Inst.IsLevelUp())
        {
			#region 数据云
            // The analytics event is sent only when the data service flag is on; the event name
            // combines the role template id with a fixed text, and the value is the new level.
            if (ClientMgr.useDataEye)
            {
                int playerlevel =PlayerData.Inst.Level;
                int roleId = PlayerData.Inst.selectTempId;
                string des = roleId.ToString() + "号角色,升级到";
                SDKManager.GetInstance().Event(des,playerlevel.ToString());
            }
			#endregion

            if (LevelUp)
            {
                LevelUp.SetActive(true);
                WalnutUiStructure uis = LevelUp.GetComponent<WalnutUiStructure>();
                if (uis)
                {
                    Text textBeforePower = uis.GetObj<Text>("beforePower");
                    Text textPower = uis.GetObj<Text>("power");
                    Image iconPlayer = uis.GetObj<Image>("PlayerIcon");

                    // Compares the power saved before the gate with the freshly computed power.
                    textBeforePower.text = PlayerData.Inst.LastPowerTemp.ToString();
                    textPower.text = PlayerData.Inst.GetPower().ToString();
                    GlobalFunction.SetSprite(iconPlayer, TableManager.GetPlayerUnitAttributeByID(PlayerData.Inst.selectTempId).Portrait_S);
                }
            }

            //升级时，要恢复玩家两个体力上限
            if (PlayerData.Inst.Level % Global.GetGameConfigInt(Global.GameConfigType.StrengthUpperLimitAddByLevel, 0) == 0)
            {
                PlayerStrength.Inst().RestoreAllStrength();
            }

            // 是否解锁检测
            PlayerData.Inst.playerItem.CheckISUnlock();

            //新功能解锁图标显示 检测
            PlayerData.Inst.playerItem.CheckISUnlockTip();

        }
    }

    /// <summary>
    /// 获取升级所需的经验列表
    /// </summary>
    /// <returns></returns>
    private List<int> GetNeedExpList()
    {
        List<int> needExpList = new List<int>();
        // One entry per level touched, inclusive: going from level 5 to 7 gives 3 entries,
        // [LastExp, 0, 0], since only the first level starts part-filled.
        int count = PlayerData.Inst.Level - PlayerData.Inst.LastLevel + 1;
        for (int i = 0; i < count; i++)
        {
            if (i == 0)     //第一次升级时，应考虑获得经验前已有的经验值
            {
                needExpList.Add(PlayerData.Inst.LastExp);
            }
            else
            {
                needExpList.Add(0);
            }
        }
        return needExpList;
    }

    private void ShowRewardItem()
    {
        // Guards against extra Invoke calls once the queue is empty.
        if (m_rewardChilds.Count > 0)
        {
            m_rewardChilds[0].SetActive(true);
            m_rewardChilds.RemoveAt(0);
        }
    }

    public void CloseLevelUp()
    {
        if(LevelUp)
        {
            LevelUp.SetActive(false);
        }
    }

    /// <summary>
    /// 评级S-E
    /// </summary>
    /// <param name="rankAppraise"></param>
    /// <param name="appraise"></param>
    static void ShowGateAppraise(GameObject rankAppraise, Global.GateAppraise appraise)
    {
        // None hides the whole grade object; any other value shows it with exactly one letter
        // child enabled after all six are cleared.
        rankAppraise.gameObject.SetActive(appraise != Global.GateAppraise.None);

        WalnutUiStructure uis = rankAppraise.GetComponent<WalnutUiStructure>();
        GameObject a = uis.GetObj<GameObject>("a");
        GameObject b = uis.GetObj<GameObject>("b");
        GameObject c = uis.GetObj<GameObject>("c");
        GameObject d = uis.GetObj<GameObject>("d");
        GameObject e = uis.GetObj<GameObject>("e");
        GameObject s = uis.GetObj<GameObject>("s");
        a.SetActive(false);
        b.SetActive(false);
        c.SetActive(false);
        d.SetActive(false);
        e.SetActive(false);
        s.SetActive(false);
        switch (appraise)
        {
            case Global.GateAppraise.None:
                break;
            case Global.GateAppraise.E:
                {
                    e.SetActive(true);
                    break;
                }
            case Global.GateAppraise.D:
                {
                    d.SetActive(true);
                    break;
                }
            case Global.GateAppraise.C:
                {
                    c.SetActive(true);
                    break;
                }
            case Global.GateAppraise.B:
                {
                    b.SetActive(true);
                    break;
                }
            case Global.GateAppraise.A:
                {
                    a.SetActive(true);
                    break;
                }
            case Global.GateAppraise.S:
                {
                    s.SetActive(true);
                    break;
                }
            default:
                break;
        }
    }

    /// <summary>
    /// 设置关卡星级
    /// </summary>
    /// <param name="objStar"></param>
    /// <param name="isShow"></param>
    static void ShowGateStar(GameObject objStar, bool isShow)
    {
        const string childName = "Image_2";
        // The star object must have a direct child with this name; Transform.FindChild returns
        // null otherwise and the .gameObject access throws.
        GameObject goFront = objStar.transform.FindChild(childName).gameObject;
        goFront.SetActive(isShow);
    }

    /// <summary>
    /// 隐藏所有界面
    /// </summary>
    private void HideUI()
    {
        Victory_Info.SetActive(false);
        Victory_Appraise.SetActive(false);
        Defeat_Info.SetActive(false);
        DekaronPanel.SetActive(false);
        WalnutUiStructure uis = Victory_Info.GetComponent<WalnutUiStructure>();
        GameObject bg1 = uis.GetObj<GameObject>("bg1");
        GameObject goStar1 = uis.GetObj<GameObject>("star1");
        GameObject goBtnGrid = uis.GetObj<GameObject>("btnGrid");
        GameObject goReward = uis.GetObj<GameObject>("rewardGrid");
        Slider slider = uis.GetObj<Slider>("expSlider");
        Text lbRewardTip = uis.GetObj<Text>("rewardTip");
        goStar1.transform.parent.gameObject.SetActive(false);
        goBtnGrid.SetActive(false);
        bg1.SetActive(false);
        NoHurtPassGate.transform.parent.gameObject.SetActive(false);
        NoHurtPassGate.SetActive(false);
        goReward.transform.parent.gameObject.SetActive(false);
        slider.transform.parent.gameObject.SetActive(false);
        // The reward tip is re-enabled and its "Reward_Up" animation rewound here, because
        // ShowNormalSuccessPanel decides visibility again and PlayRewardUpAnimaition may replay
        // it.
        lbRewardTip.gameObject.SetActive(true);
        GlobalFunction.RecoverAnimaion(lbRewardTip.transform.parent.gameObject, "Reward_Up");
    }

    void Update()
    {
        UpdateSliderAnim();
    }

    /// <summary>
    /// 更新经验条动画
    /// </summary>
    private void UpdateSliderAnim()
    {
        if (!isPlayExpSliderAnimation)
        {
            return;
        }

        // Time.deltaTime accumulates until the clamp at 1; clamping makes the exact equality check
        // below reliable.
        curMoveTime += Time.deltaTime;
        if (curMoveTime > 1f)
        {
            curMoveTime = 1;
        }
        
        // An empty list ends the animation on the next frame after the last segment, which also
        // schedules the level-up tip.
        if (m_needExpList.Count == 0)
        {
            isPlayExpSliderAnimation = false;
            StopSliderAnim();
            return;
        }

        int lastExp = m_needExpList[0];      //每次所获得的经验时，上一次的经验

        Tab_PowerLevelData tabPowerLevelData = TableManager.GetPowerLevelDataByID(m_lastLevel);
        int expAll = tabPowerLevelData.PlayerLvUpCost;
        float sliderVaule = 0;
        // For a level being passed the bar fills from the stored start to full; on the final level
        // it fills toward the current exp. Example: level 5 cost 100, LastExp 30, now level 6 with
        // Exp 20 and level 6 cost 200: the first segment runs 0.30 to 1.00, then the second runs 0
        // to 20/200 = 0.10.
        if (m_lastLevel < PlayerData.Inst.Level)     //升级时
        {
            sliderVaule = (lastExp + curMoveTime * (expAll - lastExp)) / expAll; //计算slider的值
            m_lbExpForAni.text = (sliderVaule * 100).ToString("0.0") + "%";
        }
        else
        {
            sliderVaule = (lastExp + curMoveTime * (PlayerData.Inst.Exp - lastExp)) / expAll; //计算slider的值
            m_lbExpForAni.text = (sliderVaule * 100).ToString("0.0") + "%";
        }


        m_expSliderForAni.value = sliderVaule;
        
        // At the end of a segment the timer restarts, the segment's entry is dropped, and the
        // level label advances by one while levels remain to pass.
        if (curMoveTime == 1f)   //本等级计算完毕
        {
            curMoveTime = 0f;
            if (m_needExpList.Count > 0)
            {
                m_needExpList.RemoveAt(0);
                if (m_lastLevel < PlayerData.Inst.Level)
                {
                    ++m_lastLevel;
                    m_lbLevel.text = string.Format(Global.GetString(55), m_lastLevel);
                }
                else
                {
                    m_lbLevel.text = string.Format(Global.GetString(55), PlayerData.Inst.Level);
                }
            }
        }
    }

    /// <summary>
    /// 开始滑动条动画
    /// </summary>
    /// <param name="lbExp"></param>
    /// <param name="slExp"></param>
    /// <param name="expList"></param>
    private void StartSliderAnim(Text lbExp,Slider slExp, List<int> expList, Text lbLevel)
    {
        //满级的情况下，不需要走动画
        if(PlayerData.Inst.LastLevel == 0 && PlayerData.Inst.Level == 1000)
        {
            lbLevel.text = string.Format(Global.GetString(55), PlayerData.Inst.Level);
            slExp.value = 1;
            lbExp.text = "MAX";
            return;
        }

        m_lbExpForAni = lbExp;
        m_expSliderForAni = slExp;
        // The list is kept by reference and consumed by UpdateSliderAnim, so the caller must not
        // reuse it.
        m_needExpList = expList;
        m_lbLevel = lbLevel;
        isPlayExpSliderAnimation = true;
        curMoveTime = 0;
        m_lastLevel = PlayerData.Inst.LastLevel;
    }

    /// <summary>
    /// 关闭经验条动画
    /// </summary>
    private void StopSliderAnim()
    {
        isPlayExpSliderAnimation = false;
        m_needExpList.Clear();
        // The 0.5 s delay separates the end of the bar from the level-up panel.
        Invoke("ShowLevelUpTip", 0.5f);
    }
    
#region 返回按钮
    //返回菜单
    public void BackToMenu()
    {
        GlobalFunction.LoadChooseLevelScene();
    }

    //返回选关界面
    public void BackToChooseLevel()
    {
        if (Gate.Active)
        {
            // Challenge gates return to the active skill screen; normal gates tidy up the teaching
            // first and then pick the menu's default page.
            if (Gate.Active.GetMode() == Global.GateMode.Challenge)
            {
                BackToSkillInfo(true);
            }
            else
            {
                CloseChooseLevelTeach();
                int chapterID = PlayerData.Inst.playerGate.CurrentChapterId;
                int orderID = PlayerData.Inst.playerGate.CurrentGateOrderInDifficulty;
                int difficulty = (int)PlayerData.Inst.playerGate.CurrentDifficulty;
                // During the first gate of chapter 1 on difficulty 0, while the Calling teaching
                // is current, no default page is forced so the teaching can drive the menu.
                if (chapterID == 1 && orderID == 1 && difficulty == 0 && PlayerData.Inst.playerTeach.CurrentTeachType == PlayerTeach.Type.Calling)
                {
                    UIMain.SetDefaultUI(UIMain.DefaultUI.None);
                }
                else
                {
                    UIMain.SetDefaultUI(UIMain.DefaultUI.ChooseLevel);
                }
                GlobalFunction.LoadChooseLevelScene();
            }
        }
    }

    //失败时返回选关
    public void FailBackToChooseLevel()
    {
        // Strength spent on the failed gate is returned before leaving.
        PlayerStrength.Inst().GetStrenthBack();
        BackToChooseLevel();
    }

    //返回到技能界面
    public void BackToSkillInfo(bool isSkill)
    {
        if (isSkill)
        {
            UIMain.SetDefaultUI(UIMain.DefaultUI.InitiativeSkill);
        }
        else
        {
            UIMain.SetDefaultUI(UIMain.DefaultUI.PasstiveSkill);
        }
        GlobalFunction.LoadChooseLevelScene();
    }

#endregion

    //再次挑战
    public void OnceAgain()
    {
        // The current gate's chapter, order, id and difficulty are written back as the selection
        // so the reloaded scene restarts the same gate.
        PlayerData.Inst.playerGate.SetSelectGateData(PlayerData.Inst.playerGate.CurrentChapterId, PlayerData.Inst.playerGate.CurrentGateOrderInDifficulty, PlayerData.Inst.playerGate.CurrentGateId, (int)PlayerData.Inst.playerGate.CurrentDifficulty);
        GlobalFunction.LoadCurrentGateScene();
    }

    //普通战斗失败
    public void NormalFailBack()
    {
        OnceAgain();
    }

    //技能升级
    public void UpgradeSkill(int skillId)
    {
        // 0 selects active skills and 1 passive skills; other values only close UI 4.
        if (skillId == 0)
        {
            BackToSkillInfo(true);
        }
        else if (skillId == 1)
        {
            BackToSkillInfo(false);
        }
        GlobalFunction.GetUIManager().CloseUI(4, true);
    }

    #region 奖励

    private void InsertRewardItem(GameObject go, int resourcesOrItemId)
    {
        // Each copied cell's name must parse as an integer or int.Parse throws; it is then renamed
        // with a "Drop_" prefix.
        int rewardIdTemp = int.Parse(go.name);
        go.name = "Drop_" + rewardIdTemp;
        WalnutUiStructure uis = go.GetComponent<WalnutUiStructure>();
        WalnutUIParams wup = go.GetComponent<WalnutUIParams>();
        Image itemIcon = uis.GetObj<Image>("icon");
        Text num = uis.GetObj<Text>("num");
        Image rank4 = uis.GetObj<Image>("rank4Icon");
        Image rank5 = uis.GetObj<Image>("rank5Icon");
        Image rank6 = uis.GetObj<Image>("rank6Icon");
        Image rank7 = uis.GetObj<Image>("rank7Icon");

        int iconId = 0;
        int rank = 0;

        // While resource kinds remain queued the value is an amount: kind 0 uses resources row 2's
        // icon and kind 1 uses row 1's. Later values are item ids, whose count is read from the
        // gate's drop table.
        if (m_resourceIndex.Count > 0)
        {
            if (m_resourceIndex[0] == 0)
            {
                num.text = resourcesOrItemId.ToString();
                Tab_ResourcesSetting tabItemGold = TableManager.GetResourcesSettingByID(2);
                iconId = tabItemGold.BigIcon;
            }
            else if (m_resourceIndex[0] == 1)
            {
                num.text = resourcesOrItemId.ToString();
                Tab_ResourcesSetting tabItemExp = TableManager.GetResourcesSettingByID(1);
                iconId = tabItemExp.BigIcon;
            }

            m_resourceIndex.RemoveAt(0);
            // A zero param marks the cell as a resource, which OnShowItemInfo ignores on click.
            wup.intParam = 0;
        }
        else
        {
            int itemId = resourcesOrItemId;
            Tab_Item tabItem = TableManager.GetItemByID(itemId);
            if (tabItem != null)
            {
                iconId = tabItem.Icon;
                rank = tabItem.Rank;
            }
            else
            {
                Debug.LogError("itemId is error:" + itemId);
            }

            num.text = Gate.Active.DropItemNumPairs[itemId].ToString();
            wup.intParam = itemId;
        }

        // Resource cells keep rank 0, so they, like items of rank below 4, use the plain icon;
        // ranks 4 to 7 use their own framed icon, and other ranks show no icon image.
        itemIcon.gameObject.SetActive(rank < 4);
        rank4.gameObject.SetActive(rank == 4);
        rank5.gameObject.SetActive(rank == 5);
        rank6.gameObject.SetActive(rank == 6);
        rank7.gameObject.SetActive(rank == 7);

        // An iconId of 0, from a missing item row, leaves the sprite unchanged.
        if (iconId > 0)
        {
            if (rank == 4)
            {
                GlobalFunction.SetSprite(rank4, iconId);
            }
            else if (rank == 5)
            {
                GlobalFunction.SetSprite(rank5, iconId);
            }
            else if (rank == 6)
            {
                GlobalFunction.SetSprite(rank6, iconId);
            }
            else if (rank == 7)
            {
                GlobalFunction.SetSprite(rank7, iconId);
            }
            else
            {
                GlobalFunction.SetSprite(itemIcon, iconId);
            }
        }
    }

    List<int> GetResourceIndex()
    {
        List<int> idList = new List<int>();
        // Order and conditions must match GetResourcesAndItemIds, because InsertRewardItem pairs
        // the two lists position by position.
        if (Gate.Active.DropGold > 0)
        {
            idList.Add(0);
        }

        if (Gate.Active.DropExp > 0)
        {
            idList.Add(1);
        }

        return idList;
    }

    /// <summary>
    /// 获取奖励资源和道具的ID
    /// </summary>
    /// <param name="exp"></param>
    /// <param name="gold"></param>
    /// <param name="itemIds"></param>
    /// <returns></returns>
    static List<int> GetResourcesAndItemIds(int exp, int gold, List<int> itemIds)
    {
        List<int> idList = new List<int>();

        // A zero or negative gold or exp amount is left out, so the item ids move forward in the
        // list.
        if (gold > 0)
        {
            idList.Add(gold);
        }

        if (exp > 0)
        {
            idList.Add(exp);
        }

        idList.AddRange(itemIds);
        return idList;
    }
    
    /// <summary>
    /// 获取显示掉落道具ID列表
    /// </summary>
    List<int> GetDropItemsShow(Dictionary<int, int> dictionary)
    {
        // Only the keys are kept, in dictionary enumeration order; counts are looked up again per
        // cell in InsertRewardItem.
        List<int> itemIdList = new List<int>();
        foreach (var pair in dictionary)
        {
            itemIdList.Add(pair.Key);
        }
        return itemIdList;
    }
    
    //显示星级信息
    void ShowStarInfo(GameObject star, int starCount)
    {
        if (star)
        {
            WalnutUiStructure uis = star.GetComponent<WalnutUiStructure>();
            GameObject goComplete = uis.GetObj<GameObject>("complete");
            Text info = uis.GetObj<Text>("text");
            Tab_Gate tabGate = TableManager.GetGateByID(PlayerData.Inst.playerGate.CurrentGateId);
            // With no gate row the star text keeps its previous value.
            if (tabGate != null)
            {
                info.text = GlobalFunction.GetStarInfo(tabGate, starCount);
            }
            // The completion marker on each star is always left hidden after this call.
            if (goComplete.activeInHierarchy)
            {
                goComplete.SetActive(false);
            }
        }
    }

    #endregion

    /// <summary>
    /// 数据释放
    /// </summary>
    public override void ReleaseUIData()
    {
        if (BattleScene.Active)
        {
            BattleScene.Active.ClearDamage();
        }
    }

    //点击道具
    public void OnShowItemInfo(WalnutUIParams wup)
    {
        // Resource cells carry 0 and never open the item info UI; item cells open UI 2 with the
        // item id.
        if (wup.intParam > 0)
        {
            GlobalFunction.GetUIManager().SetUIActive(2, wup.intParam, 10, false, true);
        }
    }
    
    //关闭关卡结算返回教学
    private void CloseChooseLevelTeach()
    {
        // Runs only if this screen started the teaching and teaching is unfinished; for a failure
        // it undoes the input lock set in ShowChooseLevelTeach.
        if (m_showChooseLevelTeach && !PlayerData.Inst.playerTeach.IsFinish())
        {
            Gate.GateState state = Gate.Active.GetGateState();
            switch (state)
            {
                case Gate.GateState.Success:
                    {
                        m_showChooseLevelTeach = false;
                        if (ChooseLevelTeach)
                        {
                            ChooseLevelTeach.SetActive(false);
                        }
                        break;
                    }
                case Gate.GateState.Fail:
                    {
                        m_showChooseLevelTeach = false;
                        FailBackTeach.gameObject.SetActive(false);
                        CanvasGroup canvasGroup = gameObject.GetComponent<CanvasGroup>();
                        if (canvasGroup)
                        {
                            canvasGroup.blocksRaycasts = true;
                        }
                        GlobalFunction.ResetBtnCanClick(BtnFailBack);
                        break;
                    }
                default:
                    break;
            }
            // Both outcomes move the teaching on to the return-to-menu stage.
            PlayerData.Inst.playerTeach.SetNextType(PlayerTeach.Type.BackToMenu);
        }
    }

    //页面设置教学
    private void ShowChooseLevelTeach()
    {
        Gate.GateState state = Gate.Active.GetGateState();
        switch (state)
        {
            case Gate.GateState.Success:
                {
                    m_showChooseLevelTeach = true;
                    break;
                }
            case Gate.GateState.Fail:
                {
                    // On failure the whole panel stops taking raycasts while the fail-back
                    // button's own group ignores the parent, so that button is the only one that
                    // can be pressed; the hint appears 3 s later.
                    m_showChooseLevelTeach = true;
                    Invoke("ShowFailBackTeach", 3f);
                    CanvasGroup canvasGroup = gameObject.GetComponent<CanvasGroup>();
                    if (canvasGroup)
                    {
                        canvasGroup.blocksRaycasts = false;
                    }
                    CanvasGroup buttonGroup = BtnFailBack.GetComponent<CanvasGroup>();
                    if (buttonGroup)
                    {
                        buttonGroup.blocksRaycasts = true;
                        buttonGroup.ignoreParentGroups = true;
                    }
                    break;
                }
            default:
                break;
        }
    }

    private void ShowFailBackTeach()
    {
        FailBackTeach.gameObject.SetActive(true);     
    }

    private void CheckTeach()
    {
        // Teaching is skipped by the debug switch or when all teaching is finished.
        if (DebugController.Inst.notTeach)
        {
            return;
        }
        if (PlayerData.Inst.playerTeach.IsFinish())
        {
            return;
        }

        PlayerTeach.Type tempTeaching = PlayerData.Inst.playerTeach.CurrentTeachType;
        // The choose-level teaching starts only when the first-gate teaching is at step 4.
        if (tempTeaching == PlayerTeach.Type.FirstGate)
        {
            PlayerTeach.Step currStep = PlayerData.Inst.playerTeach.CurrentTeachStep;
            if (currStep == PlayerTeach.Step.Step4)
            {
                CheckChooseLevelTeach();
            }
        }
    }

    private void CheckChooseLevelTeach()
    {
        // Registers ShowChooseLevelTeach before ending step 4 so that DoNextStep runs it.
        PlayerData.Inst.playerTeach.AddNextStep(ShowChooseLevelTeach);
        PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Step4);
        PlayerData.Inst.playerTeach.DoNextStep();
    }
}
