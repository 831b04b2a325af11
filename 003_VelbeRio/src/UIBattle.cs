using ProtoMsg;
using VelbeRio.Table;
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Battle HUD: each frame it refreshes the timer, hero and boss bars and skill buttons, drives the
/// first-gate tutorial, and opens the revival and special-attack purchase panels. Other code
/// reaches it through the static Active field.
/// </summary>
public class UIBattle : UIControl
{
    public static UIBattle Active;           // 引用自己

    public GameObject goObj;
    public GameObject gogogo;
    public Text timeLabel;

    public GameObject comboObj;

    public Text comboLabel;

    public Image heroPortrait;

    public Slider hpSlider;
    public Slider spSlider;
    public Text hpLabel;
    public Text spLabel;

    public Text bossNameLabel;
    public Image bossPortrait;
    public Slider bossSlider;
    public Text bossHpMultipleLabel;

    [HideInInspector]
    public bool IsMoveLeft = false;
    [HideInInspector]
    public bool IsMoveRight = false;
    [HideInInspector]
    public bool IsPressedAttack = false;

    Actor m_player;            // 自己的引用
    Actor m_bossActor;
    private int m_lastBloodMulti = -1;
    public GameObject BattleUiObj;
    public GameObject GamePauseObj;

    public Image BossBloodBgImage;
    public Image BossBloodImage;
    public Image BossBloodShadowImage;

    private RectTransform m_BloodShadowTrans;
    private float m_bloodShadowAnimationTime = 1f;
    private Vector3 m_bloodShadowInitPos = Vector3.zero;
    private Vector3 m_bloodShadowLastPos = Vector3.zero;
    private Vector3 m_bloodShadowNewPos = Vector3.zero;
    private Vector3 m_bloodShadowOldScale = Vector3.zero;
    private Vector3 m_bloodShadowNewScale = Vector3.zero;

    public GameObject StartShow;
    public Text StartText;

    public Text StartDifficultyText;
    public GameObject winPanel;             // 胜利画面面板
    public Camera winCamera;

    private float m_refreshTime = 1.0f;             // 刷新计时器
    private string m_lastAttackArea = string.Empty;

    public GameObject MoveObj;
    public GameObject TeachAttackObj;
    public GameObject TeachSkillObj;
    public GameObject TeachSkillObj2;

    private bool m_isShowSkillTeach = false;
    private bool m_isShowBigSkillTeach = false;
    private bool m_isShowMoveTeach = false;
    private bool m_isShowAttackTeach = false;

    private float LeftLastButtonTime = 0f;       //记录上一次双击按得时间
    private float RightLastButtonTime = 0f;       //记录上一次双击按得时间

    public bool IsOppositeMove;

    public Animator ComboAnimator;           //连击等级动画
    public List<GameObject> RankList = new List<GameObject>(); //连击等级列表

    // 7602
    public GameObject NewGift;       // 新手礼包icon

    // 7611
    public GameObject BigSkill_Buy;

    // 8602
    public GameObject rmbBuy;

    // 走场动画
    public float runTime = 2f;
    public float startRunOffset = 5f;
    public float startRunSpeed = 5f;
    public bool startRun = false;
    private float startTime = 0f;

    private float winShowStartTime = 0f;

    // 技能按钮
    public GameObject attackSkill;
    public GameObject dodgeSkill;
    [HideInInspector]
    public GameObject dodgeSkill2;
    public GameObject bigSkillGO;
    public GameObject cmdSkill1;
    public GameObject cmdSkill2;
    public GameObject cmdSkill3;

    private void Start()
    {
        Active = this;
    }

    public override void InitUIData(int fhId, int dbIndex)
    {
        base.InitUIData(fhId, dbIndex);

        Init();
    }

    // 初始化界面
    private void Init()
    {
        ResetKeyPress();

        m_player = Spawner.Active.GetHeroActor();

        timeLabel.text = string.Empty;
        goObj.SetActive(false);
        gogogo.SetActive(false);
        winPanel.SetActive(false);

        if (!BattleUiObj.activeInHierarchy)
            BattleUiObj.SetActive(true);

        if (GamePauseObj.activeInHierarchy)
            GamePauseObj.SetActive(false);

        int iconID = PlayerData.Inst.GetCharacterID() - 1 + 7000;

        if (iconID > 0)                 // 需要靠更新UI，有些UI显示需要之前的初始化
        {
            if (heroPortrait)
            {
                GlobalFunction.SetSprite(heroPortrait, iconID);
            }
        }

        InitSkill();
        InitBloodShadowPos();
        InitResrrection();
        PlayStartShow();
        DisableComboRank();
    }

    private void InitBloodShadowPos()
    {
        m_BloodShadowTrans = BossBloodShadowImage.gameObject.GetComponent<RectTransform>();
        m_BloodShadowTrans.localPosition = BossBloodBgImage.gameObject.GetComponent<RectTransform>().localPosition;
        BossBloodShadowImage.gameObject.GetComponent<RectTransform>().localScale = Vector3.one;
        m_bloodShadowInitPos = m_BloodShadowTrans.localPosition;
    }

    // 刷新界面，通过回调函数
    private void RefreshBossInfo()
    {
        if (m_bossActor != null)
        {
            if (m_bossActor.IsBoss() && !m_bossActor.ReadyToDie)
            {
                if (!bossSlider.gameObject.activeInHierarchy)
                {
                    bossSlider.gameObject.SetActive(true);
                }

                Tab_NpcUnitAttribute bossBaseAttr = TableManager.GetNpcUnitAttributeByID(m_bossActor.m_npcUnitAttributId);
                if (bossBaseAttr != null)
                {
                    bossNameLabel.text = Global.GetString(bossBaseAttr.Name);
                    GlobalFunction.SetSprite(bossPortrait, bossBaseAttr.Portrait);
                }

                if (PlayerData.Inst != null)
                {
                    Tab_Gate currentGateTab = TableManager.GetGateByID(PlayerData.Inst.playerGate.CurrentGateId);

                    if (currentGateTab != null)
                    {
                        Tab_PowerLevelData currentLevelTab = TableManager.GetPowerLevelDataByID(GlobalFunction.GetGatePowerLevel(currentGateTab));

                        // Boss HP is split into HpBarCount equal bars. For example, MAX_HP 1000
                        // over 4 bars gives 250 per bar. The int division drops any remainder, so
                        // the last bar can hold slightly more than the others.
                        int oneMultiCount = (int)m_bossActor.MAX_HP / currentLevelTab.HpBarCount;
                        // At full HP the count is forced to HpBarCount rather than computed. With
                        // CUR_HP 1000 and 250 per bar, CeilToInt(4.0) also gives 4, but rounding
                        // on other values could overshoot. For example, CUR_HP 610 gives
                        // ceil(2.44) = 3 bars.
                        int multi = m_bossActor.CUR_HP.CompareTo(m_bossActor.MAX_HP) == 0 ? currentLevelTab.HpBarCount : Mathf.CeilToInt(m_bossActor.CUR_HP / oneMultiCount);

                        //显示X数量
                        if (multi > 1)
                        {
                            bossHpMultipleLabel.gameObject.SetActive(true);
                            bossHpMultipleLabel.text = "X" + (multi - 1);
                            // The slider shows only the fill of the topmost bar. With 610 HP over
                            // 3 bars at 250 each: (610 - 2*250) / 250 = 0.44. The label reads X2
                            // for the bars still waiting underneath.
                            bossSlider.value = (m_bossActor.CUR_HP - (multi - 1) * oneMultiCount) / oneMultiCount;
                        }
                        else
                        {
                            bossHpMultipleLabel.gameObject.SetActive(false);
                            bossSlider.value = m_bossActor.CUR_HP / oneMultiCount;
                        }

                        // On the first refresh the bar count is recorded and the color is set.
                        // After that the color only changes when the count drops, so
                        // SetBossBloodColor does not run every frame.
                        if (m_lastBloodMulti == -1)
                        { 
                            m_lastBloodMulti = multi;
                        }
                        else
                        {
                            if (m_lastBloodMulti == multi)
                                return;
                            else
                                m_lastBloodMulti = multi;
                        }

                        SetBossBloodColor(multi, currentLevelTab.HpBarCount);
                    }
                }

            }
            else
            {
                bossSlider.gameObject.SetActive(false);
            }
        }
        else
        {
            bossSlider.gameObject.SetActive(false);
        }
    }

