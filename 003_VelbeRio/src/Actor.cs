/*
 * Drives one combat unit: a MonoBehaviour that holds its stats, health and SP, builds its child
 * manager objects from prefabs, and runs a state machine (BORN, AI, SKILL, HURT, DIE, CONTROL)
 * whose Update, FixedUpdate and LateUpdate hand off to per-state handlers. Damage, control effects
 * and heals come in through the OnApply* and Apply* methods. They pass through the buff list,
 * which also adjusts every derived stat through GetAttribute, and they may push the unit into HURT
 * or start the death path. ProcessTryToDie marks a unit as dying, the next LateUpdate turns that
 * into Die, and the end of the die action leads to DestroySelf, which deactivates the object.
 * Managers must exist before InitDataFromTable or Reset, because both dereference them. Player
 * units also read touch and keyboard input, chain normal attacks through an auto-skill state
 * machine, spend SP on command skills and count combos.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using VelbeRio.Table;

public partial class Actor : MonoBehaviour
{
	/// <summary>
	/// Current state. Only ChangeState and the ActorState setter write it. The setter assigns
	/// directly and skips the exit and entry work that ChangeState does, which is how Init puts a
	/// unit back into BORN.
	/// </summary>
	private Actor.Actor_State m_state;
    public Actor.Actor_State ActorState
    {
        get { return m_state; }
        set
        {
            m_state = value;
        }
    }
    
    /// <summary>
    /// Keys passed to GetAttribute, to each buff's ProcessBufferCareAttribute, to
    /// GetBaseAttributeValue and to the equipment bonus dictionary. NONE, DAMAGE_BUFF, MOVE_SPEED
    /// and SKILL_SPEED have no case in GetBaseAttributeValue, so their base value is 0 and only
    /// buffs give them a value.
    /// </summary>
    public enum ActorAttribute
    {
        NONE,
        ATTACK,
		MAX_HP,
		MAX_SP,
		CRITICAL,
		CRITICAL_DAMAGE,
        CRITICAL_DODGE,
        CRITICAL_DAMAGE_REDUCE,
		HIT_FREEZE,
		FREEZE_RESISTANCE,
		BREAK_DEFEND,
		DEFEND,
		SP_RECOVERY,
		SP_GET,
		CD_REDUCTION,
		HP_RECOVERY,
        DAMAGE_BUFF,
        MOVE_SPEED,
        SKILL_SPEED,
        QINGGONG, 
        JIQIAO,
        LILIANG,
        YINGGONG,
        FAJIN,
        NEIGONG,
    }

    /// <summary>
    /// States dispatched by Update, FixedUpdate and LateUpdate. ChangeState runs exit work for the
    /// old state and entry work for the new one before storing it. CONTROL has an Update handler
    /// but no FixedUpdate or LateUpdate case.
    /// </summary>
    public enum Actor_State
    {
        BORN,
        AI,
        SKILL,
        HURT,
        DIE,
        CONTROL,
    }

    /// <summary>
    /// None is -1, so the first real class has value 0 and ClassNum, the last entry, equals the
    /// number of real classes (30).
    /// </summary>
    public enum Class
    {
        None = -1,
        Dwarf_Sword,
        Dwarf_Hammer,
        Dwarf_Axe,
        Dwarf_DualSword,
        Dwarf_DualAxeMace,
        Mage_Arcane,
        Mage_Fire,
        Mage_Ice,
        Mage_Thunder,
        Mage_Illusion,
        Shadow_Thief,
        Shadow_Assassin,
        Shadow_Ninja,
        Shadow_Killer,
        Shadow_Master,
        Gunlance_Rifle,
        Gunlance_Shotgun,
        Gunlance_Cannon,
        Gunlance_Carbine,
        Gunlance_Penetrate,
        Catapult_Stone,
        Catapult_Auto,
        Catapult_Bomb,
        Catapult_Napalm,
        Catapult_Poison,
        Knight_Assault,
        Knight_Guard,
        Knight_Black,
        Knight_Paladin,
        Knight_Blood,
        ClassNum,
    }

    /// <summary>
    /// Same layout as Class: None is -1 and CorpsNum equals the count of real corps (6).
    /// </summary>
    public enum Corps
    {
        None = -1,
        Dwarf,
        Mage,
        Shadow,
        Gunlance,
        Knight,
        Catapult,
        CorpsNum,
    }

    /// <summary>
    /// Set by the manager builders: CreateManagers sets BattleModel, CreateShowManagers sets
    /// ShowModel and both mini builders set UIModel. AiUpdate falls back to the idle loop only for
    /// BattleModel.
    /// </summary>
    public enum ModelType
    {
        None,
        BattleModel,
        ShowModel,
        UIModel,
    }

    /// <summary>
    /// GetDampParam reuses the single dampParam instance and overwrites its fields, so any caller
    /// that keeps the returned object sees the values from the latest call.
    /// </summary>
    public class DampParam { 
		//目标变速参数设置
		public float SlowDownTime;                  //目标变速时间
		public float SlowScale;                     //目标变速系数
		public float SlowLastTime;
		public float SlowUpTime;
    }

    /// <summary>
    /// Built by ApplyKnockFlyOrBack and ApplyKnockUp and passed to the hurt manager as the hurt
    /// parameter. upForce carries the push along z, signed by facing, plus lift in y; downForce has
    /// only a y component.
    /// </summary>
    public class KnockForce {
        public Vector3 upForce;
        public Vector3 downForce;
        public GameObject attack;
        public float hitTime;
    }

    /// <summary>
    /// Built by ActorBeTinyHit from string parameters. isNeedFaceObj turns false only when the
    /// second string equals "1"; any other text keeps the default true.
    /// </summary>
    public class TinyHitParam {
        public GameObject attack;
        public float force;
        public bool isNeedFaceObj = true;
    }

    [HideInInspector]
    public bool m_allRunAwayFinishEvent = false;
    // Actor
    public Corps Editor_corps;
    /// <summary>
    /// Inspector values that InitDataFormEditor copies into m_corps and m_class when Init runs. The
    /// read-only CORPS and CLASS properties report None until then.
    /// </summary>
    public Class Editor_class;
    private Corps m_corps = Corps.None;
    private Class m_class = Class.None;
    public Corps CORPS { get { return m_corps; } }
    public Class CLASS { get { return m_class; } }

    // Attribute
    private float m_lastHp;
    private int m_id;
    /// <summary>
    /// Base maximum HP before buffs. MAX_HP adds buff contributions and, for players, a
    /// battle-ready bonus. InitDataFromTable replaces the starting 10000 with the unit template
    /// value.
    /// </summary>
    private float m_MaxHp = 10000;
    [HideInInspector]
    public int m_level;
    [HideInInspector]
    public int m_unitType;
    [HideInInspector]
    public int m_unitCamp;
    private float m_attack;
    private float m_realAttack;
    private float m_MaxSP;
    /// <summary>
    /// Health and SP live in EncodeFloatValue objects and are read and written through FloatValue.
    /// Writes through CUR_HP and CUR_SP are clamped, while OnApplyDamage and OnApplyCure write
    /// FloatValue directly and check the bounds themselves.
    /// </summary>
    private EncodeFloatValue m_currentHp = new EncodeFloatValue();
    private EncodeFloatValue m_CurSP = new EncodeFloatValue();
    /// <summary>
    /// Running total of scaled hit amounts kept by AddBeHitHp. Each time it reaches m_threshold,
    /// the threshold is subtracted and the remainder carries over. CleanBeHitHp and
    /// InitDataFromTable set it back to 0.
    /// </summary>
    private float m_beHit;
    private float m_Critical;
    private float m_CriticalDamage;
    private float m_CriticalDodge;
    private float m_CriticalDamageReduce;
    private float m_HitFreeze;
    private float m_FreezeResistance;
    private float m_BreakDefend;
    private float m_Defend;
    private float m_SpRecovery;
    private float m_SpGet;
    private float m_CdReduction;
    private float m_HpRecovery;

    /// <summary>
    /// Shared command-skill cooldown in seconds. UpdateCommandSkillCD counts it down to 0 every
    /// frame, and UserHeroCommandSkill sets it to the public cooldown after a player command skill.
    /// </summary>
    private float m_commandSkillCD;
    private int m_lastHurtDamage;
    private int m_normalAttackId = -1;

    /// <summary>
    /// Movement and AI range defaults. InitDataFormEditor overwrites every one of these from the
    /// Editor_ fields, so the initial values here only hold before Init.
    /// </summary>
    private float m_speed = 3.5f;
    private float m_acceleration = 8.0f;
    private float m_speedRatioMoveSideways = 0.7f;
    private float m_speedRatioMoveBackwards = 0.5f;
    private float m_angularSpeed = 240.0f;
    private float m_attackRadius = 5.0f;
    private float m_attackRadiusMin = 5.0f;
    private float m_watchRadius = 10.0f;
    private float m_watchDetectInteval = Mathf.Infinity;
    private float m_unwatchRadius = 15.0f;
    private float m_unwatchDetectInteval = Mathf.Infinity;
    private float m_spRecoverPerHit = 2;
    private float m_spRecoverPerBeat = 1;
	/// <summary>
	/// Break point for AddBeHitHp's accumulator; m_beHit must reach this value before AddBeHitHp
	/// returns true.
	/// </summary>
	private float m_threshold = 100f;

    // 玩家属性
    private float m_QingGong;
    private float m_JiQiao;
    private float m_LiLiang;
    private float m_YingGong;
    private float m_FaJin;
    private float m_NeiGong;

    // Value
    public int battleInfoAnimIndex;
    [HideInInspector]
    public UnityEngine.Vector3 m_npcBornEndPos;
    [HideInInspector]
    public UnityEngine.Vector3 m_npcBornBeginPos;
    /// <summary>
    /// With Jump, OnApplyDamage ends the entry jump early through DoJumpEndAction and knocks the
    /// unit back while m_isBornMove is still true.
    /// </summary>
    [HideInInspector]
    public NpcBornMoveType m_bornMoveType;
    /// <summary>
    /// Row id in the NPC unit attribute table. It selects the AI prefab in CreateManagers and the
    /// NPC skill list, and InitDataFromTable copies it into m_id.
    /// </summary>
    [HideInInspector]
    public int m_npcUnitAttributId = -1;
    /// <summary>
    /// Row id in the unit template table that GetBaseAttributeValue reads stats from.
    /// </summary>
    [HideInInspector]
    public int m_unitTemplateId = -1;
    [HideInInspector]
    public string m_unitNumber = string.Empty;
    /// <summary>
    /// True while an NPC is still walking its entry move. BornUpdate leaves BORN once it turns
    /// false. OnCollisionEnter clears it when an enemy-layer unit touches a player-layer unit, and
    /// Init sets it back to true.
    /// </summary>
    [HideInInspector]
    public bool m_isBornMove = true;

    [HideInInspector]
    public int m_unitModeId;
    [HideInInspector]
    public bool m_isHero;
    [HideInInspector]
    public bool m_isGod;
	/// <summary>
	/// Set once through ReadyToDie by ProcessTryToDie. From then on, LateUpdate's CheckReadyToDie
	/// calls Die every frame, and Die acts only on the first call because of its state check.
	/// </summary>
	private bool m_isReadyTodie;
    /// <summary>
    /// When true, Die calls DestroySelf at once instead of playing the die action. Init clears it.
    /// </summary>
    private bool m_isFlyOrBackToDie;
    public bool AvoidAllHit;
	/// <summary>
	/// Set by DestroySelf when the unit is deactivated; Init clears it for reuse.
	/// </summary>
	public bool isDead;
    private bool m_isPlayerControl;
    /// <summary>
    /// Init builds the full battle managers only when this is set.
    /// </summary>
    public bool IsFlag;

    [HideInInspector]
    public GameObject m_shadow = null;

// Input
    public float Editor_speed = 3.5f;
    public float Editor_acceleration = 8.0f;
    public float Editor_speedRatioMoveSideways = 0.7f;
    public float Editor_speedRatioMoveBackwards = 0.5f;
    public float Editor_angularSpeed = 240.0f;
    public float Editor_attackRadius = 3.0f;
    public float Editor_minAttackRadius = 3.0f;
    public float Editor_watchRadius = 5.0f;
    public float Editor_watchDetectInteval = Mathf.Infinity;
    public float Editor_unwatchRadius = 10.0f;
    public float Editor_unwatchDetectInteval = Mathf.Infinity;
    public float Editor_spRecoverPerHit = 2;
    public float Editor_spRecoverPerBeat = 1;
     
    [HideInInspector]
    public float m_hero_trapezoid_a = 2;
    [HideInInspector]
    public float m_hero_trapezoid_b = 4;
    [HideInInspector]
    public float m_hero_trapezoid_h = 4;
    [HideInInspector]
    public Color m_hero_trapezoid_color = Color.red;
    [HideInInspector]
    public float m_hero_circle_r = 3;
    [HideInInspector]
    public Color m_hero_circle_color = Color.blue;

    /// <summary>
    /// Peak height and downward acceleration of a scripted skill jump. SkillFixedUpdate feeds them
    /// to GetJumpTime and CountJumpPosition.
    /// </summary>
    public float m_SkillHeight;
    public float m_SkillSpeed;

    //防抖动属性
    private int m_applyFlyOrUpFrame;
    private float m_applyFlyOrUpHorizontalValue;
    private float m_applyFlyOrUpVerticalValue;
    private float m_applyFlyOrUpDownValue;
    private float m_applyFlyOrUpHitTime;
    [HideInInspector]
    public Actor m_applyFlyOrUpAttacker;
    /// <summary>
    /// Materials that ChangeMaterial chooses from by index; ids outside the list are ignored.
    /// </summary>
    public List<Material> m_selectedMaterial;

    [HideInInspector]
    public bool IsUiShowFlag = true;
    //scale
    [HideInInspector]
    public float m_finalScale = 1.0f;
    /// <summary>
    /// Per-second growth and shrink rate that ScaleUpdate applies to the uniform local scale.
    /// </summary>
    [HideInInspector]
    public float m_speedScale = 0.5f;
    /// <summary>
    /// Seconds left in the scale effect. SetScale sets it to 10. ScaleUpdate grows the model toward
    /// m_finalScale while at least 1 second remains, shrinks it back toward 1 in the last second,
    /// and snaps to 1 at 0.
    /// </summary>
    [HideInInspector]
    public float m_timeScale = 10f;

    //Player
    public bool m_IsEnablePassiveSkill = false;

    /// <summary>
    /// Set by CreateManagers. UpdateHp only builds an HP bar for battle actors.
    /// </summary>
    [HideInInspector]
    public bool m_isBattleActor;
    /// <summary>
    /// Foot marker that ShowMark, ShowFootMark and HideFootMark toggle; UpdateShadowPosition pins
    /// it to y 0.1 lying flat.
    /// </summary>
    [HideInInspector]
    public GameObject m_enemyMark;

    /// <summary>
    /// Chooses which set of GameConst slow values GetDampParam copies.
    /// </summary>
    public GlobalConst.DampType m_weaponDamp;

    /// <summary>
    /// Looping sound owned by this unit. StopLoopSfx stops and forgets it at battle end or when the
    /// unit starts to die.
    /// </summary>
    [HideInInspector]
    public AudioSource currentLoopAudio;


    /// <summary>
    /// Each manager is instantiated once from its prefab as a child of this object. The *Object
    /// field remembers the instance so later Create* calls skip it, and the public field holds the
    /// component found on it.
    /// </summary>
    public GameObject m_aiManagerPrefab;
    GameObject m_aiManagerObject = null;
    [HideInInspector]
    public AiManager m_aiManager;

    public GameObject m_skillManagerPrefab;
    GameObject m_skillManagerObject = null;
    [HideInInspector]
    public SkillManager m_SkillManager;

    public GameObject m_actionManagerPrefab;
    GameObject m_actionManagerObject = null;
    [HideInInspector]
    public ActionManager m_actionManager;

    /// <summary>
    /// Model prefab. Its instance becomes m_meshObject, and its AnimationAndBindViewer becomes
    /// m_animationViewer, which serves nodes, weapon boxes and effects.
    /// </summary>
    public GameObject m_meshModePrefab;
    [HideInInspector]
    public GameObject m_meshObject;
    [HideInInspector]
    public AnimationAndBindViewer m_animationViewer;

    public GameObject m_movementManagerPrefab;
    GameObject m_movementManagerObject = null;
    [HideInInspector]
    public MovementManager m_movementManager;

    public GameObject m_eventManagerPrefab;
    GameObject m_eventManagerObject = null;
    [HideInInspector]
    public EventManager m_eventManager;

    public GameObject m_hurtManagerPrefab;
    GameObject m_hurtManagerObject = null;
    [HideInInspector]
    public HurtManager m_hurtManager;

    public GameObject m_heroControlPrefab;
    GameObject m_heroControlObject = null;

    /// <summary>
    /// UI version of the model. The two mini builders create it and point m_meshObject at it, so
    /// action playback uses the UI model.
    /// </summary>
    public GameObject m_uiPivotPrefab;
    [HideInInspector]
    public GameObject m_uiPivotObject = null;

    public GameObject m_iconCameraPrefab;
    [HideInInspector]
    public GameObject m_iconCameraObj = null;

    [HideInInspector]
    public AnimationAndBindViewer m_uiPivotvBindViewer;


	/// <summary>
	/// Turns on DieFlashUpdate's blinking. StartDieFlash sets it, and Reset clears it and
	/// re-enables the renderer.
	/// </summary>
	private bool DieFlashFlag = false;
    private SkinnedMeshRenderer DieSkinnedRender = null;

    public bool IsEmptyTarget = false;

    /// <summary>
    /// Placeholder target. FindAroundEnemy moves it in front of this unit when no enemy is found
    /// and the skill's AI data asks for an assumed target.
    /// </summary>
    public Actor EmptyTargetActor;


    /// <summary>
    /// Straight-line skill move. While set, SkillFixedUpdate moves the rigidbody each physics step
    /// by the move vector times speed times the current damp scale, subtracting instead of adding
    /// when m_IsOppositeMove is set.
    /// </summary>
    [HideInInspector]
    public bool m_RigibodyMove = false;
    public float m_RigibodyMoveSpeed = 0.0f;
    public Vector3 m_RigibodyMoveVector3 = UnityEngine.Vector3.forward;
    [HideInInspector]
    public bool m_IsOppositeMove = false;

    /// <summary>
    /// Third movement mode in SkillFixedUpdate, used only when neither the rigidbody move nor the
    /// animation move is active. The jump fields below hold its start and end z, elapsed time and
    /// countdown.
    /// </summary>
    public bool m_SkillJump = false;

    public float m_SkillJumpEndPos = 0.0f;
    public float m_SkillJumpBeginPos = 0.0f;
    public float m_SkillJumpTime = 0.0f;
    public float m_SkillJumpRemainTime = 0.0f;

    /// <summary>
    /// Animation-driven move. ProcessAniOffset turns changes in the local z of the model's
    /// attack_offset child into body movement, and uses AddForce instead of MovePosition when
    /// m_AnimtionRigibodyMoveByForce is set.
    /// </summary>
    public bool m_AnimtionRigibodyMove = false;
    public bool m_AnimtionRigibodyMoveByForce = false;
    [HideInInspector]
    public Rigidbody m_ActorRigBody = null;
    /// <summary>
    /// The attack_offset child found in Start. While it is null, the animation move branch in
    /// SkillFixedUpdate is skipped.
    /// </summary>
    private Transform m_AniRgbObj = null;
    private Vector3 m_lastAniPos = Vector3.zero;
    /// <summary>
    /// Local z of attack_offset at the previous ProcessAniOffset call, so each call applies only
    /// the change since then.
    /// </summary>
    private float m_moveZValue;
	/// <summary>
	/// Makes the next ProcessAniOffset return without moving; ResetSkillOffset sets it and that
	/// call clears it.
	/// </summary>
	private bool actionOffsetIgnoreFlag = false;


    [HideInInspector]
    public bool m_IsLookAtTarget = false;



    /// <summary>
    /// Effect id that Die spawns on the unit.
    /// </summary>
    public int DieEffectID = 13;

    //Slow
    private float m_slowRemainTime = 0f;           //目标剩余变速时间
    private float m_slowDownTime;                  //目标变速时间
    /// <summary>
    /// Hold time at m_slowScale, between the slow-down ramp and the speed-up ramp.
    /// </summary>
    private float m_slowLastTime;
    /// <summary>
    /// Duration of the ramp from m_slowScale back to normal speed at the end of a damp.
    /// </summary>
    private float m_slowUpTime;
    private float m_slowScale;                     //目标变速系数
	/// <summary>
	/// Gate for SlowAttackAnimSpeed. CloseSlowAttackAnimSpeed clears it and OpenSlowAttackAnimSpeed
	/// sets it again with a new damp id.
	/// </summary>
	private bool m_slowRemainFlag = true;
    /// <summary>
    /// True while DampUpdate overrides the skill animation speed, so stopDamp knows it must reset
    /// the speed to 1.
    /// </summary>
    private bool m_isDamp;

    //简易频闪
    private float m_flashRemainTime = 0f;
    /// <summary>
    /// Priority of the running flash. FlashActorWithColor sets 2, and FlashActor only starts a hit
    /// flash while this is 1 or less, so hits do not override a colored flash. ClearFlash and
    /// RemoveFlashColor set it back to 0.
    /// </summary>
    private int m_flashLevel = 0;
    /// <summary>
    /// Set when a freeze begins. RemoveFlashColor then ends the colored flash on the next
    /// FlashUpdate.
    /// </summary>
    private bool m_isNeedRemove = false;
    private Color m_flashColor = Color.black;
    /// <summary>
    /// Guards the one-time part of Start.
    /// </summary>
    private bool m_isStart;

    //变速
    private int m_DampId;
    /// <summary>
    /// Current skill speed factor written by DampUpdate. It also scales straight-line rigidbody
    /// moves, and it is 1 when no damp runs.
    /// </summary>
    private float m_dampScal = 1;

    /// <summary>
    /// Set by FreezeBegin. FreezeEnd does nothing unless this is set.
    /// </summary>
    [HideInInspector]
    public bool m_isFreeze = false;

    // Actor Components
    public Transform m_Transform;

    // Input
    private UnityEngine.Vector2 m_ControlHeroSpeed = UnityEngine.Vector2.zero;
    //移动摇杆－
    private UnityEngine.Vector2 m_mousePressPos = UnityEngine.Vector2.zero;
    /// <summary>
    /// Eased on-screen joystick position derived from m_mousePressPos in CheckUserInput.
    /// </summary>
    private UnityEngine.Vector2 m_mouseUiPos = UnityEngine.Vector2.zero;
    /// <summary>
    /// Touch index that drives the joystick, or -1 when no touch is tracked; it is reset on
    /// release.
    /// </summary>
    private int m_onPressedIdx = -1;
    /// <summary>
    /// Drag distance in screen units after which the joystick anchor jumps to the finger.
    /// </summary>
    private float m_MaxDistance = 100f;
    private Actor.AutoSkillState m_autoSkillState;
    /// <summary>
    /// Command index queued during a normal-attack chain, or -1 when none is queued.
    /// </summary>
    private int m_autoSkillCurCommondSkillId = -1;
    /// <summary>
    /// A normal-attack tap arrived during the current section of the chain.
    /// </summary>
    private bool m_autoSkillHasInput;
    /// <summary>
    /// Set by the action-over event. After that, SetAutoSkillIsInput treats input as coming outside
    /// a chain.
    /// </summary>
    private bool m_autoSkillActionOver;
    [HideInInspector]
    public ModelType m_modelType = ModelType.None;
    private int instanceId;
    
    /// <summary>
    /// HP bar that UpdateHp creates the first time it is needed.
    /// </summary>
    private GameObject m_hpObject;
    private Vector3 m_hpScale;
    private GameObject m_headObj = null;
    private Slider m_hpSlider;
    /// <summary>
    /// Seconds the HP bar stays visible. UpdateHp counts it down every frame, a damaging hit sets
    /// it to m_MaxShowHpTime, and ReadyToDie cuts it to m_DeathShowHpTime.
    /// </summary>
    private float m_ShowHpTime = 0f;
    private float m_MaxShowHpTime = 10.0f;
    private float m_DeathShowHpTime = 0.5f;
    /// <summary>
    /// Seconds during which PreUpdateCondition skips state updates; the value is capped at 1 each
    /// time it is checked.
    /// </summary>
    private float m_lagTime = 0.0f;

    /// <summary>
    /// Cached position. It is refreshed from the transform at the start of each Update and written
    /// through by the Position setter.
    /// </summary>
    private Vector3 m_position;
    /// <summary>
    /// Countdown set by SetDelayShow. It only runs while the battle is paused, calls BattleShow
    /// when it reaches 0, and is zeroed whenever the battle is not paused.
    /// </summary>
    private float m_delayPrepareTime;
    /// <summary>
    /// Action that BattleShow plays.
    /// </summary>
    private string m_showAction = string.Empty;

    [HideInInspector]
    public string m_NpcDisappearMoveTarget = string.Empty;

    public int NpcJumpSpeed = 15;
    public int NpcJumpHeight = 2;
    public bool IsDragonBoss = false;

    /// <summary>
    /// Fetched lazily by the two DragonBoss position methods.
    /// </summary>
    private BoxCollider DragonBossBox = null;

    //NpcInputSkill
    private int m_lastInputSkillId = -1;
    /// <summary>
    /// Last queued input skill. Entering or leaving SKILL resets the id, index and name to -1, -1
    /// and empty.
    /// </summary>
    private string m_lastInputSkillName = string.Empty;
    private int m_lastInputSkillIndex = -1;

    public int InputSkillId { get { return m_lastInputSkillId;} set { m_lastInputSkillId = value;} }
    public string InputSkillName { get {return m_lastInputSkillName;} set { m_lastInputSkillName = value;} }
    public int InputSkillIndex { get { return m_lastInputSkillIndex;} set { m_lastInputSkillIndex = value;} }

    //血条对话框
    private float m_lastLordDialogTime;
    private bool m_isLordDialogNeedDisapear;
    private GameObject m_LordDialogObj;
    private Animation m_LordDialogAnimation;
    /// <summary>
    /// Lets BattleShow play its show action even when the unit has neither the player tag nor the
    /// enemy tag.
    /// </summary>
    public bool IsLordModle = false;
    private Vector3 m_LordDialogPos = Vector3.zero;

    [HideInInspector]
    public Vector3 m_forward = Vector3.forward;

	/// <summary>
	/// Seconds since the last HP regeneration tick; HpRecoveryUpdate resets it to 0 at each tick
	/// and InitDataFromTable zeroes it.
	/// </summary>
	private float hpRecoveryTime = 0.0f;
    /// <summary>
    /// Seconds since the last SP regeneration tick, handled the same way by SpRecoveryUpdate.
    /// </summary>
    private float spRecoveryTime = 0.0f;

    /// <summary>
    /// State before the latest ChangeState, returned by GetActorLastState.
    /// </summary>
    private Actor_State m_lastState;

    /// <summary>
    /// Cleared by SkillOver when a skill finishes normally.
    /// </summary>
    public bool IsBreakSkill = false;
    [HideInInspector]
    public int HeroIndex = 0;
    public bool AICommandSkill = false;

    private float aiCurUpdateTime = 0;
    private float aiUpdateTime = 1;

    private bool m_keyIsDown_A = false;
    private bool m_keyIsDown_D = false;
    private bool m_keyIsDown_W = false;
    private bool m_keyIsDown_S = false;

    private int curRandSkillIndex = -1;

    [HideInInspector]
    public float m_heroAutoSkillMinDis = 1;
    [HideInInspector]
    public float m_heroAutoSkillMaxDis = 2;
    [HideInInspector]
    public float m_heroAutoSkillAngleFix = 5;
    [HideInInspector]
    public int m_heroRotateToTargetFrame = 5;

    /// <summary>
    /// The first entry identifies the auto-chained normal attack for CheckCurSkillIsAutoSkill.
    /// </summary>
    public List<Skill> InitiativeSkillList = new List<Skill>();
    public List<Skill> PassiveSkillList = new List<Skill>();

    /// <summary>
    /// Effects that ClearAllSkillEffectPool destroys and clears when a skill ends or stops.
    /// </summary>
    [HideInInspector]
    public List<GameObject> SkillLoopEffectPool = new List<GameObject>();

    /// <summary>
    /// Buff group ids this unit ignores. AddBuffer refuses a buff from these groups and shows
    /// battle info text instead.
    /// </summary>
    public List<int> m_InvalidBufferGroupIds = new List<int>();

    /// <summary>
    /// Active buffs in insertion order. That order decides which shield and offset buffs absorb
    /// damage first, and which same-group buff AddBuffer compares a new buff against.
    /// </summary>
    private List<Buffer> m_buffList = new List<Buffer>();
    /// <summary>
    /// Destroyed and cleared together with m_buffList by ClearAllBuffer.
    /// </summary>
    private List<Buffer> m_passivityBuffList = new List<Buffer>();

    /// <summary>
    /// Shared instance that GetDampParam fills and returns.
    /// </summary>
    public DampParam dampParam = new DampParam();

    private RefreshDevice m_refreshDevice;

    /// <summary>
    /// Raw hit count of the current combo. The displayed number is m_curCombo - ComboShowNum + 1,
    /// from GetComboNum.
    /// </summary>
    private int m_curCombo = 0;
    /// <summary>
    /// Real time of the last AddCombo. UpdateCombo ends the combo once ComboValidTime real seconds
    /// pass without a hit.
    /// </summary>
    private float comboUpdateTime = 0f;
    /// <summary>
    /// Highest displayed combo seen, updated by SetMaxCombo whenever a combo is cleared.
    /// </summary>
    private int m_maxCombo = 0;
    /// <summary>
    /// Sum of the displayed counts of finished combos, added by AddToTotalCombo.
    /// </summary>
    private int m_totalCombo = 0;

    /// <summary>
    /// Recorded z positions keyed by instance id. TeleportToActorBack uses them when findRecode is
    /// 1, and AddActorPosZ overwrites an existing entry.
    /// </summary>
    private Dictionary<int, float> RecodePosZ = new Dictionary<int, float>();

    /// <summary>
    /// Raised by OnCollisionEnter with the other unit when both sit on the player or enemy layers:
    /// the Enemy event when the layers differ, the Friend event when they are equal.
    /// </summary>
    public event Action<Actor> EnemyEnterCollisionEvent;

    public event Action<Actor> FriendEnterCollisionEvent;

    /// <summary>
    /// Exit counterparts raised by OnCollisionExit under the same layer rules.
    /// </summary>
    public event Action<Actor> EnemyExitCollisionEvent;

    public event Action<Actor> FriendExitCollisionEvent;

	/// <summary>
	/// Damage from the last OnApplyDamage, truncated to int.
	/// </summary>
	public int LAST_DAMAGE {
		get {
			return m_lastHurtDamage;
		}
		set {
			m_lastHurtDamage = value;
		}
	}


    public int NORMAL_ATTACK_ID {
        get {
            return m_normalAttackId;
        }
        set {
            m_normalAttackId = value;
        }
    }
    
    public int ID {
        get {
            return m_id;
        }
        set {
            m_id = value;
        }
    }

    /// <summary>
    /// Max HP with buffs applied. For players, the battle-ready bonus is computed from the unbuffed
    /// base m_MaxHp and added afterwards. The setter stores only the base.
    /// </summary>
    public float MAX_HP {
        get {
            if (IsPlayer()) {
                return GetAttribute(m_MaxHp, ActorAttribute.MAX_HP) + PlayerData.Inst.playerItem.GetFixedBattleReadyEffect(m_MaxHp, Global.BattleReadyFixedType.HP);
            }
            return GetAttribute(m_MaxHp, ActorAttribute.MAX_HP);
        }
        set {
            m_MaxHp = value;
        }
    }

    /// <summary>
    /// The setter clamps to the range 0 to MAX_HP. For example, with MAX_HP 1000 a write of 1200
    /// stores 1000 and a write of -50 stores 0.
    /// </summary>
    public float CUR_HP {
        get {
            return m_currentHp.FloatValue;
        }
        set {
            m_currentHp.FloatValue = Mathf.Clamp(value, 0, MAX_HP);
        }
    }

    /// <summary>
    /// Current HP as a fraction of MAX_HP, clamped to the range 0 to 1.
    /// </summary>
    public float GetHpPercent() {

        return Mathf.Clamp(CUR_HP/MAX_HP, 0f, 1f);
    
    }

    public float LAST_HP {
        get {
            return m_lastHp;
        }
        set {
            m_lastHp = value;
        }
    }

    
    /// <summary>
    /// While the UI start run is active, every actor reports the same fixed startRunSpeed with no
    /// buff adjustment. Otherwise the speed is the base plus MOVE_SPEED buff contributions.
    /// </summary>
    public float SPEED {
        get {
            if (UIBattle.Active && UIBattle.Active.startRun) {
                return UIBattle.Active.startRunSpeed;
            }

            return GetAttribute(m_speed, ActorAttribute.MOVE_SPEED);
        }
    }

    /// <summary>
    /// Move animation playback speed from the movement manager plus MOVE_SPEED buffs; 1 when no
    /// movement manager exists.
    /// </summary>
    public float MOVE_ACTION_SPEED {
        get {
			if (m_movementManager != null) {
				return GetAttribute(m_movementManager.m_moveActionSpeed, ActorAttribute.MOVE_SPEED);
			}
        	return 1f;
        }
    }

    /// <summary>
    /// Skill animation playback speed from the movement manager plus SKILL_SPEED buffs; 1 when no
    /// movement manager exists.
    /// </summary>
    public float SKILL_ACTION_SPEED{ 
        get {
            if (m_movementManager != null) {
                return GetAttribute(m_movementManager.m_skillActionSpeed, ActorAttribute.SKILL_SPEED);
            }
            
            return 1f;
        }
    }

    /// <summary>
    /// Max SP with buffs applied; the setter stores only the base.
    /// </summary>
    public float MAX_SP {
        get {
            return GetAttribute(m_MaxSP, ActorAttribute.MAX_SP);
        }
        set {
            m_MaxSP = value;
        }
    }

    /// <summary>
    /// Clamped to the range 0 to MAX_SP, so gains past the cap are lost. CostSp, AddSp, StealSp and
    /// the hit and beat gains all write through here.
    /// </summary>
    public float CUR_SP {
        get {
            return m_CurSP.FloatValue;
        }
        set {
            m_CurSP.FloatValue = Mathf.Clamp(value, 0, MAX_SP);
        }
    }

    /// <summary>
    /// Each stat property in this group returns its stored base plus buff contributions from
    /// GetAttribute and stores only the base on set. Reading a value and writing it back therefore
    /// adds the current buff amounts into the base.
    /// </summary>
    public float Critical {
        get {
            return GetAttribute(m_Critical, ActorAttribute.CRITICAL);
        }
        set {
            m_Critical = value;
        }
    }

    public float CriticalDamage {
        get {
            return GetAttribute(m_CriticalDamage, ActorAttribute.CRITICAL_DAMAGE);
        }
        set {
            m_CriticalDamage = value;
        }
    }

    public float CriticalDodge {
        get {
            return GetAttribute(m_CriticalDodge, ActorAttribute.CRITICAL_DODGE);
        }
        set {
            m_CriticalDodge = value;
        }
    }

    public float CriticalDamageReduce {
        get {
            return GetAttribute(m_CriticalDamageReduce, ActorAttribute.CRITICAL_DAMAGE_REDUCE);
        }
        set {
            m_CriticalDamageReduce = value;
        }
    }

    public float HitFreeze {
        get {
            return GetAttribute(m_HitFreeze, ActorAttribute.HIT_FREEZE);
        }
        set {
            m_HitFreeze = value;
        }
    }

    public float FreezeResistance {
        get {
            return GetAttribute(m_FreezeResistance, ActorAttribute.FREEZE_RESISTANCE);
        }
        set {
            m_FreezeResistance = value;
        }
    }

    public float BreakDefend {
        get {
            return GetAttribute(m_BreakDefend, ActorAttribute.BREAK_DEFEND);
        }
        set {
            m_BreakDefend = value;
        }
    }

    public float Defend {
        get {
            return GetAttribute(m_Defend, ActorAttribute.DEFEND);
        }
        set {
            m_Defend = value;
        }
    }

    public float SpRecovery {
        get {
            return GetAttribute(m_SpRecovery, ActorAttribute.SP_RECOVERY);
        }
        set {
            m_SpRecovery = value;
        }
    }

    public float SpGet {
        get {
            return GetAttribute(m_SpGet, ActorAttribute.SP_GET);
        }
        set {
            m_SpGet = value;
        }
    }

    public float CdReduction {
        get {
            return GetAttribute(m_CdReduction, ActorAttribute.CD_REDUCTION);
        }
        set {
            m_CdReduction = value;
        }
    }

    public float HpRecovery {
        get {
            return GetAttribute(m_HpRecovery, ActorAttribute.HP_RECOVERY);
        }
        set {
            m_HpRecovery = value;
        }
    }
    public float HeroCommandSkillCD {
        get {
            return m_commandSkillCD;
        }
        set {
            m_commandSkillCD = value;
        }
    }

    /// <summary>
    /// These six values are stored as set, with no buff adjustment. AddBeHitHp reads the target's
    /// YingGong and NeiGong from them.
    /// </summary>
    public float QingGong {
        get {
            return m_QingGong;
        } 
        set {
             m_QingGong = value;
        }
    }

    public float JiQiao {
        get {
            return m_JiQiao;
        }
        set {
            m_JiQiao = value;
        }
    }

    public float LiLiang {
        get {
            return m_LiLiang;
        }
        set {
            m_LiLiang = value;
        }
    }

    public float YingGong {
        get {
            return m_YingGong;
        }
        set {
            m_YingGong = value;
        }
    }

    public float FaJin {
        get {
            return m_FaJin;
        }
        set {
            m_FaJin = value;
        }
    }

    public float NeiGong {
        get {
            return m_NeiGong;
        }
        set {
            m_NeiGong = value;
        }
    }

    /// <summary>
    /// The movement and range properties from here on return their stored values with no buff
    /// adjustment; InitDataFormEditor sets them from the Editor_ fields.
    /// </summary>
    public float ACCELERATION {
        get {
            return m_acceleration;
        }
        set {
            m_acceleration = value;
        }
    }

    public float SpeedRatioMoveSideways {
        get {
            return m_speedRatioMoveSideways;
        }
        set {
            m_speedRatioMoveSideways = value;
        }
    }

    public float SpeedRatioMoveBackwards {
        get {
            return m_speedRatioMoveBackwards;
        }
        set {
            m_speedRatioMoveBackwards = value;
        }
    }

    public float ANGULAR_SPEED {
        get {
            return m_angularSpeed;
        }
        set {
            m_angularSpeed = value;
        }
    }

    public float MAX_ATTACK_RADIUS {
        get {
            return m_attackRadius;
        }
        set {
            m_attackRadius = value;
        }
    }

    public float MIN_ATTACK_RADIUS {
        get {
            return m_attackRadiusMin;
        }
        set {
            m_attackRadiusMin = value;
        }
    }

    /// <summary>
    /// Each read recomputes m_realAttack: the base plus ATTACK buffs, plus, for players, the
    /// battle-ready bonus computed from the unbuffed base. For example, base 100 with a +20 buff
    /// and a +10 bonus reads 130.
    /// </summary>
    public float ATTACK {
        get {
            m_realAttack = GetAttribute(m_attack, ActorAttribute.ATTACK);
            if (IsPlayer()) {
                m_realAttack += PlayerData.Inst.playerItem.GetFixedBattleReadyEffect(m_attack, Global.BattleReadyFixedType.Attack);
            }
            return m_realAttack;
        }
        set {
            m_attack = value;
        }
    }

    public float WATCH_RADIUS {
        get {
            return m_watchRadius;
        }
        set {
            m_watchRadius = value;
        }
    }

    public float WATCH_DETECT_INTEVAL {
        get {
            return m_watchDetectInteval;
        }
        set {
            m_watchDetectInteval = value;
        }
    }

    public float UNWATCH_RADIUS {
        get {
            return m_unwatchRadius;
        }
        set {
            m_unwatchRadius = value;
        }
    }

    public float UNWATCH_DETECT_INTEVAL {
        get {
            return m_unwatchDetectInteval;
        }
        set {
            m_unwatchDetectInteval = value;
        }
    }

    /// <summary>
    /// Setting true also shortens the HP bar display to m_DeathShowHpTime; setting false changes
    /// only the flag.
    /// </summary>
    public bool ReadyToDie {
        get {
            return m_isReadyTodie;
        }
        set {
            m_isReadyTodie = value;
            if (value) {
                m_ShowHpTime = m_DeathShowHpTime;
            }
        }
    }

	/// <summary>
	/// Turning player control on resets the AI and, in AI state, resumes movement so
	/// HeroControlUpdate can steer. Turning it off in AI state adds the battle's enemy actors to
	/// the AI watch list, restarts the AI from its configured start state, and resumes both AI and
	/// movement. In other states the AI resumes at the next ChangeState to AI.
	/// </summary>
	public bool PlayerControl {
        get {
            return m_isPlayerControl;
        }
        set {
            m_isPlayerControl = value;

            if (m_isPlayerControl) {
                //避免刚进入战斗就是玩家控制
                if (m_aiManager != null) {
                    m_aiManager.Reset();
                }

                if (m_state == Actor_State.AI) {
					if (m_movementManager){
                        m_movementManager.Resume();
					}
                }
                PrcessPadPressed(true);
            } else {
                if (m_state == Actor_State.AI) {
                    if (m_aiManager != null) {
                        m_aiManager.AddActorListToWatchList(BattleScene.Active.EnemyActors);
                        m_aiManager.ChangeState(m_aiManager.m_aiManagerConfig.StartStateName);
                        m_aiManager.Resume();

                    }
					if (m_movementManager){
						m_movementManager.Resume();
					}
                }
            }
        }
    }
    
    /// <summary>
    /// Start is public. The cached instance id, position and transform refresh on every call, while
    /// the code after the m_isStart check runs once: it applies passives, disables any
    /// NavMeshAgent, gives control and the camera to a unit on the player layer, resets combo data,
    /// and looks up attack_offset and the rigidbody.
    /// </summary>
    public void Start() {

        instanceId = gameObject.GetInstanceID();
        m_position = transform.position;

        m_Transform = transform;

        if (m_isStart) {
            return;
        }
        m_isStart = true;

        InitPassiveSkillToAcotr();
        if (GetComponent<NavMeshAgent>() != null)
        {
            GetComponent<NavMeshAgent>().enabled = false;
        }

		if (gameObject.layer == Global.LAYER_MYSELF) {
			PlayerControl = true;
            if (CameraControl.Active)
			    CameraControl.Active.SetLookAtHero(this.gameObject);
		}

        ClearCombo();
        ClearComboInfo();

        // attack_offset is only looked up here, so a model created after Start leaves m_AniRgbObj
        // null and animation-driven moves inactive.
        if(m_meshObject)
        {
            m_AniRgbObj = m_meshObject.transform.FindChild("attack_offset");
        }

        m_ActorRigBody = GetComponent<Rigidbody>();
    }

    /// <summary>
    /// Locks x, y and rotation so the body moves only along z. Called when the movement manager is
    /// created.
    /// </summary>
    private void SetMoveInLine()
    {
        Rigidbody rgb = gameObject.GetComponent<Rigidbody>();
        if (rgb)
        {
            rgb.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
        }
    }

    /// <summary>
    /// Drops the joystick's vertical part, so touch input only moves the hero sideways.
    /// </summary>
    private void SetHeroMoveHorizontal() {
        m_ControlHeroSpeed = new Vector2(m_ControlHeroSpeed.x, 0);
    }


    /// <summary>
    /// Turns the 2D input into a camera-relative world direction with y removed; for example, input
    /// (1, 0) becomes the camera's flattened right vector. Zero input keeps the unit idle with no
    /// time limit. Nothing moves once ReadyToDie is set.
    /// </summary>
    public void HeroControlUpdate() {
        if (!ReadyToDie) {
            if (m_movementManager) {
                if (m_ControlHeroSpeed == UnityEngine.Vector2.zero) {
                    m_movementManager.StayIdle(Mathf.Infinity);
                } else {
                    Vector3 moveVector = new Vector3(m_ControlHeroSpeed.x, 0, m_ControlHeroSpeed.y);
                    Vector3 direction = CameraControl.Active.transform.TransformDirection(moveVector);
                    direction.y = 0;

                    bool bCouldMoveAlong = m_movementManager.MoveAlongDirection(direction, Space.World, 0.2f);
                }
            }
        }
    }

    /// <summary>
    /// Area checks run for every trigger. Power-up pickup applies only to players and is recognised
    /// by the trigger parent's name. The parent object is destroyed even when it has no
    /// PowerUpBoxSkillData, and the box skill is applied as a passive through DoPowerUpBoxSkill.
    /// </summary>
    private void OnTriggerEnter(Collider other) {
        if (AreaManager.Active) {
            AreaManager.Active.CheckEnterOtherArea(other, this.gameObject);
        }


        if (IsPlayer()) {
            Transform parent = other.gameObject.transform.parent;
            if (parent != null && parent.name == Global.PowerUpBoxEffectObjName) {
                PowerUpBoxSkillData boxData = parent.GetComponent<PowerUpBoxSkillData>();
                if (boxData) {
                    GlobalFunction.ProductAnimEffectOnPostion(this.gameObject.transform.position, 32);
                    DoPowerUpBoxSkill(boxData.skillId);
                }

                GameObject.Destroy(parent.gameObject);

            }
        }
        
    }

    public void ShowMark() {
        if (m_enemyMark) {
            m_enemyMark.SetActive(true);
        }
    }

    /// <summary>
    /// Ground and wall contacts return early. Only colliders that carry an Actor and sit on the
    /// player or enemy layer raise events. An enemy touching a player also ends its entry move,
    /// which lets BornUpdate switch to the main state.
    /// </summary>
    private void OnCollisionEnter(Collision collision) {
        int objLayer = collision.collider.gameObject.layer;

        if (objLayer == Global.LAYER_GROUND || objLayer == Global.LAYER_WALL) {
            return;
        }

        
        
        Actor hitTarget = collision.collider.GetComponent<Actor>();

        if (hitTarget) {
            if (objLayer == Global.LAYER_MYSELF || objLayer == Global.LAYER_ENEMY) {
                if (gameObject.layer != objLayer) {
                    if (EnemyEnterCollisionEvent != null) {
                        EnemyEnterCollisionEvent(hitTarget);
                    }

                    if (gameObject.layer == Global.LAYER_ENEMY && objLayer == Global.LAYER_MYSELF && m_isBornMove) {
                        m_isBornMove = false;
                    }
                } else {
                    if (FriendEnterCollisionEvent != null) {
                        FriendEnterCollisionEvent(hitTarget);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same filtering as OnCollisionEnter. When an enemy separates from a player, the enemy's z
    /// velocity is also limited.
    /// </summary>
    private void OnCollisionExit(Collision collision) {
        int objLayer = collision.collider.gameObject.layer;

        if (objLayer == Global.LAYER_GROUND || objLayer == Global.LAYER_WALL) {
            return;
        }

        Actor hitTarget = collision.collider.GetComponent<Actor>();

        if (hitTarget) {
            if (objLayer == Global.LAYER_MYSELF || objLayer == Global.LAYER_ENEMY) {
                if (gameObject.layer != objLayer) {
                    if (EnemyExitCollisionEvent != null) {
                        EnemyExitCollisionEvent(hitTarget);
                    }
                } else {
                    if (FriendExitCollisionEvent != null) {
                        FriendExitCollisionEvent(hitTarget);
                    }
                }

                if (gameObject.layer == Global.LAYER_ENEMY && objLayer == Global.LAYER_MYSELF) {
                    //人形怪置为可操作时, 防止其向怪移动
                    Vector3 selfVelocity = m_ActorRigBody.velocity;
                    // For example, a z velocity of 5 becomes 2 and -3 becomes -2.
                    selfVelocity.z = Mathf.Clamp(selfVelocity.z, -2.0f, 2.0f);
                    m_ActorRigBody.velocity = selfVelocity;
                }
            }
        }
    }

	/// <summary>
	/// Prepares a unit for a new life: copies inspector values, clears death flags and any pending
	/// DestroySelf, removes buffs and flash, refills HP, and sets BORN directly through ActorState
	/// without ChangeState's exit work. Managers are built here only when IsFlag is set.
	/// </summary>
	public void Init() {
        InitDataFormEditor();
		ReadyToDie = false;
        isDead = false;
		m_RigibodyMove = false;
        m_isFlyOrBackToDie = false;
        battleInfoAnimIndex = 0;
        
        // Cancels any DestroySelf queued by name with Invoke, so a reused unit is not deactivated
        // later.
        CancelInvoke("DestroySelf");

        ClearAllBuffer();
        ClearFlash();
        // Runs after ClearAllBuffer, so the refill uses MAX_HP without buff bonuses.
        InitHp();
        
        ActorState = Actor_State.BORN;

        if (IsFlag) {
            CreateManagers();
        }

        m_isBornMove = true;
    }

    /// <summary>
    /// Needs every manager and the animation viewer to exist, since each is dereferenced. It
    /// removes this actor's action-over and section-over handlers, re-enables collisions, and
    /// reapplies passives after Init cleared the buff list. It then refills HP a second time so
    /// that a MAX_HP raised by those passives is used.
    /// </summary>
    public void Reset()
    {
        Init();

        m_actionManager.Reset();
        m_movementManager.Reset();
        m_SkillManager.Reset();
        m_aiManager.Reset();
        m_hurtManager.Reset();
        m_animationViewer.Reset();

        m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.Action_Over, this);
        m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.Action_Section_Over, this);
        RigibodyDetectCollisions(true);
        InitPassiveSkillToAcotr();
        InitHp();
        DieFlashFlag = false;
        if (DieSkinnedRender != null) { DieSkinnedRender.enabled = true; }
        AvoidAllHit = false;
    }

    /// <summary>
    /// Sets both current and last HP to the current MAX_HP, so calling it before or after buff
    /// changes decides the starting health.
    /// </summary>
    private void InitHp() {
        m_currentHp.FloatValue = MAX_HP;
        m_lastHp = MAX_HP;
    }

    /// <summary>
    /// Walks the child skinned renderers and keeps the last one returned for DieFlashUpdate to
    /// blink.
    /// </summary>
    public void StartDieFlash() {
        DieFlashFlag = true;
        SkinnedMeshRenderer[] SRarray = GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach(SkinnedMeshRenderer SR in SRarray)
        {
            DieSkinnedRender = SR;
        }
    }

	/// <summary>
	/// Runs each passive from the skill manager, but only once InitDataFromTable has set
	/// m_IsEnablePassiveSkill; before that the call does nothing.
	/// </summary>
	public void InitPassiveSkillToAcotr() {
        if (m_SkillManager != null && m_SkillManager.m_PassiveSkillList != null && m_IsEnablePassiveSkill) {
			for (int i=0; i<m_SkillManager.m_PassiveSkillList.Count; i++) {
				AddPassiveSkillToActor(m_SkillManager.m_PassiveSkillList[i]);
			}
		}
	}

	/// <summary>
	/// A skill counts as passive when its IsPassiveSkill column is above 0. That value is the
	/// behaviour row id, run with this unit as both source and target at the skill's own level and
	/// rank.
	/// </summary>
	public void AddPassiveSkillToActor(Skill skill) {
		VelbeRio.Table.Tab_Skill skillInfo = skill.GetSkillTableData();
		if (skillInfo != null && skillInfo.IsPassiveSkill > 0) {
			VelbeRio.Table.Tab_SkillBehavior behavior = 
				VelbeRio.Table.TableManager.GetSkillBehaviorByID(skillInfo.IsPassiveSkill);
            ActorData data = GlobalFunction.CreateActorData(this, this, skillInfo.ID, skill.GetSkillLevel(), skill.skillRank);
			GlobalFunction.DoSkillBehavior(this, gameObject, data, behavior.ID, gameObject);
		}
	}

	/// <summary>
	/// Same as the Skill overload but looked up by table id and run at level 1 and rank 1.
	/// DoPowerUpBoxSkill uses it for power-up pickups.
	/// </summary>
	public void AddPassiveSkillToActor(int skillId) {
		VelbeRio.Table.Tab_Skill skillInfo = VelbeRio.Table.TableManager.GetSkillByID(skillId);
		if (skillInfo != null && skillInfo.IsPassiveSkill > 0) {
			VelbeRio.Table.Tab_SkillBehavior behavior = 
				VelbeRio.Table.TableManager.GetSkillBehaviorByID(skillInfo.IsPassiveSkill);
            ActorData data = GlobalFunction.CreateActorData(this, this, skillInfo.ID, 1, 1);
			GlobalFunction.DoSkillBehavior(this, gameObject, data, behavior.ID, gameObject);
		}
	}



	/// <summary>
	/// UI build with gravity and collider off. It creates only the UI pivot model and the action,
	/// skill and event managers. The UI pivot becomes m_meshObject and its shadow child is removed.
	/// Each part is created only if its prefab is set and no instance exists yet.
	/// </summary>
	public void CreateManagersMini() {
        GetComponent<Rigidbody>().useGravity = false;
		GetComponent<Collider>().enabled = false;
		m_modelType = ModelType.UIModel;
        
        if (m_uiPivotPrefab && m_uiPivotObject == null) {
			m_uiPivotObject = GameObject.Instantiate(m_uiPivotPrefab) as GameObject;
			m_uiPivotObject.transform.parent = this.gameObject.transform;
			m_meshObject = m_uiPivotObject;
			m_uiPivotvBindViewer = m_uiPivotObject.GetComponentInChildren<AnimationAndBindViewer>();
			m_uiPivotvBindViewer.m_actor = this;
			
			Transform shadow = transform.FindChild("shadow");
			if (shadow) {
				GameObject.Destroy(shadow.gameObject);
			}
        }

		if (m_actionManagerPrefab && m_actionManagerObject == null) {
			m_actionManagerObject = GameObject.Instantiate(m_actionManagerPrefab) as GameObject;
			m_actionManagerObject.transform.parent = this.gameObject.transform;
			m_actionManager = m_actionManagerObject.GetComponent<ActionManager>();
			m_actionManager.m_actor = this;
			m_actionManager.m_meshObject = m_meshObject;
		}

        if (m_skillManagerPrefab && m_skillManagerObject == null)
        {
            m_skillManagerObject = GameObject.Instantiate(m_skillManagerPrefab) as GameObject;
            m_skillManagerObject.transform.parent = gameObject.transform;
            m_SkillManager = m_skillManagerObject.GetComponent<SkillManager>();
            m_SkillManager.m_actor = this;
        }

		if (m_eventManagerPrefab && m_eventManagerObject == null) {
			m_eventManagerObject = GameObject.Instantiate(m_eventManagerPrefab) as GameObject;
			m_eventManagerObject.transform.parent = this.gameObject.transform;
			m_eventManager = m_eventManagerObject.GetComponent<EventManager>();
			m_eventManager.m_actor = this;

            // Handlers are attached only at the moment the event manager is created, so calling a
            // builder again does not attach them twice.
            m_eventManager.BeHitEvent += FlashActor;
            m_eventManager.BeHitEvent += ActorBeHit;
			m_eventManager.SkillHit += SlowAttackAnimSpeed;
			m_eventManager.SoundPlaySFX += PlaySFX;
		}
    }

    /// <summary>
    /// Lighter UI build. It destroys the Rigidbody, disables the collider and creates only the UI
    /// pivot, zeroing its local position and rotation and removing its shadow and stand board. It
    /// creates no managers. The pivot must carry a CapsuleCollider, which is disabled.
    /// </summary>
    public void CreateManagersUIMini() {
        Destroy(GetComponent<Rigidbody>());
        GetComponent<Collider>().enabled = false;
        m_modelType = ModelType.UIModel;

		if (m_uiPivotPrefab && m_uiPivotObject == null) {
			m_uiPivotObject = GameObject.Instantiate(m_uiPivotPrefab) as GameObject;
			m_uiPivotObject.transform.parent = this.gameObject.transform;
            m_uiPivotObject.transform.localPosition = Vector3.zero;
            m_uiPivotObject.transform.localEulerAngles = Vector3.zero;
			m_meshObject = m_uiPivotObject;
			m_uiPivotvBindViewer = m_uiPivotObject.GetComponentInChildren<AnimationAndBindViewer>();
            m_uiPivotvBindViewer.transform.parent.localEulerAngles = Vector3.zero;
			Transform shadow = m_uiPivotObject.transform.FindChild("shadow");
			if (shadow) {
				GameObject.Destroy(shadow.gameObject);
			}

            Transform standBoard = m_uiPivotObject.transform.FindChild("StandBoard");
            if (standBoard) GameObject.Destroy(standBoard.gameObject);

            CapsuleCollider cc = m_uiPivotObject.transform.GetComponent<CapsuleCollider>();
            cc.enabled = false;

		}
    }

    /// <summary>
    /// Display build with model, action, event and hurt managers but no AI, movement or skill
    /// manager.
    /// </summary>
    public void CreateShowManagers() {

		m_modelType = ModelType.ShowModel;
		if (m_meshModePrefab && m_meshObject == null) {
			m_meshObject = GameObject.Instantiate(m_meshModePrefab, transform.position, transform.rotation) as GameObject;
			m_meshObject.transform.parent = this.gameObject.transform;
			m_animationViewer = m_meshObject.GetComponentInChildren<AnimationAndBindViewer>();
			m_animationViewer.m_actor = this;
		}


		if (m_actionManagerPrefab && m_actionManagerObject == null) {
			m_actionManagerObject = GameObject.Instantiate(m_actionManagerPrefab) as GameObject;
			m_actionManagerObject.transform.parent = this.gameObject.transform;
			m_actionManager = m_actionManagerObject.GetComponent<ActionManager>();
			m_actionManager.Init(this, m_meshObject);
		}

		if (m_eventManagerPrefab && m_eventManagerObject == null) {
			m_eventManagerObject = GameObject.Instantiate(m_eventManagerPrefab) as GameObject;
			m_eventManagerObject.transform.parent = this.gameObject.transform;
			m_eventManager = m_eventManagerObject.GetComponent<EventManager>();
			m_eventManager.m_actor = this;

            m_eventManager.BeHitEvent += FlashActor;
            m_eventManager.BeHitEvent += ActorBeHit;
			m_eventManager.SkillHit += SlowAttackAnimSpeed;
			m_eventManager.SoundPlaySFX += PlaySFX;
		}
		if (m_hurtManagerPrefab && m_hurtManagerObject == null) {
			m_hurtManagerObject = GameObject.Instantiate(m_hurtManagerPrefab) as GameObject;
			m_hurtManagerObject.transform.parent = this.gameObject.transform;
			m_hurtManager = m_hurtManagerObject.GetComponent<HurtManager>();
			m_hurtManager.m_actor = this;
		}
	}

	/// <summary>
	/// Creates only the model and its animation viewer.
	/// </summary>
	public void CreateEmptyManager() {
		if (m_meshModePrefab && m_meshObject == null) {
			m_meshObject = GameObject.Instantiate(m_meshModePrefab, transform.position, transform.rotation) as GameObject;
			m_meshObject.transform.parent = this.gameObject.transform;
			m_animationViewer = m_meshObject.GetComponentInChildren<AnimationAndBindViewer>();
			m_animationViewer.m_actor = this;
		}
	}

    /// <summary>
    /// Full battle build. The AI object is always destroyed and rebuilt: first from the prefab path
    /// that the NPC attribute row and the AI table give under Resources/Ai/, and from
    /// m_aiManagerPrefab if that lookup yields nothing. The event manager is made here before
    /// CreatePrefabManagers, whose own event-manager step then skips.
    /// </summary>
    public void CreateManagers() {

		m_modelType = ModelType.BattleModel;
        if (m_aiManagerObject != null)
        {
            Destroy(m_aiManagerObject);
            m_aiManagerObject = null;
        }

        Tab_NpcUnitAttribute unitAttriTab = TableManager.GetNpcUnitAttributeByID(m_npcUnitAttributId);
        if (unitAttriTab != null)
        {
            Tab_AI aiTab = TableManager.GetAIByID(unitAttriTab.AI);
            if (aiTab != null)
            {
                m_aiManagerObject = GameObject.Instantiate(Resources.Load("Ai/" + aiTab.AIPrefabPath)) as GameObject;
            }
        }

		if (m_aiManagerPrefab && m_aiManagerObject == null) {
			m_aiManagerObject = GameObject.Instantiate(m_aiManagerPrefab) as GameObject;
		}
		if (m_aiManagerObject != null) {
			m_aiManagerObject.transform.parent = this.gameObject.transform;
			m_aiManager = m_aiManagerObject.GetComponent<AiManager>();
			m_aiManager.m_actor = this;
		}

		if (m_eventManagerPrefab && m_eventManagerObject == null) {
			m_eventManagerObject = GameObject.Instantiate(m_eventManagerPrefab) as GameObject;
			m_eventManagerObject.transform.parent = this.gameObject.transform;
			m_eventManager = m_eventManagerObject.GetComponent<EventManager>();
			m_eventManager.m_actor = this;
            m_eventManager.BeHitEvent += FlashActor;
            m_eventManager.BeHitEvent += ActorBeHit;
			m_eventManager.SkillHit += SlowAttackAnimSpeed;
			m_eventManager.SoundPlaySFX += PlaySFX;
		}

	    CreatePrefabManagers();

        m_isBattleActor = true;
	}

	/// <summary>
	/// Builds the model, action, movement, skill, event and hurt managers in that order. The action
	/// manager is initialised with m_meshObject, so the model must come first. Creating movement
	/// also locks the body to the z axis.
	/// </summary>
	public void CreatePrefabManagers() {
		if (m_meshModePrefab && m_meshObject == null) {
			m_meshObject = GameObject.Instantiate(m_meshModePrefab, transform.position, transform.rotation) 
				as GameObject;
			m_meshObject.transform.parent = this.gameObject.transform;
			m_animationViewer = m_meshObject.GetComponentInChildren<AnimationAndBindViewer>();
			m_animationViewer.m_actor = this;
            m_animationViewer.Init();
		}

		if (m_actionManagerPrefab && m_actionManagerObject == null) {
			m_actionManagerObject = GameObject.Instantiate(m_actionManagerPrefab) as GameObject;
			m_actionManagerObject.transform.parent = this.gameObject.transform;
			m_actionManager = m_actionManagerObject.GetComponent<ActionManager>();
			m_actionManager.Init(this, m_meshObject);
		}

		if (m_movementManagerPrefab && m_movementManagerObject == null) {
			m_movementManagerObject = GameObject.Instantiate(m_movementManagerPrefab) as GameObject;
			m_movementManagerObject.transform.parent = this.gameObject.transform;
			m_movementManager = m_movementManagerObject.GetComponent<MovementManager>();
			m_movementManager.m_actor = this;
			SetMoveInLine();
		}

        if (m_skillManagerPrefab && m_skillManagerObject == null) {
            m_skillManagerObject = GameObject.Instantiate(m_skillManagerPrefab) as GameObject;
            m_skillManagerObject.transform.parent = this.gameObject.transform;
            m_SkillManager = m_skillManagerObject.GetComponent<SkillManager>();
            m_SkillManager.m_actor = this;
        }

		if (m_eventManagerPrefab && m_eventManagerObject == null) {
			m_eventManagerObject = GameObject.Instantiate(m_eventManagerPrefab) as GameObject;
			m_eventManagerObject.transform.parent = this.gameObject.transform;
			m_eventManager = m_eventManagerObject.GetComponent<EventManager>();
			m_eventManager.m_actor = this;
            
            m_eventManager.BeHitEvent += FlashActor;
            m_eventManager.BeHitEvent += ActorBeHit;
			m_eventManager.SkillHit += SlowAttackAnimSpeed;
			m_eventManager.SoundPlaySFX += PlaySFX;
		}
        if (m_hurtManagerPrefab && m_hurtManagerObject == null) {
            m_hurtManagerObject = GameObject.Instantiate(m_hurtManagerPrefab) as GameObject;
            m_hurtManagerObject.transform.parent = this.gameObject.transform;
            m_hurtManager = m_hurtManagerObject.GetComponent<HurtManager>();
            m_hurtManager.m_actor = this;
        }
	}


    /// <summary>
    /// A missing key counts as 0, so equipment without a given bonus adds nothing.
    /// </summary>
    private float GetValue(Dictionary<Actor.ActorAttribute, float> allVs, Actor.ActorAttribute att)
    {
        if (allVs.ContainsKey(att))
        {
            return allVs[att];
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Fills stats from the unit template and power-level tables, adds equipment bonuses for
    /// players, builds the skill list and passes it to the skill manager, which must already exist.
    /// MAX_SP is set before CUR_SP because CUR_SP clamps to it. m_MaxHp and m_attack are assigned
    /// directly; the other stats go through their setters and, in the player block, are read back
    /// through their buff-including getters.
    /// </summary>
    public void InitDataFromTable(bool isPlayer) {
		m_id = m_npcUnitAttributId;
		
		// Players get unit type 0, which is what IsPlayer tests. NPC type and camp come from the
		// attribute row, which must exist.
		if (isPlayer) {
			m_unitType = 0;
            m_unitCamp = Global.PlayerUnitCamp;
		} else {
			Tab_NpcUnitAttribute unitAttriTab = TableManager.GetNpcUnitAttributeByID(m_npcUnitAttributId);
			
			m_unitType = unitAttriTab.UnitType;
            m_unitCamp = unitAttriTab.UnitCamp;
        }

        m_MaxHp = GetBaseAttributeValue(ActorAttribute.MAX_HP);
        m_attack = GetBaseAttributeValue(ActorAttribute.ATTACK);
		MAX_SP = GetBaseAttributeValue(ActorAttribute.MAX_SP);
		CUR_SP = MAX_SP;
        m_beHit = 0f;
		hpRecoveryTime = 0.0f;
        spRecoveryTime = 0.0f;
        m_speed = Editor_speed;
        Critical = GetBaseAttributeValue(ActorAttribute.CRITICAL);
        CriticalDamage = GetBaseAttributeValue(ActorAttribute.CRITICAL_DAMAGE);
        CriticalDodge = GetBaseAttributeValue(ActorAttribute.CRITICAL_DODGE);
        CriticalDamageReduce = GetBaseAttributeValue(ActorAttribute.CRITICAL_DAMAGE_REDUCE);
        HitFreeze = GetBaseAttributeValue(ActorAttribute.HIT_FREEZE);
        FreezeResistance = GetBaseAttributeValue(ActorAttribute.FREEZE_RESISTANCE);
        BreakDefend = GetBaseAttributeValue(ActorAttribute.BREAK_DEFEND);
        Defend = GetBaseAttributeValue(ActorAttribute.DEFEND);
        SpRecovery = GetBaseAttributeValue(ActorAttribute.SP_RECOVERY);
        SpGet = GetBaseAttributeValue(ActorAttribute.SP_GET);
        CdReduction = GetBaseAttributeValue(ActorAttribute.CD_REDUCTION);
        HpRecovery = GetBaseAttributeValue(ActorAttribute.HP_RECOVERY);
        QingGong = GetBaseAttributeValue(ActorAttribute.QINGGONG);
        JiQiao = GetBaseAttributeValue(ActorAttribute.JIQIAO);
        LiLiang = GetBaseAttributeValue(ActorAttribute.LILIANG);
        YingGong = GetBaseAttributeValue(ActorAttribute.YINGGONG);
        FaJin = GetBaseAttributeValue(ActorAttribute.FAJIN);
        NeiGong = GetBaseAttributeValue(ActorAttribute.NEIGONG);

        List<int> skillList = new List<int>();

        if (isPlayer) {
            Dictionary<ActorAttribute, float> attributes = PlayerData.Inst.playerItem.GetEquipedPasstiveSkillParamValueDicAtBattle();
            m_MaxHp = m_MaxHp + GetValue(attributes, ActorAttribute.MAX_HP);
            m_attack = m_attack + GetValue(attributes, ActorAttribute.ATTACK);
            MAX_SP = MAX_SP + GetValue(attributes, ActorAttribute.MAX_SP);
            Critical = Critical + GetValue(attributes, ActorAttribute.CRITICAL);
            CriticalDamage = CriticalDamage + GetValue(attributes, ActorAttribute.CRITICAL_DAMAGE);
            CriticalDodge = CriticalDodge + GetValue(attributes, ActorAttribute.CRITICAL_DODGE);
            CriticalDamageReduce = CriticalDamageReduce + GetValue(attributes, ActorAttribute.CRITICAL_DAMAGE_REDUCE);
            HitFreeze = HitFreeze + GetValue(attributes, ActorAttribute.HIT_FREEZE);
            FreezeResistance = FreezeResistance + GetValue(attributes, ActorAttribute.FREEZE_RESISTANCE);
            BreakDefend = BreakDefend + GetValue(attributes, ActorAttribute.BREAK_DEFEND);
            Defend = Defend + GetValue(attributes, ActorAttribute.DEFEND);
            SpRecovery = SpRecovery + GetValue(attributes, ActorAttribute.SP_RECOVERY);
            SpGet = SpGet + GetValue(attributes, ActorAttribute.SP_GET);
            CdReduction = CdReduction + GetValue(attributes, ActorAttribute.CD_REDUCTION);
            HpRecovery = HpRecovery + GetValue(attributes, ActorAttribute.HP_RECOVERY);
            QingGong = QingGong + GetValue(attributes, ActorAttribute.QINGGONG);
            JiQiao = JiQiao + GetValue(attributes, ActorAttribute.JIQIAO);
            LiLiang = LiLiang + GetValue(attributes, ActorAttribute.LILIANG);
            YingGong = YingGong + GetValue(attributes, ActorAttribute.YINGGONG);
            FaJin = FaJin + GetValue(attributes, ActorAttribute.FAJIN);
            NeiGong = NeiGong + GetValue(attributes, ActorAttribute.NEIGONG);

            // Player skill list order: normal attack, both dodges, big skill, then equipped active
            // and passive books with ids above 0, then the random ready item if one is set.
            PlayerSkill skills = PlayerData.Inst.playerSkill;
            skillList.Add(skills.normalAttackItemId);
            skillList.Add(skills.dodgeItemId);
            skillList.Add(skills.dodgeItemId2);
            skillList.Add(skills.bigSkill);
            foreach (ItemBookInfo bookInfo in skills.initiativeSkillBookInfo) {
                if (bookInfo.itemId > 0) {
                    skillList.Add(bookInfo.itemId);
                }
            }
            foreach (ItemBookInfo bookInfo in skills.passiveSkillBookInfo) {
                if (bookInfo.itemId > 0) {
                    skillList.Add(bookInfo.itemId);
                }
            }
            if (PlayerData.Inst.playerItem.RandomReadyItemTemp > 0) {
                skillList.Add(PlayerData.Inst.playerItem.RandomReadyItemTemp);
            }
        } else {
            skillList = GetNpcSkillItemList();
        }

        m_SkillManager.InitSkillManager(skillList, isPlayer);
        // Passives are only switched on here, so any InitPassiveSkillToAcotr call made earlier did
        // nothing.
        m_IsEnablePassiveSkill = true;

        // HP is refilled only now, after MAX_HP was recomputed above.
        InitHp();
    }

    private void InitDataFormEditor() {
        m_corps = Editor_corps;
        m_class = Editor_class;

        m_speed = Editor_speed;
        m_acceleration = Editor_acceleration;
        m_speedRatioMoveSideways = Editor_speedRatioMoveSideways;
        m_speedRatioMoveBackwards = Editor_speedRatioMoveBackwards;
        m_angularSpeed = Editor_angularSpeed;
        m_attackRadius = Editor_attackRadius;
        m_attackRadiusMin = Editor_minAttackRadius;
        m_watchRadius = Editor_watchRadius;
        m_watchDetectInteval = Editor_watchDetectInteval;
        m_unwatchRadius = Editor_unwatchRadius;
        m_unwatchDetectInteval = Editor_unwatchDetectInteval;
        m_spRecoverPerHit = Editor_spRecoverPerHit;
        m_spRecoverPerBeat = Editor_spRecoverPerBeat;
    }

    /// <summary>
    /// For each skill template id above 0 on the NPC's attribute row, picks one item by level;
    /// items with ids of 0 or below are skipped. The attribute row must exist.
    /// </summary>
    public List<int> GetNpcSkillItemList() {
        List<int> npcSkillList = new List<int>();
        Tab_NpcUnitAttribute temp = TableManager.GetNpcUnitAttributeByID(m_npcUnitAttributId);
        for (int i = 0; i < temp.GetSkillTemplateCount(); i++) {
            int cur = temp.GetSkillTemplatebyIndex(i);
            if (cur > 0) {
                Tab_NpcSkillItemTemplate itemTemp = TableManager.GetNpcSkillItemTemplateByID(cur);
                if (itemTemp != null) {
                    // Index is ceil(min(level, cap) / cap × count) - 1. For example, cap 30 with 4
                    // items: level 15 gives ceil(2) - 1 = 1, level 30 or above gives 3, level 1
                    // gives ceil(0.13) - 1 = 0, and level 0 gives -1.
                    int index = (int)(Mathf.Ceil((float)Mathf.Min(m_level, itemTemp.LevelCap) / itemTemp.LevelCap * itemTemp.ItemCount)) - 1;
                    int curItemId = itemTemp.GetItembyIndex(index);
                    if (curItemId > 0)
                        npcSkillList.Add(curItemId);
                }
            }
        } 

        return npcSkillList;
    }

    public float LagTime
    {
        get 
        {
            return m_lagTime;
        }
        set
        {
            m_lagTime = value;
        }
    }

    /// <summary>
    /// Reads return the cache refreshed at the start of Update, so movement applied after that
    /// shows up only at the next Update unless it was made through this setter.
    /// </summary>
    public Vector3 Position {
        get {
            return m_position;
        }
        set {
            m_position = value;
            transform.position = value;
        }
    }

    /// <summary>
    /// Aim point on a large boss's box. z is the box centre minus 0.5, x is the watcher's x, and y
    /// is the unit's. If that x falls outside the box's x range, the nearest point on the box is
    /// used instead, again 0.5 lower in z. Without a BoxCollider the plain Position is returned.
    /// </summary>
    public Vector3 DragonBossPosition(Vector3 watchPos){

        if (DragonBossBox == null) {
            DragonBossBox = gameObject.GetComponent<BoxCollider>();
        }

        if (DragonBossBox != null) {
            Vector3 outterV = transform.position;

            outterV.z = DragonBossBox.bounds.center.z - 0.5f;

            outterV.x = watchPos.x;
            outterV.y = Position.y;

            Vector3 min = DragonBossBox.bounds.min;
            Vector3 max = DragonBossBox.bounds.max;

            if (outterV.x < min.x || outterV.x > max.x){
                outterV = DragonBossBox.ClosestPointOnBounds(watchPos);
                outterV.y = Position.y;
                outterV.z -= 0.5f;
            }

            return outterV;
        }

        return Position;
    }

    /// <summary>
    /// Nearest point on the boss's box to the watcher, or Position when there is no BoxCollider.
    /// </summary>
    public Vector3 DragonBossShapePosition(Vector3 watchPos){
        if (DragonBossBox == null) {
            DragonBossBox = gameObject.GetComponent<BoxCollider>();
        }

        if (DragonBossBox != null) {
            return DragonBossBox.ClosestPointOnBounds(watchPos);
        }

        return Position;
    }

    /// <summary>
    /// Returns false to skip state updates while the battle is paused, counting down a delayed show
    /// meanwhile, or while lag time remains. For example, m_lagTime 2.5 is cut to 1 on the first
    /// check, so state updates resume about one second later.
    /// </summary>
    public bool PreUpdateCondition() {
        if (BattleScene.Active && BattleScene.Active.IsGamePause()) {
            if (m_delayPrepareTime > 0.0f) {
                m_delayPrepareTime -= Time.deltaTime;
                if (m_delayPrepareTime <= 0.0f) {
                    BattleShow();
                }
            }

            return false;
        } else {
            m_delayPrepareTime = 0.0f;    
        }
        if (m_lagTime>0){
            if (m_lagTime > 1){
                m_lagTime = 1;
            }
            m_lagTime -= Time.deltaTime;
            return false;
        }

        return true;
    }

    /// <summary>
    /// Per-frame work that runs even when state updates are skipped: regeneration, flash, damp,
    /// command cooldown, input and combo expiry. A unit in HURT keeps updating its hurt manager
    /// during pause or lag.
    /// </summary>
    void Update() {
        m_position = transform.position;

        HpRecoveryUpdate();

        SpRecoveryUpdate();

        FlashUpdate();

        DampUpdate();

        UpdateCommandSkillCD();

        CheckUserInput();

        UpdateCombo();
        
        if (!PreUpdateCondition()) {
            if (m_state == Actor_State.HURT)
            {
                HurtUpdate();
            }
            return;
        }
        switch (m_state) {
			case Actor_State.BORN:{
                    BornUpdate();
                }
                break;
			case Actor_State.AI:{
                    AiUpdate();
                }
                break;
			case Actor_State.SKILL:{
                    SkillUpdate();
                }
                break;
			case Actor_State.HURT: {
                    HurtUpdate();
			    }
                break;
            case Actor_State.DIE: {
                    DieUpdate();
                }
                break;
            case Actor_State.CONTROL: {
                    ControlUpdate();
                }
                break;
            default:
                break;
        }
        // The AI command-skill timer only advances on frames where state updates ran.
        if (m_aiManager != null) {
            m_aiManager.UpdateCommandSkillTimer();
        }

    }

    /// <summary>
    /// Physics-step state dispatch; CONTROL has no case. The battle-end check runs on every physics
    /// step in every state.
    /// </summary>
    void FixedUpdate() {

        switch (m_state) {
            case Actor_State.BORN: {
                    BornFixedUpdate();
                }
                break;
            case Actor_State.AI: {
                    AiFixedUpdate();
                }
                break;
            case Actor_State.SKILL: {
                    SkillFixedUpdate();
                }
                break;
            case Actor_State.HURT: {
                    HurtFixedUpdate();
                }
                break;
            case Actor_State.DIE: {
                    DieFixedUpdate();
                }
                break;
            default:
                break;
        }
        ProcessBattleEnd();
    }


    /// <summary>
    /// Shadow fixes and the HP bar come first, then the state handler unless the battle is paused.
    /// The death check runs either way, so a unit marked by ProcessTryToDie enters DIE at its next
    /// LateUpdate even during pause, which ChangeState allows. Finally y is kept at 0 or above.
    /// </summary>
    void LateUpdate() {
        if (m_state == Actor_State.HURT) {
            m_hurtManager.HurtFixShadowPosition();
        }
        if (m_state == Actor_State.BORN)
            UpdateShadowPosition();

        UpdateHp();

        if (BattleScene.Active && BattleScene.Active.IsGamePause()) {
            CheckReadyToDie();
        } else {
            switch (m_state) {
                case Actor_State.BORN: {
                        BornLateUpdate();
                    }
                    break;
                case Actor_State.AI: {
                        AiLateUpdate();
                    }
                    break;
                case Actor_State.SKILL: {
                        SkillLateUpdate();
                    }
                    break;
                case Actor_State.HURT: {
                        HurtLateUpdate();
                    }
                    break;
                case Actor_State.DIE: {
                        DieLateUpdate();
                    }
                    break;
                default:
                    break;
            }
            CheckReadyToDie();
        }
        ProtectPosition();
    }

    /// <summary>
    /// Pins the shadow and enemy mark to y 0.1. The shadow lies flat, and the mark is also turned
    /// to follow the main camera's forward.
    /// </summary>
    public void UpdateShadowPosition() {
        if (m_shadow) {
            Vector3 pos = m_shadow.transform.position;
            m_shadow.transform.position = new Vector3(pos.x, 0.1f, pos.z);
            m_shadow.transform.rotation = Quaternion.LookRotation(Vector3.up);
        }

        if (m_enemyMark) {
            Vector3 pos = m_enemyMark.transform.position;
            m_enemyMark.transform.position = new Vector3(pos.x, 0.1f, pos.z);
            m_enemyMark.transform.rotation = Quaternion.LookRotation(Vector3.up, Camera.main.transform.forward);
        }
    }

    /// <summary>
    /// For example, y -0.3 becomes 0. The write goes through Position so the cache stays in step.
    /// </summary>
    public void ProtectPosition() {
        if (Position.y < 0) {
            Position = new Vector3(Position.x, 0, Position.z);
        }
    }

    /// <summary>
    /// After the battle ends, finishes any animation-driven offset and stops the looping sound on
    /// every physics step.
    /// </summary>
    public void ProcessBattleEnd() {
        if (BattleScene.Active && BattleScene.Active.BattleHasEnded()) {
            if (m_AnimtionRigibodyMove) {
                ProcessAniOffset();
            }

            StopLoopSfx();
        }
    }

    public void StopLoopSfx() {
        if (currentLoopAudio != null) {
            currentLoopAudio.Stop();
            currentLoopAudio = null;
        }
    }


    /// <summary>
    /// Die acts once; later calls while ReadyToDie is set do nothing.
    /// </summary>
    public void CheckReadyToDie() {
        if (ReadyToDie) {
            Die();
            return;
        }
    }

    public void StartLookAtTarget() {
        m_IsLookAtTarget = true;
    }
    public void StopLookAtTarget() {
        m_IsLookAtTarget = false;
    }

	/// <summary>
	/// m_IsOppositeMove is only switched on here. StopRigiBodyMove leaves it set;
	/// StopAnimtionRigibodyMove clears it.
	/// </summary>
	public void StartRigiBodyMove(float speed,  UnityEngine.Vector3 vector3, bool isOppositeMove = false) {
        m_RigibodyMove = true;
        m_RigibodyMoveSpeed = speed;
		m_RigibodyMoveVector3 = vector3;
        if (isOppositeMove) {
            m_IsOppositeMove = true;
        }
    }

    public void StopRigiBodyMove(){
	    m_RigibodyMove = false;
	}

    /// <summary>
    /// isClear zeroes the stored offset, so the next ProcessAniOffset measures from 0; otherwise it
    /// continues from the last offset.
    /// </summary>
    public void StartAnimtionRigibodyMove(bool isForceMode, bool isClear) {
        m_AnimtionRigibodyMoveByForce = isForceMode;
        m_AnimtionRigibodyMove = true;
        m_lastAniPos = Position;
        if (isClear) {
            m_moveZValue = 0.0f;
        }
    }

    public void ClearMoveZValue() {
        m_moveZValue = 0.0f;
    }

    public void StopAnimtionRigibodyMove() {
        m_AnimtionRigibodyMove = false;
        m_IsOppositeMove = false;
    }

    /// <summary>
    /// Non-players with a movement manager walk their entry move until m_isBornMove drops. Every
    /// other unit enters AI on its first BORN update.
    /// </summary>
    private void BornUpdate() {

        if (!IsPlayer() && m_movementManager) {
            m_movementManager.NpcBornMove();

            if (!m_isBornMove) {
                EnterMainState();
            }
        } else {
            EnterMainState();
        }
    }

    private void BornFixedUpdate() {
    }

    private void BornLateUpdate() {
    }

    /// <summary>
    /// Player steering takes precedence over AI. A battle model with neither, that is not marked
    /// god, loops idle.
    /// </summary>
    private void AiUpdate() {
        if (PlayerControl) {
            HeroControlUpdate();
        } else if (m_aiManager) {
            m_aiManager.AiUpdate();
        } else if (m_modelType == ModelType.BattleModel && m_actionManager!= null && !m_actionManager.IsPlaying(Global.ActionIdle)&&!m_isGod)
        {
            m_actionManager.PlayLoop(Global.ActionIdle);
        }
    }

    private void AiFixedUpdate() {
    }

    private void AiLateUpdate() {
    }

    /// <summary>
    /// Applies one hit and returns the damage left after shields and offsets. The hit is ignored
    /// after battle end, can be cancelled by the current hurt type, and feeds threat, rebound
    /// triggers and events. Buffs or isNeedAvoidDie may keep the unit at 1 HP; otherwise reaching 0
    /// starts the death path.
    /// </summary>
    public float OnApplyDamage(float damage, Actor attacker, ActorData data, int isNeedAvoidDie, bool isCritical,
                               string Param1, string Param2, string Param3, string Param4, string Param5) {
        // Any hit on a player ends its combo, even one that is ignored below.
        if (IsPlayer()) {
            ClearCombo();
        }

        if (BattleScene.Active && BattleScene.Active.BattleHasEnded()) {
            return 0.0f;
        }


        if (!ReadyToDie) {
            this.m_ShowHpTime = m_MaxShowHpTime;
        }

		if (attacker != null && attacker.gameObject != null) {
			FlashActor(attacker.gameObject);
		}

        // In HURT, a hit in a later frame than the knock during knock-fly or knock-back adds a
        // small extra knock; otherwise a hurt type that avoids damage cancels the hit with 0. A
        // unit still in its entry jump is dropped out of it and knocked back.
        if (m_hurtManager && m_state == Actor_State.HURT) {
            if (m_applyFlyOrUpFrame != Time.frameCount &&
                m_hurtManager.CurType == HurtManager.HurtType.KnockFlyOrBack) {
                //防止连续被击飞前的伤害
                GlobalFunction.ApplyKnockFlyOrBackSmall(attacker, this, Param1, Param2, Param3, Param4, Param5);
            } else if (m_hurtManager.CurrTypeIsAvoidDamage()) {
				return 0.0f;
			}
		} else if (m_isBornMove && m_bornMoveType == NpcBornMoveType.Jump) {
            m_movementManager.DoJumpEndAction();
            GlobalFunction.ApplyKnockFlyOrBackSmall(attacker, this, Param1, Param2, Param3, Param4, Param5);
        }

        // Shield buffs absorb first, in list order, only when the attack carries a shield effect.
        if (data.shieldEffect > 0.0f)
        {
            damage = FixByShield(damage, data.shieldEffect);
        }
        damage = FixByOffset(damage);

        float lastHp = m_currentHp.FloatValue;
        // Written directly, without CUR_HP's clamp, so HP can go below 0 until the checks at the
        // end.
        this.m_currentHp.FloatValue -= damage;

        BufferCareHpChangeBuffer(lastHp, m_currentHp.FloatValue);

        if (IsBoss() && !ReadyToDie && UIBattle.Active){
            UIBattle.Active.ShowBloodShadow(lastHp, m_currentHp.FloatValue);
        }

        // Only attacks from another layer add threat to the AI.
        if (m_aiManager && data.m_layer != gameObject.layer) {
            m_aiManager.RefreshThreatList(damage, attacker);
		}

		// For example, 37.8 is stored as 37. The rebound triggers below need at least 1.
		LAST_DAMAGE = (int)damage;

        // Rebound-enabled hits with an attacker let this unit's buffs react to melee damage, and
        // also to a critical hit when isCritical is set.
        if (data.canReboundDamage == 1 && LAST_DAMAGE > 0 && attacker != null ) {
            Tab_Skill curSkill = TableManager.GetSkillByID(data.m_skillId);
            if (curSkill != null) {
                BufferMeleeDamageTrigger(attacker, curSkill.SkillMark);
                if (isCritical) {
                    BufferBeCritTrigger(attacker, curSkill.SkillMark);
                }
            }
        }
        // Damage taken by the player-tagged unit is added to the battle's running total.
        if (tag == Global.TAG_MYSELF && BattleScene.Active) {
            BattleScene.Active.BeAttackDamage += damage;
        }
        m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnApplyDamage, damage);
        m_hurtManager.CheckStopStun();

        // Either rescue leaves exactly 1 HP: a buff that reacts to a deadly hit, or the caller's
        // isNeedAvoidDie flag.
        if (m_currentHp.FloatValue <= 0 && BufferCareDeadHit(attacker)) {
            m_currentHp.FloatValue = 1;
        }

        if (isNeedAvoidDie == 1 && m_currentHp.FloatValue <= 0) {
            m_currentHp.FloatValue = 1;
        }

        if (m_currentHp.FloatValue <= 0) {
            m_currentHp.FloatValue = 0;
            ProcessTryToDie();
        }

		return damage;
    }

    /// <summary>
    /// Instant kill with the same gates as OnApplyDamage. It is ignored after battle end, and in
    /// HURT it is blocked by a damage-avoiding hurt type unless a knock-fly, knock-back or knock-up
    /// was applied in this same frame.
    /// </summary>
    public void OnApplyToDie(Actor attacker, ActorData data) {
        if (BattleScene.Active && BattleScene.Active.BattleHasEnded()) {
            return;
        }

        if (!ReadyToDie) {
            this.m_ShowHpTime = m_MaxShowHpTime;
        }

        if (m_hurtManager && m_state == Actor_State.HURT) {
            if ((m_applyFlyOrUpFrame == Time.frameCount &&
                (m_hurtManager.CurType == HurtManager.HurtType.KnockFlyOrBack ||
                 m_hurtManager.CurType == HurtManager.HurtType.KnockUp) )) {
                //防止连续被击飞前的伤害
            } else if (m_hurtManager.CurrTypeIsAvoidDamage()) {
                return;
            }
        }
        m_currentHp.FloatValue = 0;
        ProcessTryToDie();
    }

    /// <summary>
    /// Adds the heal, then caps HP at MAX_HP. For example, 950 of 1000 healed by 100 ends at 1000.
    /// </summary>
    public void OnApplyCure(float cure, Actor attacker) {
        if (m_eventManager) {
            m_eventManager.RespondEvent(EventManager.Event_Type.BeCure, attacker.gameObject);
        }
        m_currentHp.FloatValue += cure;
        if (m_currentHp.FloatValue > MAX_HP) {
            m_currentHp.FloatValue = MAX_HP;
        }
    }

	/// <summary>
	/// Each Apply* control method succeeds only if GotoHurt accepts the hurt type. On success,
	/// buffs are told the hurt began and the method returns true.
	/// </summary>
	public bool ApplyParalyze(float paralyzeTime, Actor attacker) {
		if (m_hurtManager && GotoHurt(HurtManager.HurtType.Paralyze, paralyzeTime)) {
            BufferCareEntryHurtManager(HurtManager.HurtType.Paralyze, attacker);
			return true;
		}
		return false;
	}

    /// <summary>
    /// On success the stun event is also raised with the accepter's GameObject.
    /// </summary>
    public bool ApplyStun(float stunTime, Actor attacker, Actor accepter) {
        if (m_hurtManager && GotoHurt(HurtManager.HurtType.Stun, stunTime)) {
            BufferCareEntryHurtManager(HurtManager.HurtType.Stun, attacker);

            if (m_eventManager) {
                m_eventManager.RespondEvent(EventManager.Event_Type.BeStun, accepter.gameObject);
            }

            return true;
        }
        return false;
    }

    public bool ApplyDread(float dreadTime, Actor attacker, Actor accepter) {
        if (m_hurtManager && GotoHurt(HurtManager.HurtType.Dread, dreadTime)) {
            BufferCareEntryHurtManager(HurtManager.HurtType.Dread, attacker);

            if (m_eventManager && attacker != null) {
                m_eventManager.RespondEvent(EventManager.Event_Type.BeDread, accepter.gameObject);
            }
            return true;
        }
        return false;
    }

    /// <summary>
    /// A freeze also marks the flash color for removal.
    /// </summary>
    public bool ApplyFreeze(float freezeTime, Actor attacker) {
        if (m_hurtManager && GotoHurt(HurtManager.HurtType.Freeze, freezeTime)) {
            SetFlashColorNeedRemove();
            BufferCareEntryHurtManager(HurtManager.HurtType.Freeze, attacker);
            return true;
        }
        return false;
    }

	public bool AppplyFreezeHit(float freezeTime, Actor attacker) {
		if (m_hurtManager && GotoHurt(HurtManager.HurtType.FreezeHit, freezeTime)) {

            BufferCareEntryHurtManager(HurtManager.HurtType.FreezeHit, attacker);
			return true;
		}
		return false;
	}
	
	public bool AppplyFreezKneeHit(float freezeTime, Actor attacker) {
		if (m_hurtManager && GotoHurt(HurtManager.HurtType.FreezKneeHit, freezeTime)) {
            BufferCareEntryHurtManager(HurtManager.HurtType.FreezKneeHit, attacker);
			return true;
		}
		return false;
	}

    /// <summary>
    /// Direction comes from the attacker's facing: +1 when its forward z is not negative, otherwise
    /// -1. When the hurt manager reports m_isUpToFly, the sign is instead the opposite of the last
    /// knock's z. For example, horizontal 5, vertical 8 and an attacker facing -z give upForce (0,
    /// 8, -5).
    /// </summary>
    public void ApplyKnockFlyOrBack(float horizontalValue, float verticalValue, float downValue, float hitTime, Actor attacker) {
        if (m_hurtManager) {
            KnockForce knockValue = new KnockForce();
            knockValue.attack = attacker.gameObject;
            float forward = attacker.transform.forward.z < 0 ? -1 : 1;
            if (m_hurtManager.m_isUpToFly) {
                forward = m_hurtManager.m_lastKnockForward.z < 0 ? 1 : -1;
            }
            
            UnityEngine.Vector3 upForce = new UnityEngine.Vector3(0, verticalValue, forward * horizontalValue);
            knockValue.upForce = upForce;

			UnityEngine.Vector3 downForce = new UnityEngine.Vector3(0, downValue, 0);
			knockValue.downForce = downForce;

            knockValue.hitTime = hitTime;

            if (GotoHurt(HurtManager.HurtType.KnockFlyOrBack, knockValue)) {
                if (m_hurtManager.m_isUpToFly) {
                    m_hurtManager.m_isLastInCamera = true;
                    m_hurtManager.m_isUpToFly = false;
                }

                if (m_eventManager) {
                    m_eventManager.RespondEvent(EventManager.Event_Type.BeKnockFlyOrBack, attacker.gameObject);
                }
                // The frame and values are kept so damage landing in this same frame is handled by
                // the frame checks in OnApplyDamage and OnApplyToDie.
                m_applyFlyOrUpFrame = Time.frameCount;
                m_applyFlyOrUpHorizontalValue = horizontalValue;
                m_applyFlyOrUpVerticalValue = verticalValue;
                m_applyFlyOrUpDownValue = downValue;
                m_applyFlyOrUpAttacker = attacker;
                m_applyFlyOrUpHitTime = hitTime;

                BufferCareEntryHurtManager(HurtManager.HurtType.KnockFlyOrBack, attacker);
            }
        }

    }

    /// <summary>
    /// Horizontal push only: upForce has no y part, signed by the attacker's forward z.
    /// </summary>
    public void ApplyKnockUp(float horizontalValue, float hitTime, Actor attacker) {
        if (m_hurtManager) {
            KnockForce knockValue = new KnockForce();
            knockValue.attack = attacker.gameObject;

            float forward = attacker.transform.forward.z < 0 ? -1 : 1;
            UnityEngine.Vector3 upForce = new UnityEngine.Vector3(0, 0, forward * horizontalValue);
            knockValue.upForce = upForce;
            
            if (GotoHurt(HurtManager.HurtType.KnockUp, knockValue)) {
                
                m_applyFlyOrUpFrame = Time.frameCount;
                m_applyFlyOrUpHorizontalValue = horizontalValue;
                m_applyFlyOrUpVerticalValue = horizontalValue;
                m_applyFlyOrUpAttacker = attacker;

                BufferCareEntryHurtManager(HurtManager.HurtType.KnockUp, attacker);
            }
        }
    }

    public void ApplyKnockDown(float VerticalValue, float hitTime, Actor attacker) {

    }

    /// <summary>
    /// Runs once per death: the state check stops repeated effects and sounds. A kill from a
    /// knock-fly or knock-back goes straight to DestroySelf; otherwise the die action plays,
    /// collisions are switched off and the actor is destroyed when the die action ends.
    /// </summary>
    private void Die() {
        if (m_state != Actor_State.DIE) {
            ChangeState(Actor_State.DIE);
			
			if (BattleScene.Active) {
				BattleScene.Active.CheckActorCareUnitDead(this);
			}

            GlobalFunction.ProductAnimEffectToObj(gameObject, DieEffectID);

            string sfxName = gameObject.name;
            if (AudioMagnager.Instance != null)
            {
                AudioMagnager.Instance.PlayBattle("die", 1f, sfxName, 1);
            }

			if (m_isFlyOrBackToDie) {
				DestroySelf();
			} else if (m_actionManager.CurrentActionName != Global.ActionDie) {
            	m_actionManager.Play(Global.ActionDie);
                RigibodyDetectCollisions(false);
                m_eventManager.ActionOver += DoActionOver;
			}
        }

    }

    /// <summary>
    /// Unhooks DoActionOver, so neither the end of the die action nor the end of a prepare action
    /// is handled afterwards.
    /// </summary>
    public void SkipPrepare() {
        m_eventManager.ActionOver -= DoActionOver;
    }

    /// <summary>
    /// Schedules BattleShow to run after the given seconds of paused time, with the given action.
    /// </summary>
    public void SetDelayShow(float time, string action) {
        m_delayPrepareTime = time;
        m_showAction = action;
    }

    /// <summary>
    /// Zeroes the animation offset and makes the next ProcessAniOffset do nothing.
    /// </summary>
    public void ResetSkillOffset() {
        m_moveZValue = 0.0f;
        actionOffsetIgnoreFlag = true;
    }

    public void BattleShow(string action) {
        m_showAction = action;
        BattleShow();
    }

    public void SetShowAction(string action) {
        m_showAction = action;
    }

    /// <summary>
    /// Only for player-tagged, enemy-tagged or lord units that have a show action. It starts the
    /// animation-driven move from a zero offset, plays the action and queues its loop: win and lose
    /// have their own loops, and both prepare actions go back to idle.
    /// </summary>
    public void BattleShow() {
        if (tag == Global.TAG_MYSELF || tag == Global.TAG_ENEMY || IsLordModle) {
            if (!string.IsNullOrEmpty(m_showAction)) {
                StartAnimtionRigibodyMove(m_AnimtionRigibodyMoveByForce, true);
                m_actionManager.Play(m_showAction);

                if (m_showAction == Global.ActionWinStart) {
                    m_actionManager.PlayQueuedLoop(Global.ActionWinLoop);
                }else if(m_showAction == Global.ActionLoseStart) {
                    m_actionManager.PlayQueuedLoop(Global.ActionLoseLoop);
                }else if(m_showAction == Global.ActionPrepare1 || m_showAction == Global.ActionPrepare2) {
                    m_actionManager.PlayQueuedLoop(Global.ActionIdle);
                } 
            }
        }
    }

    /// <summary>
    /// Delays BattleShow until the current action's next section ends; DoActionSectionOver unhooks
    /// itself after that single call.
    /// </summary>
    public void SetActionDelayShow(string action) {
        m_showAction = action;
        m_eventManager.ActionSectionOver += DoActionSectionOver;
    }

    /// <summary>
    /// Shared action-over handler. The end of the die action destroys the unit, and the end of a
    /// prepare action switches to the idle loop; any other action leaves the handler attached.
    /// </summary>
    private void DoActionOver(object param) {
        string actionId = (string)param;

        if (actionId == Global.ActionDie) {
            m_eventManager.ActionOver -= DoActionOver;
            DestroySelf();
        } else if (actionId == Global.ActionPrepare1 || actionId == Global.ActionPrepare2) {
            m_eventManager.ActionOver -= DoActionOver;
            m_actionManager.PlayLoop(Global.ActionIdle);
        }
    }

    private void DoActionSectionOver(object param) {
        BattleShow();
        m_eventManager.ActionSectionOver -= DoActionSectionOver;
    }

    /// <summary>
    /// Deactivates the GameObject rather than destroying it. It raises ActorDie (ProcessTryToDie
    /// raises it too), hides the foot mark, effects and HP bar, and tells the spawner. For unit
    /// type 0, the player, it also tells the gate.
    /// </summary>
    public void DestroySelf() {
        isDead = true;

        ResetAnimations();

        m_eventManager.RespondEvent(EventManager.Event_Type.ActorDie, this);
        
		HideFootMark();
        GlobalFunction.DestroyAnimEffects(this);

        if (m_hpObject) {
            m_hpObject.SetActive(false);
        }

        this.gameObject.SetActive(false);
		
		if (Spawner.Active) {
			Spawner.Active.UnitDestroy(this);
		}

        if (BattleScene.Active && m_unitType == 0 && Gate.Active != null){
            Gate.Active.SetPlayerDie();
        }
    }

    /// <summary>
    /// Rewinds every animation state to time 0 and samples it, posing the model at the start of its
    /// clips. m_meshObject must exist.
    /// </summary>
    public void ResetAnimations() {
        Animation animation = m_meshObject.GetComponent<Animation>();
        if (animation) {
            foreach (AnimationState state in animation) {
                state.time = 0;
                animation.Sample();
            }
        }
    }

    private void SkillUpdate() {
        if (m_SkillManager) {
            m_SkillManager.SkillUpdate();
        }
    }

    /// <summary>
    /// Facing is updated first, then one movement mode per physics step in priority order: straight
    /// rigidbody move, animation offset move, scripted jump. Player target positions pass through
    /// FixedPlayerPosition before the body is moved.
    /// </summary>
    private void SkillFixedUpdate() {

        if (m_IsLookAtTarget && m_aiManager != null && m_aiManager.CurrentSkillTarget) {
            Vector3 target = m_aiManager.GetCurrentSkillTargetPostion();

            // Facing is chosen only along z: the unit turns toward lower z when the target is
            // below its own z.
            LookAt2D(Position.z > target.z);

            //在跳时lookat后会覆盖，故需要更新朝向
            m_RigibodyMoveVector3 = transform.forward;
        }

        if (m_RigibodyMove) {
            Vector3 curPos = m_ActorRigBody.position;

            curPos.y = 0;

            // For example, speed 10, damp scale 0.5 and a 0.02 step move 0.1 along the move
            // vector, with y removed.
            Vector3 diffPos = m_RigibodyMoveVector3 * m_RigibodyMoveSpeed * m_dampScal * Time.fixedDeltaTime;
            diffPos.y = 0;
            Vector3 pos2;
            if (m_IsOppositeMove) {
                pos2 = curPos - diffPos;
            } else {
                pos2 = curPos + diffPos;
            }

            if (IsPlayer()) {
                FixedPlayerPosition(ref pos2);
            }
            m_ActorRigBody.MovePosition(pos2);
        } else if (m_AnimtionRigibodyMove && m_AniRgbObj) {
            ProcessAniOffset();
        } else if (m_SkillJump) {
            float skillJumpTime = GetJumpTime(m_SkillHeight, m_SkillSpeed);
            // The jump ends when its countdown runs out, or once 0.5 seconds have passed and the
            // unit is below 0.2 height. Then y snaps to 0 and the current skill ends its jump, or
            // the skill is stopped if there is none.
            if (IsSkillJumpOver(skillJumpTime) || (m_SkillJumpTime > 0.5f && Position.y < 0.2f)) {
                Vector3 deicePos = Position;
                Position = new Vector3(deicePos.x, 0f, deicePos.z);

                Skill s = m_SkillManager.GetCurrentSkill();
                if (s != null)
                    s.EndProgramJump();
				else
					m_SkillManager.StopCurrentSkill();
            } else {
                Position = CountJumpPosition(Position, true, m_SkillHeight, m_SkillSpeed, m_SkillJumpEndPos, m_SkillJumpBeginPos, m_SkillJumpTime, skillJumpTime);
                m_SkillJumpTime += Time.fixedDeltaTime;
            }
        }
    }

    /// <summary>
    /// A value of 0 means not started: the first call seeds the countdown with the full jump time,
    /// and each later call subtracts one physics step until the value is at or below 0.
    /// </summary>
    private bool IsSkillJumpOver(float time) {
        if (m_SkillJumpRemainTime == 0) {
            m_SkillJumpRemainTime = time;
        }

        if (m_SkillJumpRemainTime <= 0) {
            return true;
        }

        m_SkillJumpRemainTime -= Time.fixedDeltaTime;
        return false;
    }

    /// <summary>
    /// Moves the body by the change in attack_offset's local z since the last call, opposite the
    /// unit's forward. For example, local z going from 0.3 to 0.5 moves a unit facing +z by 0.2
    /// toward -z, or in force mode adds a force of 80 toward -z.
    /// </summary>
    private void ProcessAniOffset() {

        if (actionOffsetIgnoreFlag) {
            actionOffsetIgnoreFlag = false;
            return;
        }

        if (m_AniRgbObj) {
            m_lastAniPos = Position;
            float curMoveZValue = m_AniRgbObj.transform.localPosition.z;
            float value = curMoveZValue - m_moveZValue;
            m_moveZValue = curMoveZValue;
            if (m_AnimtionRigibodyMoveByForce) {
                m_ActorRigBody.AddForce(-400 * gameObject.transform.forward * value);
            } else {
                Vector3 tmpPos = m_lastAniPos - gameObject.transform.forward * value;
                tmpPos.y = 0;
                if (IsPlayer()) {
                    FixedPlayerPosition(ref tmpPos);
                }
                m_ActorRigBody.MovePosition(tmpPos);
            }
        }
    }

    public void ClearRigibodyAddForce() {
        m_ActorRigBody.velocity = Vector3.zero;
    }

    /// <summary>
    /// Turns only along z, using the same rule as the SkillFixedUpdate facing.
    /// </summary>
    private void LookAtTarget(UnityEngine.Vector3 targetPos) {
        LookAt2D(Position.z > targetPos.z);
	}
    
    public void RotateTarget(UnityEngine.Vector3 targetPos) {
        LookAt2D(Position.z > targetPos.z);
    }

    private void SkillLateUpdate() {
    }

    private void HurtUpdate() {
        if (m_hurtManager) {
            m_hurtManager.HurtUpdate();
        }
    }

    private void HurtFixedUpdate() {
    }

    private void HurtLateUpdate() {
        if (m_hurtManager) {
            m_hurtManager.HurtLateUpdate();
        }
    }

    private void DieUpdate() {
    }

    private void DieFixedUpdate() {
    }

    private void DieLateUpdate() {
    }

	/// <summary>
	/// Blinks the kept renderer: on for frames 0 to 14 of every 30 and off for frames 15 to 29.
	/// </summary>
	private void DieFlashUpdate() {
		if (DieFlashFlag && DieSkinnedRender != null)
		{
			if (Time.frameCount % 30 < 15)
			{
				DieSkinnedRender.enabled = true;
			}
			else
			{
				DieSkinnedRender.enabled = false;
			}
		}
	}

    private void ControlUpdate() {

    }

	/// <summary>
	/// Heals once per configured delay while the unit is alive and the battle is not paused.
	/// realBeat scales the tick by how far past the delay it fired. For example, with a delay of 5
	/// and a gain factor of 1, a tick at 5.05 s gives realBeat 1.01, so MAX_HP 1000 with HpRecovery
	/// 10 heals 1000 × 1.01 × 1 × 0.1 = 101.
	/// </summary>
	private void HpRecoveryUpdate() {
        if (!ReadyToDie && !BattleScene.Active.IsGamePause()) {
            float delayTime = Global.GetGameConfigFloat(Global.GameConfigType.Damage_Param, 10);
            hpRecoveryTime += Time.deltaTime;
            if (hpRecoveryTime > delayTime) {
                float realBeat = hpRecoveryTime / delayTime;
                float getValue = Global.GetGameConfigFloat(Global.GameConfigType.Damage_Param, 11);
                float recoveryVal = MAX_HP * realBeat * getValue * (HpRecovery / 100);
                CUR_HP += recoveryVal;
                hpRecoveryTime = 0;
            }
        }
	}

    /// <summary>
    /// Unlike HP, SP regeneration is not paused by the battle pause, and the gain is a flat amount
    /// rather than a share of the maximum. For example, realBeat 1, a gain factor of 10 and
    /// SpRecovery 50 add 5 SP, clamped by CUR_SP.
    /// </summary>
    private void SpRecoveryUpdate() {
        if (!ReadyToDie) {
            float delayTime = Global.GetGameConfigFloat(Global.GameConfigType.Damage_Param, 8);
            spRecoveryTime+=Time.deltaTime;
            if (spRecoveryTime > delayTime) {
                float realBeat = spRecoveryTime/delayTime;
                float getValue = Global.GetGameConfigFloat(Global.GameConfigType.Damage_Param, 9);
                float recoveryVal = realBeat * getValue * (SpRecovery / 100);
                CUR_SP +=recoveryVal;
                spRecoveryTime = 0;
            }
        }
    }

    /// <summary>
    /// Replaces the material only on the renderer whose GameObject the viewer marks as the main
    /// skin. Ids outside the list and null entries do nothing.
    /// </summary>
    public void ChangeMaterial(int id) {
        if (m_selectedMaterial != null && id >= 0 && id < m_selectedMaterial.Count) {
            Material turnToMaterial = m_selectedMaterial[id];
            if (turnToMaterial != null) {
                SkinnedMeshRenderer[] skins = GetComponentsInChildren<SkinnedMeshRenderer>();
                foreach (SkinnedMeshRenderer skin in skins) {
                    if (m_animationViewer.m_mainSkinMeshRender == skin.gameObject) {
                        skin.GetComponent<Renderer>().material = turnToMaterial;
                    }
                }
            }
        }
    }

    public void ShowFootMark() {
		if (m_enemyMark) {
			m_enemyMark.SetActive(true);
		}
    }

    public void HideFootMark() {
		if (m_enemyMark) {
			m_enemyMark.SetActive(false);
		}
    }


    #region 频闪
    /// <summary>
    /// While time remains, each frame writes m_flashColor into _AttackColor on the first material
    /// of every child skinned renderer that has that property. At expiry ClearFlash writes black.
    /// </summary>
    private void FlashUpdate() {
        if (m_flashRemainTime > 0) {
            m_flashRemainTime -= Time.deltaTime;
            if (m_flashRemainTime <= 0)
            {
                ClearFlash();
            }
            else
            {
                SkinnedMeshRenderer[] SRarray = GetComponentsInChildren<SkinnedMeshRenderer>();
				foreach (SkinnedMeshRenderer SR in SRarray) {
                    if (SR.GetComponent<Renderer>().materials[0].HasProperty("_AttackColor")) {
                        SR.GetComponent<Renderer>().materials[0].SetColor("_AttackColor", m_flashColor);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Resets _AttackColor to black on every child renderer that has it, and resets flash level and
    /// time.
    /// </summary>
    public void ClearFlash() {
        SkinnedMeshRenderer[] SRarray = GetComponentsInChildren<SkinnedMeshRenderer>();
		foreach (SkinnedMeshRenderer SR in SRarray) {
            if (SR.GetComponent<Renderer>().material.HasProperty("_AttackColor")) {
                SR.GetComponent<Renderer>().material.SetColor("_AttackColor", Color.black);
            }
        }
        m_flashLevel = 0;
        m_flashRemainTime = 0;
    }

    public void SetArtSkinRenderLayer(int layer)
    {
		SkinnedMeshRenderer[] SRarray = GetComponentsInChildren<SkinnedMeshRenderer>();
		foreach (SkinnedMeshRenderer SR in SRarray) {
			SR.gameObject.layer = layer;
		}
    }

    #endregion

	/// <summary>
	/// Unit type codes tested by these checks: 0 player, 1 normal, 2 elite, 3 boss.
	/// </summary>
	public bool IsPlayer() {
		return m_unitType == 0;
	}

    public bool IsNormal() {
        return m_unitType == 1;
    }

	public bool IsPlayerUnitCamp() {
		return m_unitCamp == Global.PlayerUnitCamp;
	}

    public bool IsPerformUnitCamp() {
        return m_unitCamp == Global.PerformUnitCamp;
    }

    public bool IsBoss() {
        return m_unitType == 3;
    }

	public bool IsElite() {
		return m_unitType == 2;
	}

	/// <summary>
	/// Creates the bar the first time it is needed, for battle actors that are not boss, player or
	/// god. While the battle runs and a head node exists, the bar faces the camera above the head
	/// and shows CUR_HP / MAX_HP as long as m_ShowHpTime is positive; otherwise it is hidden.
	/// </summary>
	private void UpdateHp() {
        if (m_hpObject == null && m_isBattleActor && !IsBoss() && !IsPlayer() && !m_isGod) {
            if (BattleScene.Active == null)
            {
                Debug.Log("BattleScene.Active == null");
                return;
            }
            if (gameObject.layer == Global.LAYER_MYSELF || gameObject.layer == Global.LAYER_MYSELF_SPECIAL) {
                m_hpObject = UITools.AddChild(BattleScene.HpPanel, BattleScene.hpBarPrefab);
            } else if (gameObject.layer == Global.LAYER_ENEMY || gameObject.layer == Global.LAYER_ENEMY_SPECIAL) {
                if (IsBoss()) {
                    m_hpObject = UITools.AddChild(BattleScene.HpPanel, BattleScene.hpBarPrefab);
                }

                if (m_hpObject == null && IsElite()) {
                    m_hpObject = UITools.AddChild(BattleScene.HpPanel, BattleScene.hpBarPrefab);
                }

                if (m_hpObject == null) {
                    m_hpObject = UITools.AddChild(BattleScene.HpPanel, BattleScene.hpBarPrefab);
                }
            }

            if (m_hpObject != null) {
                m_hpSlider = m_hpObject.GetComponentInChildren<UnityEngine.UI.Slider>();

                if (m_hpSlider && m_animationViewer) {
                    m_headObj = m_animationViewer.GetNodeObjByName(Global.NodeHeadName);
                }

                // Elites start with their bar visible for a configured time.
                if (IsElite()) {
                    m_ShowHpTime = DataTables.GameConst.EliteHpStartShowTime;
                }
            }
        }


        if (m_hpSlider) {

            if (!BattleScene.Active.BattleHasEnded() && !BattleScene.Active.IsGamePause() && m_headObj != null) {
                if (IsBoss() || ((BattleScene.Active == null || BattleScene.Active.IsShowHpBar) && m_ShowHpTime > 0)) {
                    m_hpObject.transform.rotation = Camera.main.transform.rotation;

                    Vector3 nodePosition = m_headObj.transform.position;
                    // The bar sits 20 percent of the way from the head node toward the camera.
                    m_hpObject.transform.position = nodePosition + (Camera.main.transform.position - nodePosition) * 0.2f;

                    if (!m_hpObject.activeSelf) {
                        m_hpObject.SetActive(true);
                    }

                    m_hpSlider.value = CUR_HP / MAX_HP;
                } else {
                    if (m_hpObject.activeSelf) {
                        m_hpObject.SetActive(false);
                    }
                }
            } else {
                if (m_hpObject.activeSelf) {
                    m_hpObject.SetActive(false);
                }
            }
        }
        // Counts down every frame, shown or not, and can go negative.
        m_ShowHpTime -= Time.deltaTime;
    }

    /// <summary>
    /// Hides the bar and ends its display time; the next damaging hit shows it again.
    /// </summary>
    public void HideHp() {
        if (m_hpObject != null) {
            m_hpObject.SetActive(false);
        }
        m_ShowHpTime = 0;
    }

    public bool ActorIsMySelf() {
        return gameObject.layer == Global.LAYER_MYSELF || gameObject.layer == Global.LAYER_MYSELF_SPECIAL;
    }

    /// <summary>
    /// Plays a three-part speed curve over the damp time, with t the seconds elapsed since the damp
    /// began. For example, with down 0.1, hold 0.2, up 0.1 and scale 0.2: at t = 0.05 the speed is
    /// 1 - 8 × 0.05 = 0.6, from t = 0.1 to 0.3 it is 0.2, and at t = 0.35 it is 1 - 8 × 0.05 = 0.6
    /// again. A buff that controls speed ends the damp by zeroing the timer and flag here rather
    /// than through stopDamp.
    /// </summary>
    private void DampUpdate() {
        if (BufferCareSpeed()) {
            m_slowRemainTime = 0;
            m_isDamp = false;
            return;
        }

        if (m_slowRemainTime > 0) {
            float tempDown = m_slowDownTime;
            float tempLast = m_slowLastTime;
            float tempUp = m_slowUpTime;
            float dampTime = tempDown + tempLast + tempUp;
            float tempSlow = m_slowScale;
            m_slowRemainTime -= Time.deltaTime;

            //加速
            if (m_slowRemainTime >= tempLast + tempUp) {
                float curTime = dampTime - m_slowRemainTime;
                float slopeDown = (tempSlow - 1) / tempDown;
                float offDown = 1;
                float dampScal = slopeDown * curTime + offDown;
                m_actionManager.SetAnimationSpeed(ActionData.Type.Skill, dampScal);
                m_dampScal = dampScal;
                m_isDamp = true;

            //慢速
            } else if (m_slowRemainTime < tempLast + tempUp && m_slowRemainTime >= tempUp) {
                m_actionManager.SetAnimationSpeed(ActionData.Type.Skill, tempSlow);
                m_dampScal = tempSlow;
                m_isDamp = true;

            } else if (m_slowRemainTime < tempUp && m_slowRemainTime >= 0) {
                float curTime = dampTime - m_slowRemainTime;
                float slopeUp = (1 - tempSlow) / tempUp;
                float offUp = 1 - slopeUp * dampTime;


                float dampScal = slopeUp * curTime + offUp;
                m_actionManager.SetAnimationSpeed(ActionData.Type.Skill, dampScal);
                m_dampScal = dampScal;
                m_isDamp = true;
            } else {
                stopDamp();
            }
        } else {
            stopDamp();
        }
    }

    /// <summary>
    /// Puts skill animation speed back to 1 only if a damp was running, then resets the timer and
    /// scale.
    /// </summary>
    public void stopDamp() {
        if (m_isDamp) {
            m_actionManager.SetAnimationSpeed(ActionData.Type.Skill, 1);
        }
        m_slowRemainTime = 0;
        m_dampScal = 1;
        m_isDamp = false;
    }

    /// <summary>
    /// Starts the configured hit flash when high effects are enabled, unless a colored flash of
    /// level 2 is running.
    /// </summary>
    public void FlashActor(object param) {
        if (GlobalFunction.IsNeedHightEffect() && m_flashLevel <= 1) {
            m_flashRemainTime = DataTables.GameConst.HitFlashTime;
            m_flashColor = DataTables.GameConst.HitFlashColor;
        }
    }

    /// <summary>
    /// Looks up a public field named colorName on GameConst by reflection and casts it to Color, so
    /// the name must match an existing Color field exactly. The level of 2 keeps hit flashes from
    /// overriding it.
    /// </summary>
    public void FlashActorWithColor(string colorName, float flashTime) {
        Debug.Log(colorName);
        UnityEngine.Color flashColor = Color.black;
        flashColor = (Color)DataTables.GameConst.GetType().GetField(colorName).GetValue(DataTables.GameConst);
        this.m_flashColor = flashColor;
        m_flashRemainTime = flashTime;
        m_flashLevel = 2;
    }

    public bool IsNeedRemoveFlashColor() {
        return m_isNeedRemove;
    }
    /// <summary>
    /// Sets a tiny remaining time, so the next FlashUpdate calls ClearFlash.
    /// </summary>
    public void RemoveFlashColor() {
        if (m_isNeedRemove) {
            m_flashRemainTime = 0.001f;
            m_isNeedRemove = false;
            m_flashLevel = 0;
        }
    }

    public void SetFlashColorNeedRemove() {
        m_isNeedRemove = true;
    }

    public void ScaleActor(float scale) {
    }

    /// <summary>
    /// Event handler; param must be the attacker's GameObject.
    /// </summary>
    private void ActorBeHit(object param) {
        GameObject attackObj = (GameObject)param;
        if (GotoHurt(HurtManager.HurtType.Hit, attackObj)) {
            Actor attackActor = attackObj.GetComponent<Actor>();
            BufferCareEntryHurtManager(HurtManager.HurtType.Hit, attackActor);
        }
    }

    /// <summary>
    /// param1 is parsed as the force, and text that does not parse leaves 0. The unit flashes
    /// before the tiny hit is tried.
    /// </summary>
    public void ActorBeTinyHit(object param, string param1, string param2) {
        FlashActor(param);
        TinyHitParam tinyHitParam = new TinyHitParam();
        tinyHitParam.attack = (GameObject)param;
        if (param2.Equals("1")) {
            tinyHitParam.isNeedFaceObj = false;
        } else {
            tinyHitParam.isNeedFaceObj = true;
        }
        float.TryParse(param1, out tinyHitParam.force);
        if (GotoHurt(HurtManager.HurtType.TinyHit, tinyHitParam)) {
            Actor attackActor = tinyHitParam.attack.GetComponent<Actor>();
            BufferCareEntryHurtManager(HurtManager.HurtType.TinyHit, attackActor);
        }
    }

    /// <summary>
    /// Skill-hit handler. It loads the damp row, restarts the damp curve for its full length, and
    /// briefly suspends the hit target. Without a row, any damp stops. While m_slowRemainFlag is
    /// cleared, hits are ignored.
    /// </summary>
    public void SlowAttackAnimSpeed(object param) {
        if (m_slowRemainFlag) {
            Tab_SkillDamp dampTab = TableManager.GetSkillDampByID(m_DampId);
            if (dampTab != null) {
                m_slowScale = dampTab.ScaleValue;
                m_slowDownTime = dampTab.DownTime;
                m_slowLastTime = dampTab.LastTime;
                m_slowUpTime = dampTab.UpTime;
                m_slowRemainTime = m_slowDownTime + m_slowLastTime + m_slowUpTime;
                GameObject targetObj = (GameObject)param;
                if (targetObj != null) {
                    Actor targetActor = targetObj.GetComponent<Actor>();
                    if (targetActor != null && !targetActor.IsPlayer() && !targetActor.m_actionManager.IsSuspend()) {
                        // The target's action is suspended after the slow-down time and resumed
                        // after slow-down plus hold; for example, down 0.1 and hold 0.2 give 0.1 s
                        // and 0.3 s. Players and targets already suspended are left alone.
                        targetActor.Invoke("StartSuspend", m_slowDownTime);
                        targetActor.Invoke("EndSuspend", m_slowDownTime + m_slowLastTime);
                    }
                }
            } else {
                m_slowRemainTime = 0;
                stopDamp();
            }
        }
    }

    public void StartSuspend() {
        m_actionManager.Suspend();
    }

    public void EndSuspend() {
        m_actionManager.Resume();
    }

    public void CloseSlowAttackAnimSpeed() {
        m_DampId = 0;
        m_slowRemainTime = 0;
        m_slowRemainFlag = false;
    }

    public void OpenSlowAttackAnimSpeed(int dampId) {
        m_slowRemainFlag = true;
        m_DampId = dampId;
    }

    public void PlaySFX(object param) {
    }

    public void PlaySFX2D(object param) {
    }

    #region Skill
    /// <summary>
    /// Refused while dying or hurt. On success, SP is charged for command indexes above 0, an
    /// on-use event is raised, and the state becomes SKILL.
    /// </summary>
    public SkillManager.UseSkillResult UseCommandSkill(int id, Actor target, bool needPublicCd = false) {
        if (ReadyToDie || m_state == Actor_State.HURT) {
            return SkillManager.UseSkillResult.SKILL_DISABLE;
        }
        SkillManager.UseSkillResult result = m_SkillManager.UseCommandSkill(id, target, needPublicCd);
        if (result == SkillManager.UseSkillResult.SKILL_USE_OK) {
            int commandIndex = m_aiManager.GetCommandSkillIndexBySkillId(id);
            if (commandIndex > 0) {
                CostSp(this, commandIndex, false);
            }
            m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnUseSkill, id);
            if (DebugController.Inst.skillDebug && IsPlayer()) {
                Debug.Log("UseCommandSkill:" + Time.frameCount);
            }
            ChangeState(Actor_State.SKILL);
        }
        return result;
    }

    public SkillManager.UseSkillResult UseSkill(int id, Actor target) {
        return UseSkill(id, target, false, false);
    }

    /// <summary>
    /// Same flow as UseCommandSkill, with the public-cooldown and ignore-cooldown options passed to
    /// the skill manager.
    /// </summary>
    public SkillManager.UseSkillResult UseSkill(int id, Actor target, bool isNeedPublicCd, bool ignoreCurCD = false) {
        if (ReadyToDie || m_state == Actor_State.HURT) {
            return SkillManager.UseSkillResult.SKILL_DISABLE;
        }
        SkillManager.UseSkillResult result = m_SkillManager.UseSkill(id, target, isNeedPublicCd, ignoreCurCD);
        if (result == SkillManager.UseSkillResult.SKILL_USE_OK) {
            int commandIndex = m_aiManager.GetCommandSkillIndexBySkillId(id);
            if (commandIndex > 0) {
                CostSp(this, commandIndex, false);
            }
            m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnUseSkill, id);
            ChangeState(Actor_State.SKILL);
        }
        return result;
    }

    public SkillManager.UseSkillResult CanUseSkill(int id) {
        if (ReadyToDie) {
            return SkillManager.UseSkillResult.SKILL_DISABLE;
        }
        SkillManager.UseSkillResult result = m_SkillManager.CanUseSkill(id);
        return result;
    }

    public float GetSkillTotalCD(int skillId) {
        return 0f;
    }

    public float GetSkillCurCD(int skillId) {
        return 0f;
    }

    public void ModifySkillCD(int skillMark, float time) {
        if (m_SkillManager != null) {
            m_SkillManager.ModifySkillCD(skillMark, time);
        }
    }

    public void StopCurActiveSkill() {
        m_SkillManager.StopCurrentSkill();
    }

    public int GetCurActiveSkillID() {
        return m_SkillManager.GetCurrentSkillId();
    }

    /// <summary>
    /// Destroys every pooled loop effect and empties the pool.
    /// </summary>
    private void ClearAllSkillEffectPool() {
        for (int i = 0; i < SkillLoopEffectPool.Count; i++) {
            Destroy(SkillLoopEffectPool[i]);
        }
        SkillLoopEffectPool.Clear();
    }

    /// <summary>
    /// Handles the end of a skill: clears the break flag, the layer change and this actor's skill
    /// handlers, weapon boxes, loop effects, blade trail, auto-skill state and pooled effects, then
    /// enters AI. It is also called directly with an empty string to cancel an auto chain.
    /// </summary>
    private void SkillOver(object param) {
        IsBreakSkill = false;
        m_hurtManager.ChangeLayerToNormal();
        m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.SkillOver, this);
        m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.SkillStop, this);
        m_animationViewer.DisactiveAllWeaponBox();
        m_animationViewer.ClearLoopEffect();
        m_animationViewer.ClearBladeTrail();
        ClearAutoSkillState();
        ClearAllSkillEffectPool();
        EnterMainState();
    }

    /// <summary>
    /// Same cleanup as SkillOver except the break flag and blade trail, and it stays in the current
    /// state.
    /// </summary>
    private void SkillStop(object param) {
        m_hurtManager.ChangeLayerToNormal();
        m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.SkillOver, this);
        m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.SkillStop, this);
        m_animationViewer.DisactiveAllWeaponBox();
        m_animationViewer.ClearLoopEffect();
        ClearAutoSkillState();
        ClearAllSkillEffectPool();
    }

    public void CloseAllWeaponBox() {
        if (m_animationViewer != null) {
            m_animationViewer.DisactiveAllWeaponBox();
        }
    }
    #endregion

    #region State
    /// <summary>
    /// Refused during pause, and during a skill the skill manager marks as rigid body. The
    /// &amp;&amp; binds tighter than ||, so pause alone is enough. Otherwise the hurt manager
    /// decides, and acceptance moves the unit to HURT.
    /// </summary>
    private bool GotoHurt(HurtManager.HurtType type, object param) {
        if (m_state == Actor_State.SKILL && m_SkillManager && m_SkillManager.IsCurSkillIsRigidBody() || BattleScene.Active.IsGamePause()) {
            return false;
        }
        if (m_hurtManager.OnEventHurt(type, param)) {
            ChangeState(Actor_State.HURT);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Removes this actor's hurt handlers, then replays the show after battle end or returns to AI.
    /// </summary>
    private void HurtStop(object param) {
        m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.HurtOver, this);
        m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.HurtStop, this);
        if (BattleScene.Active && BattleScene.Active.BattleHasEnded()) {
            BattleShow();
        } else {
            EnterMainState();
        }
    }

    /// <summary>
    /// m_hurtResetFlag gets a distinct value in each branch. A knock that ends in death calls Die;
    /// after battle end the show replays; otherwise the unit returns to AI.
    /// </summary>
    public void HurtOver(object param) {
        m_hurtManager.m_hurtResetFlag = 21;
        HurtManager.HurtType hurtType = (HurtManager.HurtType)(int)param;
        if (hurtType == HurtManager.HurtType.KnockFlyOrBackToDie || hurtType == HurtManager.HurtType.KnockUpToDie) {
            m_hurtManager.m_hurtResetFlag = 22;
            Die();
            m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.HurtOver, this);
            m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.HurtStop, this);
        } else if (BattleScene.Active && BattleScene.Active.BattleHasEnded()) {
            m_hurtManager.m_hurtResetFlag = 23;
            BattleShow();
            m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.HurtOver, this);
            m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.HurtStop, this);
        } else {
            m_hurtManager.m_hurtResetFlag = 24;
            // EnterMainState fails while paused, so the handlers stay attached and a later
            // HurtOver can try again.
            if (EnterMainState()) {
                m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.HurtOver, this);
                m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.HurtStop, this);
            }
        }
    }

    public bool HasDebuffType(int debuffTypeId) {
        return false;
    }

    /// <summary>
    /// Refused during pause except for DIE. The old state's exit work runs first, then the new
    /// state's entry work, and m_state is stored last so the exit code still sees the old value.
    /// </summary>
    private bool ChangeState(Actor_State state) {
        if (BattleScene.Active && BattleScene.Active.IsGamePause() && state != Actor_State.DIE) {
            return false;
        }

        if (DebugController.Inst.skillDebug && IsPlayer()) {
            Debug.Log("ChangeState:" + Time.frameCount + " From: " + m_state.ToString() + "To :" + state.ToString());
        }

        switch (m_state) {
            case Actor_State.BORN:
                break;
            case Actor_State.AI:
                if (m_aiManager) {
                    if (state == Actor_State.DIE) {
                        m_aiManager.Interrput();
                    } else {
                        m_aiManager.Suspend();
                    }
                }
                if (m_movementManager) {
                    if (state == Actor_State.DIE) {
                        m_movementManager.Interrupt();
                    } else {
                        m_movementManager.Suspend();
                    }
                }
                break;
            case Actor_State.SKILL:
                // Moving from SKILL to SKILL keeps the running skill, but the damp, weapon boxes
                // and queued input skill are still reset.
                if (state != Actor_State.SKILL) {
                    m_SkillManager.StopCurrentSkill();
                }
                stopDamp();
                CloseSlowAttackAnimSpeed();
                CloseAllWeaponBox();
                ClearMoveZValue();
                InputSkillId = -1;
                InputSkillIndex = -1;
                InputSkillName = string.Empty;
                break;
            case Actor_State.HURT:
                break;
            case Actor_State.DIE:
                break;
            case Actor_State.CONTROL:
                m_movementManager.Suspend();
                break;
            default:
                break;
        }

        m_lastState = m_state;

        switch (state) {
            case Actor_State.BORN:
                break;
            case Actor_State.AI:
                if (!m_isReadyTodie) {
                    if (m_aiManager) {
                        m_aiManager.Resume();
                    }
                    if (m_movementManager) {
                        // A player with no input is set to idle before movement resumes, so an
                        // earlier move does not carry on.
                        if (PlayerControl && m_ControlHeroSpeed == Vector2.zero) {
                            m_movementManager.StayIdle(Mathf.Infinity);
                        }
                        m_movementManager.Resume();
                    }
                }
                RigibodyConstaint_Freeze_Normal();
                break;
            case Actor_State.SKILL:
                InputSkillId = -1;
                InputSkillIndex = -1;
                InputSkillName = string.Empty;
                if (m_movementManager != null) {
                    m_movementManager.Suspend();
                }
                // The skill handlers are attached on every entry into SKILL; SkillOver and
                // SkillStop remove them.
                if (m_eventManager != null) {
                    m_eventManager.SkillOver += SkillOver;
                    m_eventManager.SkillStop += SkillStop;
                }
                RigibodyConstaint_Freeze_Skill();
                break;
            case Actor_State.HURT:
                if (m_movementManager) {
                    // Dread keeps movement running. Knock-fly and knock-up also move the unit to a
                    // special layer.
                    if (m_hurtManager.CurType == HurtManager.HurtType.Dread) {
                        m_movementManager.Resume();
                    } else {
                        m_movementManager.Suspend();
                    }
                    if (m_hurtManager.CurType == HurtManager.HurtType.KnockFlyOrBack || m_hurtManager.CurType == HurtManager.HurtType.KnockUp) {
                        m_hurtManager.ChangeLayerToSpecial();
                    }
                }
                m_eventManager.HurtOver += HurtOver;
                m_eventManager.HurtStop += HurtStop;
                break;
            case Actor_State.DIE:
                RigibodyConstaint_Freeze_Normal();
                break;
            case Actor_State.CONTROL:
                m_movementManager.Resume();
                m_aiManager.Suspend();
                RigibodyConstaint_Freeze_Normal();
                break;
            default:
                break;
        }

        m_state = state;
        return true;
    }

    /// <summary>
    /// Skill and Up lock x, y and rotation. Skill_Jump and Fly leave y free for vertical motion.
    /// Normal locks everything for players and x, y and rotation for others.
    /// </summary>
    public void RigibodyConstaint_Freeze_Skill() {
        if (m_ActorRigBody) {
            m_ActorRigBody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
        }
    }

    public void RigibodyConstaint_Freeze_Skill_Jump() {
        if (m_ActorRigBody) {
            m_ActorRigBody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotation;
        }
    }

    public void RigibodyConstaint_Freeze_Normal() {
        if (m_ActorRigBody) {
            if (IsPlayer()) {
                m_ActorRigBody.constraints = RigidbodyConstraints.FreezeAll;
            } else {
                m_ActorRigBody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
            }
        }
    }

    public void RigibodyConstaint_Freeze_Fly() {
        if (m_ActorRigBody) {
            m_ActorRigBody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezeRotation;
        }
    }

    public void RigibodyConstaint_Freeze_Up() {
        if (m_ActorRigBody) {
            m_ActorRigBody.constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotation;
        }
    }

    public void RigibodyDetectCollisions(bool state) {
        if (m_ActorRigBody) {
            m_ActorRigBody.detectCollisions = state;
        }
    }

    public Actor_State GetActorState() {
        return m_state;
    }

    public Actor_State GetActorLastState() {
        return m_lastState;
    }

    /// <summary>
    /// Ignored while hurt.
    /// </summary>
    public void ControlHeroMove() {
        if (m_state != Actor_State.HURT) {
            ChangeState(Actor_State.CONTROL);
        }
    }

    public bool EnterMainState() {
        return ChangeState(Actor_State.AI);
    }
    #endregion

    #region Buffer
    /// <summary>
    /// Destroys every buff in both lists, then empties them.
    /// </summary>
    public void ClearAllBuffer() {
        foreach (Buffer buffer in m_buffList) {
            if (buffer != null) {
                buffer.Destroy();
            }
        }
        foreach (Buffer buffer in m_passivityBuffList) {
            if (buffer != null) {
                buffer.Destroy();
            }
        }
        m_buffList.Clear();
        m_passivityBuffList.Clear();
    }

    /// <summary>
    /// Rejects the buff while dying, without a table row or sender, when the viewer has no node
    /// named by the row, or when the group is immune. The first buff in the same group decides the
    /// outcome: same id and stackable adds layers; lower priority is replaced; equal priority with
    /// refresh enabled refreshes; anything else rejects. With no same-group buff, a new one is
    /// attached to the first node.
    /// </summary>
    public Buffer AddBuffer(int bufferId, int layerNum, GameObject Sender, ActorData actorData = null) {
        if (ReadyToDie) {
            return null;
        }

        Tab_Buffer bufferTab = DataTables.GetBufferData(bufferId);
        if (bufferTab == null || Sender == null) {
            return null;
        }

        List<GameObject> nodeList = null;
        if (m_animationViewer != null) {
            nodeList = m_animationViewer.GetNodeListByName(bufferTab.NodeName);
        }
        if (nodeList == null || nodeList.Count <= 0) {
            return null;
        }

        bool isImmune = false;
        for (int i = 0; i < m_InvalidBufferGroupIds.Count; i++) {
            if (m_InvalidBufferGroupIds[i] == bufferTab.BuffGroupID) {
                isImmune = true;
            }
        }
        isImmune = isImmune || BufferCareImmuneGroupIdBuff(bufferTab.BuffGroupID);
        if (isImmune) {
            int layer = Global.LAYER_MYSELF;
            if (!ActorIsMySelf()) {
                layer = Global.LAYER_ENEMY;
            }
            GlobalFunction.CreateAndShowBattleInfoText(this, string.Empty, 5, layer);
            return null;
        }

        // A sender that is neither an actor nor a bullet falls back to actorData's owner, and the
        // buff is rejected if there is none.
        Actor senderActor = Sender.GetComponent<Actor>();
        Bullet senderBullet = Sender.GetComponent<Bullet>();
        if (senderActor == null && senderBullet == null) {
            senderActor = actorData.m_ownerActor;
            if (senderActor == null) {
                return null;
            }
        }

        if (actorData == null) {
            if (senderActor != null) {
                actorData = GlobalFunction.CreateActorData(senderActor, null, Global.INVALID_SKILL_ID, 0, 0);
            } else if (senderBullet != null) {
                actorData = senderBullet.GetActorData();
            }
        }

        GameObject node = nodeList[0];
        int groupId = bufferTab.BuffGroupID;
        Buffer newBuffer = null;
        foreach (Buffer buffer in m_buffList) {
            if (buffer != null && buffer.BUFFER_GROUP_ID == groupId) {
                if (buffer.BUFFER_ID == bufferId && buffer.MAX_LAYER_COUNT > 0) {
                    buffer.AddLayerCount(layerNum);
                    return buffer;
                }
                if (buffer.PRIORITY < bufferTab.Priority) {
                    buffer.Destroy();
                    // m_buffList changes inside the foreach but the method returns at once, so the
                    // enumerator is never advanced after the change.
                    m_buffList.Remove(buffer);
                    newBuffer = node.AddComponent<Buffer>();
                    newBuffer.InitBuffer(bufferId, layerNum, this, Sender, actorData, node);
                    m_buffList.Add(newBuffer);
                    newBuffer.AddBufferSuceefull();
                    return newBuffer;
                }
                if (buffer.PRIORITY == bufferTab.Priority && bufferTab.SamePriorityRefresh == 1) {
                    buffer.BufferRefreshTime();
                    return buffer;
                }
                return null;
            }
        }

        newBuffer = node.AddComponent<Buffer>();
        newBuffer.InitBuffer(bufferId, layerNum, this, Sender, actorData, node);
        m_buffList.Add(newBuffer);
        newBuffer.AddBufferSuceefull();
        // A new buff may lower MAX_HP, so current HP is clamped again.
        if (CUR_HP > MAX_HP) {
            CUR_HP = MAX_HP;
        }
        return newBuffer;
    }

    public void DelBufferFromList(Buffer delBuffer) {
        m_buffList.Remove(delBuffer);
    }

    /// <summary>
    /// Removes removeNum layers from every buff in the group. Buffs left with 0 layers are
    /// destroyed and dropped after the loop, so the list does not change while it is indexed. HP is
    /// clamped afterwards since MAX_HP may fall.
    /// </summary>
    public void RemoveBufferWithGroupId(int GroupId, int removeNum = 0) {
        List<Buffer> removeList = new List<Buffer>();
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null && buffer.BUFFER_GROUP_ID == GroupId) {
                buffer.RemoveLayerCount(removeNum, false);
                if (buffer.LAYER_COUNT == 0) {
                    removeList.Add(buffer);
                    buffer.Destroy();
                }
            }
        }
        for (int i = 0; i < removeList.Count; i++) {
            m_buffList.Remove(removeList[i]);
        }
        if (CUR_HP > MAX_HP) {
            CUR_HP = MAX_HP;
        }
    }

    /// <summary>
    /// Returns the first buff of the group in list order, or null.
    /// </summary>
    public Buffer GetBufferByGourpId(int GroupId) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null && buffer.BUFFER_GROUP_ID == GroupId) {
                return buffer;
            }
        }
        return null;
    }

    public bool CheckHaveGourpIdBuffer(int GroupId) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null && buffer.BUFFER_GROUP_ID == GroupId) {
                return true;
            }
        }
        return false;
    }

    public void DotDetonateEffect(int groupId, int removeNum) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null && buffer.BUFFER_GROUP_ID == groupId) {
                buffer.DotDetonateEffect(removeNum);
            }
        }
    }

    /// <summary>
    /// Destroys and removes every buff of the sub type, collecting them first so the list does not
    /// change while it is indexed.
    /// </summary>
    public void RemoveBufferWithSubType(int subType) {
        List<Buffer> removeList = new List<Buffer>();
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null && (int)buffer.BUFFER_SUB_TYPE == subType) {
                removeList.Add(buffer);
                buffer.Destroy();
            }
        }
        for (int i = 0; i < removeList.Count; i++) {
            m_buffList.Remove(removeList[i]);
        }
    }

    /// <summary>
    /// Sums each buff's contribution and adds the base. For example, base 100 with buffs giving +20
    /// and -5 returns 115; with no buffs the base comes back unchanged.
    /// </summary>
    public float GetAttribute(float baseValue, ActorAttribute type) {
        float addValue = 0f;
        foreach (Buffer buffer in m_buffList) {
            if (buffer != null) {
                addValue += buffer.ProcessBufferCareAttribute(baseValue, type);
            }
        }
        float result = addValue + baseValue;
        return result;
    }

    /// <summary>
    /// Passes the remaining damage through each buff's shield in list order and stops once nothing
    /// is left.
    /// </summary>
    public float FixByShield(float damage, float effect) {
        float result = damage;
        foreach (Buffer buffer in m_buffList) {
            if (buffer != null) {
                result = buffer.ProcessBufferCareShield(result, effect);
                if (result <= 0) {
                    break;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Each buff subtracts its offset from the remaining damage. For example, 100 damage against
    /// offsets of 30 and then 80 becomes 70 and then stops at -10.
    /// </summary>
    public float FixByOffset(float damage) {
        float result = damage;
        foreach (Buffer buffer in m_buffList) {
            if (buffer != null) {
                result -= buffer.BufferOffsetDamage(result);
                if (result <= 0) {
                    break;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// This method and the Buffer*Trigger and BufferCare* methods below pass an event to every
    /// non-null buff in list order; the bool-returning ones differ in whether they stop at the
    /// first true.
    /// </summary>
    public void BufferMeleeHitTrigger(Actor hitActor, int skillMark) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null) {
                buffer.ProcessBufferCareMeleeHit(this, hitActor, skillMark);
            }
        }
    }

    public void BufferMeleeDamageTrigger(Actor attackActor, int skillMark) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null) {
                buffer.ProcessBufferCareMeleeDamage(this, attackActor, skillMark);
            }
        }
    }

    public void BufferBeCritTrigger(Actor attackActor, int skillMark) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null) {
                buffer.ProcessBufferCareBeCrit(this, attackActor, skillMark);
            }
        }
    }

    public void BufferCritTrigger(Actor hitActor, int skillMark) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null) {
                buffer.ProcessBufferCareCrit(this, hitActor, skillMark);
            }
        }
    }

    public void BufferUserCommondSkillTrigger(int skillMark) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null) {
                buffer.ProcessBufferCareActorUseCommondSkill(this, skillMark);
            }
        }
    }

    public void BufferCareUnitCreate(Actor createActor) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null) {
                buffer.ProcessBufferCareActorCreate(createActor);
            }
        }
    }

    public void BufferCareUnitDead(Actor deadActor) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null) {
                buffer.ProcessBufferCareActorDead(deadActor);
            }
        }
    }

    /// <summary>
    /// True as soon as any buff makes the group immune.
    /// </summary>
    public bool BufferCareImmuneGroupIdBuff(int groupId) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null && buffer.BufferCareImmuneGroupIdBuff(groupId)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Each buff may change the cost through the ref parameter. The return value is always false,
    /// so callers rely on the adjusted cost.
    /// </summary>
    public bool BufferCareSkillCostSp(ref int fixCostSp, int skillMark) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null) {
                buffer.BufferCareSkillCostSp(ref fixCostSp, skillMark);
            }
        }
        return false;
    }

    public void BufferCareEntryHurtManager(HurtManager.HurtType type, Actor AttackActor) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null) {
                buffer.BufferCareEntryHurtManager(type, AttackActor);
            }
        }
    }

    /// <summary>
    /// Every buff is asked even after one returns true, so each can react to the deadly hit.
    /// </summary>
    public bool BufferCareDeadHit(Actor AttackActor) {
        bool isCare = false;
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null && buffer.BufferCareDeadHit(AttackActor)) {
                isCare = true;
            }
        }
        return isCare;
    }

    public void BufferCareAddGroupIdBuffer(int groupId, Actor sender) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null) {
                buffer.BufferCareAddGroupIdBuffer(groupId, sender);
            }
        }
    }

    public void BufferCareHpChangeBuffer(float lastHp, float curHp) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null) {
                buffer.BufferCareHpChangeBuffer(lastHp, curHp);
            }
        }
    }

    public void BufferCareDoFunction(int functionId) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null) {
                buffer.BufferCareDoFunction(functionId);
            }
        }
    }

    public void BufferCareCombo(int comboNum) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null) {
                buffer.BufferCareCombo(comboNum);
            }
        }
    }

    /// <summary>
    /// True if any buff controls move or skill speed; DampUpdate then cancels its own damp.
    /// </summary>
    public bool BufferCareSpeed() {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null) {
                if (buffer.BufferCareMoveSpeed() || buffer.BufferCareSkillSpeed()) {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// With an attacker, a god buff protects unless the attacker's current skill has
    /// IsCanAtcDownActor equal to 1. Without an attacker, or without a skill row, any god buff
    /// protects.
    /// </summary>
    public bool BufferCareGod(Actor actor = null) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null) {
                if (actor != null) {
                    int skillId = actor.m_SkillManager.GetCurrentSkillId();
                    Tab_Skill skillTab = TableManager.GetSkillByID(skillId);
                    if (skillTab != null) {
                        if (buffer.IsBufferCareGod() && skillTab.IsCanAtcDownActor != 1) {
                            return true;
                        }
                    } else if (buffer.IsBufferCareGod()) {
                        return true;
                    }
                } else if (buffer.IsBufferCareGod()) {
                    return true;
                }
            }
        }
        return false;
    }

    public bool BufferCareAvoidStatus(HurtManager.HurtType type) {
        for (int i = 0; i < m_buffList.Count; i++) {
            Buffer buffer = m_buffList[i];
            if (buffer != null && buffer.IsBufferCareAvoidStatus(type)) {
                return true;
            }
        }
        return false;
    }
    #endregion

    #region 缩放
    /// <summary>
    /// Takes only the target scale; the effect always runs for 10 seconds.
    /// </summary>
    public void SetScale(float scale, float time) {
        m_finalScale = scale;
        m_timeScale = 10;
    }

    /// <summary>
    /// For example, with m_speedScale 0.5 and a target of 2, the scale rises from 1 and reaches 2
    /// after about 2 seconds, holds until 1 second is left, shrinks by 0.5 per second in that last
    /// second, and snaps to 1 at the end.
    /// </summary>
    public void ScaleUpdate() {
        if (m_timeScale <= 0) {
            return;
        } else {
            m_timeScale -= Time.deltaTime;
            if (m_timeScale <= 0) {
                transform.localScale = new UnityEngine.Vector3(1, 1, 1);
                m_finalScale = 1;
            } else if (m_timeScale >= 1) {
                float scal = transform.localScale.y + m_speedScale * Time.deltaTime;
                if (scal > m_finalScale) {
                    scal = m_finalScale;
                }
                transform.localScale = new UnityEngine.Vector3(scal, scal, scal);
            } else {
                float scal = transform.localScale.y - m_speedScale * Time.deltaTime;
                if (scal < 1) {
                    scal = 1;
                }
                transform.localScale = new UnityEngine.Vector3(scal, scal, scal);
            }
        }
    }

    #endregion

    #region 顿帧开关
    /// <summary>
    /// Hit-stop. It does nothing in DIE or during knock-fly or knock-up. Otherwise it suspends the
    /// AI (in AI state), movement and action, resetting the action manager before suspending it,
    /// and locks all position axes and rotation.
    /// </summary>
    public void FreezeBegin() {
        switch (m_state) {
            case Actor_State.BORN:
                break;
            case Actor_State.AI:
                m_aiManager.Suspend();
            break;
            case Actor_State.SKILL:
            break;
            case Actor_State.HURT: {
                if (m_hurtManager.CurType == HurtManager.HurtType.KnockFlyOrBack ||
                    m_hurtManager.CurType == HurtManager.HurtType.KnockUp) {
                    return;
                }
            }
            break;
            case Actor_State.DIE:
                return;
            default:
                break;
        }
        if (m_movementManager) {
            m_movementManager.Suspend();
        }
        m_actionManager.Reset();
        m_actionManager.Suspend();
        GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ |
                                                RigidbodyConstraints.FreezePositionX | 
                                                RigidbodyConstraints.FreezePositionY |
                                                RigidbodyConstraints.FreezeRotation;

        m_isFreeze = true;
    }
	
	/// <summary>
	/// Runs once per life, guarded by ReadyToDie. It removes the unit from the battle lists,
	/// reports NPC deaths unless the unit is disappearing, stops sound, clears buffs, and resumes a
	/// suspended action so the die action can play. It also raises ActorDie and hides boss info.
	/// Die itself follows at the next LateUpdate.
	/// </summary>
	public void ProcessTryToDie(bool isDisappear = false) {
		if (!ReadyToDie) {
			ReadyToDie = true;

            if (BattleScene.Active) {
                BattleScene.Active.RemoveActorObj(gameObject, this);
            }

			if (m_unitType == 0) {

			} else if (BattleScene.Active&& !isDisappear) {
				BattleScene.Active.NpcDie(this);
            }

            StopLoopSfx();

            ClearAllBuffer();

			if (m_actionManager) {
				m_actionManager.Resume();
			}

            m_eventManager.RespondEvent(EventManager.Event_Type.ActorDie, this);
            HideBossInfo();

            if (RefreshDeviceManager.Active) {
                RefreshDeviceManager.Active.CheckCloseOrFinishForce();
            }
		}
	}

	/// <summary>
	/// Death path without the NPC death report.
	/// </summary>
	public void Disappear() {
        ProcessTryToDie(true);
	}

    /// <summary>
    /// Restores Normal constraints, not the skill or fly ones. During pause it stops after clearing
    /// the flag, leaving the managers suspended; otherwise it resumes movement and action, and AI
    /// too in AI state.
    /// </summary>
    public void FreezeEnd() {
        if (!m_isFreeze)
            return;
        RigibodyConstaint_Freeze_Normal();
        m_isFreeze = false;
        if (BattleScene.Active && BattleScene.Active.IsGamePause()) {
            return;
        }
        switch (m_state) {
            case Actor_State.BORN:
                break;
            case Actor_State.AI:
                m_aiManager.Resume();
                m_movementManager.Resume();
                break;
            case Actor_State.SKILL:
                break;
            case Actor_State.HURT:
                break;
            case Actor_State.DIE:
                break;
            default:
                break;
        }
        if (m_movementManager) {
            m_movementManager.Resume();
        }
        m_actionManager.Resume();
    }

    /// <summary>
    /// Other damp types return the shared object with whatever values the last Slash or Smash call
    /// left.
    /// </summary>
    public DampParam GetDampParam () {
        switch (m_weaponDamp) {
			case GlobalConst.DampType.SlashDamp:{
                    dampParam.SlowDownTime = DataTables.GameConst.SlashSlowDownTime;
                    dampParam.SlowLastTime = DataTables.GameConst.SlashSlowLastTime;
                    dampParam.SlowScale = DataTables.GameConst.SlashSlowScale;
                    dampParam.SlowUpTime = DataTables.GameConst.SlashSlowUpTime;
                }
                break;
			case GlobalConst.DampType.SmashDamp:{
                    dampParam.SlowDownTime = DataTables.GameConst.SmashSlowDownTime;
                    dampParam.SlowLastTime = DataTables.GameConst.SmashSlowLastTime;
                    dampParam.SlowScale = DataTables.GameConst.SmashSlowScale;
                    dampParam.SlowUpTime = DataTables.GameConst.SmashSlowUpTime;
                }
                break;
            default:
                break;
        }
        return dampParam;
    }

    #endregion

	#region 带入公式的hp scale
    /// <summary>
    /// Adds a scaled share of the hit and returns true each time the total reaches m_threshold. For
    /// example, with baseValue 10: LiLiang 10 against YingGong 10 gives 1 and FaJin 10 against
    /// NeiGong 30 gives 0.5, so battleValue is 0.75.
    /// </summary>
    public bool AddBeHitHp(float hitHp, ActorData attackData, Actor accepter) {
        float baseValue = Global.GetGameConfig(Global.GameConfigType.Damage_Param, 0);
        float ratio = Global.GetGameConfig(Global.GameConfigType.Damage_Param, 5);
        float constant1 = Global.GetGameConfig(Global.GameConfigType.Damage_Param, 6);
        float constant2 = Global.GetGameConfig(Global.GameConfigType.Damage_Param, 7);
        float battleValue = ((attackData.LiLiang + baseValue)/(accepter.YingGong + baseValue) + (attackData.FaJin + baseValue) / (accepter.NeiGong + baseValue)) / 2;
        float soucrcePersent = ratio * ((constant1 + attackData.HitFreeze) / (constant2 + accepter.FreezeResistance)) * battleValue;
        // Continuing the example with the other factors at 1, a 200 hit on 1000 max HP adds
        // 200/1000 × 100 × 0.75 = 15. The seventh such hit reaches 105, returns true and leaves 5.
        float curHit = hitHp/accepter.MAX_HP * 100 * soucrcePersent;
        m_beHit += curHit;
        if (m_beHit >= m_threshold) {
            m_beHit -= m_threshold;
            return true;
        }
        return false;
    }
    #endregion

    public void CleanBeHitHp() {
        m_beHit = 0f;
    }

    /// <summary>
    /// Removes pitch and keeps yaw and roll.
    /// </summary>
    public void FixRotation() {
        UnityEngine.Vector3 curRotation = transform.eulerAngles;
        curRotation.x = 0;
        transform.eulerAngles = curRotation;
    }

    public float GetSpRecoverPerHit(float hitSp) {
        return hitSp;
    }

    public float GetSpRecoverPerBeat(float beatSp) {
        return beatSp;
    }

    /// <summary>
    ///     瞬移
    /// </summary>
    public void Teleport(float walkRadius, float minDistance) {
        int tryFindTargetPosType = 0;

        // Up to five tries, and only while an AI manager exists. The first try aims walkRadius
        // toward the current target, the second walkRadius away from it, and the rest use a random
        // offset within walkRadius. A target is needed for the first two, which otherwise fall
        // back to random.
        for (int tryNums = 0; tryNums < 5; tryNums++) {
            if (m_aiManager != null) {
                Actor curTarget = m_aiManager.CUR_TARGET;
                Vector3 random = UnityEngine.Random.insideUnitSphere * walkRadius;
                if (tryFindTargetPosType < 2 && curTarget != null) {
                    if (tryFindTargetPosType == 0) {
                        random = curTarget.transform.position - transform.position;
                    } else if (tryFindTargetPosType == 1) {
                        random = transform.position - curTarget.transform.position;
                    }

                    random = random.normalized;
                    random *= walkRadius;
                }

                random += transform.position;
                NavMeshHit navHit;
                // Samples the nearest navmesh point within walkRadius using area mask 1.
                NavMesh.SamplePosition(random, out navHit, walkRadius, 1);
                Vector3 finalPosition = navHit.position;

                tryFindTargetPosType++;

                // A sample whose x is infinity counts as a miss. A hit must also be farther than
                // minDistance; the first success moves the unit and clears AI targets.
                if (finalPosition.x != Mathf.Infinity && Vector3.Distance(finalPosition, transform.position) > minDistance) {
                    transform.position = finalPosition;
                    m_aiManager.ClearAllTargets();
                    break;
                }

            }
        }
    }



    /// <summary>
    /// Jumps to the target's z, or its recorded z, then goes offset further in the same direction.
    /// For example, from z 0 to a target at 5 with offset 1 ends at 6, and to a target at -5 ends
    /// at -6.
    /// </summary>
    public void TeleportToActorBack(Actor actor, float offset, int findRecode) {
        float targetPosZ = actor.transform.position.z;
        if (findRecode == 1) {
            targetPosZ = FindActorRecode(actor.GetInstanceID(), targetPosZ);
        }

        float val = targetPosZ - transform.position.z;//与当前玩家的位置比较。
        this.Position = new UnityEngine.Vector3(transform.position.x, transform.position.y, targetPosZ);
        if (val > 0) {
            Position += new Vector3(0, 0, offset);
        } else {
            Position -= new Vector3(0, 0, offset);
        }
    }

    public bool GetIsBreakSkill() {
        return IsBreakSkill;
    }

    #region 属性公式

    /// <summary>
    /// Uses this unit's template, level and type.
    /// </summary>
    public float GetBaseAttributeValue(ActorAttribute type) {
        return GetBaseAttributeValue(type, m_unitTemplateId, m_level, m_unitType, IsPlayer());
    }

    /// <summary>
    /// Same table formulas as GetBaseAttributeValue, but player bonuses come from
    /// GetAttributePlusByKey with the given key. ATTACK and MAX_HP are a template ratio times the
    /// level row's value for the unit type. The six named attributes are indexes 0 to 5 of the
    /// template's base list. The four critical values are stored whole and divided by 100, so 25
    /// becomes 0.25.
    /// </summary>
    public static float GetBaseAttributeValueByKey(ActorAttribute type, int unitTemplateId, int level, int unitType, bool isPlayer, int key) {
        Tab_UnitTemplate unitTemp = TableManager.GetUnitTemplateByID(unitTemplateId);
        Tab_PowerLevelData levelTemp = TableManager.GetPowerLevelDataByID(level);

        switch (type) {
            case ActorAttribute.ATTACK:
                return (unitTemp.AttackRatio * levelTemp.GetUnitAttackbyIndex(unitType));
            case ActorAttribute.MAX_HP:
                return (unitTemp.HpRatio * levelTemp.GetUnitHpbyIndex(unitType));
            case ActorAttribute.MAX_SP:
                return unitTemp.Sp;
            case ActorAttribute.QINGGONG:                
                if (isPlayer) {
                    return unitTemp.GetBaseAttributebyIndex(0) + PlayerData.Inst.playerItem.GetAttributePlusByKey(type, key);
                }
                return unitTemp.GetBaseAttributebyIndex(0);

            case ActorAttribute.JIQIAO:
                if (isPlayer) {
                    return unitTemp.GetBaseAttributebyIndex(1) + PlayerData.Inst.playerItem.GetAttributePlusByKey(type, key);
                }
                return unitTemp.GetBaseAttributebyIndex(1);

            case ActorAttribute.LILIANG:
                if (isPlayer) {
                    return unitTemp.GetBaseAttributebyIndex(2) + PlayerData.Inst.playerItem.GetAttributePlusByKey(type, key);
                }
                return unitTemp.GetBaseAttributebyIndex(2);

            case ActorAttribute.YINGGONG:
                if (isPlayer) {
                    return unitTemp.GetBaseAttributebyIndex(3) + PlayerData.Inst.playerItem.GetAttributePlusByKey(type, key);
                }
                return unitTemp.GetBaseAttributebyIndex(3);

            case ActorAttribute.FAJIN:
                if (isPlayer) {
                    return unitTemp.GetBaseAttributebyIndex(4) + PlayerData.Inst.playerItem.GetAttributePlusByKey(type, key);
                }
                return unitTemp.GetBaseAttributebyIndex(4);

            case ActorAttribute.NEIGONG:
                if (isPlayer) {
                    return unitTemp.GetBaseAttributebyIndex(5) + PlayerData.Inst.playerItem.GetAttributePlusByKey(type, key);
                }
                return unitTemp.GetBaseAttributebyIndex(5);

            case ActorAttribute.CRITICAL:
                return unitTemp.Crit / 100.0f;
            case ActorAttribute.CRITICAL_DAMAGE:
                return unitTemp.CritDamage /100.0f;
            case ActorAttribute.CRITICAL_DODGE:
                return unitTemp.CritDodge /100.0f;
            case ActorAttribute.CRITICAL_DAMAGE_REDUCE:
                return unitTemp.CritDamageReduce /100.0f;
            case ActorAttribute.HIT_FREEZE:
                return unitTemp.HitFreeze;
            case ActorAttribute.FREEZE_RESISTANCE:
                return unitTemp.FreezeResistance;
            case ActorAttribute.BREAK_DEFEND:
                return unitTemp.BreakDefend;
            case ActorAttribute.DEFEND:
                return unitTemp.Defend;
            case ActorAttribute.SP_RECOVERY:
                return unitTemp.SpRecovery;
            case ActorAttribute.SP_GET:
                return unitTemp.SpGet;
            case ActorAttribute.CD_REDUCTION:
                return unitTemp.CDReduction;
            case ActorAttribute.HP_RECOVERY:
                return unitTemp.HpRecovery;
            default:
                return 0;
        }
    }
       

    /// <summary>
    /// Shared base-stat formula. Both the template and the level row must exist for the requested
    /// type, and player bonuses come from GetAttributePlus.
    /// </summary>
    public static float GetBaseAttributeValue(ActorAttribute type, int unitTemplateId, int level, int unitType = 0, bool isPlayer = true) {
        Tab_UnitTemplate unitTemp = TableManager.GetUnitTemplateByID(unitTemplateId);
        Tab_PowerLevelData levelTemp = TableManager.GetPowerLevelDataByID(level);



        switch (type) {
            case ActorAttribute.ATTACK:
                    return (unitTemp.AttackRatio * levelTemp.GetUnitAttackbyIndex(unitType));
            case ActorAttribute.MAX_HP:
                    return (unitTemp.HpRatio * levelTemp.GetUnitHpbyIndex(unitType));
            case ActorAttribute.MAX_SP:
                    return unitTemp.Sp;
            case ActorAttribute.QINGGONG:                
                if (isPlayer) {
                    return unitTemp.GetBaseAttributebyIndex(0) + PlayerData.Inst.playerItem.GetAttributePlus(type);
                }
                return unitTemp.GetBaseAttributebyIndex(0);

            case ActorAttribute.JIQIAO:
                if (isPlayer) {
                    return unitTemp.GetBaseAttributebyIndex(1) + PlayerData.Inst.playerItem.GetAttributePlus(type);
                }
                return unitTemp.GetBaseAttributebyIndex(1);

            case ActorAttribute.LILIANG:
                if (isPlayer) {
                    return unitTemp.GetBaseAttributebyIndex(2) + PlayerData.Inst.playerItem.GetAttributePlus(type);
                }
                return unitTemp.GetBaseAttributebyIndex(2);

            case ActorAttribute.YINGGONG:
                if (isPlayer) {
                    return unitTemp.GetBaseAttributebyIndex(3) + PlayerData.Inst.playerItem.GetAttributePlus(type);
                }
                return unitTemp.GetBaseAttributebyIndex(3);

            case ActorAttribute.FAJIN:
                if (isPlayer) {
                    return unitTemp.GetBaseAttributebyIndex(4) + PlayerData.Inst.playerItem.GetAttributePlus(type);
                }
                return unitTemp.GetBaseAttributebyIndex(4);


            case ActorAttribute.NEIGONG:
                if (isPlayer) {
                    return unitTemp.GetBaseAttributebyIndex(5) + PlayerData.Inst.playerItem.GetAttributePlus(type);
                }
                return unitTemp.GetBaseAttributebyIndex(5);

            case ActorAttribute.CRITICAL:
                return unitTemp.Crit / 100.0f;
            case ActorAttribute.CRITICAL_DAMAGE:
                return unitTemp.CritDamage / 100.0f;
            case ActorAttribute.CRITICAL_DODGE:
                return unitTemp.CritDodge / 100.0f;
            case ActorAttribute.CRITICAL_DAMAGE_REDUCE:
                return unitTemp.CritDamageReduce / 100.0f;
            case ActorAttribute.HIT_FREEZE:
                return unitTemp.HitFreeze;
            case ActorAttribute.FREEZE_RESISTANCE:
                return unitTemp.FreezeResistance;
            case ActorAttribute.BREAK_DEFEND:
                return unitTemp.BreakDefend;
            case ActorAttribute.DEFEND:
                return unitTemp.Defend;
            case ActorAttribute.SP_RECOVERY:
                return unitTemp.SpRecovery;
            case ActorAttribute.SP_GET:
                return unitTemp.SpGet;
            case ActorAttribute.CD_REDUCTION:
                return unitTemp.CDReduction;
            case ActorAttribute.HP_RECOVERY:
                return unitTemp.HpRecovery;
            default:
                return 0;
        }
    }
    #endregion

    public HeroAttributeData GetHeroAttributeData() {
        return null;
    }

    /// <summary>
    /// For example, 0.01 left and a 0.016 frame gives -0.006, which is clamped to 0.
    /// </summary>
    private void UpdateCommandSkillCD() {
        if (HeroCommandSkillCD>0) {
            HeroCommandSkillCD -= Time.deltaTime;
        }
        HeroCommandSkillCD = HeroCommandSkillCD < 0 ? 0 : HeroCommandSkillCD;
    }

    #region input
    /// <summary>
    /// Computes the offset of m_mousePressPos from the screen centre, divided by the scale. For
    /// example, a press at (700, 400) on a 1280×720 screen with scale 1 gives (60, 40).
    /// </summary>
    public UnityEngine.Vector2 CountMousePointInUiPos(UnityEngine.Vector2 MousePoint, Vector3 cameraScale) {
        float x = this.m_mousePressPos.x - UnityEngine.Screen.width / 2;
        float y = this.m_mousePressPos.y - UnityEngine.Screen.height / 2;

        x = x / cameraScale.x;
        y = y / cameraScale.y;

        UnityEngine.Vector2 newVector2 = new Vector2(x, y);
        return newVector2;


    }

    private int ProcessInputIdx() {
        return m_onPressedIdx;
    }

    private void PrcessPadPressed(bool needCheckOnHold) {
    }

    /// <summary>
    /// Rebuilds the move input each frame from zero and returns whether there is any. Touch drags
    /// set a direction past a 1-unit dead zone, keeping only the horizontal part. A and D and the
    /// UI buttons add -1 or +1 to x. Movement during an auto-skill wait cancels the skill.
    /// </summary>
    private bool CheckUserInput() {
        m_ControlHeroSpeed = UnityEngine.Vector2.zero;

        if (!PlayerControl) {
            return false;
        }

        if (CheckUseSkillInput()) {
            return false;
        }

        if (m_onPressedIdx < 0) {
            PrcessPadPressed(true);
        }

        if (m_onPressedIdx >= 0 && GameInput.OnHeld(ProcessInputIdx())) {
            UnityEngine.Vector2 newPresPos = GameInput.GetMousePoint(ProcessInputIdx());
            UnityEngine.Vector2 length = newPresPos - m_mousePressPos;
            float deadPoint = 1.0f;

            UnityEngine.Vector2 direction = length.normalized;
            float distance = length.sqrMagnitude;
            // Squared distance is compared with the squared dead zone, so drags of 1 unit or less
            // give no input.
            if (distance > deadPoint * deadPoint) {
                m_ControlHeroSpeed = direction;
                SetHeroMoveHorizontal();
            }

            Vector3 cameraScale = Vector3.one;
            float curLength = Mathf.Abs(UnityEngine.Vector2.Distance(newPresPos, m_mousePressPos));
            // A finger more than m_MaxDistance from the anchor drags the anchor to itself.
            if (curLength > (this.m_MaxDistance * cameraScale.x)) {
                m_mousePressPos = newPresPos;
            }

            UnityEngine.Vector2 tmpUiPos = CountMousePointInUiPos(this.m_mousePressPos, cameraScale);
            if (UnityEngine.Vector2.Distance(this.m_mouseUiPos, tmpUiPos) > 0.5) {
                // Moves 5 × deltaTime of the gap per frame, about 8 percent at 60 fps, and snaps
                // once within 0.5.
                this.m_mouseUiPos = this.m_mouseUiPos + (tmpUiPos - this.m_mouseUiPos) * 5.0f * Time.deltaTime;
            } else {
                this.m_mouseUiPos = tmpUiPos;
            }
        }

        if (m_onPressedIdx >= 0 && GameInput.OnReleased(ProcessInputIdx())) {
            m_onPressedIdx = -1;
        }

        if (UnityEngine.Input.GetKey(KeyCode.A)) {
            m_ControlHeroSpeed.x-=1.0f;
        }
        if (UnityEngine.Input.GetKey(KeyCode.D)) {
            m_ControlHeroSpeed.x+=1.0f;
        }
        if (UIBattle.Active) {
            if (UIBattle.Active.IsMoveLeft) {
                m_ControlHeroSpeed.x -= 1.0f;
            }
            if (UIBattle.Active.IsMoveRight) {
                m_ControlHeroSpeed.x += 1.0f;
            }
        }

        // Normalizing after summing means pressing left and right together cancels to zero.
        m_ControlHeroSpeed = m_ControlHeroSpeed.normalized;

        if (IsAutoSkillWaitInput()) {
            if (m_ControlHeroSpeed != UnityEngine.Vector2.zero) {
                StopCurActiveSkill();
                SkillOver(string.Empty);
            }
        }

        if (m_ControlHeroSpeed == UnityEngine.Vector2.zero) {
            return false;
        }
        return true;
    }

    private bool CheckUseSkillInput() {
        bool isUseSkill = false;
        return isUseSkill;
    }
    #endregion

//NOTE, 自动释放普通攻击
    private enum AutoSkillState {
        None,
        Waiting_Next,
        Waiting_Over,
    }

    /// <summary>
    /// Player only. It starts a normal-attack chain in Waiting_Next, clears queued input, and
    /// replaces this actor's play-next and action-over handlers with the auto-skill ones.
    /// </summary>
    public void StartAutoSkillState() {
        if (PlayerControl) {
            m_autoSkillState = AutoSkillState.Waiting_Next;
            m_autoSkillCurCommondSkillId = -1;
            m_autoSkillHasInput = false;
            m_autoSkillActionOver = false;
            m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.Animation_PlayNext, this);
            m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.Action_Over, this);
            m_eventManager.AnimationPlayNextEvent += AutoSkillAnimationPlayNext;
            m_eventManager.ActionOver += AutoSkillActionOver;
        }
    }

    /// <summary>
    /// Resets the chain and removes this actor's play-next and action-over handlers.
    /// </summary>
    public void ClearAutoSkillState() {
        m_autoSkillState = AutoSkillState.None;
        m_autoSkillCurCommondSkillId = -1;
        m_autoSkillHasInput = false;
        m_autoSkillActionOver = false;
        m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.Animation_PlayNext, this);
        m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.Action_Over, this);
    }

    /// <summary>
    /// During a chain in Waiting_Next, a command skill is queued and a normal tap is remembered. In
    /// Waiting_Over, a command skill cancels the chain and runs; a tap continues to the next clip,
    /// or restarts the attack if this was the last clip. Outside a chain, only command skills act.
    /// </summary>
    public void SetAutoSkillIsInput(int commondId) {
        if (PlayerControl)
        {
            if (m_state == Actor_State.SKILL && !m_autoSkillActionOver) {
                //播放过程中时, 判断是否有单击, 有是标记
                if (m_autoSkillState == AutoSkillState.Waiting_Next) {
                    if (commondId != Global.NormalAttackSkillIndex) {
                        m_autoSkillCurCommondSkillId = commondId;
                    } else {
                        m_autoSkillHasInput = true;
                    }
                } else if (m_autoSkillState == AutoSkillState.Waiting_Over) {
                    //动作即将结束, 再拿下一个技能
                    if (commondId != Global.NormalAttackSkillIndex) {
                        StopCurActiveSkill();
                        SkillOver(string.Empty);
                        UseSkill(commondId);
                    } else if (!m_actionManager.IsEndAniClip()) {
                        AutoSkillContinue();
                        m_actionManager.PlayNext();
                    } else {
                        StopCurActiveSkill();
                        SkillOver(string.Empty);
                        UseSkill(commondId);
                    }
                }
            } else {
                if (commondId != Global.NormalAttackSkillIndex) {
                    StopCurActiveSkill();
                    SkillOver(string.Empty);
                    UseSkill(commondId);
                }
            }
        }
    }

    /// <summary>
    /// True only while a player's auto skill waits for input at the end of a section.
    /// </summary>
    public bool IsAutoSkillWaitInput() {
        if (PlayerControl && m_state == Actor_State.SKILL && CheckCurSkillIsAutoSkill() && m_autoSkillState == AutoSkillState.Waiting_Over) {
            return true;
        }
        return false; 
    }

    /// <summary>
    /// The auto skill is the first entry of InitiativeSkillList; false when that list is empty.
    /// </summary>
    public bool CheckCurSkillIsAutoSkill() {
        int curId = m_SkillManager.GetCurrentSkillId();
        if (InitiativeSkillList.Count > 0 && InitiativeSkillList[0].GetSkillId() == curId) {
            return true;
        }
        return false;
    }

    private void AutoSkillActionOver(object param) {
        m_autoSkillActionOver = true;
    }

    /// <summary>
    /// Runs at each clip boundary of the auto skill. A queued command skill replaces the chain.
    /// Before the last clip, a remembered tap continues, movement cancels, and otherwise the chain
    /// waits in Waiting_Over. At the last clip it also waits.
    /// </summary>
    private void AutoSkillAnimationPlayNext() {
        if (PlayerControl && m_state == Actor_State.SKILL &&
            CheckCurSkillIsAutoSkill() && m_autoSkillState == AutoSkillState.Waiting_Next) {
            if (m_autoSkillCurCommondSkillId >= 0) {
                //有释放其他技能需求
                int curCommondId = m_autoSkillCurCommondSkillId;
                StopCurActiveSkill();
                SkillOver(string.Empty);
                UseSkill(curCommondId);
            } else if (!m_actionManager.IsEndAniClip()) {
                if (!m_autoSkillHasInput) {
                    if (m_ControlHeroSpeed != UnityEngine.Vector2.zero) {
                        StopCurActiveSkill();
                        SkillOver(string.Empty);
                    } else {
                        m_autoSkillState = AutoSkillState.Waiting_Over;
                    }
                } else {
                    //有操作需求
                    AutoSkillContinue();
                }
            } else {
                m_autoSkillState = AutoSkillState.Waiting_Over;
            }
        }
    }

    /// <summary>
    /// Consumes the tap. With directional input it retargets the nearest enemy that way, and if
    /// none is found it turns toward the input direction. The chain then returns to Waiting_Next.
    /// </summary>
    private void AutoSkillContinue() {
        m_autoSkillHasInput = false;
        if (m_ControlHeroSpeed != UnityEngine.Vector2.zero) {
            m_aiManager.CurrentSkillTarget = FindAroundEnemy(m_SkillManager.GetCurrentSkillId(), (UnityEngine.Vector3)m_ControlHeroSpeed);
            m_SkillManager.ChangeCurrentSkillTarget(m_aiManager.CurrentSkillTarget);
        }
        if (m_aiManager.CurrentSkillTarget == null && m_ControlHeroSpeed != UnityEngine.Vector2.zero) {
            Vector3 moveVector = new Vector3(m_ControlHeroSpeed.x, 0, m_ControlHeroSpeed.y);
            Vector3 direction = CameraControl.Active.transform.TransformDirection(moveVector);
            direction.y = 0;
            RotateTarget(Position + direction);
        }
        m_autoSkillState = AutoSkillState.Waiting_Next;
    }

    /// <summary>
    /// Searches the enemy layer in a sector of the skill's control radius, with half of the control
    /// angle on each side of inputDirect. A hero in range wins. Otherwise the enemy at the smallest
    /// angle to the input is chosen, and failing that, the placeholder is put MaxDistance ahead if
    /// the AI data allows. Returns null without skill or AI data.
    /// </summary>
    public Actor FindAroundEnemy(int skillId, UnityEngine.Vector3 inputDirect) {
        Tab_Skill skill = TableManager.GetSkillByID(skillId);
        if (skill != null) {
            Tab_AIData aiData = TableManager.GetAIDataByID(skill.AIData);
            if (aiData != null) {
                int angle = aiData.ControlAngle;
                int radius = aiData.ControlRadius;
                List<Actor> list = GlobalFunction.FindShapeSector(
                    gameObject, Position, radius, 2, angle / 2,
                    1 << Global.LAYER_ENEMY, inputDirect);
                foreach (Actor actor in list) {
                    if (actor.m_isHero) {
                        return actor;
                    }
                }

                float minAngle = 360; Actor target = null;
                foreach (Actor actor in list) {
                    Vector3 thisTarget = actor.Position - Position;
                    float curAngle = Vector3.Angle(inputDirect, thisTarget);
                    if (curAngle < minAngle) {
                        minAngle = curAngle;
                        target = actor;
                    }
                }

                if (target == null && aiData.ControlAssumeTarget == 1) {
                    EmptyTargetActor.transform.position = 
                        Position + transform.forward * aiData.MaxDistance;
                    EmptyTargetActor.Position = EmptyTargetActor.transform.position;
                    target = EmptyTargetActor;
                }

                return target;
            }
        }
        return null;
    }

    /// <summary>
    /// Routes a command index to the spawner's hero, unless the battle has ended.
    /// </summary>
    public void UseSkill(int commandIndex) {
        if (Spawner.Active != null && BattleScene.Active != null) {
            if (BattleScene.Active.BattleHasEnded()) {
                return;
            }

            Actor heroActor = Spawner.Active.GetHeroActor();
            UserHeroCommandSkill(heroActor, commandIndex);
        }
    }

    /// <summary>
    /// Needs a living hero, and a player-controlled hero may not act while hurt. SP is checked
    /// first but not spent here. A player-controlled hero targets by facing, and index
    /// NormalAttackSkillIndex starts the auto chain while other indexes set the public cooldown. A
    /// hero not under player control hands the index to its AI. The spawner then records the
    /// command.
    /// </summary>
    public static void UserHeroCommandSkill(Actor heroActor, int commandIndex) {
        if (heroActor != null && heroActor.CUR_HP > 0) {
            if (heroActor.ActorIsMySelf() && heroActor.PlayerControl && heroActor.ActorState == Actor_State.HURT) {
                return;
            }

            int curSkillId = heroActor.m_aiManager.m_commandSkill[commandIndex].GetSkillId();
            if (!CostSp(heroActor, commandIndex, true)) {
                return;
            }

            if (heroActor.ActorIsMySelf() && heroActor.PlayerControl) {
                heroActor.m_aiManager.CurrentSkillTarget = heroActor.FindAroundEnemy(curSkillId, heroActor.transform.forward);
                SkillManager.UseSkillResult useResult = SkillManager.UseSkillResult.SKILL_DISABLE;
                if (commandIndex == Global.NormalAttackSkillIndex) {
                    useResult = heroActor.UseSkill(curSkillId, heroActor.m_aiManager.CurrentSkillTarget, false, false);
                    heroActor.StartAutoSkillState();
                } else {
                    useResult = heroActor.UseCommandSkill(curSkillId, heroActor.m_aiManager.CurrentSkillTarget, false);
                    heroActor.HeroCommandSkillCD = DataTables.GameConst.publicCommandSkillCD;
                }   
            } else {
                heroActor.m_aiManager.UseCommandSkill(commandIndex);
            }
            Spawner.Active.CommandSkillTimer = DataTables.GameConst.CommandSkillMaxDelay;
            Spawner.Active.CommandSkillTimerUpdate = false;
            Spawner.Active.CommandSkillUnitId = heroActor.m_npcUnitAttributId;
            Spawner.Active.CommandSkillUnitTag = heroActor.tag;
            Spawner.Active.CommandSkillIndex = commandIndex;
        }
    }

    //NOTE 消耗CS方法
    public static bool CostSp(Actor heroActor, int indexCommandSkill, bool justCheck) {
        // The index must be inside the command list and the hero alive. The table cost is adjusted
        // by buffs, then compared with SP and spent unless justCheck is set. For example, cost 30
        // lowered to 20 with 25 SP passes and, when spending, leaves 5.
        if (heroActor.m_aiManager.m_commandSkill.Count > indexCommandSkill && heroActor.CUR_HP > 0) {
            Tab_Skill curSkillTab = TableManager.GetSkillByID(heroActor.m_aiManager.m_commandSkill[indexCommandSkill].GetSkillId());
            if (curSkillTab != null) {
                int cost = curSkillTab.Cost;
                heroActor.BufferCareSkillCostSp(ref cost, curSkillTab.SkillMark);
                if (heroActor.CUR_SP >= cost) {
                    if (!justCheck) {
                        heroActor.CUR_SP -= cost;
                    }
                    return true;
                }
            }
            
        }
        return false;
    }


    /// <summary>
    /// For example, 40 SP with Percentage 0.5 and AddNum 10 becomes 40 + 20 + 10 = 70, then clamped
    /// to MAX_SP.
    /// </summary>
    public void AddSp(float AddNum, float Percentage) {
        
        this.CUR_SP += (this.CUR_SP * Percentage) + AddNum;
    }

    /// <summary>
    /// In mode 2, stealNum is a percentage of the target's SP: 25 against 80 SP takes 20. The
    /// amount is capped at the target's SP. The target loses all of it, while this unit's gain is
    /// clamped at its own MAX_SP.
    /// </summary>
    public void StealSp(Actor target, int mode, float stealNum) {
        if (target!=null) {
            if (mode == 2) {
                float persent = stealNum / 100.0f;
                stealNum = target.CUR_SP * persent;
            }
            if (stealNum > target.CUR_SP) {
                stealNum = target.CUR_SP;
            }
            this.CUR_SP += stealNum;
            target.CUR_SP -= stealNum;
        } else {
            UnityEngine.Debug.LogWarning("steal target is null.");
        }
    }

    public void AddHitSp(float hitSp) {
        this.CUR_SP += GetSpRecoverPerHit(hitSp);
    }

    public void AddBeatSp(float beatSp) {
        this.CUR_SP += GetSpRecoverPerBeat(beatSp);
    }

    #region combo
    public RefreshDevice RefreshDeviceInst {
        get { return m_refreshDevice; }
    }

    public void SetRefreshDevice(RefreshDevice device) {
        m_refreshDevice = device;
    }

    /// <summary>
    /// Player only. It records the max, zeroes the count, resets the UI combo and raises the
    /// combo-interrupt event.
    /// </summary>
    private void ClearCombo() {
        if (!IsPlayer()) {
            return;
        }
        SetMaxCombo();
        m_curCombo = 0;
        if (UIBattle.Active) {
            UIBattle.Active.InitCombo(m_curCombo);
            UIBattle.Active.DisableComboRank();
        }

        if (m_eventManager != null) {
            m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnComboInterrupt, null);
        }
    }

    private void ClearComboInfo() {
        m_totalCombo = 0;
        m_maxCombo = 0;

    }

    /// <summary>
    /// Compares the displayed count, not the raw count.
    /// </summary>
    private void SetMaxCombo() {
        if (GetComboNum() > m_maxCombo) {
            m_maxCombo = GetComboNum();
        }
    }

    public int GetMaxCombo() {
        return m_maxCombo;
    }

    /// <summary>
    /// If no combo has been totalled yet, the running combo is added first.
    /// </summary>
    public int GetTotalCombo() {
        if (m_totalCombo == 0) {
            AddToTotalCombo();
        }
        return m_totalCombo;
    }

    /// <summary>
    /// Needs the battle UI and counts only for players. It adds hits, restarts the expiry clock,
    /// tells buffs, and updates the label color by the displayed count's band. The combo object and
    /// effect are shown once the raw count reaches ComboShowNum.
    /// </summary>
    public void AddCombo(int num) {
        if (!UIBattle.Active) {
            Debug.LogError("UIBattle.Active is null");
            return;
        }

        if (!IsPlayer()) {
            return;
        }

        int curCombo = m_curCombo;
        m_curCombo += num;
        comboUpdateTime = Time.realtimeSinceStartup;

        BufferCareCombo(m_curCombo);

        if (IsPlayer()) {
            UIBattle.Active.comboLabel.text = GetComboNum().ToString();

            bool isChanged = false;

            if (GetComboNum() <= DataTables.GameConst.combo1End) {
                UIBattle.Active.comboLabel.color = DataTables.GameConst.Combo1Color;
            } else if (GetComboNum() <= DataTables.GameConst.combo2End) {
                UIBattle.Active.comboLabel.color = DataTables.GameConst.Combo2Color;
                isChanged = curCombo <= DataTables.GameConst.combo1End;
            } else if (GetComboNum() <= DataTables.GameConst.combo3End) {
                UIBattle.Active.comboLabel.color = DataTables.GameConst.Combo3Color;
                isChanged = curCombo <= DataTables.GameConst.combo2End;
            } else {
                UIBattle.Active.comboLabel.color = DataTables.GameConst.Combo4Color;
                isChanged = curCombo <= DataTables.GameConst.combo3End;
            }

            if (m_curCombo >= DataTables.GameConst.ComboShowNum) {
                UIBattle.Active.comboObj.SetActive(true);
                UIBattle.Active.comboObj.transform.FindChild("effect").gameObject.SetActive(m_curCombo > DataTables.GameConst.combo2End);
                Animator animator = UIBattle.Active.comboObj.GetComponent<Animator>();
                if (animator) {
                    animator.Play("Combo_Num", 0, 0);
                    animator.Play("Combo", 0, 0);
                }
            } else {
                UIBattle.Active.comboObj.SetActive(false);
            }

            // Rank i unlocks when the raw count crosses (i+1) × 20 + 1, that is 21, 41, 61, 81 or
            // 101. Only the lowest threshold crossed in one call is activated: jumping from 18 to
            // 45 activates rank 0 only.
            for (int i = 0; i < 5; i++) {
                int comboValue = (i + 1) * 20 + 1;
                if (curCombo < comboValue && m_curCombo >= comboValue) {
                    UIBattle.Active.ActiveComboRank(i);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// For example, with ComboShowNum 3, a raw count of 2 shows 0 and 5 shows 3.
    /// </summary>
    private int GetComboNum() {
        return m_curCombo - DataTables.GameConst.ComboShowNum + 1;
    }

    /// <summary>
    /// Real time is used, so slow motion and pause do not stretch the combo window. An expired
    /// combo is totalled, then cleared.
    /// </summary>
    private void UpdateCombo() {
        if (!IsPlayer()) {
            return;
        }
        if (Time.realtimeSinceStartup - comboUpdateTime > DataTables.GameConst.ComboValidTime) {
            AddToTotalCombo();
            ClearCombo();
        }
    }

    /// <summary>
    /// Only positive displayed counts are added.
    /// </summary>
    private void AddToTotalCombo() {
        int delta = GetComboNum();
        if (delta > 0) {
            m_totalCombo += delta;
        }
    }
    #endregion

    private void HideBossInfo() {
        if (IsBoss()) {
            if (UIBattle.Active) {
                UIBattle.Active.HideBossInfo();
            }
        }
    }

    #region CameraCollison
    /// <summary>
    /// True when the unit's z is past either camera limit from GetCameraLimitZ; false without a
    /// spawner.
    /// </summary>
    public bool CheckCollideCamaraEdge() {
        if (Spawner.Active) {
            float leftLimitZ = 0.0f;
            float rightLimitZ = 0.0f;
            GetCameraLimitZ(out leftLimitZ, out rightLimitZ);

            UnityEngine.Vector3 pos = transform.position;
            if ( pos.z > leftLimitZ || pos.z  < rightLimitZ) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Casts rays from the left and right screen edges, at the unit's screen height, onto the
    /// ground. The left edge gives the larger-z limit, pulled 1 inward, and the right edge the
    /// smaller one. A ray that misses gives float.MaxValue or float.MinValue, so that side never
    /// counts as crossed.
    /// </summary>
    public void GetCameraLimitZ(out float LeftLimitZ, out float RightLimitZ) {
        LeftLimitZ = 0.0f;
        RightLimitZ = 0.0f;

        UnityEngine.Camera curCamera = Spawner.Active.AttackCamera;
        UnityEngine.Vector3 positonNoYValue = transform.position;
        positonNoYValue.y = 0;
        UnityEngine.Vector3 pointInScreen = curCamera.WorldToScreenPoint(positonNoYValue);

        UnityEngine.Vector3 leftSidePoint = new UnityEngine.Vector3(0, pointInScreen.y, 0);
        UnityEngine.Vector3 rightSidePoint = new UnityEngine.Vector3(UnityEngine.Screen.width, pointInScreen.y, 0);

        UnityEngine.RaycastHit hit;
        UnityEngine.Ray ray = curCamera.ScreenPointToRay(leftSidePoint);
        if (UnityEngine.Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << Global.LAYER_GROUND)) {
            LeftLimitZ = hit.point.z - 1.0f;
        } else {
            LeftLimitZ = float.MaxValue;
        }

        ray = curCamera.ScreenPointToRay(rightSidePoint);
        if (UnityEngine.Physics.Raycast(ray, out hit, Mathf.Infinity, 1 << Global.LAYER_GROUND)) {
            RightLimitZ = hit.point.z + 1.0f;
        } else {
            RightLimitZ = float.MinValue;
        }
    }
    #endregion

    /// <summary>
    /// True sets yaw 180 and false sets yaw 0. Callers pass whether the target has lower z, so the
    /// unit faces toward it.
    /// </summary>
    public void LookAt2D(bool Left){
        if (Left) {
            transform.eulerAngles = new Vector3(0, 180, 0);
        }
        else {
            transform.eulerAngles = Vector3.zero;
        }

        if (UIBubble.Active) {
            UIBubble.Active.FixRotation(this);
        }
    }

    /// <summary>
    /// Players only. The unit faces the enemy when yaw is about 0 and the enemy has greater z, or
    /// when yaw is not 0 and the enemy does not have greater z.
    /// </summary>
    public bool IsHeroFaceToEnemy(Actor enemy){
        if (IsPlayer()) {
            bool isEnemyLeft = m_Transform.position.z - enemy.m_Transform.position.z < 0;
            float error = 0.000001f;
            bool isSelfLeft = false;
            if (Mathf.Abs(transform.eulerAngles.y)<=error) {
                isSelfLeft = true;
            }else {
                isSelfLeft = false;
            }
            return isEnemyLeft == isSelfLeft;
        }
        return false;
    }

    /// <summary>
    /// Total air time for a jump that peaks at jumpHeight under a downward acceleration of
    /// jumpSpeed. For example, height 2 and acceleration 16 give sqrt(0.25) × 2 = 1 second.
    /// </summary>
    public float GetJumpTime(float jumpHeight, float jumpSpeed) {
        float jump2H = UnityEngine.Mathf.Sqrt(2 * jumpHeight / jumpSpeed);

        return jump2H*2;
    }

    /// <summary>
    /// Launch speed sqrt(2 × acceleration × height); height 2 and acceleration 16 give 8.
    /// </summary>
    public float GetJumpInitSpeedVertical(float jumpHeight, float jumpSpeed) {
        float vTSpeed = UnityEngine.Mathf.Sqrt(2 * jumpSpeed * jumpHeight);

        return vTSpeed;
    }

	/// <summary>
	/// Advances one frame of the jump. Horizontal speed is the start-to-end distance divided by the
	/// total time, along z or x, and vertical speed is launch speed minus acceleration times
	/// elapsed time. For example, 0 to 6 over 1 second at t 0.25 with launch 8 and acceleration 16
	/// gives velocity (0, 4, 6), multiplied by Time.deltaTime, which inside FixedUpdate equals the
	/// fixed step.
	/// </summary>
	public UnityEngine.Vector3 CountJumpPosition(UnityEngine.Vector3 Postion, bool isHorizontalJump, 
		float NpcJumpHeight, float NpcJumpSpeed, float JumpEndPos, float JumpBeingPos, float JumpTime, float time) {
			UnityEngine.Vector3 curDistance = UnityEngine.Vector3.zero;
			if (isHorizontalJump) {
                curDistance = (JumpEndPos - JumpBeingPos)/time * UnityEngine.Vector3.forward;
			} else {
				curDistance = (JumpEndPos - JumpBeingPos)/time * UnityEngine.Vector3.right;				//贴着走
			}

			UnityEngine.Vector3 curHeghit = (GetJumpInitSpeedVertical(NpcJumpHeight, NpcJumpSpeed) - NpcJumpSpeed * JumpTime) * UnityEngine.Vector3.up;
			UnityEngine.Vector3 curPoint = Postion + curDistance * Time.deltaTime + curHeghit * Time.deltaTime;
            
		return curPoint;
	}

	#region PartenerJump
	public void ClearRecodeActorPosZ() {
		RecodePosZ.Clear();
	}

	/// <summary>
	/// Adds a new entry or overwrites an existing one for the instance.
	/// </summary>
	public void AddActorPosZ(int instanceId, float PosZ) {
		if(!RecodePosZ.ContainsKey(instanceId))	{
			RecodePosZ.Add(instanceId, PosZ);
		}else {
			RecodePosZ[instanceId] = PosZ;
		}
	}

	/// <summary>
	/// Falls back to the given current z when nothing is recorded.
	/// </summary>
	public float FindActorRecode(int instanceId, float ActorCurPosZ) {
			if (RecodePosZ.ContainsKey(instanceId)) {
				return RecodePosZ[instanceId];
			} else {
				return ActorCurPosZ;
			}
	}
	#endregion

    /// <summary>
    /// Applies a pickup's skill as a passive, for players and skill ids above 0 only.
    /// </summary>
    private void DoPowerUpBoxSkill(int skillId) {
        if (IsPlayer() && skillId > 0) {
            AddPassiveSkillToActor(skillId);
        }
    }
}
