/*
 * Drives the level-selection screen: it lists one chapter's gates at one difficulty, shows details
 * and drops for the selected gate, enters it, and runs sweeps that grant a gate's drops directly.
 * InitUIData runs Init, which restores the saved difficulty and builds the gate list, then applies
 * any preset stored by the static SetDefaultChoose, then checks tutorial steps. InitGatesList asks
 * GetGateIds (through SetChapterIdAndSelectGateOrder) to fix m_chapterId and m_selectGateOrder,
 * then clones one item per gate with InsertGateItem, whose selected toggle feeds ClickGate and
 * ShowGateInfoByGateId. Sweeps either go to the server, whose reply arrives in SweepAwayCallBack,
 * or run locally and spend strength and tickets here; both build RewardInfo rows through
 * SweepCurGate and reveal them in the StartSweepResultShow coroutine.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using VelbeRio.Table;
using ProtoMsg;
using UnityEngine.UI;

// 选关界面
public class UIChooseLevel : UIControl
{
    /// <summary>
    /// Cast to int, this value indexes diffBtns directly in Init, so the difficulty enum order has
    /// to match the toggle list order.
    /// </summary>
    private Global.GameDifficulty m_selectGameDifficulty;//选择的关卡难度，默认是普通

    /// <summary>
    /// One sweep round's result: the round number plus an ordered list of reward rows, which
    /// UpdateRewadObj turns into one result line.
    /// </summary>
    private class RewardInfo
    {
        /// <summary>
        /// The 1-based round number shown in the row's time label, as passed in by SweepAwayLogic
        /// or SweepAway10Logic.
        /// </summary>
        public int time;//扫荡次数
        public List<RewardDetail> rewardList=new List<RewardDetail>();//奖励列表
        /// <summary>
        /// Row order is fixed: gold, then exp (both added even when zero), then the sweep ticket if
        /// it dropped, then the other materials in dictionary order. For example {itemA:3,
        /// ticket:1} yields Gold, Exp, ticket x1, itemA x3.
        /// </summary>
        public RewardInfo(int _time,int goldNum,int expNum, Dictionary<int, int> materialList)
        {
            time=_time;
            rewardList.Add(new RewardDetail(RewardType.Gold, 0, goldNum));
            rewardList.Add(new RewardDetail(RewardType.Exp, 0, expNum));

            // Pulls the ticket ahead of the other materials, whatever position it has in the
            // dictionary.
            if (materialList.ContainsKey(Global.SweepTicketItemId))//首先添加扫荡券
                rewardList.Add(new RewardDetail(RewardType.Material, Global.SweepTicketItemId, materialList[Global.SweepTicketItemId]));

            foreach (var kvp in materialList)
            {
                // The ticket was already added above; skipping it here keeps it from being listed
                // twice.
                if (kvp.Key == Global.SweepTicketItemId)
                    continue;
                rewardList.Add(new RewardDetail(RewardType.Material, kvp.Key, kvp.Value));
            }
        }
    }

    /// <summary>
    /// One displayed reward. itemId is only read for Material rows; Gold and Exp rows carry 0 and
    /// take their icon from resource settings instead.
    /// </summary>
    private class RewardDetail
    {
        public RewardType type;
        public int itemId;
        public int num;
        public RewardDetail(RewardType type, int itemId, int num)
        {
            this.type = type;
            this.itemId = itemId;
            this.num = num;
        }
    }
    /// <summary>
    /// 1-based number of the next single-sweep round. SweepAwayLogic resets it once it passes 20,
    /// so the kept history never exceeds 20 rounds.
    /// </summary>
    private int curRewardIndex=1;//当前的index
    /// <summary>
    /// Captured in SweepAwayCallBack before the server's player data is applied, so level-up
    /// detection compares against the level from before the reply.
    /// </summary>
    private int m_levelBeforeSweep = 0;//服务器数据应用前的等级
    /// <summary>
    /// Accumulates single-sweep rounds so each new round redraws the earlier ones above it;
    /// ten-round sweeps clear it and pass their own list.
    /// </summary>
    private List<RewardInfo> rewardListTemp=new List<RewardInfo>();//总的奖励列表

    /// <summary>
    /// Tells SetChapterIdAndSelectGateOrder why the list is being rebuilt, which decides how the
    /// chapter and default gate are chosen.
    /// </summary>
    private enum GetGateMode
    { 
        Init=0,
        Normal,
        SelectChapter,
        SelectDifficulty,
    }

    /// <summary>
    /// RewardInfo only ever creates Gold, Exp and Material rows; UpdateRewardInfoObj treats every
    /// non-Material type with the resource-icon branch.
    /// </summary>
    private enum RewardType
    {
        None = 0,
        Gold,
        Exp,
        Material,
    } 

    private Global.GateMode m_gateMode;//关卡模式，这个目前是用不到了，先留着把
    /// <summary>
    /// 0 means no chapter chosen yet. SetChapterIdAndSelectGateOrder adopts the progress chapter
    /// only while this is 0, so later rebuilds start from the chapter being browsed.
    /// </summary>
    private int m_chapterId = 0;//章节id，选择或者打开时会默认设置一个值
    /// <summary>
    /// 0-based position in the current chapter's gate list; InsertGateItem compares it with the
    /// number parsed from each cloned item's name to pick the item to select.
    /// </summary>
    private int m_selectGateOrder = 0;//当前选中关卡的索引


    public Text txtTotalStars;//主界面上显示的星星总数

    public Text txtStrength;//体力信息

    public Text txtChapterName;//章节名字
    public Text txtGateName;//关卡名字
    public Text txtGateDescription;//关卡描述

    public GameObject bgNormal;//普通关卡背景
    public GameObject bgHard;//困难关卡背景
    public GameObject bgMaster;//大师关卡背景

    public GameObject gridGates;//所有关卡列表，子节点为 模板：关卡节点prefab
    public GameObject templeteGate;//关卡模板prefab

    public GameObject objGateInfo;//右列的关卡信息

    public ScrollRect scrollRect;//关卡滚动列表

    /// <summary>
    /// Toggle order follows the difficulty enum. ControlOtherDifficulty hides entries 1 and 2
    /// during the enter-gate tutorial, leaving entry 0 visible.
    /// </summary>
    public List<Toggle> diffBtns = new List<Toggle>();// 难度选择toggle 用于显示判断是不是已经处于打开状态

    public Text txtGateExpandStrength;//关卡消耗体力描述

    public Text txtSweepTicket;//扫荡券数量显示

    public Text txtAlertInfo;//弹出的重要信息描述

    /// <summary>
    /// Gate for the unlock-tip queue: while true, CheckShowUnlockSkillTip shows nothing new. It is
    /// public, and inside this class only ResetUnlockSkillTip sets it back to false.
    /// </summary>
    [HideInInspector]
    public bool IsShowSkillTip = true;//是否显示技能解锁的描述

    public Transform transStrengthIconStart; //选择了关卡时，体力图标的起始位置
    public GameObject objStrengthIconFly;//飞行的体力图标
    public Transform transStrengthFlyEnd;//体力图标的终止位置
    public GameObject objStrengthIconFlyEffect;//飞行体力图标到达终止位置时的爆炸效果

    public GameObject sweepBtn;//扫荡按钮
    public GameObject sweepPanel;//扫荡ui
    public GameObject disablePanel;//屏蔽触摸事件层

    public GameObject levelUpPanel;//扫荡导致接近升级
    public GameObject lastChapterArrow;//上一章箭头
    public GameObject nextChapterArrow;//下一章箭头

    private float m_refreshStrengthTime;//体力增长刷新时间
    /// <summary>
    /// Set by ShowStrengthIconFlyAnimation and cleared by LoadCurrentGateScene; SweepAwayConfirm
    /// and SweepAwayConfirm10 refuse to start while it is true.
    /// </summary>
    private bool m_PlayStrengthFlyAni = false;//是否播放飞行动画
    /// <summary>
    /// Used as the 0-to-1 Lerp factor. Update adds deltaTime / m_flyAnimationTime, so with 0.5 s it
    /// grows by 2 per second and reaches 1 after half a second.
    /// </summary>
    private float m_flyAnimationHasPlayTime = 0;//飞行动画的播放时间
    private float m_flyAnimationTime = 0.5f;//飞行动画的需要播放的时间

    /// <summary>
    /// Preset written by SetDefaultChoose and consumed once by InitDefaultChoose. All three must be
    /// positive to take effect, and they are zeroed after every opening.
    /// </summary>
    private static int DefaultDifficult = 0;
    private static int DefaultChapter = 0;
    private static int DefaultGate = 0;

    /// <summary>
    /// Static, so a value set through SetUIBackType before this screen exists still applies;
    /// BackToMainMenu reads it to pick the screen to return to.
    /// </summary>
    private static Global.BackUIType backType;//返回UI类型0为游戏开始界面，否则为主界面

    public GameObject TeachBackObj; //返回箭头教学状态显示
    public GameObject BthBackObj;   //返回按钮

    public GameObject BtnEnterGate;//进入关卡按钮
    public GameObject TeachEnterGateObj;//选择进入关卡教学显示

    /// <summary>
    /// Lets CloseEnterGateTeach undo the tutorial's click blocking and hidden toggles only when
    /// ShowEnterGateTeach actually applied them.
    /// </summary>
    private bool m_isShowEnterGateTeach = false;

    /// <summary>
    /// Position in the unlocked-skill list of the next tip to show.
    /// </summary>
    private int m_skillTipIndex = 0;

    /// <summary>
    /// Lets CloseBackToMenuTeach restore clicks and advance the tutorial only when
    /// ShowBackToMenuTeach actually ran.
    /// </summary>
    private bool m_ShowBackToMenuTeach = false;

    /// <summary>
    /// Assigned in Start, so it stays null until this object's first Start; EnterGate reads the
    /// selected difficulty through it.
    /// </summary>
    public static UIChooseLevel Active = null;//实例化对象
    /// <summary>
    /// 选中的关卡难度
    /// </summary>
    public Global.GameDifficulty SelectGameDifficulty { get { return m_selectGameDifficulty; } }

    void Start()
    {
        Active = this;
    }

    /// <summary>
    /// Order matters: Init builds the list from saved progress, InitDefaultChoose may then override
    /// chapter and gate from a preset, CheckTeach runs against that final layout, and the
    /// unlock-tip queue restarts from its first entry.
    /// </summary>
    public override void InitUIData(int fhId, int dbIndex)
    {
        base.InitUIData(fhId, dbIndex);
        Init();
        InitDefaultChoose();
        CheckTeach();//仅检查教学

        ResetUnlockSkillTip();
    }


    /// <summary>
    /// Returns the queue to its start and clears the on-screen flag, so the next Update can show
    /// the first tip again.
    /// </summary>
    void ResetUnlockSkillTip()
    {
        m_skillTipIndex = 0;
        IsShowSkillTip = false;
        
    }

    /// <summary>
    /// Called every frame from Update and shows at most one tip per call. Once the index passes the
    /// end of the list it resets the queue and calls ResetNewUnlockTip. With two unlocked skills:
    /// tip 0 shows, then after IsShowSkillTip is cleared tip 1 shows, and the next clear runs the
    /// reset.
    /// </summary>
    void CheckShowUnlockSkillTip()
    {
        if (PlayerData.Inst.playerItem.initiativeAndPasstiveItemBookUnlockTemp.Count > 0)//有解锁的技能，且技能展示完毕
        {
            if (!IsShowSkillTip)
            {
                if (m_skillTipIndex < PlayerData.Inst.playerItem.initiativeAndPasstiveItemBookUnlockTemp.Count)
                {
                    var skill = PlayerData.Inst.playerItem.initiativeAndPasstiveItemBookUnlockTemp[m_skillTipIndex];
                    // IsInitiativeSkill picks which heading string goes with the skill's name and
                    // icon.
                    if (skill.IsInitiativeSkill())
                        UITips.SetSkillTipInfo(Global.GetString(133), Global.GetString(skill.itemInfo.itemData.Name), skill.itemInfo.itemData.Icon);
                    else
                        UITips.SetSkillTipInfo(Global.GetString(132), Global.GetString(skill.itemInfo.itemData.Name), skill.itemInfo.itemData.Icon);

                    // Advancing the index and raising the flag together keeps the same tip from
                    // showing on the next frame.
                    m_skillTipIndex++;
                    IsShowSkillTip = true;
                }
                else
                {
                    // Reached only when the list is non-empty and every entry has been shown.
                    ResetUnlockSkillTip();
                    PlayerData.Inst.playerItem.ResetNewUnlockTip();
                }
            }
        }
    }

    /// <summary>
    /// 初始化界面相关
    /// </summary>
    public void Init()
    {
        if (PlayerData.Inst != null)
            txtTotalStars.text = "X"+PlayerData.Inst.playerGate.TotalStar;
        txtStrength.text = PlayerStrength.Inst().GetStrengthShowInfo();

        //默认显示上一次的备份
        m_selectGameDifficulty = PlayerData.Inst.playerGate.CurrentDifficulty;

        // The enum value is used as the index with no offset, unlike InitDefaultChoose, which
        // subtracts 1 from its preset.
        diffBtns[(int)m_selectGameDifficulty].isOn = true;
      
        // Init mode lets SetChapterIdAndSelectGateOrder move the default to the gate after the
        // player's furthest progress.
        InitGatesList(GetGateMode.Init);

        objStrengthIconFly.SetActive(false);

        m_refreshStrengthTime = PlayerStrength.Inst().GetChangingRefreshStrengthTime();

        sweepPanel.SetActive(false);

        disablePanel.SetActive(false);
        // Runs after InitGatesList so the arrows reflect the chapter it picked.
        SetChapterArrowShow();

        levelUpPanel.SetActive(false);

        ResetRewardList();//重置扫荡列表

        ChectWhickGiftToGo(); //阶段剧情
    }

    //阶段性剧情
    private void ChectWhickGiftToGo()
    {
        // Reads the appraise of nine fixed gates; above 0 is treated as cleared and 0 as not
        // cleared. Each check fires where one listed gate is cleared but the next is not, then
        // opens the story UI and the gift UI at the page passed to GotoSelectGift.
        int data1 = PlayerData.Inst.playerGate.GetGateAppraise(1102);
        int data2 = PlayerData.Inst.playerGate.GetGateAppraise(1103);
        int data3 = PlayerData.Inst.playerGate.GetGateAppraise(2101);
        int data4 = PlayerData.Inst.playerGate.GetGateAppraise(2102);
        int data5 = PlayerData.Inst.playerGate.GetGateAppraise(2103);
        int data6 = PlayerData.Inst.playerGate.GetGateAppraise(2104);
        int data7 = PlayerData.Inst.playerGate.GetGateAppraise(2105);
        int data8 = PlayerData.Inst.playerGate.GetGateAppraise(2106);
        int data9 = PlayerData.Inst.playerGate.GetGateAppraise(3101);

        // The checks are separate ifs, so if the data satisfies more than one condition, each
        // matching block runs in order.
        if (data1 > 0 && data2 == 0)
        {
            GlobalFunction.GetUIManager().SetUIActive(UIType.UIStory, false, true);
            UIGift.GetInstance().OpenGift();
            UIGift.GetInstance().GotoSelectGift(1);
        }

        if (data2 > 0 && data3 == 0)
        {
            GlobalFunction.GetUIManager().SetUIActive(UIType.UIStory, false, true);
            UIGift.GetInstance().OpenGift();
            UIGift.GetInstance().GotoSelectGift(2);
        }

        if (data3 > 0 && data4 == 0)
        {
            GlobalFunction.GetUIManager().SetUIActive(UIType.UIStory, false, true);
            UIGift.GetInstance().OpenGift();
            UIGift.GetInstance().GotoSelectGift(1);
        }

        if (data4>0 && data5==0)
        {
            GlobalFunction.GetUIManager().SetUIActive(UIType.UIStory, false, true);
            UIGift.GetInstance().OpenGift();
            UIGift.GetInstance().GotoSelectGift(3);
        }

        if (data5 > 0 && data6 == 0)
        {
            GlobalFunction.GetUIManager().SetUIActive(UIType.UIStory, false, true);
            UIGift.GetInstance().OpenGift();
            UIGift.GetInstance().GotoSelectGift(3);
        }

        // The last three progress boundaries share one block and all pass -1 to GotoSelectGift.
        if ((data6 > 0 && data7 == 0) || (data7 > 0 && data8 == 0) || (data8 > 0 && data9 == 0))
        {
            GlobalFunction.GetUIManager().SetUIActive(UIType.UIStory, false, true);
            UIGift.GetInstance().OpenGift();
            UIGift.GetInstance().GotoSelectGift(-1);
        }


    }

    /// <summary>
    /// Refreshes the strength text and both sweep-ticket counters without rebuilding the gate list.
    /// </summary>
    public void RefreshRes()
    {
        txtStrength.text = PlayerStrength.Inst().GetStrengthShowInfo();
        RefreshSweepPanelRes();
    }

    /// <summary>
    /// 设置默认打开选关界面，选中的挑战难度和章节，需要配合打开界面接口使用
    /// </summary>
    /// <param name="diff"></param>
    public static void SetDefaultChoose(int diff, int chapter, int gate)
    {
        // Stored statically before the screen is activated, so they are in place whenever
        // InitDefaultChoose next runs. Difficulty and gate are 1-based: SetDefaultChoose(1, 2, 3)
        // turns on diffBtns[0], opens chapter 2 and selects the third gate item.
        DefaultDifficult = diff;
        DefaultChapter = chapter;
        DefaultGate = gate;
        GlobalFunction.GetUIManager().SetUIActive(UIType.UILevelSelect, false, true);
    }
    /// <summary>
    /// 根据外部调用设定的 起始 章节和 难度 初始化默认的选择
    /// </summary>
    private void InitDefaultChoose()
    {
        // 0 in any of the three means no preset, and the screen keeps what Init chose.
        if (DefaultDifficult > 0 && DefaultChapter > 0&&DefaultGate>0)
        {
            // DefaultDifficult is 1-based here because 0 is reserved for no preset; a value of 2
            // turns on diffBtns[1].
            diffBtns[DefaultDifficult - 1].isOn = true;
            m_chapterId = DefaultChapter;
            // Normal mode keeps the preset chapter, because m_chapterId is now nonzero, and leaves
            // the order at the progress value; the following lines then select the preset gate.
            InitGatesList(GetGateMode.Normal);
            //设置toggel
            scrollRect.content.transform.GetChild(DefaultGate - 1).GetComponent<Toggle>().isOn = true;
            // Scrolls so the selected preset gate is in view.
            UIScrollTool.SetPostion(scrollRect, DefaultGate - 1);
        }

        // Cleared on every call, so a preset applies to one opening only.
        DefaultChapter = 0;
        DefaultDifficult = 0;
        DefaultGate = 0;
    }

    void Update()
    {
        // Debug shortcut: with the debug flag set, F1 adds one star and refreshes the total.
        if (DebugController.Inst.addStars && GameInput.OnKeyPressed(KeyCode.F1))
        {
            PlayerData.Inst.playerGate.AddGateTotalStar(1);
            txtTotalStars.text = "X" + PlayerData.Inst.playerGate.TotalStar;
        }

        // Rewritten every frame so strength regeneration shows live.
        txtStrength.text = PlayerStrength.Inst().GetStrengthShowInfo();
        if (m_PlayStrengthFlyAni)
        {
            // Vector3.Lerp clamps its factor to 1, so once the time runs out the icon rests at the
            // end point until LoadCurrentGateScene hides it.
            objStrengthIconFly.transform.position = Vector3.Lerp(transStrengthIconStart.position, transStrengthFlyEnd.position, m_flyAnimationHasPlayTime);
            m_flyAnimationHasPlayTime += Time.deltaTime/m_flyAnimationTime;
        }

        CheckShowUnlockSkillTip();
    }

    /// <summary>
    /// 选中关卡
    /// </summary>
    public void SelectGate(int difficulty)
    {
        PlayAudioButton();
        // The int comes straight from the UI and is cast to the enum, so callers must use the enum
        // numbering.
        m_selectGameDifficulty = (Global.GameDifficulty)difficulty;
        // SelectDifficulty mode recomputes the chapter and default gate from this difficulty's own
        // progress.
        InitGatesList(GetGateMode.SelectDifficulty);
        switch (m_selectGameDifficulty)
        {
            case Global.GameDifficulty.Normal:
                bgNormal.SetActive(true);
                bgHard.SetActive(false);
                bgMaster.SetActive(false);
                break;
            case Global.GameDifficulty.Hard:
                bgNormal.SetActive(false);
                bgHard.SetActive(true);
                bgMaster.SetActive(false);
                break;
            case Global.GameDifficulty.Master:
                bgNormal.SetActive(false);
                bgHard.SetActive(false);
                bgMaster.SetActive(true);
                break;
            default:
                break;
        }
        SetChapterArrowShow();
    }
    /// <summary>
    /// Chapter ids are treated as running from 1 upward; stepping back stops at 1, and the next
    /// arrow can be shown unconditionally because a higher chapter now exists.
    /// </summary>
    public void LastChapter()
    {
        if (m_chapterId > 1)
        {
            m_chapterId--;
            nextChapterArrow.SetActive(true);
            InitGatesList(GetGateMode.SelectChapter);
            lastChapterArrow.SetActive(m_chapterId > 1);
        }
        PlayAudioButton();
    }

    /// <summary>
    /// Example: with 5 counted chapters and m_chapterId 5, the previous arrow shows and the next
    /// arrow hides; with m_chapterId 0, the previous arrow hides.
    /// </summary>
    private void SetChapterArrowShow()
    {
        lastChapterArrow.SetActive(m_chapterId - 1 >= 1);
        var count = GetChpaterCount();
        nextChapterArrow.SetActive(m_chapterId + 1 <= count);
    }

    /// <summary>
    /// Mirror of LastChapter: steps forward only while below the count from GetChpaterCount, and
    /// hides the next arrow on reaching it.
    /// </summary>
    public void NextChapter()
    {
        int chapterCount = GetChpaterCount();
        if (m_chapterId < chapterCount)
        {
            m_chapterId++;
            lastChapterArrow.SetActive(true);
            InitGatesList(GetGateMode.SelectChapter);
            nextChapterArrow.SetActive(m_chapterId < chapterCount);
        }
        PlayAudioButton();
    }

    /// <summary>
    /// Counts only chapters whose ChapterMode is 0 by scanning the whole table on each call.
    /// Callers compare chapter ids against this count, so those chapters are expected to be
    /// numbered 1 to count.
    /// </summary>
    private static int GetChpaterCount()
    {
        Dictionary<int, Tab_Chapter> chapterInfos = TableManager.GetChapter();
        int chapterCount = 0;
        foreach (var item in chapterInfos)
        {
            if (item.Value.ChapterMode == 0)
                chapterCount++;
        }
        return chapterCount;
    }
    /// <summary>
    /// 进入当前关卡
    /// </summary>
    public void EnterGate()
    {
        //需要判断能否进入
        string tips = string.Empty;
        // Checks the chapter, order and difficulty last stored in playerGate by SetSelectGateData
        // rather than m_chapterId; a debug flag bypasses the check.
        if (GlobalFunction.IsGateUnlock(PlayerData.Inst.playerGate.CurrentChapterId, UIChooseLevel.Active.SelectGameDifficulty, PlayerData.Inst.playerGate.CurrentGateOrderInDifficulty, out tips) || DebugController.Inst.notCheckGateUnlock)
        {
            // / 关卡的难度和id已经在之前的棋盘UI设定好了
            CloseEnterGateTeach();
            // Makes the next BackToMainMenu return to the main screen.
            SetUIBackType(Global.BackUIType.MainUI);
            // The ready screen is activated before this one is closed.
            GlobalFunction.GetUIManager().SetUIActive(UIType.UIReady, false, true);
            GlobalFunction.GetUIManager().CloseUI(UIType.UILevelSelect, true);
            PlayAudioButton();
        }
        else
        {
            // On failure the tips text from IsGateUnlock is not shown; a fixed string is.
            UITips.SetFailInfo(Global.GetString(105));
        }
    }

    /// <summary>
    /// Starts the fly tween: Update moves the icon over m_flyAnimationTime seconds, and Invoke
    /// schedules the burst for the moment it arrives and the scene load one second after that.
    /// </summary>
    private void ShowStrengthIconFlyAnimation()
    {
        m_flyAnimationHasPlayTime = 0;
        m_PlayStrengthFlyAni = true;
        objStrengthIconFly.SetActive(true);
        objStrengthIconFly.transform.FindChild("Image").gameObject.SetActive(true);
        // Invoke looks methods up by name, so renaming PlayStrengthExplodeEffect or
        // LoadCurrentGateScene breaks this schedule.
        Invoke("PlayStrengthExplodeEffect", m_flyAnimationTime);
        Invoke("LoadCurrentGateScene", m_flyAnimationTime + 1);
    }

    private void LoadCurrentGateScene()
    {
        // Clearing the flag first stops Update from moving the icon and lets sweeps start again.
        m_PlayStrengthFlyAni = false;
        objStrengthIconFly.SetActive(false);
        GlobalFunction.LoadCurrentGateScene();
    }

    /// <summary>
    /// Hides the icon's image so only the particle burst shows; the burst plays only if the effect
    /// object has a ParticleSystem.
    /// </summary>
    private void PlayStrengthExplodeEffect()
    {
        objStrengthIconFly.transform.FindChild("Image").gameObject.SetActive(false);
        ParticleSystem particle = objStrengthIconFlyEffect.GetComponent<ParticleSystem>();
        if (particle)
            particle.Play();
    }

    /// <summary>
    /// Shows the text only when the tips UI has an active instance; otherwise the content is
    /// dropped.
    /// </summary>
    private void ShowAlertInfo(string content)
    {
        if (UITips.Active)
            UITips.SetFailInfo(content);
    }

    #region 扫荡

    /// <summary>
    ///扫荡按钮，设置第一次信息
    /// </summary>
    public void SweepAway()
    {
        // Resets the kept rounds and clears the result grid, so reopening the panel starts a fresh
        // history at round 1.
        PlayAudioButton();
        ResetRewardList();
        sweepPanel.SetActive(true);

        WalnutUiStructure ui = sweepPanel.GetComponent<WalnutUiStructure>();
        Text txtGateName = ui.GetObj<Text>("gateName");//当前扫荡的关卡名字
        Text txtNeedStrength = ui.GetObj<Text>("strCost");//需要的体力
        Text txtGateRank = ui.GetObj<Text>("gateNum");//关卡评分
        Text txtSweepNum = ui.GetObj<Text>("sweepNum");//扫荡次数
        Text txtRewardBuff = ui.GetObj<Text>("rewardBuff");//评分加成

        GameObject gridResult = ui.GetObj<GameObject>("resultGrid");//当前扫荡的关卡的grid

        // The header describes playerGate's current gate, the one last stored by
        // SetSelectGateData.
        Tab_Gate gateTab = TableManager.GetGateByID(PlayerData.Inst.playerGate.CurrentGateId);

        txtGateName.text = Global.GetString(gateTab.Name);

        txtNeedStrength.text = string.Format(LabelString.GetString(txtNeedStrength), PlayerStrength.Inst().GetStrengthExpendPerGate(PlayerData.Inst.playerGate.CurrentDifficulty));

        txtSweepNum.text = string.Format(LabelString.GetString(txtSweepNum), PlayerData.Inst.playerItem.GetSweepTicketNum());

        // The enum is passed to string.Format, so the label shows the enum member's name.
        var currentGateAppraise = (Global.GateAppraise)PlayerData.Inst.playerGate.GetGateAppraise(PlayerData.Inst.playerGate.CurrentGateId);

        txtGateRank.text = string.Format(LabelString.GetString(txtGateRank), currentGateAppraise);

        // The config is indexed by appraise minus 1.
        var buff = Global.GetGameConfig(Global.GameConfigType.GateAppraiseResource_Buff, (int)currentGateAppraise - 1);

        // Shown as (buff - 1) × 100 truncated to a whole percent, so buff reads as a multiplier
        // where 1 means no bonus; a buff of 2 shows 100%.
        txtRewardBuff.text = string.Format(LabelString.GetString(txtRewardBuff), (int)((buff - 1)* 100) + "%");

        // Passing an empty list with child 0 as the template clears the grid of earlier round
        // rows.
        UITools.AddCopyChild<RewardInfo>(gridResult, gridResult.transform.GetChild(0).gameObject, new List<RewardInfo>(), UpdateRewadObj);
    }

    /// <summary>
    /// Updates both ticket counters: the one inside the sweep panel and the one on the main screen.
    /// </summary>
    private void RefreshSweepPanelRes()
    {
        WalnutUiStructure ui = sweepPanel.GetComponent<WalnutUiStructure>();

        Text txtSweepNum = ui.GetObj<Text>("sweepNum");//扫荡次数

        txtSweepNum.text = string.Format(LabelString.GetString(txtSweepNum), PlayerData.Inst.playerItem.GetSweepTicketNum());

        txtSweepTicket.text = string.Format(LabelString.GetString(txtSweepTicket), PlayerData.Inst.playerItem.GetSweepTicketNum());
    }
    /// <summary>
    /// 显示每一次扫荡结果
    /// </summary>
    /// <param name="go"></param>
    /// <param name="info"></param>
    private void UpdateRewadObj(GameObject go, RewardInfo info)
    {
        // Per-round callback for AddCopyChild: writes the round number, then clones one reward
        // cell per RewardDetail.
        WalnutUiStructure ui = go.GetComponent<WalnutUiStructure>();

        Text txtTime = ui.GetObj<Text>("time");
        GameObject gridReward = ui.GetObj<GameObject>("rewardGrid");
        txtTime.text = string.Format(LabelString.GetString(txtTime), info.time);

        // Child 0 of the reward grid serves as the template for each reward cell.
        UITools.AddCopyChild<RewardDetail>(gridReward, gridReward.transform.GetChild(0).gameObject, info.rewardList, UpdateRewardInfoObj);
    }
    /// <summary>
    /// 显示每一次扫荡结果的物品信息
    /// </summary>
    /// <param name="go"></param>
    /// <param name="info"></param>
    private void UpdateRewardInfoObj(GameObject go, RewardDetail info)
    {
        // Material rows use the item's rank to choose one of five image slots: ranks below 4 use
        // the plain icon and ranks 4 to 7 each have their own slot; a rank above 7 leaves every
        // slot hidden with no sprite set.
        WalnutUiStructure ui = go.GetComponent<WalnutUiStructure>();
        Image icon = ui.GetObj<Image>("icon");//物品图标
        Text txtNum = ui.GetObj<Text>("num");//物品数量
        Image rank4Icon = ui.GetObj<Image>("rank4Icon");
        Image rank5Icon = ui.GetObj<Image>("rank5Icon");
        Image rank6Icon = ui.GetObj<Image>("rank6Icon");
        Image rank7Icon = ui.GetObj<Image>("rank7Icon");

        //根据不同类型设置icon图标和 文本信息
        txtNum.text = info.num.ToString();
        // Only Material rows look up the item table; Gold and Exp rows carry itemId 0.
        if (info.type == RewardType.Material)
        {
           Tab_Item itemTab=TableManager.GetItemByID(info.itemId);
           icon.gameObject.SetActive(itemTab.Rank < 4);
           rank4Icon.gameObject.SetActive(itemTab.Rank == 4);
           rank5Icon.gameObject.SetActive(itemTab.Rank == 5);
           rank6Icon.gameObject.SetActive(itemTab.Rank == 6);
           rank7Icon.gameObject.SetActive(itemTab.Rank == 7);
           if (itemTab.Rank < 4)
               GlobalFunction.SetSprite(icon, itemTab.Icon);
           else if(itemTab.Rank==4)
                {
                    GlobalFunction.SetSprite(rank4Icon, itemTab.Icon);
                }
           else if (itemTab.Rank == 5)
           {
               GlobalFunction.SetSprite(rank5Icon, itemTab.Icon);
           }
           else if (itemTab.Rank == 6)
           {
               GlobalFunction.SetSprite(rank6Icon,itemTab.Icon);
           }
           else if (itemTab.Rank == 7)
           {
               GlobalFunction.SetSprite(rank7Icon, itemTab.Icon);
           }

        }
        else
        {
            // Gold and exp use the plain icon slot.
            icon.gameObject.SetActive(true);
            rank4Icon.gameObject.SetActive(false);
            rank5Icon.gameObject.SetActive(false);
            // Gold maps to resource setting 2 and exp to 1; any other type leaves it null and the
            // icon keeps its current sprite.
            Tab_ResourcesSetting resourceTab=null;
            if (info.type == RewardType.Gold)
            {
                resourceTab = TableManager.GetResourcesSettingByID(2);
            }
            else if (info.type == RewardType.Exp)
            {
                resourceTab = TableManager.GetResourcesSettingByID(1);
            }

            if (resourceTab != null)
            {
                GlobalFunction.SetSprite(icon, resourceTab.BigIcon);
            }
        }
    }

    /// <summary>
    /// Restarts numbering at 1 and drops the kept rounds; called when the panel opens, before a
    /// ten-round sweep, and after 20 single rounds.
    /// </summary>
    private void ResetRewardList()
    {
        rewardListTemp.Clear();
        curRewardIndex = 1;
    }

    /// <summary>
    /// 扫荡一次
    /// </summary>
    public void SweepAwayConfirm()
    {
        PlayAudioButton();
        // Ignored while the fly animation runs.
        if (m_PlayStrengthFlyAni)
            return;
        // Only the ticket count is checked here; the strength check happens in SweepAwayLogic.
        if (PlayerData.Inst.playerItem.GetSweepTicketNum() > 0)
        {//有扫荡票
            // Online, the request is sent with sweepType 1 and the result arrives later through
            // SweepAwayCallBack; offline, the round runs immediately.
            if (ClientMgr.useNet)
                GateHundler.CG_Msg_Sweep(new SweepGateSend_() { sweepType = 1 });
            else
                SweepAwayLogic();

        }
        else
        {
            // Without a ticket the shop opens on the sweep-ticket tab together with a failure tip.
            UIShop.ShowShopUI(ShopItemType.SweepTicket);
            UITips.SetFailInfo(Global.GetString(112));
        }
    }


    /// <summary>
    /// Runs one sweep round. isSweep is true only when called from SweepAwayCallBack with server
    /// data: the strength check is then skipped and the level from before the reply is used for
    /// level-up detection.
    /// </summary>
    private void SweepAwayLogic(bool isSweep = false, SweepAward_ award = null)
    {
        int needStrength = PlayerStrength.Inst().GetStrengthExpendPerGate(m_selectGameDifficulty);
        if (PlayerStrength.Inst().GetCurrentStrength() >= needStrength || isSweep)
        {//体力足够 发送到后台 修改关卡信息 奖赏 和体力以及扫荡券，打开相关界面，修改数据
            // When the index has passed 20 the history starts over, so a 21st single sweep shows
            // as round 1 again.
            if (curRewardIndex > 20)
            { ResetRewardList(); }


            // The offline path reads the level now, before SweepCurGate adds exp, so a level
            // gained in this round is detected.
            var oLevel = isSweep ? m_levelBeforeSweep : PlayerData.Inst.Level;

            #region 客户端局部
            RewardInfo r;
            if (ClientMgr.useNet)
            {
                // Online, nothing is deducted here; exp, gold and items come from the server
                // award.
                r = SweepCurGate(curRewardIndex, award.addExp, award.addGold, award);
            }
            else
            {
                // Offline, strength and one ticket are spent locally before the reward is built.
                PlayerStrength.Inst().ReduceStrength(needStrength);
                PlayerData.Inst.playerItem.SubSweepTicket(1);
                r = SweepCurGate(curRewardIndex);//单次不刷新头部
            }
            rewardListTemp.Add(r);//将数据加入
            WalnutUiStructure ui = sweepPanel.GetComponent<WalnutUiStructure>();
            GameObject obj = ui.GetObj<GameObject>("resultGrid");
            GameObject scrollRect = ui.GetObj<GameObject>("scrollRect");//关卡滚动列表
            ScrollRect sr = scrollRect.GetComponent<ScrollRect>();

            // startIndex is curRewardIndex - 1, so earlier rows are redrawn at once and only the
            // newest one is revealed step by step; on round 3, rows 1 and 2 appear together with
            // row 3.
            StartCoroutine(StartSweepResultShow(rewardListTemp, curRewardIndex - 1, PlayerData.Inst.Level>oLevel));
            // Incremented after the coroutine starts; the coroutine already holds its own start
            // index.
            curRewardIndex++;
            RefreshSweepPanelRes();//刷新扫荡券数量
            #endregion
        }
        else
        {
            // Insufficient strength opens the shop on the strength tab with a failure tip.
            UIShop.ShowShopUI(ShopItemType.Strength);
            UITips.SetFailInfo(Global.GetString(104));//体力不够，无法扫荡
        }
    }

    /// <summary>
    /// 扫荡10次
    /// </summary>
    public void SweepAwayConfirm10()
    {
        if (m_PlayStrengthFlyAni)
            return;
        // A ten-round sweep needs at least 10 tickets; online it is sent as sweepType 2.
        if (PlayerData.Inst.playerItem.GetSweepTicketNum() >= 10)
        { //有扫荡票
            if (ClientMgr.useNet)
                GateHundler.CG_Msg_Sweep(new SweepGateSend_() { sweepType = 2 });
            else
                SweepAway10Logic();

        }
        else
        {
            UIShop.ShowShopUI(ShopItemType.SweepTicket);
            UITips.SetFailInfo(Global.GetString(112));//扫荡券数量不够
        }
    }

    /// <summary>
    /// Ten rounds at once at ten times one gate's strength cost. The rounds are numbered 1 to 10
    /// and replace any single-sweep history.
    /// </summary>
    private void SweepAway10Logic(bool isSweep = false, List<SweepAward_> awardlist = null)
    {
        int needStrength = PlayerStrength.Inst().GetStrengthExpendPerGate(m_selectGameDifficulty) * 10;
        if (PlayerStrength.Inst().GetCurrentStrength() >= needStrength || isSweep)
        {//体力足够 发送到后台 修改关卡信息 奖赏 和体力以及扫荡券，打开相关界面，修改数据
            // Clears the single-sweep history so it restarts at round 1 after this batch.
            ResetRewardList();
            #region 客户端局部
            var oLevel = isSweep ? m_levelBeforeSweep : PlayerData.Inst.Level;
            // Captured before any round adds exp, for the level-up panel.
            var oPower = PlayerData.Inst.GetPower();
            List<RewardInfo> r = new List<RewardInfo>();

            if (ClientMgr.useNet)
            {
                for (int i = 1; i <= 10; i++)
                {
                    // awardlist is read by position 0 to 9, so the server list needs at least ten
                    // entries in round order.
                    var reward = SweepCurGate(i, awardlist[i-1].addExp,awardlist[i-1].addGold, awardlist[i-1]);//不刷新界面，显示头部扫荡结果需要延迟
                    r.Add(reward);//将数据加入
                }
            }
            else
            {
                // Offline, all ten rounds' strength and ten tickets are spent up front.
                PlayerStrength.Inst().ReduceStrength(needStrength);
                PlayerData.Inst.playerItem.SubSweepTicket(10);


                for (int i = 1; i <= 10; i++)
                {
                    var reward = SweepCurGate(i);//不刷新界面，显示头部扫荡结果需要延迟
                    r.Add(reward);//将数据加入
                }
            }

            // SweepCurGate already overwrote LastPowerTemp each round. This sets it again after
            // all ten, so the level-up panel shows the power from before the rounds.
            PlayerData.Inst.LastPowerTemp = oPower;

            // startIndex 0 reveals all ten rows one by one, about 0.6 s each.
            StartCoroutine(StartSweepResultShow(r, 0, PlayerData.Inst.Level > oLevel));

            RefreshSweepPanelRes();//刷新扫荡券数量

            #endregion

        }
        else
        {
            UIShop.ShowShopUI(ShopItemType.Strength);
            UITips.SetFailInfo(Global.GetString(104));//体力不够，无法扫荡
        }
    }

    /// <summary>
    /// Server reply for both sweep kinds: it records the current level, applies the returned player
    /// data, then takes the one-round path when exactly one award is present and the ten-round path
    /// for any other count.
    /// </summary>
    public void SweepAwayCallBack(GetSweepGateAwardBack_ backdata)
    {
        // Has to be read before SetPlayerData overwrites Level.
        m_levelBeforeSweep = PlayerData.Inst.Level;
        GlobalFunction.SetPlayerData(backdata.PlayerData);
        if (backdata.SweepItemList.Count == 1)
        {
            SweepAwayLogic(true, backdata.SweepItemList[0]);
        }
        else
        {
            SweepAway10Logic(true, backdata.SweepItemList);
        }
        return;
    }

    /// <summary>
    /// 在指定区域展示每次扫荡的结果,强制之前的层级全部展示出来
    /// </summary>
    /// <param name="rewardList"></param>
    private IEnumerator StartSweepResultShow(List<RewardInfo> rewardList, int startIndex, bool isLevelUp)
    {
        // Touches are blocked for the whole reveal and released only after the last row.
        disablePanel.SetActive(true);
        WalnutUiStructure ui = sweepPanel.GetComponent<WalnutUiStructure>();
        GameObject obj = ui.GetObj<GameObject>("resultGrid");
        GameObject scrollRect = ui.GetObj<GameObject>("scrollRect");//关卡滚动列表
        UIScrollTool sti = scrollRect.GetComponent<UIScrollTool>();
        ScrollRect sr = scrollRect.GetComponent<ScrollRect>();

        // This local list grows by one row per step, so each AddCopyChild call redraws the grid
        // with one more row.
        List<RewardInfo> rewardListTemp = new List<RewardInfo>();
        for (int i = 0; i < startIndex; i++)
        {
            rewardListTemp.Add(rewardList[i]);
        }

        // Each row takes a 0.1 s pause before scrolling and 0.5 s after, so ten rows take about 6
        // s.
        for (int i = startIndex; i < rewardList.Count; i++)
        {
            rewardListTemp.Add(rewardList[i]);
            UITools.AddCopyChild<RewardInfo>(obj, obj.transform.GetChild(0).gameObject, rewardListTemp, UpdateRewadObj);
            yield return new WaitForSeconds(0.1f);
            // The first row snaps the list to its start; later rows scroll to row i over 0.2 s.
            if (i > 0)
                sti.TargetSkillItem(i, 0.2f);
            else
                UIScrollTool.SetPostion(sr, 0);

            yield return new WaitForSeconds(0.5f);
        }

        // After the last row the list is pinned to the bottom.
        scrollRect.GetComponent<ScrollRect>().verticalNormalizedPosition = 0;
        disablePanel.SetActive(false);

        UITips.SetSuccessInfo(Global.GetString(119));

        // The level-up panel opens only after every row has been shown.
        if (isLevelUp)
            ShowLevelUp();

        yield return null;
    }

    private void ShowLevelUp()
    {
        // Shows LastPowerTemp, the power from before the sweep, next to the current power.
        levelUpPanel.SetActive(true);
        var ui = levelUpPanel.GetComponent<WalnutUiStructure>();
        if (ui)
        {
            var oPower = ui.GetObj<Text>("beforePower");
            var nPower = ui.GetObj<Text>("power");

            oPower.text = PlayerData.Inst.LastPowerTemp.ToString();
            nPower.text = PlayerData.Inst.GetPower().ToString();
        }
    }

    /// <summary>
    /// award 参数不等于null时 表示服务器发送的 
    /// </summary>
    /// <param name="time"></param>
    /// <param name="dropexp"></param>
    /// <param name="dropgold"></param>
    /// <param name="award"></param>
    /// <returns></returns>
    private RewardInfo SweepCurGate(int time,int dropexp=0,int dropgold=0,SweepAward_ award=null)
    {
        int curLevel = PlayerData.Inst.Level;

        #region 扫荡奖励信息获取
        // Base exp and gold come from the gate row and the gate's current appraise; online they
        // are replaced by the server values below.
        Tab_Gate gateTab = TableManager.GetGateByID(PlayerData.Inst.playerGate.CurrentGateId);
        int exp = 0;
        int gold = 0;
        var appraise=PlayerData.Inst.playerGate.GetGateAppraise( PlayerData.Inst.playerGate.CurrentGateId);
        PlayerData.Inst.playerGate.GetDropResources(appraise, gateTab, ref exp, ref gold);

        Dictionary<int, int> dropItem=new  Dictionary<int,int>();
        // Set before any reward is added, so it holds the power from before this round.
        PlayerData.Inst.LastPowerTemp = PlayerData.Inst.GetPower();
        if (ClientMgr.useNet)
        {
            dropItem.Clear();
            // Online, the item list is converted for display, and each item is also added to the
            // inventory.
            dropItem = GlobalFunction.ProtoIntListToDictionary(award.SweepItemList); 
            foreach (DrawItem_ item in award.SweepItemList)
            {
                PlayerData.Inst.playerItem.AddMaterial(item.itemid, item.count);
            }
            exp = dropexp;
            gold = dropgold;
        }
        else
        {
            dropItem = PlayerData.Inst.playerGate.GetDropItem(gateTab);
            foreach (var item in dropItem)
            {
                // Items with keys at or below 0 are listed in the round but not added to the
                // inventory.
                if (item.Key > 0)
                {// 道具处理
                    PlayerData.Inst.playerItem.AddMaterial(item.Key, item.Value);
                }
            }

            // Offline, gold and exp are granted here and both the inventory and player data are
            // saved after each round.
            PlayerData.Inst.AddGold(gold);
            PlayerData.Inst.AddExp(exp);

            PlayerData.Inst.playerItem.SaveMaterialItem();//保存背包
            PlayerData.Inst.SavePlayerData();//保存金币和经验
        }
        #endregion
        txtStrength.text = PlayerStrength.Inst().GetStrengthShowInfo();//刷新头部体力
        // RewardInfo takes gold before exp, the reverse of this method's own parameter order.
        RewardInfo currentRound = new RewardInfo(time, gold, exp, dropItem);
        return currentRound;
    }

    #endregion

    /// <summary>
    /// 设置隐藏选关界面时返回到哪个界面
    /// </summary>
    /// <param name="type"></param>
    public static void SetUIBackType(Global.BackUIType type)
    {
        // Static so it can be set before this screen opens; EnterGate sets it to MainUI.
        backType = type;
    }
    /// <summary>
    ///  返回上一级菜单
    /// </summary>
    public void BackToMainMenu()
    {
        PlayAudioButton();
        // ReadyUI reopens the ready screen, MainUI also closes the back tutorial, SkillUI
        // re-enables the skill screen's canvas, and any other value goes to the main screen.
        if (backType == Global.BackUIType.ReadyUI)
        {
            GlobalFunction.GetUIManager().CloseUI(UIType.UILevelSelect, true);
            GlobalFunction.GetUIManager().SetUIActive(UIType.UIReady, false, true);
        }
        else if (backType == Global.BackUIType.MainUI)
        {
            CloseBackToMenuTeach();
            GlobalFunction.GetUIManager().CloseUI(UIType.UILevelSelect, true);
            GlobalFunction.GetUIManager().SetUIActive(UIType.UIMain, false, true);
        }
        else if (backType == Global.BackUIType.SkillUI)
        {
            GlobalFunction.GetUIManager().CloseUI(UIType.UILevelSelect, true);
            UISkill.Active.uiCanvas.enabled = true;
        }
        else
        {
            GlobalFunction.GetUIManager().CloseUI(UIType.UILevelSelect, true);
            GlobalFunction.GetUIManager().SetUIActive(UIType.UIMain, false, true);
        }


    }
    /// <summary>
    ///  选择某个具体关卡
    /// </summary>
    public void ClickGate(GameObject go)
    {
        // Gate items are named Gate_<order>_<gateId> by InsertGateItem; any other name is ignored.
        if (go != null && go.name.Contains("Gate_"))
        {
            Toggle toggel = go.GetComponent<Toggle>();
            // Acts only when the toggle turns on, so the off event of the previously selected gate
            // does nothing.
            if (toggel.isOn)
            {
                // Example: Gate_2_57 gives order 2 and gate id 57.
                var strs = go.name.Split('_');
                var order = int.Parse(strs[1]);
                m_selectGateOrder = order;
                var gateId = int.Parse(strs[2]);
                // Stores the selection in playerGate, which EnterGate, SweepAway and SweepCurGate
                // read.
                PlayerData.Inst.playerGate.SetSelectGateData(m_chapterId,order,gateId, (int)m_selectGameDifficulty);
                ShowGateInfoByGateId(gateId);
            }
        }
    }

    /// <summary>
    /// show gate info
    /// </summary>
    /// <param name="gateId"></param>
    private void ShowGateInfoByGateId(int gateId)
    {
        if (objGateInfo)
        {
            WalnutUiStructure wus = objGateInfo.GetComponent<WalnutUiStructure>();
            GameObject star1 = wus.GetObj<GameObject>("star1");
            GameObject star2 = wus.GetObj<GameObject>("star2");
            GameObject star3 = wus.GetObj<GameObject>("star3");
            GameObject gridItem = wus.GetObj<GameObject>("itemGrid");
            GameObject templeteItem = wus.GetObj<GameObject>("templeteItem");
            Text txtName = wus.GetObj<Text>("name");
            Text txtDesc = wus.GetObj<Text>("desc");
            Text txtPower = wus.GetObj<Text>("power");
            Text mstar1 = wus.GetObj<Text>("star1Info");
            Text mstar2 = wus.GetObj<Text>("star2Info");
            Text mstar3 = wus.GetObj<Text>("star3Info");

            //根据id加载正确的关卡数据
            Tab_Gate gateTab = TableManager.GetGateByID(gateId);
            if (gateTab != null)
            {
                txtName.text = Global.GetString(gateTab.Name);

                txtDesc.text = Global.GetString(gateTab.Description);
                int power = PlayerData.Inst.GetPower();
                // Shows the gate's required power next to the player's current power.
                txtPower.text = string.Format(Global.GetString(8), gateTab.NeedPowerPoint,power);
                // Colored red unless current power is strictly above the requirement, so equal
                // power also shows red.
                txtPower.color = power > gateTab.NeedPowerPoint ? DataTables.GameConst.PowerEnoughColor : Color.red;
                
                mstar1.text = GlobalFunction.GetStarInfo(gateTab, 1);
                mstar2.text = GlobalFunction.GetStarInfo(gateTab, 2);
                mstar3.text = GlobalFunction.GetStarInfo(gateTab, 3);
                ShowAllGateStar(star1, star2, star3);

                if (PlayerData.Inst != null)
                {
                    int exp = 0;
                    int gold = 0;
                    // The preview uses appraise 1, not the gate's current appraise.
                    PlayerData.Inst.playerGate.GetDropResources(1, gateTab, ref exp, ref gold);
                    var itemIds = GetDropItemsShow(gateTab);
                    // The list mixes amounts and ids: gold amount, exp amount, then item ids, with
                    // zero amounts left out; for gold 100, exp 0 and items 12 and 7 it is [100,
                    // 12, 7].
                    List<int> rewardIds = GetResourcesAndItemIds(exp, gold, itemIds);

                    // Must be set before AddCopyChild, because InsertRewardItem consumes this
                    // queue to tell amounts from item ids.
                    m_resourceIndex = GetResourceIndex(exp,gold);
                   
                    UITools.AddCopyChild<int>(gridItem, templeteItem, rewardIds, InsertRewardItem);
                    gridItem.transform.parent.GetComponent<ScrollRect>().horizontalNormalizedPosition = 0;
                }
                
            }

            // Reads playerGate's current gate, which ClickGate just set; the sweep button appears
            // only for gates with an appraise above None.
            var curAppraise = (Global.GateAppraise)PlayerData.Inst.playerGate.GetGateAppraise(PlayerData.Inst.playerGate.CurrentGateId);
            sweepBtn.SetActive(curAppraise > Global.GateAppraise.None);
        }
    }
    /// <summary>
    /// Queue of codes for the leading amount entries, 0 for gold and 1 for exp. InsertRewardItem
    /// removes one per amount cell and treats cells as item ids once it is empty.
    /// </summary>
    private List<int> m_resourceIndex = new List<int>();
    private List<int> GetResourceIndex(int exp, int gold)
    {
        List<int> resourceIndex = new List<int>();
        // Order matches GetResourcesAndItemIds: gold first, then exp, each only when above 0.
        if (gold > 0)
            resourceIndex.Add(0);
        if (exp > 0)
            resourceIndex.Add(1);

        return resourceIndex;
    }

    /// <summary>
    /// Turns on each star's Image_2 child when the current gate's history string contains that
    /// digit; "13" lights stars 1 and 3, and an empty or null string lights none.
    /// </summary>
    public static void ShowAllGateStar(GameObject star1, GameObject star2, GameObject star3)
    {
        string imageName = "Image_2";
        GameObject goStar1 = star1.transform.FindChild(imageName).gameObject;
        GameObject goStar2 = star2.transform.FindChild(imageName).gameObject;
        GameObject goStar3 = star3.transform.FindChild(imageName).gameObject;
        string info = PlayerData.Inst.playerGate.GetCurrentGateHistoryStarInfo();
        if (string.IsNullOrEmpty(info))
        {
            goStar1.SetActive(false);
            goStar2.SetActive(false);
            goStar3.SetActive(false);
        }
        else
        {
            goStar1.SetActive(info.Contains("1"));
            goStar2.SetActive(info.Contains("2"));
            goStar3.SetActive(info.Contains("3"));
        }
    }
    /// <summary>
    /// 插入关卡掉落物品
    /// </summary>
    /// <returns></returns>
    private void InsertRewardItem(GameObject go, int resourcesOrItemId)
    {
        // The clone's name holds its position and is replaced with Drop_<position>.
        int orderNum = int.Parse(go.name);
        go.name = "Drop_" + orderNum;
        WalnutUiStructure wus = go.GetComponent<WalnutUiStructure>();
        WalnutUIParams wup = go.GetComponent<WalnutUIParams>();
        Image icon = wus.GetObj<Image>("icon");
        Text textNum = wus.GetObj<Text>("num");
        Image rank4Icon = wus.GetObj<Image>("rank4Icon");
        Image rank5Icon = wus.GetObj<Image>("rank5Icon");
        Image rank6Icon = wus.GetObj<Image>("rank6Icon");
        Image rank7Icon = wus.GetObj<Image>("rank7Icon");
        int showIconId = 0;
        int itemRank = 0;
        // Relies on cells being filled in list order, since the queue is consumed from the front.
        if (m_resourceIndex.Count > 0)
        {
            if (m_resourceIndex[0] == 0)
            {
                textNum.text =  resourcesOrItemId.ToString();
                Tab_ResourcesSetting resourceTab = TableManager.GetResourcesSettingByID(2);
                showIconId = resourceTab.BigIcon;
            }
            else if (m_resourceIndex[0] == 1)
            {
                textNum.text = resourcesOrItemId.ToString();
                Tab_ResourcesSetting resourceTab = TableManager.GetResourcesSettingByID(1);
                showIconId = resourceTab.BigIcon;
            }
            // Removing the code consumes this amount so the next cell checks the next entry.
            m_resourceIndex.RemoveAt(0);
            // intParam 0 makes OnShowItemInfo ignore clicks on gold and exp cells.
            wup.intParam = 0;
        }
        else
        {
            int itemId = resourcesOrItemId;
            var itemTab=TableManager.GetItemByID(itemId);
            if (itemTab != null)
            {
                showIconId = itemTab.Icon;
                itemRank = itemTab.Rank;
            }
            else
            {
                // An unknown item id keeps showIconId at 0, so no sprite is set below.
                Debug.LogError("itemId is error:"+itemId);
            }
            textNum.text = string.Empty;
            // The item id and the cell's position are stored for OnShowItemInfo.
            wup.intParam = itemId;
            wup.vectorParam = go.GetComponent<RectTransform>().anchoredPosition3D;
        }
        // Gold, exp and unknown items keep itemRank 0 and use the plain icon slot.
        icon.gameObject.SetActive(itemRank<4);
        rank4Icon.gameObject.SetActive(itemRank==4);
        rank5Icon.gameObject.SetActive(itemRank==5);
        rank6Icon.gameObject.SetActive(itemRank==6);
        rank7Icon.gameObject.SetActive(itemRank==7);

        // With showIconId 0 the visible slot keeps whatever sprite the template had.
        if (showIconId > 0)
        {
            if (itemRank==4)
            {
                GlobalFunction.SetSprite(rank4Icon, showIconId);
            }else if(itemRank==5)
            {
                GlobalFunction.SetSprite(rank5Icon, showIconId);
            }
            else if (itemRank == 6)
            {
                GlobalFunction.SetSprite(rank6Icon, showIconId);
            }
            else if (itemRank == 7)
            {
                GlobalFunction.SetSprite(rank7Icon, showIconId);
            }
            else
            {
                GlobalFunction.SetSprite(icon, showIconId);
            }
        }
    }

    /// <summary>
    /// Builds the cell list in the order gold, exp, items, leaving out zero amounts to match
    /// GetResourceIndex.
    /// </summary>
    private static List<int> GetResourcesAndItemIds(int exp, int gold, List<int> itemIds)
    {
        List<int> rewardIds = new List<int>();
        if (gold > 0)
        {

            rewardIds.Add(gold);
        }
        if (exp > 0)
        {
            rewardIds.Add(exp);
        }
        rewardIds.AddRange(itemIds);

        return rewardIds;
    }
    /// <summary>
    /// Parses DropShow as pipe-separated item ids, keeping positives only; "12|0|7" gives [12, 7],
    /// while a non-numeric entry makes int.Parse throw.
    /// </summary>
    private static List<int> GetDropItemsShow(Tab_Gate gateTab)
    {
        List<int> dropsByShow = new List<int>();//关卡下描述的check掉落物品
        if (!string.IsNullOrEmpty(gateTab.DropShow))
        {
            // A single value without a pipe is parsed on its own.
            if (gateTab.DropShow.Contains("|"))
            {
                var dropStrs = gateTab.DropShow.Split('|');
                for (int j = 0; j < dropStrs.Length; j++)
                {
                    var drop = int.Parse(dropStrs[j]);
                    if (drop > 0)
                    {
                        dropsByShow.Add(drop);
                    }
                }
            }
            else
            {
                var drop = int.Parse(gateTab.DropShow);
                if (drop > 0)
                {
                    dropsByShow.Add(drop);
                }
            }
        }

        return dropsByShow;
    }

    /// <summary>
    /// Nothing is rebuilt when PlayerData.Inst is null.
    /// </summary>
    private void InitGatesList(GetGateMode mode)
    {
        if (PlayerData.Inst != null)
        {
            // GetGateIds also sets m_chapterId, m_selectGateOrder and the chapter name, so it has
            // to run before the items are cloned.
            var gateIds = GetGateIds(mode);
            List<Tab_Gate> gates = GetGateTabs(gateIds);//关卡信息
            // InsertGateItem calls SetSelectGateData for every gate, leaving playerGate pointing
            // at the last one; the next check restores the default gate. m_selectGateOrder is -1
            // for an empty chapter, which that check skips.
            UITools.AddCopyChild<Tab_Gate>(gridGates, templeteGate, gates, InsertGateItem);
            //默认选择
            if (m_selectGateOrder >= 0 && m_selectGateOrder < gateIds.Count)
                PlayerData.Inst.playerGate.SetSelectGateData(m_chapterId, m_selectGateOrder,gateIds[m_selectGateOrder], (int)m_selectGameDifficulty);

			txtGateExpandStrength.text = string.Format(Global.GetString(103), PlayerStrength.Inst().GetStrengthExpendPerGate(PlayerData.Inst.playerGate.CurrentDifficulty));

			txtSweepTicket.text = string.Format(LabelString.GetString(txtSweepTicket), PlayerData.Inst.playerItem.GetSweepTicketNum());
        }
    }
    /// <summary>
    /// 添加一个关卡到列表中，并根据相关数据设置显示
    /// </summary>
    /// <param name="ltg"></param>
    private void InsertGateItem(GameObject go, Tab_Gate gateTab)
    {
        // The cloned item's name holds its position; it is replaced with Gate_<order>_<gateId> so
        // ClickGate can recover both.
        int gateId = gateTab.ID;
        int orderNum = int.Parse(go.name);
        go.name = "Gate_" + orderNum + "_" + gateTab.ID;

        Tab_Chapter chapterTab = TableManager.GetChapterByID(m_chapterId);
        // With no chapter row the item keeps its new name but none of its visuals are filled.
        if (chapterTab == null)
        {
            return;
        }

        // 关卡xianshi
        WalnutUiStructure wus = go.GetComponent<WalnutUiStructure>();

        Toggle toggel = go.GetComponent<Toggle>();
        // The default gate's toggle is turned on and ClickGate called directly so the info panel
        // fills, then the list scrolls to it.
        if (toggel && m_selectGateOrder == orderNum)
        {
            toggel.isOn = true;
            ClickGate(go);
            UIScrollTool.SetPostion(scrollRect, orderNum);
        }
        if (wus)
        {
            Text txtName = wus.GetObj<Text>("name");
            GameObject rankAppraise = wus.GetObj<GameObject>("rankAppraise");
            GameObject star1 = wus.GetObj<GameObject>("star1");
            GameObject star2 = wus.GetObj<GameObject>("star2");
            GameObject star3 = wus.GetObj<GameObject>("star3");
            GameObject lockStar = wus.GetObj<GameObject>("lockStar");
            GameObject lockTxt = wus.GetObj<GameObject>("lockTxt");
            GameObject unlock = wus.GetObj<GameObject>("unlock");
            Text txtUnlock = wus.GetObj<Text>("unlockTxt");
            GameObject hcReward = wus.GetObj<GameObject>("hcReward");

            UITools.ShowBgByDifficult(wus, m_selectGameDifficulty);

            Image icon = wus.GetObj<Image>("icon");


            // Sets playerGate to this gate before the checks that follow, overwriting the
            // selection made just above.
            PlayerData.Inst.playerGate.SetSelectGateData(m_chapterId, orderNum, gateId, (int)m_selectGameDifficulty);

            int unlockCount = UITools.GetUnlockStarCount(chapterTab, orderNum, m_selectGameDifficulty);
            Text txtUnlockStar1 = wus.GetObj<Text>("unlockStar1");
            Text txtUnlockStar2 = wus.GetObj<Text>("unlockStar2");

            if (gateTab != null)
            {
                txtName.text = Global.GetString(gateTab.Name);

                var appraise=(Global.GateAppraise)PlayerData.Inst.playerGate.GetGateAppraise(gateId);
                // The reward marker shows only for gates with no appraise yet.
                hcReward.SetActive(appraise==Global.GateAppraise.None);
                ShowGateAppraise(rankAppraise, appraise);

                GlobalFunction.ShowGateStar(star1, star2, star3);
                string lockInfo = string.Empty;
                // Unlocked gates hide every lock visual.
                if (GlobalFunction.IsGateUnlock(m_chapterId, m_selectGameDifficulty, orderNum, out lockInfo))
                {
                    unlock.SetActive(true);
                    lockTxt.SetActive(false);
                    lockStar.transform.parent.gameObject.SetActive(false);
                    lockStar.SetActive(false);
                }
                else
                {
                    // A locked gate with empty lockInfo leaves the lock visuals as they came from
                    // the template.
                    if (!string.IsNullOrEmpty(lockInfo))
                    {
                        unlock.SetActive(false);
                        lockStar.transform.parent.gameObject.SetActive(true);

                        // lockInfo containing "star" selects the star-count layout; any other text
                        // is shown as-is.
                        if (lockInfo.Contains("star"))
                        {
                            lockTxt.SetActive(false);
                            lockStar.SetActive(true);

                            txtUnlockStar1.text = string.Format(Global.GetString(3), unlockCount);//"收集" + unlockCount + "颗";
                            txtUnlockStar2.text = Global.GetString(4);//需要更多的星星来解锁这个关卡
                        }
                        else
                        {
                            lockTxt.SetActive(true);
                            lockStar.SetActive(false);
                            txtUnlock.text = lockInfo;

                        }
                    }
                }
                var iconId = gateTab.Icon;
                // Gates with icon id 0 or below keep the template's sprite.
                if (iconId > 0)
                {
                    GlobalFunction.SetSprite(icon, iconId);
                }

            }
        }
    }

    private static void ShowGateAppraise(GameObject rankAppraise, Global.GateAppraise appraise)
    {
        // The whole badge is hidden for None.
        rankAppraise.gameObject.SetActive(appraise!= Global.GateAppraise.None);
        WalnutUiStructure ui = rankAppraise.GetComponent<WalnutUiStructure>();
        GameObject gateAppraise_A = ui.GetObj<GameObject>("a");
        GameObject gateAppraise_B = ui.GetObj<GameObject>("b");
        GameObject gateAppraise_C = ui.GetObj<GameObject>("c");
        GameObject gateAppraise_D = ui.GetObj<GameObject>("d");
        GameObject gateAppraise_E = ui.GetObj<GameObject>("e");
        GameObject gateAppraise_S = ui.GetObj<GameObject>("s");

        // All badges are hidden first so at most one shows afterwards.
        gateAppraise_A.SetActive(false);
        gateAppraise_B.SetActive(false);
        gateAppraise_C.SetActive(false);
        gateAppraise_D.SetActive(false);
        gateAppraise_E.SetActive(false);
        gateAppraise_S.SetActive(false);
        switch (appraise)
        {
            case Global.GateAppraise.None:
                break;
            case Global.GateAppraise.E:
                gateAppraise_E.SetActive(true);
                break;
            case Global.GateAppraise.D:
                gateAppraise_D.SetActive(true);
                break;
            case Global.GateAppraise.C:
                gateAppraise_C.SetActive(true);
                break;
            case Global.GateAppraise.B:
                gateAppraise_B.SetActive(true);
                break;
            case Global.GateAppraise.A:
                gateAppraise_A.SetActive(true);
                break;
            case Global.GateAppraise.S:
                gateAppraise_S.SetActive(true);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Ids with no table row are skipped.
    /// </summary>
    private static List<Tab_Gate> GetGateTabs(List<int> gateIds)
    {
        List<Tab_Gate> gates = new List<Tab_Gate>();
        for (int i = 0; i < gateIds.Count; i++)
        {
            Tab_Gate gateInfo = TableManager.GetGateByID(gateIds[i]);
            if (gateInfo != null)
            {
                gates.Add(gateInfo);
            }
        }
        return gates;
    }

    /// <summary>
    /// Parses each difficulty's progress string into a chapter and order, picks the chapter and
    /// default gate for the selected difficulty, and returns that chapter's positive gate ids in
    /// table order.
    /// </summary>
    private List<int> GetGateIds(GetGateMode mode)
    {
        List<int> gates = new List<int>();

        string normalGateProgress, hardGateProgress, masterGateProgress;
        PlayerData.Inst.playerGate.GetProgress(out normalGateProgress, out hardGateProgress, out masterGateProgress);

        // If any progress string is empty, an empty list comes back and the chapter and chapter
        // name are left unchanged.
        if (!string.IsNullOrEmpty(normalGateProgress) && !string.IsNullOrEmpty(hardGateProgress) && !string.IsNullOrEmpty(masterGateProgress))
        {
            int nChapterProgress = 0;
            int nOrderProgress = 0;
            int hChapterProgress = 0;
            int hOrderProgress = 0;
            int mChapterProgress = 0;
            int mOrderProgress = 0;

            PlayerData.Inst.playerGate.GetInfoByOneGateProgress(normalGateProgress, ref nChapterProgress, ref nOrderProgress);
            PlayerData.Inst.playerGate.GetInfoByOneGateProgress(hardGateProgress, ref hChapterProgress, ref hOrderProgress);
            PlayerData.Inst.playerGate.GetInfoByOneGateProgress(masterGateProgress, ref mChapterProgress, ref mOrderProgress);

            Tab_Chapter chapterTab = null;
            var chapterCount = GetChpaterCount();
            // Only the selected difficulty's progress is used; the other two are parsed but not
            // read.
            switch (m_selectGameDifficulty)
            {
                case Global.GameDifficulty.Normal:
                    {
                        SetChapterIdAndSelectGateOrder(nChapterProgress, nOrderProgress, chapterCount, mode);
                        chapterTab = TableManager.GetChapterByID(m_chapterId);
                        // Zero or negative ids in the chapter row are skipped, matching
                        // GetGateCountByDifficulty.
                        for (int i = 0; i < chapterTab.GetNormalGateCount(); i++)
                        {
                            int gateId = chapterTab.GetNormalGatebyIndex(i);
                            if (gateId > 0)
                                gates.Add(gateId);
                        }
                    }
                    break;
                case Global.GameDifficulty.Hard:
                    {
                        SetChapterIdAndSelectGateOrder(hChapterProgress, hOrderProgress, chapterCount, mode);
                        chapterTab = TableManager.GetChapterByID(m_chapterId);
                        for (int i = 0; i < chapterTab.GetHardGateCount(); i++)
                        {
                            int gateId = chapterTab.GetHardGatebyIndex(i);
                            if (gateId > 0)
                                gates.Add(gateId);
                        }
                    }
                    break;
                case Global.GameDifficulty.Master:
                    {
                        SetChapterIdAndSelectGateOrder(mChapterProgress, mOrderProgress, chapterCount, mode);
                        chapterTab = TableManager.GetChapterByID(m_chapterId);
                        for (int i = 0; i < chapterTab.GetMasterGateCount(); i++)
                        {
                            int gateId = chapterTab.GetMasterGatebyIndex(i);
                            if (gateId > 0)
                                gates.Add(gateId);
                        }
                    }
                    break;
                default:
                    break;
            }
            // Clamps the default to the last gate; an empty chapter gives -1.
            if (m_selectGateOrder > gates.Count - 1)
            {
                m_selectGateOrder = gates.Count - 1;
            }
            txtChapterName.text = Global.GetString(chapterTab.Name);
           
        }
        return gates;
    }

    /// <summary>
    /// Picks the chapter and default gate for the rebuild; see the mode cases for each rule.
    /// </summary>
    private void SetChapterIdAndSelectGateOrder(int chapterProgress, int orderProgress, int chapterCount, GetGateMode mode)
    {
        // A chapter chosen by browsing or by a preset is kept.
        if (m_chapterId == 0)
        {
            m_chapterId = chapterProgress;
        }
        // The default starts at the furthest progress order.
        m_selectGateOrder = orderProgress;

        switch (mode)
        {
            case GetGateMode.Normal:
                
                break;
            case GetGateMode.Init:
            case GetGateMode.SelectDifficulty:
                // Before the first gate is passed, Normal difficulty keeps the progress gate
                // itself and the chapter from the step above.
                if (!PlayerData.Inst.playerGate.FirstGateHasPass && m_selectGameDifficulty== Global.GameDifficulty.Normal)
                {
                    return;
                }
                // Counts gates in the progress chapter. At its last gate the default moves to the
                // next chapter's first gate if one exists; with 6 gates and progress chapter 2
                // order 5, it becomes chapter 3 order 0.
                if (m_selectGateOrder + 1 >= GetGateCountByDifficulty(m_selectGameDifficulty, chapterProgress))
                {
                    // With no next chapter the default stays on the progress gate.
                    if (chapterProgress + 1 <= chapterCount)
                    {
                        m_chapterId = chapterProgress + 1;
                        m_selectGateOrder = 0;
                    }
                    else
                    {
                        m_chapterId = chapterProgress;
                        m_selectGateOrder = orderProgress;
                    }

                }
                else
                {
                    m_chapterId = chapterProgress;
                    m_selectGateOrder = m_selectGateOrder + 1;
                }
                break;
            case GetGateMode.SelectChapter:
                // Browsing any chapter other than the progress chapter starts at its first gate.
                if (m_chapterId > chapterProgress || m_chapterId < chapterProgress)
                {
                    m_selectGateOrder = 0;
                }
                else 
                {
                    // In the progress chapter the default is the gate after progress, wrapping to
                    // 0; with 4 gates, order 2 gives 3 and order 3 gives 0.
                    if (m_selectGateOrder + 1 >= GetGateCountByDifficulty(m_selectGameDifficulty, m_chapterId))
                    {
                        m_selectGateOrder = 0;
                    }
                    else
                    {

                        m_selectGateOrder = m_selectGateOrder + 1;
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Counts only positive gate ids, the same filter GetGateIds applies.
    /// </summary>
    private int GetGateCountByDifficulty(Global.GameDifficulty  difficulty, int chapterId)
    {
        // Chapter 0 means no progress yet and counts as empty.
        if (chapterId == 0)
        {
            return 0;
        }
        var lastChapter = TableManager.GetChapterByID(chapterId);
        int count = 0;
        switch (difficulty)
        {
            case Global.GameDifficulty.Normal:
                for (int i = 0; i < lastChapter.GetNormalGateCount(); i++)
                {
                    if (lastChapter.GetNormalGatebyIndex(i) > 0)
                        count++;
                }
                break;
            case Global.GameDifficulty.Hard:
                for (int i = 0; i < lastChapter.GetHardGateCount(); i++)
                {
                    if (lastChapter.GetHardGatebyIndex(i) > 0)
                        count++;
                }
                break;
            case Global.GameDifficulty.Master:
                for (int i = 0; i < lastChapter.GetMasterGateCount(); i++)
                {
                    if (lastChapter.GetMasterGatebyIndex(i) > 0)
                        count++;
                }
                break;
            default:
                break;
        }
        return count;
    }

    /// <summary>
    /// 显示商店界面
    /// </summary>
    /// <param name="type"></param>
    public void OpenShop(int type)
    {
        // The int from the UI is cast directly to the shop tab type.
        UIShop.ShowShopUI((ShopItemType)type);
    }

    #region 教学

    /// <summary>
    /// Only two tutorial states start here: back-to-menu at Begin and enter-gate at Step1.
    /// </summary>
    private void CheckTeach()
    {
        if (DebugController.Inst.notTeach //屏蔽教学
            || PlayerData.Inst.playerTeach.IsFinish())//教学已经全部完成了
            return;


        // The type and step are read from playerTeach's current state.
        var type = PlayerData.Inst.playerTeach.CurrentTeachType;
        if (type == PlayerTeach.Type.BackToMenu)
        {
            var step = PlayerData.Inst.playerTeach.CurrentTeachStep;
            if (step == PlayerTeach.Step.Begin)
            {
                CheckBackToMenuTeach();
            }
        }

        if (type == PlayerTeach.Type.EnterGate)
        {
            var step = PlayerData.Inst.playerTeach.CurrentTeachStep;

            if (step == PlayerTeach.Step.Step1)
            {
                CheckEnterGateTeach();//关卡教学
                return;
            }
        }
    }

    private void CheckEnterGateTeach()
    {
        // Registers the display as playerTeach's next step, marks Step1 as its end, then lets
        // playerTeach run it.
        PlayerData.Inst.playerTeach.AddNextStep(ShowEnterGateTeach);
        PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Step1);
        PlayerData.Inst.playerTeach.DoNextStep();
    }

    /// <summary>
    /// Blocks clicks on the whole screen, then exempts only the enter button, and hides the other
    /// two difficulty toggles.
    /// </summary>
    private void ShowEnterGateTeach()
    {
        ControlAllClick(false);
        UITips.SetTeachTipInfo(Global.GetString(908));
        SetBtnCanClick(BtnEnterGate);
        TeachEnterGateObj.SetActive(true);
        ControlOtherDifficulty(false);
        m_isShowEnterGateTeach = true;
    }

    /// <summary>
    /// Expects at least three toggles; with fewer nothing is hidden or shown.
    /// </summary>
    private void ControlOtherDifficulty(bool isShow)
    {
        if (diffBtns.Count > 2)
        {
            diffBtns[1].gameObject.SetActive(isShow);
            diffBtns[2].gameObject.SetActive(isShow);
        }
    }
    /// <summary>
    /// Undoes ShowEnterGateTeach, in reverse, only if it ran; EnterGate calls this before leaving.
    /// </summary>
    private void CloseEnterGateTeach()
    {
        if (m_isShowEnterGateTeach)
        {
            GlobalFunction.CloseTip();
            ControlAllClick(true);
            GlobalFunction.ResetBtnCanClick(BtnEnterGate);
            TeachEnterGateObj.SetActive(false);
            ControlOtherDifficulty(true);
            m_isShowEnterGateTeach = false;
        }
    }

    /// <summary>
    /// Same pattern as CheckEnterGateTeach, ending at Begin.
    /// </summary>
    private void CheckBackToMenuTeach()
    {
        PlayerData.Inst.playerTeach.AddNextStep(ShowBackToMenuTeach);
        PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Begin);
        PlayerData.Inst.playerTeach.DoNextStep();
    }
    /// <summary>
    /// Shows the arrow and tip and leaves only the back button clickable.
    /// </summary>
    private void ShowBackToMenuTeach()
    {
        TeachBackObj.SetActive(true);
        UITips.SetTeachTipInfo(Global.GetString(903));
        ControlAllClick(false);
        SetBtnCanClick(BthBackObj);
        m_ShowBackToMenuTeach = true;
    }

    /// <summary>
    /// Does nothing when the button has no CanvasGroup.
    /// </summary>
    private void SetBtnCanClick(GameObject btn)
    {
        var canvasGroup = btn.GetComponent<CanvasGroup>();
        if (canvasGroup)
        {
            // ignoreParentGroups lets this button keep receiving raycasts while the screen's own
            // CanvasGroup blocks them.
            canvasGroup.blocksRaycasts = true;
            canvasGroup.ignoreParentGroups = true;
        }
    }

    /// <summary>
    /// Toggles raycasts on this screen's CanvasGroup, which governs every child that does not
    /// ignore parent groups.
    /// </summary>
    private void ControlAllClick(bool isEnable)
    {
        var canvasGroup = gameObject.GetComponent<CanvasGroup>();
        if (canvasGroup)
        {
            canvasGroup.blocksRaycasts = isEnable;
        }
    }
    /// <summary>
    /// Restores clicks only when the back tutorial is showing and the tutorial is unfinished.
    /// </summary>
    private void CloseBackToMenuTeach()
    {
        if (m_ShowBackToMenuTeach && !PlayerData.Inst.playerTeach.IsFinish())
        {
            ControlAllClick(true);
            TeachBackObj.SetActive(false);
            GlobalFunction.CloseTip();
            GlobalFunction.ResetBtnCanClick(BthBackObj);
            // Moves the tutorial on to the Cultivate type once the back step is done.
            PlayerData.Inst.playerTeach.SetNextType(PlayerTeach.Type.Cultivate);
            m_ShowBackToMenuTeach = false;
        }
    }
    #endregion

    public void OnShowItemInfo(WalnutUIParams wup)
    {
        PlayAudioButton();
        // Cells with intParam 0, the gold and exp cells from InsertRewardItem, open nothing.
        if (wup.intParam > 0)
            GlobalFunction.GetUIManager().SetUIActive((int)Global.ClickPosition.MidleCenter, wup.intParam, UIType.Common_Item_Info, false, true);
    }
}