    private void SetBossBloodColor(int multi, int hpBarCount)
    {
        // Colors step down as bars are lost. The foreground uses the current tier and the
        // background shows the tier revealed once this bar empties. The last bar always sits over
        // the plain background color.
        float percent = (float)multi / (float)hpBarCount;
        // With more than three bars, the colors follow the fraction left. For example, 5 of 8 is
        // 0.625, which gets Middle over Low. Three or fewer bars are listed one by one so that
        // each bar gets its own color.
        if (hpBarCount > 3)
        {
            if (percent > 0.7f)
            {
                BossBloodImage.color = DataTables.GameConst.Color_BossBlood_High;
                BossBloodBgImage.color = DataTables.GameConst.Color_BossBlood_Middle;
            }
            else if (percent > 0.3f)
            {
                BossBloodImage.color = DataTables.GameConst.Color_BossBlood_Middle;
                BossBloodBgImage.color = DataTables.GameConst.Color_BossBlood_Low;
            }
            else if (multi > 1)
            {
                BossBloodImage.color = DataTables.GameConst.Color_BossBlood_Low;
                BossBloodBgImage.color = DataTables.GameConst.Color_BossBlood_Last;
            }
            else
            {
                BossBloodImage.color = DataTables.GameConst.Color_BossBlood_Last;
                BossBloodBgImage.color = DataTables.GameConst.Color_BossBlood_Background;
            }
        }
        else
        {
            switch (hpBarCount)
            {
                case 1:
                    BossBloodImage.color = DataTables.GameConst.Color_BossBlood_Last;
                    BossBloodBgImage.color = DataTables.GameConst.Color_BossBlood_Background;
                    break;
                case 2:
                    if (multi > 1)
                    {
                        BossBloodImage.color = DataTables.GameConst.Color_BossBlood_Middle;
                        BossBloodBgImage.color = DataTables.GameConst.Color_BossBlood_Last;
                    }
                    else
                    {
                        BossBloodImage.color = DataTables.GameConst.Color_BossBlood_Last;
                        BossBloodBgImage.color = DataTables.GameConst.Color_BossBlood_Background;
                    }
                    break;
                case 3:
                    if (multi > 2)
                    {
                        BossBloodImage.color = DataTables.GameConst.Color_BossBlood_High;
                        BossBloodBgImage.color = DataTables.GameConst.Color_BossBlood_Middle;
                    }
                    else if (multi > 1)
                    {
                        BossBloodImage.color = DataTables.GameConst.Color_BossBlood_Middle;
                        BossBloodBgImage.color = DataTables.GameConst.Color_BossBlood_Last;
                    }
                    else
                    {
                        BossBloodImage.color = DataTables.GameConst.Color_BossBlood_Last;
                        BossBloodBgImage.color = DataTables.GameConst.Color_BossBlood_Background;
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Starts the shadow bar's one-second animation toward the boss's new HP fraction.
    /// ShowBloodShadowAnimation advances it each frame, and setting the time to zero restarts it.
    /// </summary>
    public void ShowBloodShadow(float lastHp, float currentHp)
    {
        BossBloodShadowImage.gameObject.SetActive(true);

        float shadowScale = GetBloodShadowScale();
        m_bloodShadowOldScale = m_BloodShadowTrans.localScale;
        m_bloodShadowLastPos = m_BloodShadowTrans.localPosition;
        float imageWidth = m_BloodShadowTrans.sizeDelta.x;
        Tab_Gate currentGateTab = TableManager.GetGateByID(PlayerData.Inst.playerGate.CurrentGateId);
        // The scale is applied about the center, so the shadow is moved right by half the width it
        // loses. This keeps its left edge fixed. For example, width 200 at scale 0.44 gives an
        // offset of 56.
        float offsetPosx = imageWidth * (1 - shadowScale) / 2;
        m_bloodShadowNewPos = new Vector3(m_bloodShadowInitPos.x + offsetPosx, m_bloodShadowInitPos.y, m_bloodShadowInitPos.z);
        m_bloodShadowNewScale = new Vector3(shadowScale, m_bloodShadowOldScale.y, m_bloodShadowOldScale.z);
        m_bloodShadowAnimationTime = 0f;
    }

    /// <summary>
    /// Returns the fill of the boss's topmost HP bar, from 0 to 1, using the same split as
    /// RefreshBossInfo. It returns 0 when the current gate has no table row.
    /// </summary>
    private float GetBloodShadowScale()
    {
        float shadowScale = 0;

        Tab_Gate currentGateTab = TableManager.GetGateByID(PlayerData.Inst.playerGate.CurrentGateId);

        if (currentGateTab != null)
        {
            Tab_PowerLevelData currentLevelTab = TableManager.GetPowerLevelDataByID(GlobalFunction.GetGatePowerLevel(currentGateTab));

            int oneMultiCount = (int)m_bossActor.MAX_HP / currentLevelTab.HpBarCount;
            int multi = m_bossActor.CUR_HP.CompareTo(m_bossActor.MAX_HP) == 0 ? currentLevelTab.HpBarCount : Mathf.CeilToInt(m_bossActor.CUR_HP / oneMultiCount);

            //显示X数量
            if (multi > 1)
            {
                shadowScale = (m_bossActor.CUR_HP - (multi - 1) * oneMultiCount) / oneMultiCount;
            }
            else
            {
                shadowScale = m_bossActor.CUR_HP / oneMultiCount;
            }
        }

        return shadowScale;
    }


    private void RefreshPlayerInfo()
    {
        if (Spawner.Active)
        {
            if (m_player == null)
                m_player = Spawner.Active.GetHeroActor();
        }

        if (m_player != null)
        {
            hpLabel.text = (int)m_player.CUR_HP + "/" + (int)m_player.MAX_HP;
            spLabel.text = (int)m_player.CUR_SP + "/" + (int)m_player.MAX_SP;

            hpSlider.value = m_player.CUR_HP / m_player.MAX_HP;
            spSlider.value = m_player.CUR_SP / m_player.MAX_SP;
        }
    }

    /// <summary>
    /// The refresh order matters. Player and boss values are read before the skill buttons and the
    /// held-attack check. The win camera update sets Time.timeScale, which affects the deltaTime
    /// seen on the next frame.
    /// </summary>
    private void Update()
    {
        RefreshTimeShow();

        ShowGoTip();

        RefreshPlayerInfo();

        RefreshBossInfo();

        UpdateAllSkillObj();

        CheckNormalAttackSkill();

        if (DebugController.Inst.battleDebug)
        {
            KeyboardUpdate();
        }

        ShowBloodShadowAnimation();

        UpdateResurrection();

        UpdateStartRun();

        UpdateWinCamera();

        CheckTeach();
    }


    // 检测是否满足引导条件，如果满足则进行引导

    private void CheckTeach()
    {
        // Tutorial steps run only while the tutorial is unfinished and the debug switch allows
        // them. Each step registers its callback with AddNextStep and fires it with DoNextStep
        // once its condition holds.
        if (DebugController.Inst.notTeach || PlayerData.Inst.playerTeach.IsFinish())
        {
            return;
        }
        // 第一关
        PlayerTeach.Type teachType = PlayerData.Inst.playerTeach.CurrentTeachType;
		if (teachType == PlayerTeach.Type.FirstGate)
        {
            switch (PlayerData.Inst.playerTeach.CurrentTeachStep)
            {
                case PlayerTeach.Step.Begin:
                    CheckMoveTeach();
                    break;
                case PlayerTeach.Step.Step1:
                    CheckAttackTeach();
                    break;
                case PlayerTeach.Step.Step2:
                    CheckSkillTeach();
                    break;
				case PlayerTeach.Step.Step3:
					CheckBigSkill ();
					break;
                default:
                    break;
            }
        }
    }
    // 检测技能教学
    private void CheckSkillTeach()
    {
        // The step opens only when an enemy is within 3 units and the hero faces it, there is more
        // SP than skill slot 0 costs, and the hero has left the area where the attack tutorial
        // started.
        PlayerData.Inst.playerTeach.AddNextStep(SkillTeach);
        if (IsHeroNearAndFaceToEnemy() && IsHasEnoughMpToDoSkill() && IsActiveNextArea())
        {
            PlayerData.Inst.playerTeach.DoNextStep();
        }
    }

    private bool IsHasEnoughMpToDoSkill()
    {
        int skillItemId = PlayerData.Inst.playerSkill.initiativeSkillBookInfo[0].itemId;
        Skill skill = m_player.m_SkillManager.GetSkillBySkillItemId(skillItemId);
        return m_player.CUR_SP > skill.GetSpCost();
    }

    private bool IsActiveNextArea()
    {
        // An empty value means the attack tutorial has not yet recorded an area, so the skill
        // steps cannot open.
        if (string.IsNullOrEmpty(m_lastAttackArea))
        {
            return false;
        }
        else
        {
            return AreaManager.Active.GetCurrentArea() != m_lastAttackArea;
        }
    }

    private void SkillTeach()
    {
        // Records the area so the later big-skill step waits until the hero moves to another area.
        m_lastAttackArea = AreaManager.Active.GetCurrentArea();

        TeachSkillObj.SetActive(true);
        CanvasGroup cmdSkill1CanvasGroup = cmdSkill1.GetComponent<CanvasGroup>();
        if (cmdSkill1CanvasGroup)
        {
            // Only this button keeps taking touches while the tutorial pauses the game.
            // ignoreParentGroups lets it ignore the parent's raycast blocking.
            cmdSkill1CanvasGroup.blocksRaycasts = true;
            cmdSkill1CanvasGroup.ignoreParentGroups = true;
        }
        m_isShowSkillTeach = true;

        UITips.SetTeachTipInfo(Global.GetString(902));

        BattleScene.Active.GamePause();
    }

    private void CloseSkillTeach()
    {
        if (m_isShowSkillTeach)
        {
            TeachSkillObj.SetActive(false);
            GlobalFunction.CloseTip();
            // GameResume is called twice in this block, once here and again at the end.
            BattleScene.Active.GameResume();
            m_player.m_SkillManager.StopCurrentSkill();
            PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Step2);
            m_isShowSkillTeach = false;

            BattleScene.Active.GameResume();
        }
    }

    private bool IsHeroNearAndFaceToEnemy()
    {
        if (BattleScene.Active)
        {
            List<Actor> enemyActors = BattleScene.Active.EnemyActors;
            // Distance is measured only along z, which is the side-scrolling axis.
            int distance = 3;
            if (enemyActors.Count > 0 && m_player != null)
            {
                for (int i = 0; i < enemyActors.Count; i++)
                {
                    if (Mathf.Abs(enemyActors[i].m_Transform.position.z - m_player.m_Transform.position.z) <= distance &&
                        m_player.IsHeroFaceToEnemy(enemyActors[i]))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

	void CheckBigSkill ()
	{
		PlayerData.Inst.playerTeach.AddNextStep(bigskillteach);
		if (IsHeroNearAndFaceToEnemy() && IsHasEnoughMpToDoSkill() && IsActiveNextArea())
		{
			PlayerData.Inst.playerTeach.DoNextStep();
		}
	}

	void bigskillteach()
	{
		TeachSkillObj2.SetActive(true);
		CanvasGroup bigSkillGOCanvasGroup= bigSkillGO.GetComponent<CanvasGroup>();
		if (bigSkillGOCanvasGroup)
		{
			bigSkillGOCanvasGroup.blocksRaycasts = true;
			bigSkillGOCanvasGroup.ignoreParentGroups = true;
		}
		m_isShowBigSkillTeach = true;

		UITips.SetTeachTipInfo(Global.GetString(902));

		BattleScene.Active.GamePause();
	}

	void CloserBigSkillTeach ()
	{
		if (m_isShowBigSkillTeach)
		{
			TeachSkillObj2.SetActive(false);
			GlobalFunction.CloseTip();
			BattleScene.Active.GameResume();
			// Turns raycasts for the whole panel back on after MoveTeach switched them off.
			CanvasGroup canvasGroup = this.gameObject.GetComponent<CanvasGroup>();
			if (canvasGroup) {
				canvasGroup.blocksRaycasts = true;
			}
			m_player.m_SkillManager.StopCurrentSkill ();
			PlayerData.Inst.playerTeach.SetStepEnd (PlayerTeach.Step.Step3);
			m_isShowBigSkillTeach = false;
		}
	}

    private void CheckMoveTeach()
    {
        PlayerData.Inst.playerTeach.AddNextStep(MoveTeach);

        // The move tutorial waits until the current area has no pre-events, so it does not overlap
        // them.
        if (AreaManager.Active && !AreaManager.Active.IsCurrentAreaHasPreEvents())
        {
            PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Begin);
            PlayerData.Inst.playerTeach.DoNextStep();
        }
    }

    private void MoveTeach()
    {
        // Turns off touch for the whole panel while leaving MoveObj active. This way the player
        // can only use the movement buttons until they move.
        CanvasGroup canvasGroup = this.gameObject.GetComponent<CanvasGroup>();
        if (canvasGroup)
        {
            canvasGroup.blocksRaycasts = false;
        }
        CanvasGroup moveCanvasGroup = MoveObj.GetComponent<CanvasGroup>();

        if (moveCanvasGroup)
        {
            moveCanvasGroup.blocksRaycasts = true;
            moveCanvasGroup.ignoreParentGroups = true;
        }

        ShowMoveTeach(true);

        UITips.SetTeachTipInfo(Global.GetString(900));

        m_isShowMoveTeach = true;
    }
    private void ShowMoveTeach(bool isShow)
    {
        Transform resultTrans = MoveObj.transform.FindChild("Teach");
        if (resultTrans)
        {
            resultTrans.gameObject.SetActive(isShow);
        }
    }
    private void CloseMoveTeach()
    {
        if (m_isShowMoveTeach)
        {
            GlobalFunction.CloseTip();
            ShowMoveTeach(false);
            m_isShowMoveTeach = false;
            PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Begin);
        }
    }

    private void CheckAttackTeach()
    {
        PlayerData.Inst.playerTeach.AddNextStep(AttackTeach);

        if (BattleScene.Active.EnemyActors.Count > 0 && IsHeroNearAndFaceToEnemy())
        {
            PlayerData.Inst.playerTeach.DoNextStep();
        }
    }

    private void AttackTeach()
    {
        m_lastAttackArea = AreaManager.Active.GetCurrentArea();

        CanvasGroup moveCanvasGroup = MoveObj.GetComponent<CanvasGroup>();

        if (moveCanvasGroup)
        {
            // Movement stops taking touches during the attack prompt, and only the attack button
            // stays active.
            moveCanvasGroup.blocksRaycasts = false;
            moveCanvasGroup.ignoreParentGroups = false;
        }

        CanvasGroup attackSkillCanvasGroup = attackSkill.GetComponent<CanvasGroup>();

        if (attackSkillCanvasGroup)
        {
            attackSkillCanvasGroup.blocksRaycasts = true;
            attackSkillCanvasGroup.ignoreParentGroups = true;
        }

        TeachAttackObj.SetActive(true);
        m_isShowAttackTeach = true;

        UITips.SetTeachTipInfo(Global.GetString(901));

        BattleScene.Active.GamePause();
    }

    private void CloseAttackTeach()
    {
        if (m_isShowAttackTeach)
        {
            BattleScene.Active.GameResume();
            TeachAttackObj.SetActive(false);
            GlobalFunction.CloseTip();
            PlayerData.Inst.playerTeach.SetStepEnd(PlayerTeach.Step.Step1);
            m_isShowAttackTeach = false;

            CanvasGroup moveCanvasGroup = MoveObj.GetComponent<CanvasGroup>();
            if (moveCanvasGroup)
            {
                moveCanvasGroup.blocksRaycasts = true;
                moveCanvasGroup.ignoreParentGroups = true;
            }
        }
    }

    private static bool IsNpcShowInScreen()
    {

        bool isNpcInScreen = false;
        Vector3[] pos = CameraControl.Active.GetCorners();

        float topZ = pos[1].z;
        float bottomZ = pos[0].z;

        for (int i = 0; i < BattleScene.Active.EnemyActors.Count; i++)
        {
            float npcZ = BattleScene.Active.EnemyActors[i].m_Transform.position.z;
            // This test treats corner 0 as the larger z and corner 1 as the smaller one. An NPC
            // counts as on screen only when it lies strictly between them.
            if (npcZ < bottomZ && npcZ > topZ)
            {
                isNpcInScreen = true;
                break;
            }
        }

        return isNpcInScreen;
    }

    // 刷新Boss血条阴影动画显示
    private void ShowBloodShadowAnimation()
    {
        // The time runs from 0 to 1 second and is used directly as the Lerp factor. The animation
        // stops once it reaches 1, and the initial value of 1f keeps it idle until ShowBloodShadow
        // is called.
        if (m_bloodShadowAnimationTime < 1)
        {
            m_bloodShadowAnimationTime += Time.deltaTime;
            if (m_BloodShadowTrans)
            {
                m_BloodShadowTrans.localScale = Vector3.Lerp(m_bloodShadowOldScale, m_bloodShadowNewScale, m_bloodShadowAnimationTime);
                m_BloodShadowTrans.localPosition = Vector3.Lerp(m_bloodShadowLastPos, m_bloodShadowNewPos, m_bloodShadowAnimationTime);
            }
        }
    }

    // 长按检测，检测普通攻击的连续发动
    public void CheckNormalAttackSkill()
    {
        // Holding the attack button fires UseSkill(0) every frame. The cooldown check inside
        // UseSkill limits how often the attack actually fires.
        if (IsPressedAttack == true)
        {
            UseSkill(0);
        }
    }

    /// <summary>
    /// Clears held inputs when the app is suspended or loses focus, so a release that was never
    /// received does not leave the hero moving or attacking.
    /// </summary>
    public void OnApplicationPause()
    {
        IsMoveRight=false;
        IsMoveLeft = false;
        IsPressedAttack = false;
    }

    public void OnApplicationFocus()
    {
        IsMoveRight=false;
        IsMoveLeft = false;
        IsPressedAttack = false;
    }

    // 显示前进箭头，并且控制其闪烁
    private void ShowGoTip()
    {
        if (AreaManager.Active)
        {
            bool showGoTip = AreaManager.Active.IsNeedShowGoTip();

            // SetActive is called only when visibility changes, so the arrow's blink animation is
            // not restarted every frame.
            if (goObj.activeInHierarchy == showGoTip)
            {
                return;
            }

            goObj.SetActive(showGoTip);
            gogogo.SetActive(showGoTip);
        }
    }

    private void RefreshTimeShow()
    {
        // 每隔1秒刷新一次
        if (!BattleScene.Active.IsGamePause())
        {
            m_refreshTime -= Time.deltaTime;
        }

        if (m_refreshTime < 0)
        {
            m_refreshTime = 1.0f;

            if (Gate.Active != null)
            {
                int remainTime = Mathf.CeilToInt(Gate.Active.m_remainTime);
                timeLabel.text = GlobalFunction.GetTimeStrMS(remainTime);
            }
        }
    }

    /// <summary>
    /// 是否不更新时间
    /// </summary>
    /// <returns></returns>
    public bool DontUpdateTime()
    {
        // Time stays frozen during the intro run and while a dialogue is open.
        if (startRun || (UIDialogue.Active != null && UIDialogue.Active.gameObject.activeInHierarchy))
        {
            return true;
        }

        return false;
    }

    public void MoveLeft()
    {
        IsMoveRight = false;
        IsMoveLeft = true;

        // The intro run calls MoveRight every frame. The tutorial is only closed by real input,
        // not by that scripted movement.
        if (!startRun)
        {
            CloseMoveTeach();
        }
    }

	public void UnDoMoveButton ()
	{
		IsMoveLeft = false;
		IsMoveRight = false;
	}

    public void MoveRight()
    {
        IsMoveLeft = false;
        IsMoveRight = true;

        if (!startRun)
        {
            CloseMoveTeach();
        }
    }

    public void StartPressAttack()
    {
        IsPressedAttack = true;
    }

    public void EndPressAttack()
    {
        IsPressedAttack = false;
    }

    private void ResetKeyPress()
    {
        IsPressedAttack = false;
        IsMoveLeft = false;
        IsMoveRight = false;
    }

    public bool InputMoveLeft()
    {
        // Touch buttons and the A/D keys both count, read through the static Active instance.
        if (UIBattle.Active.IsMoveLeft || Input.GetKey(KeyCode.A))
        {
            return true;
        }

        return false;
    }

    public bool InputMoveRight()
    {
        if (UIBattle.Active.IsMoveRight || Input.GetKey(KeyCode.D))
        {
            return true;
        }

        return false;
    }

    public void Attack()
    {

    }
    public void InitCombo(int curCombo)
    {
        comboLabel.text = curCombo.ToString();
        comboObj.SetActive(false);
    }

    public void SetBossActor(Actor boss)
    {
        // Only the first boss is kept. Use ChangeToBeAttackedBossActor to replace it, or
        // HideBossInfo to clear it.
        if (m_bossActor != null)
            return;

        m_bossActor = boss;
    }

    public void ChangeToBeAttackedBossActor(Actor boss)
    {
        m_bossActor = boss;
    }

    public void HideBossInfo()
    {
        m_bossActor = null;
    }
    public void PlayStartShow()
    {
        BattleUiObj.SetActive(false);
        StartShow.SetActive(true);
		// With no Gate the intro panel stays visible but no animation runs. In that case
		// EndStartShow never re-enables the battle UI, and the intro run never starts.
		if (Gate.Active == null)
		{
			return;
		}
        if (Gate.Active.GetMode() == Global.GateMode.Challenge)
        {
            StartDifficultyText.gameObject.SetActive(false);
            StartText.text = Global.GetString(135);
        }
        else
        {
            StartDifficultyText.gameObject.SetActive(true);

            // When the difficulty is not in the switch, textId stays 0 and string 0 is shown.
            int textId = 0;
            switch (PlayerData.Inst.playerGate.CurrentDifficulty)
            {
                case Global.GameDifficulty.Normal:
                    textId = 25;
                    break;
                case Global.GameDifficulty.Hard:
                    textId = 26;
                    break;
                case Global.GameDifficulty.Master:
                    textId = 27;
                    break;
                default:
                    break;
            }

            StartDifficultyText.text = Global.GetString(textId);
            StartText.text = Global.GetString(TableManager.GetGateByID(PlayerData.Inst.playerGate.CurrentGateId).Name);
        }

        // The panel is restored and area processing begins only when the Start animation finishes.
        GlobalFunction.PlayAnimation(StartShow, "Start", new ActiveAnimation.OnFinished(EndStartShow));

        StartRun();
    }

    public void EndStartShow(ActiveAnimation aa)
    {
        BattleUiObj.SetActive(true);
        StartShow.SetActive(false);
        AreaManager.Active.BeginAreaProcess();
    }

    private void StartRun()
    {
        // Places the hero startRunOffset units past the area's left limit. The hero then walks
        // right for 2 seconds with input forced, while the timer is held by DontUpdateTime.
        float offset = AreaManager.Active.GetAreaLeftLimit() + startRunOffset;
        m_player.transform.position = new Vector3(m_player.transform.position.x, m_player.transform.position.y, offset);
        startRun = true;
        startTime = Time.time;
    }

    private void UpdateStartRun()
    {

        if(startRun)
        {
            // This uses a fixed 2 seconds, not the runTime field.
            if (Time.time - startTime >= 2f)
            {
				UnDoMoveButton ();
                startRun = false;
            }
            else
            {
                MoveRight();
            }
        }
    }

    public void RecoverStartShow()
    {
        ActiveAnimation.Recover(StartShow.GetComponent<Animation>());
        StartShow.SetActive(false);
    }

    public void PlayWinShow()
    {
		winPanel.SetActive(true);
		winCamera.transform.position = CameraControl.Active.transform.position;
		winCamera.transform.rotation = CameraControl.Active.transform.rotation;
		winCamera.fieldOfView = CameraControl.Active.GetComponent<Camera>().fieldOfView;
     	winShowStartTime = Time.time;
    }

	private void UpdateWinCamera()
	{
		float winDuration = 1.5f;

		// The win camera follows the main camera every frame while it is active.
		if (winCamera.gameObject.activeInHierarchy)
        {
            winCamera.transform.position = CameraControl.Active.transform.position;
            winCamera.transform.rotation = CameraControl.Active.transform.rotation;
        }

        if (winPanel.activeInHierarchy)
        {
            float time = Time.time - winShowStartTime;

            if (time <= winDuration)
            {
                // Slow motion over 1.5 seconds. For example, 0.75 seconds in gives timeScale 0.55,
                // and from there it is held at 1. Time.time is scaled, so the ramp takes longer in
                // real time.
                Time.timeScale = Mathf.Lerp(0.1f, 1.0f, time / winDuration);
            }
            else
            {
                Time.timeScale = 1f;
            }
        }
	}
                

    public void EndWinShow()
    {
        winPanel.SetActive(false);
    }


    private void InitSkill()
    {
        // 更新ui信息
        UpdateAllSkillObj();
    }

    private void UpdateSkillObj(GameObject go, int skillItemId)
    {
        if (skillItemId > 0 && m_player.m_SkillManager != null)
        {
            Skill skill = m_player.m_SkillManager.GetSkillBySkillItemId(skillItemId);
            if (skill != null)
            {
                go.SetActive(true);
                Tab_Item itemData = TableManager.GetItemByID(skillItemId);
                WalnutUiStructure tempStructure = go.GetComponent<WalnutUiStructure>();
                Image icon = tempStructure.GetObj<Image>("icon");
                GameObject cdObj = tempStructure.GetObj<GameObject>("cdObj");
                Text cdText = tempStructure.GetObj<Text>("cdText");
                Image cdProgress = tempStructure.GetObj<Image>("cdProgress");
                GameObject spLack = tempStructure.GetObj<GameObject>("spLack");

                GlobalFunction.SetSprite(icon, itemData.Icon);
                if (spLack != null)
                {
                    spLack.SetActive(false);
                }

                // For these two big-skill items, the glow on bigSkillGO shows whether SP covers
                // the cost.
                if (skillItemId == 1201 || skillItemId == 1251)
                {
                    GameObject effectObj = bigSkillGO.transform.FindChild("effect").gameObject;
                    if (effectObj)
                    {
                        effectObj.SetActive(m_player.CUR_SP >= skill.GetSpCost());
                    }
                }

                cdText.gameObject.SetActive(false);
                float remainCD = skill.GetSkillCdTime();

                // 闪避
                Skill dodge = null;
                // The two dodge items, 52 and 53, share one button. Each uses the other's cooldown
                // when its own is over, and the button hides once both are ready.
                switch (skillItemId)
                {
                    case 52:
                        dodge = m_player.m_SkillManager.GetSkillBySkillItemId(53);
                        break;
                    case 53:
                        dodge = m_player.m_SkillManager.GetSkillBySkillItemId(52);
                        break;
                }
                if (skillItemId == 52 || skillItemId == 53)
                {
                    float remainCD1 = dodge.GetSkillCdTime();
                    if (remainCD <= 0)
                    {
                        remainCD = remainCD1;
                    }
                }

                if (skillItemId == 52 || skillItemId == 53)
                {
                    if (remainCD <= 0)
                    {
                        go.SetActive(false);
                        return;
                    }
                }

                // 技能cd
                if (skill.GetSkillTotalCdTime() > 0 && remainCD <= 0 && m_player.m_SkillManager.m_CurActiveSkill != null &&
                    m_player.m_SkillManager.m_CurActiveSkill.GetSkillId() == skill.GetSkillId())
                {
                    cdObj.SetActive(true);
                    cdProgress.fillAmount = 1;
                }
                else if (remainCD > 0)
                {
                    cdObj.SetActive(true);
                    cdText.text = Mathf.CeilToInt(remainCD).ToString();
                    cdText.gameObject.SetActive(true);
                    cdProgress.fillAmount = remainCD / skill.GetSkillTotalCdTime();
                }
                else
                {
                    cdObj.SetActive(false);
                }
            }
            else
            {
                go.SetActive(false);
            }
        }
        else
        {
            go.SetActive(false);
        }
    }

    private void UpdateAllSkillObj()
    {
        PlayerSkill playerSkill = PlayerData.Inst.playerSkill;
        if (playerSkill != null)
        {
            UpdateSkillObj(attackSkill, playerSkill.normalAttackItemId);
            UpdateSkillObj(dodgeSkill, playerSkill.dodgeItemId);
            // Both dodge items go to the same button. The second call's result overrides the
            // first.
            UpdateSkillObj(dodgeSkill, playerSkill.dodgeItemId2);
            UpdateSkillObj(bigSkillGO, playerSkill.bigSkill);

            UpdateSkillObj(cmdSkill1, playerSkill.initiativeSkillBookInfo[0].itemId);
            UpdateSkillObj(cmdSkill2, playerSkill.initiativeSkillBookInfo[1].itemId);
            UpdateSkillObj(cmdSkill3, playerSkill.initiativeSkillBookInfo[2].itemId);
        }

    }

    public void UseSkill(int skillType)
    {
        // While paused, input only goes through when a tutorial prompt is waiting for this press.
        if (BattleScene.Active.IsGamePause() && !m_isShowAttackTeach && !m_isShowSkillTeach && !m_isShowBigSkillTeach)
        {
            return;
        }

        int skillItemId = 0;
        switch (skillType)
        {
            case 0:
                if (m_isShowAttackTeach)
                {
                    CloseAttackTeach();
                }

                skillItemId = PlayerData.Inst.playerSkill.normalAttackItemId;
                StartPressAttack();
                break;
            case 1:
                if (m_isShowSkillTeach)
                {
                    CloseSkillTeach();
                }

                skillItemId = PlayerData.Inst.playerSkill.initiativeSkillBookInfo[0].itemId;
                break;
            case 2:
                skillItemId = PlayerData.Inst.playerSkill.initiativeSkillBookInfo[1].itemId;
                break;
            case 3:
                skillItemId = PlayerData.Inst.playerSkill.initiativeSkillBookInfo[2].itemId;
                break;
            case 4:
                skillItemId = PlayerData.Inst.playerSkill.dodgeItemId;
                break;
            case 5:
                skillItemId = PlayerData.Inst.playerSkill.dodgeItemId2;
                break;
            case 6:
			if (m_isShowBigSkillTeach)
			{
				CloserBigSkillTeach ();
			}
			skillItemId = PlayerData.Inst.playerSkill.bigSkill;
                break;
            default:
                break;
        }

        int commandId = -1;
        if (skillItemId > 0)
        {
            // 闪避cd中不能请求
            if (skillType == 4 || skillType == 5)
            {
                int id1 = PlayerData.Inst.playerSkill.dodgeItemId;
                int id2 = PlayerData.Inst.playerSkill.dodgeItemId2;
                Skill dodge1 = m_player.m_SkillManager.GetSkillBySkillItemId(id1);
                Skill dodge2 = m_player.m_SkillManager.GetSkillBySkillItemId(id2);

                float remainCD = dodge1.GetSkillCdTime();
                float remainCD2 = dodge2.GetSkillCdTime();

                if (remainCD > 0 || remainCD2 > 0)
                {
                    return;
                }
            }
            Skill tempSkill = m_player.m_SkillManager.GetSkillBySkillItemId(skillItemId);
            // Without enough SP the purchase panel opens and the game pauses, but the request
            // still goes ahead to the cooldown and command checks.
            if (skillType == 6 && m_player.CUR_SP < tempSkill.GetSpCost())
            {
                OpenBSBuy();
                BattleScene.Active.GamePause();
            }
            float remainCD_ = tempSkill.GetSkillCdTime();
            if (remainCD_ > 0)
            {
                return;
            }

            commandId = m_player.m_aiManager.GetCommandSkillIndexBySkillItemId(skillItemId);
        }

        // The command index must exist in the hero's command skill list, otherwise the press is
        // ignored.
        if (commandId > -1 && m_player.m_aiManager.m_commandSkill.Count > commandId)
        {
            int skillId = m_player.m_aiManager.m_commandSkill[commandId].GetSkillId();
            int actionId = m_player.m_aiManager.m_commandSkill[commandId].GetCommandId();

            Tab_SkillAction actionTableData = DataTables.GetSkillActionData(actionId);

            // 目前中断动作的只有闪避，所以单独处理
            if (skillItemId == PlayerData.Inst.playerSkill.dodgeItemId ||
                skillItemId == PlayerData.Inst.playerSkill.dodgeItemId2)
            {
                // A dodge cuts the current skill when that skill can be broken and is not the
                // dodge itself.
                if (skillId != m_player.GetCurActiveSkillID() &&
                    m_player.GetIsBreakSkill())
                {
                    m_player.StopCurActiveSkill();
                }
            }

            m_player.UseSkill(commandId);
            m_player.InputSkillId = skillId;
            m_player.InputSkillIndex = commandId;
            m_player.InputSkillName = actionTableData.Name;

            if (m_player.m_SkillManager != null)
            {
                m_player.m_SkillManager.SkillPress(skillId);
            }
        }

    }

    public void ReleaseSkill(int skillType)
    {
        int skillItemId = 0;
        switch (skillType)
        {
            case 0:
                skillItemId = PlayerData.Inst.playerSkill.normalAttackItemId;
                EndPressAttack();
                break;
            case 1:
                skillItemId = PlayerData.Inst.playerSkill.initiativeSkillBookInfo[0].itemId;
                break;
            case 2:
                skillItemId = PlayerData.Inst.playerSkill.initiativeSkillBookInfo[1].itemId;
                break;
            case 3:
                skillItemId = PlayerData.Inst.playerSkill.initiativeSkillBookInfo[2].itemId;
                break;
            case 4:
                skillItemId = PlayerData.Inst.playerSkill.dodgeItemId;
                break;
            case 5:
                skillItemId = PlayerData.Inst.playerSkill.dodgeItemId2;
                break;
            case 6:
                skillItemId = PlayerData.Inst.playerSkill.bigSkill;
                break;
            default:
                break;
        }

        int commandId = -1;
        if (skillItemId > 0)
        {
            Skill tempSkill = m_player.m_SkillManager.GetSkillBySkillItemId(skillItemId);
            float remainCD = tempSkill.GetSkillCdTime();
            if (remainCD > 0)
            {
                return;
            }

            commandId = m_player.m_aiManager.GetCommandSkillIndexBySkillItemId(skillItemId);
        }
        if (commandId > -1 && m_player.m_aiManager.m_commandSkill.Count > commandId)
        {
            int skillId = m_player.m_aiManager.m_commandSkill[commandId].GetSkillId();

            if (m_player.m_SkillManager != null)
            {
                m_player.m_SkillManager.SkillRelease(skillId);
            }
        }
    }

    private void KeyboardUpdate()
    {
        if (Input.GetKeyUp(KeyCode.A) || Input.GetKeyUp(KeyCode.D))
        {
            UnDoMoveButton();
        }

        if (Input.GetKeyDown(KeyCode.J))
        {
            UseSkill(0);
        }
        else if (Input.GetKeyUp(KeyCode.J))
        {
            ReleaseSkill(0);
        }

        if (Input.GetKeyDown(KeyCode.K))
        {
            UseSkill(1);
        }
        else if (Input.GetKeyUp(KeyCode.K))
        {
            ReleaseSkill(1);
        }

        if (Input.GetKeyDown(KeyCode.L))
        {
            UseSkill(2);
        }
        else if (Input.GetKeyUp(KeyCode.L))
        {
            ReleaseSkill(2);
        }

        if (Input.GetKeyDown(KeyCode.U))
        {
            UseSkill(3);
        }
        else if (Input.GetKeyUp(KeyCode.U))
        {
            ReleaseSkill(3);
        }

        if (Input.GetKeyDown(KeyCode.I))
        {
            UseSkill(4);
        }
        else if (Input.GetKeyUp(KeyCode.I))
        {
            ReleaseSkill(4);
        }

        if (Input.GetKeyDown(KeyCode.B))
        {
            UseSkill(6);
        }
        else if (Input.GetKeyUp(KeyCode.B))
        {
            ReleaseSkill(6);
        }

        if (Input.GetKeyDown(KeyCode.Q))
        {
            // Q dodges with the first item when the hero faces +z. Otherwise it uses the second
            // item while a skill is active, and the first item when none is. E uses the mirror
            // rule. The else branches call ReleaseSkill(5) on every frame the key is not pressed.
            IsOppositeMove = m_player.transform.forward.z > 0 ? true : false;
            if (IsOppositeMove)
            {
                UseSkill(4);
            }
            else
            {
                bool isDodgeAction = m_player.m_SkillManager.m_CurActiveSkill != null ? true : false;
                if (isDodgeAction)
                {
                    UseSkill(5);
                }
                else
                {
                    UseSkill(4);
                }
            }
        }
        else
        {
            ReleaseSkill(5);
        }

        if (Input.GetKeyDown(KeyCode.E))
        {
            IsOppositeMove = m_player.transform.forward.z > 0 ? true : false;
            if (!IsOppositeMove)
            {
                UseSkill(4);
            }
            else
            {
                bool isDodgeAction = m_player.m_SkillManager.m_CurActiveSkill != null ? true : false;
                if (isDodgeAction)
                {
                    UseSkill(5);
                }
                else
                {
                    UseSkill(4);
                }
            }
        }
        else
        {
            ReleaseSkill(5);
        }
    }

    public void GamePause(bool isPause = true)
    {
        if (isPause)
        {
            BattleScene.Active.GamePause();
        }
        else
        {
            BattleScene.Active.GameResume();
        }

        BattleUiObj.SetActive(!isPause);
        GamePauseObj.SetActive(isPause);
    }

    public void CancelGamePause()
    {
        GamePause(false);
    }

    public void BackToChooseLevel()
    {
        PlayerStrength.Inst().GetStrenthBack();
        BattleScene.Active.GameResume();
        int curChapterId = PlayerData.Inst.playerGate.CurrentChapterId;
        int curGateId = PlayerData.Inst.playerGate.CurrentGateOrderInDifficulty;
        int curDifficultType = (int)PlayerData.Inst.playerGate.CurrentDifficulty;
        // For the first gate on difficulty 0 while the calling tutorial is active, no default
        // screen is set when going back.
        if (curChapterId == 1 &&
            curGateId == 1 &&
            curDifficultType == 0 &&
            PlayerData.Inst.playerTeach.CurrentTeachType == PlayerTeach.Type.Calling)
        {
            UIMain.SetDefaultUI(UIMain.DefaultUI.None);
        }
        else
        {
            UIMain.SetDefaultUI(UIMain.DefaultUI.ChooseLevel);
        }
        GlobalFunction.LoadChooseLevelScene();
    }

    #region resurrection
    public GameObject resurrectionPanel;
    private float resurrectionLeftTime;
    private bool isPauseResurectionTime;

    private void InitResrrection()
    {
        resurrectionPanel.SetActive(false);
    }

    public void OpenResurrectionPanel()
    {
        resurrectionPanel.SetActive(true);
        BattleUiObj.SetActive(false);
        isPauseResurectionTime = false;
        // The countdown is read from game config, with 10 seconds as the default.
        resurrectionLeftTime = Global.GetGameConfigInt(Global.GameConfigType.ResurrectionConfig, 10);

        WalnutUiStructure structure = resurrectionPanel.GetComponent<WalnutUiStructure>();
        Text hcNum = structure.GetObj<Text>("hcNum");
        Text cd = structure.GetObj<Text>("cd");
        Text buff = structure.GetObj<Text>("buff");
        Text freeCD = structure.GetObj<Text>("freeCD");
        Text coatNum = structure.GetObj<Text>("costNum");
        GameObject costBtn = structure.GetObj<GameObject>("costBtn");
        GameObject freeBtn = structure.GetObj<GameObject>("freeBtn");
        GameObject hcObj = structure.GetObj<GameObject>("hcObjq");

        Text freeCDAndroid = structure.GetObj<Text>("freeCDAndroid");
        GameObject costBtnAndroid = structure.GetObj<GameObject>("costBtnAndroid");
        GameObject freeBtnAndroid = structure.GetObj<GameObject>("freeBtnAndroid");

        GameObject btnIOS = structure.GetObj<GameObject>("btnIOS");
        GameObject btnAndroid = structure.GetObj<GameObject>("btnAndroid");

        hcObj.SetActive(true);
        btnIOS.SetActive(true);
        btnAndroid.SetActive(false);

        // The first death offers one revival price and later deaths offer another. The same rule
        // is used in ShowRMBBuy and in the pay code chosen in Resurrection.
        if (Gate.Active.DieCount == 1)
        {
            freeBtn.transform.Find("Text2").GetComponent<Text>().text = "6元复活";
            freeBtnAndroid.transform.Find("Text2").GetComponent<Text>().text = "6元复活";
        }
        else
        {
            freeBtn.transform.Find("Text2").GetComponent<Text>().text = "8元超神复活";
            freeBtnAndroid.transform.Find("Text2").GetComponent<Text>().text = "8元超神复活";
        }
        hcNum.text = PlayerData.Inst.HC.ToString();
        cd.text = resurrectionLeftTime.ToString("0");
        freeCD.text = GlobalFunction.GetTimeStr(PlayerData.Inst.playerShop.ResurrectionFreeCD);
        freeCDAndroid.text = GlobalFunction.GetTimeStr(PlayerData.Inst.playerShop.ResurrectionFreeCD);
        buff.text = string.Format(LabelString.GetString(buff), PlayerShop.GetResurrectionTextByTime(Gate.Active.DieCount));
        coatNum.text = PlayerShop.GetResurrectionCostByTime(Gate.Active.DieCount).ToString();
        // The paid button shows while the free revival is cooling down, and the free button shows
        // once it reaches 0. UpdateResurrection keeps applying this every frame.
        costBtn.SetActive(PlayerData.Inst.playerShop.ResurrectionFreeCD > 0);
        freeBtn.SetActive(PlayerData.Inst.playerShop.ResurrectionFreeCD <= 0);

        costBtnAndroid.SetActive(PlayerData.Inst.playerShop.ResurrectionFreeCD > 0);
        freeBtnAndroid.SetActive(PlayerData.Inst.playerShop.ResurrectionFreeCD <= 0);
        Invoke("JudegeGotoGift", 1);
    }



    /// <summary>
    /// 每次复活检查是否购买过新手礼包
    /// </summary>
    private void JudegeGotoGift()
    {
        // 检查是否购买过新手礼包
        string newGift = PlayerPrefs.GetString("闯关礼包");
        // The pack offer appears only if the pref is not "true" and the gate is chapter 1, gate 2,
        // difficulty 0.
        if (newGift.Equals("true"))
        {
            return;
        }

        // 免费复活时，弹出礼包
        int curChapterId = PlayerData.Inst.playerGate.CurrentChapterId;
        int curGateId = PlayerData.Inst.playerGate.CurrentGateOrderInDifficulty;
        int curDifficultType = (int)PlayerData.Inst.playerGate.CurrentDifficulty;

        if (curChapterId != 1 ||
            curGateId != 2 ||
            curDifficultType != 0)
        {
            return;
        }

        NewGift.SetActive(true);
    }

    public void CloseResurrection()
    {
        // Giving up the revive ends the purchase prompt's freeze (ShowRMBBuy) as BuyResurrection would.
        Time.timeScale = 1;
        resurrectionPanel.SetActive(false);
        BattleScene.Active.GameResume();
        Gate.Active.ShowFail();
    }

    public void ShowRMBBuy()
    {
        // A timeScale of 0 freezes the game while the purchase prompt is open. CloseRMBBuy,
        // BuyResurrection or CloseResurrection (giving up after an unpaid purchase) sets it back to 1.
        Time.timeScale = 0;
        if (Gate.Active.DieCount == 1)
        {
            rmbBuy.transform.Find("Panel/Info/Text").GetComponent<Text>().text = "是否花费 " + 6 + " 元复活";
        }
        else
        {
            rmbBuy.transform.Find("Panel/Info/Text").GetComponent<Text>().text = "是否花费 " + 8 + " 元超神复活";
        }
        rmbBuy.SetActive(true);
    }

    public void CloseRMBBuy()
    {
        Time.timeScale = 1;
        rmbBuy.SetActive(false);
    }

    public void Resurrection()
    {

        rmbBuy.SetActive(false);
        // Revival stops once the death count passes the configured limit, which defaults to 11.
        // The player then gets the fail screen.
        if (Gate.Active.DieCount > Global.GetGameConfigInt(Global.GameConfigType.ResurrectionConfig, 11))
        {
            CloseResurrection();
            UITips.SetFailInfo(Global.GetString(121)); /// 只能复活两次哟
            return;
        }

        bool IsSdkOpen = false;
        // With the SDK on, the isResurrection flag marks this payment as a revival. Only death
        // counts 1 and 2 start a payment.
        if (ClientMgr.IsSDKOpen)
        {
            ClientMgr.isResurrection = true;
            if (Gate.Active.DieCount == 1)
            {
                SDKConector.Inst().DoPay(5);
            }
            else if (Gate.Active.DieCount == 2)
            {
                SDKConector.Inst().DoPay(6);
            }
        }
        else
            BuyResurrection();
    }

    public void BuyResurrection()
    {

        Time.timeScale = 1;//  付完钱，游戏继续运作
        ClientMgr.isResurrection = false;
        BattleUiObj.SetActive(true);
        if (ClientMgr.useDataEye)
        {
            if (PlayerData.Inst.playerTeach.CurrentTeachType != PlayerTeach.Type.FirstGate)
            {
  
                string gateDifficulty = UIChooseLevel.Active.SelectGameDifficulty.ToString() + "难度:";
                string chapterId = "第" + (PlayerData.Inst.playerGate.CurrentChapterId - 1).ToString() + "章";
                string gateId = "第" + (PlayerData.Inst.playerGate.CurrentGateOrderInDifficulty + 1).ToString() + "关";

                string mapId = chapterId + gateDifficulty + gateId;

                    SDKManager.GetInstance().Event(mapId, "第" + Gate.Active.DieCount + "次复活");
            }

        }
        
        // Online, revival waits for the server reply in ResurrectionCallBack. Offline, it is
        // applied right away.
        if (ClientMgr.useNet)
        {
            GateResurrectionSend_ cs = new GateResurrectionSend_();
            cs.chapterId = PlayerData.Inst.playerGate.CurrentChapterId;
            cs.gateId = PlayerData.Inst.playerGate.CurrentGateOrderInDifficulty;
            cs.Difficulty = (int)PlayerData.Inst.playerGate.CurrentDifficulty;
            GateHundler.CG_Msg_GateResurrection(cs);
        }
        else
        {
            DoResurrection();
        }

    }

    // 设置内容，复活到玩家初始位置
    public void ResurrectionCallBack(GetGateResurrectionBack_ backdata)
    {
        GlobalFunction.SetPlayerData(backdata.PlayerData);
        DoResurrection();
    }

    public void DoResurrection()
    {
        // The gate timer is reset and the hero respawned before the game resumes, so no frame runs
        // with a dead hero and the clock still counting.
        Gate.Active.ResetTime();
        Spawner.Active.ResurrectionMyPlayer();
        resurrectionPanel.SetActive(false);
        BattleScene.Active.GameResume();
        Gate.Active.ClearGateState();
    }

    public void CancelResurrection()
    {
        isPauseResurectionTime = false;
    }

    // 更新复活倒计时，倒计时结束则关闭复活面板
    private void UpdateResurrection()
    {
        if (resurrectionPanel.activeInHierarchy && !isPauseResurectionTime)
        {
            // When the countdown runs out, the panel closes and the fail screen is shown.
            if (resurrectionLeftTime < 0)
            {
                resurrectionLeftTime = 0;
                CloseResurrection();
            }
            else
            {
                resurrectionLeftTime -= Time.deltaTime;

                WalnutUiStructure structure = resurrectionPanel.GetComponent<WalnutUiStructure>();
                Text cd = structure.GetObj<Text>("cd");
                Text freeCD = structure.GetObj<Text>("freeCD");
                GameObject costBtn = structure.GetObj<GameObject>("costBtn");
                GameObject freeBtn = structure.GetObj<GameObject>("freeBtn");
                Text freeCDAndroid = structure.GetObj<Text>("freeCDAndroid");
                GameObject costBtnAndroid = structure.GetObj<GameObject>("costBtnAndroid");
                GameObject freeBtnAndroid = structure.GetObj<GameObject>("freeBtnAndroid");

                cd.text = resurrectionLeftTime.ToString("0");
                freeCD.text = GlobalFunction.GetTimeStr(PlayerData.Inst.playerShop.ResurrectionFreeCD);
                costBtn.SetActive(PlayerData.Inst.playerShop.ResurrectionFreeCD > 0);
                freeBtn.SetActive(PlayerData.Inst.playerShop.ResurrectionFreeCD <= 0);
                costBtnAndroid.SetActive(PlayerData.Inst.playerShop.ResurrectionFreeCD > 0);
                freeBtnAndroid.SetActive(PlayerData.Inst.playerShop.ResurrectionFreeCD <= 0);
            }
        }
    }
    #endregion

    public void LeftButtonClick()
    {
        float currentTime = Time.realtimeSinceStartup;
        IsOppositeMove = m_player.transform.forward.z > 0 ? true : false;
        // Two taps within 0.5 seconds of real time count as a double tap and dodge. Resetting the
        // last-tap time to 0 makes a third tap start a new pair.
        if (currentTime - LeftLastButtonTime < 0.5f)
        {

            if (IsOppositeMove)
            {
                UseSkill(4);
            }
            else
            {
                bool isDodgeAction = m_player.m_SkillManager.m_CurActiveSkill != null ? true : false;
                if (isDodgeAction)
                {
                    UseSkill(5);
                }
                else
                {
                    UseSkill(4);
                }
            }
            LeftLastButtonTime = 0f;
        }
        else
        {
            LeftLastButtonTime = currentTime;
        }
        CloseMoveTeach();
    }

    public void RightButtonClick()
    {
        float currentTime = Time.realtimeSinceStartup;
        IsOppositeMove = m_player.transform.forward.z > 0 ? true : false;
        if (currentTime - RightLastButtonTime < 0.5f)
        {
            if (!IsOppositeMove)
            {
                UseSkill(4);
            }
            else
            {
                bool isDodgeAction = m_player.m_SkillManager.m_CurActiveSkill != null ? true : false;
                if (isDodgeAction)
                {
                    UseSkill(5);
                }
                else
                {
                    UseSkill(4);
                }
            }
            RightLastButtonTime = 0f;
        }
        else
        {
            RightLastButtonTime = currentTime;
        }
        CloseMoveTeach();
    }

    public void ActiveComboRank(int randIndex)
    {
        // The object is toggled off and on so the animation starts over even if it was already
        // showing. It hides again 2 seconds later.
        ComboAnimator.gameObject.SetActive(false);
        ComboAnimator.gameObject.SetActive(true);
        for (int i = 0; i < RankList.Count; ++i)
        {
            RankList[i].SetActive(randIndex == i ? true : false);
        }
        ComboAnimator.Play("Combo_Rank", 0, 0f);
        Invoke("DisableComboRank", 2);
    }

    public void DisableComboRank()
    {
        ComboAnimator.gameObject.SetActive(false);
    }

    #region  超神 方法
    private void OpenBSBuy()
    {
        if (!BigSkill_Buy.activeSelf)
        {
            BigSkill_Buy.SetActive(true);
        }
    }
    public void OnClickBSBuyCloseBT()
    {
        if (BigSkill_Buy.activeSelf)
        {
            BigSkill_Buy.SetActive(false);
            BattleScene.Active.GameResume();
        }
    }
    public void OnClickBSBuySureBT()
    {
        if (ClientMgr.IsSDKOpen)
        {
            ClientMgr.IsBigSKillBuy = true;
            SDKConector.Inst().DoPay(11);
        }
        else
        {
            BuyBigSkillHandle();
        }
    }
    public void BuyBigSkillHandle()
    {
        ClientMgr.IsBigSKillBuy = false;
        // Buying refills SP, then closes the panel and resumes the game.
        m_player.CUR_SP = m_player.MAX_SP;
        OnClickBSBuyCloseBT();
    }
    #endregion

}
