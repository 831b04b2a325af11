/*
 * Runs one actor's hurt reactions as a small state machine keyed by CurType. OnEventHurt is the
 * entry point: it checks the IsValid gate and the weight table for the current type, then
 * ChangeHurtState closes the running state and an Enter method plays the animation, applies forces
 * and sets timers. HurtUpdate, called each frame by the owner, dispatches to a Process method that
 * counts timers down or watches physics. EnterHurtOver is the common exit: it raises HurtOver,
 * restores layer and speed and sets CurType back to None. Action-over events from the actor's
 * event manager arrive in DoActionOver, which can end a state before its timer does.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// hurt 受击管理器
/// </summary>
public class HurtManager : MonoBehaviour
{    
    /// <summary>
    /// Values other than None index every per-type bool table, which are sized by MAX_NUM. None is
    /// -1, so it must never reach an index; CurrTypeIsAvoidDamage guards it, while OnEventHurt
    /// indexes with the incoming type directly, so None there would throw IndexOutOfRangeException.
    /// </summary>
    public enum HurtType
    {
		None = -1,
		Stun = 0,
		Freeze,
		Paralyze,
        Hit,
        TinyHit,      //      小受击
		FreezeHit,	// 攻击停帧状态
		KnockFlyOrBack,
		KnockFlyOrBackToDie,
		KnockUp,
		KnockDown,
		KnockUpToDie,
        Dread,      //恐惧
        FreezKneeHit,
        BakType6,
        BakType7,
        BakType8,
        BakType9,
        BakType10,
		/// <summary>
		/// Sizes every table below; a type added before this entry grows all of them.
		/// </summary>
		MAX_NUM,
    }

    public static int CURR_NUM = 12;


    /// <summary>
    /// Must be assigned; Start only logs an error when it is missing, and nearly every method
    /// dereferences it without a check.
    /// </summary>
    public Actor m_actor;

    private HurtType _curType = HurtType.None;
    /// <summary>
    /// The setter keeps a history. When the outgoing type is not None, it sets m_hurtResetFlag to 0
    /// and inserts that type at the front of m_lastHurtTypes, dropping the oldest past 10 entries.
    /// Example: history [Hit], current Stun, set KnockUp gives history [Stun, Hit]. Going from None
    /// to a type records nothing.
    /// </summary>
    public HurtType CurType
    {
        get
        {
            return _curType;
        }
        set
        {
            if (_curType != HurtType.None)
            {
                m_hurtResetFlag = 0;
                m_lastHurtTypes.Insert(0, _curType);
                if (m_lastHurtTypes.Count > 10)
                {
                    m_lastHurtTypes.RemoveAt(m_lastHurtTypes.Count - 1);
                }
            }
            _curType = value;
        }
    }

    public bool[] IsUiShowFlag = new bool[(int)HurtType.MAX_NUM];

    /// <summary>
    /// freeze（冻僵）是否允许对应的hurttype
    /// </summary>
    public bool[] WeightStun = new bool[(int)HurtType.MAX_NUM]; // 表示是否允许目前的hurttype加stun
	/// <summary>
	/// Each Weight table is the row for one current type, indexed by the incoming type; true lets
	/// the incoming hurt replace the running one. Example: while in Hit, a Stun is accepted only if
	/// WeightHit[(int)HurtType.Stun] is true.
	/// </summary>
	public bool[] WeightHit = new bool[(int)HurtType.MAX_NUM];
	public bool[] WeightKnockFlyOrBack = new bool[(int)HurtType.MAX_NUM];
	public bool[] WeightKnockUp = new bool[(int)HurtType.MAX_NUM];
    public bool[] WeightFreeze = new bool[(int)HurtType.MAX_NUM];
    public bool[] WeightParalyze = new bool[(int)HurtType.MAX_NUM];
    public bool[] WeightTinyHit = new bool[(int)HurtType.MAX_NUM];
	public bool[] WeightFreezeHit = new bool[(int)HurtType.MAX_NUM];
    public bool[] WeightDreadHit = new bool[(int)HurtType.MAX_NUM];
	public bool[] WeightFreezeKneeHit = new bool[(int)HurtType.MAX_NUM];
	/// <summary>
	/// Read only for the current type, through CurrTypeIsAvoidDamage.
	/// </summary>
	public bool[] IsAvoidDamage = new bool[(int)HurtType.MAX_NUM];
	/// <summary>
	/// First gate in OnEventHurt. The array starts all false, so no hurt is accepted until
	/// EnableHurtType switches types on.
	/// </summary>
	public bool[] IsValid = new bool[(int)HurtType.MAX_NUM];

    public string StunAction = "stun";
    public string ParalyzeAction = "stun";
    public string HitAction1 = "hit1";
    public string HitAction2 = "hit2";

	/// <summary>
	/// Magnitude of the push that EnterHitState applies along the attacker-to-actor direction.
	/// </summary>
	public float m_hitBackForce = 200.0f;
	/// <summary>
	/// When true, Hit turns the actor toward the attacker every frame and stores a look direction.
	/// </summary>
	public bool m_isNeedTowordAttack = true;

    /// <summary>
    /// These timers hold seconds taken from the hurt param and are counted down by the matching
    /// Process method.
    /// </summary>
    private float m_stunTime = 0.0f;
	private float m_freezeTime = 0.0f;
	private float m_paralyzeTime = 0.0f;
	private float m_freezeHitTime = 0.0f;
	private float m_freezeKneeHitTime = 0.0f;
    private float m_DreadTime = 0.0f;
    private float m_hitTimer = 0.0f;
    /// <summary>
    /// Records which path last touched the state: 1 Reset, 2 EnterHurtOver, 3 StopFreezeState, 4
    /// StopCurrHurt, and 0 whenever the CurType setter replaces a non-None type. EnterHurtOver
    /// writes 2 before clearing CurType, so when a state was active it ends at 0.
    /// </summary>
    public int m_hurtResetFlag;
    float m_downForceTimer;
    private List<HurtType> m_lastHurtTypes = new List<HurtType>();
    /// <summary>
    /// Copied from TinyHitParam; decides whether TinyHit faces the attacker and how its push
    /// direction is formed.
    /// </summary>
    private bool m_isTinyHitNeedFaceObj = true;
    /// <summary>
    /// Taken from KnockForce on entry and enlarged every frame in ProcessKnockFlyOrBack.
    /// </summary>
    private Vector3 m_downForce = Vector3.zero;
    float m_downForceMaxTime = 0.5f;
    /// <summary>
    /// Seconds since the knock started; scales the growth of m_downForce.
    /// </summary>
    float m_knockFlyOrUpTimer;
    /// <summary>
    /// Set once a knocked-back actor lands and its end or die animation starts. It stops the down
    /// force and the loop switch, and starts the waiting phase.
    /// </summary>
    private bool m_isWaitForActionOver = false;
    /// <summary>
    /// Turned on by the knock Enter methods and off after one bounce off the camera edge.
    /// </summary>
    private bool m_isNeedCheckCameraEdge = false;

    public string KnockFlyActionHit = "hit1";
    public string KnockFlyActionLoop = "hit1";
    public string KnockFlyActionEnd = "hit1";
    public string KnockFlyActionDie = "hit1";

    public string KnockUpActionHit = "hit1";
    public string KnockUpActionLoop = "hit1";

    /// <summary>
    /// Air time before the loop animation; each knock entry overwrites it from KnockForce.hitTime.
    /// </summary>
    private float m_knockFlyOrUpHitTimer = 0.4f;
    /// <summary>
    /// Delay after a knock-up starts before the stored force may be applied again.
    /// </summary>
    private float m_knockFlyOrUpHitTimer2 = 0.3f;

    /// <summary>
    /// Same-side actors already knocked by this actor during the current knock-up, so each is hit
    /// only once. Cleared on entering knock-up and in EnterHurtOver.
    /// </summary>
    private List<Actor> m_knockUpEffectActorList = new List<Actor>();
    /// <summary>
    /// The upward force last applied by EnterKnockUp, kept so ProcessKnockUp can push again when
    /// sideways speed dies out.
    /// </summary>
    private Vector3 m_lastKonckUpForce = Vector3.zero;
    /// <summary>
    /// Realtime at which the knock end animation started; DoActionOver ignores an End action-over
    /// that arrives within 0.5 s of it.
    /// </summary>
    private float m_knockFlyOrUpDebug = .0f;
    /// <summary>
    /// Seconds after landing before the FlyOrBackGodBufferId buffer is added.
    /// </summary>
    public float m_KnockFlyOrBackInterval = 0.5f;
    private float m_KnockFlyOrBackIntervalTimer = 0.0f;

    [HideInInspector]
    public bool m_isLastInCamera = false;
    [HideInInspector]
    public bool m_isUpToFly = false;
    [HideInInspector]
    public Vector3 m_lastKnockForward = Vector3.zero;
    /// <summary>
    /// Time spent waiting after landing; ends the knock as a fallback once it passes the current
    /// state length plus one second.
    /// </summary>
    private float m_KnockFlyOrBackBugTimer = 0.0f;

	private GameObject m_attacker;
    #region Tiny Hit Var
    public string TinyHitAction1 = "hit1";
    public string TinyHitAction2 = "hit2";
    #endregion

	#region Freeze Hit Var
	public string FreezeHitAction = "hit1";
    public string FreezeHitKneeAction = "hit_knee";
	#endregion

    #region knock fly or back param
    /// <summary>
    /// Buffer group added once the landing interval runs out and removed in EnterHurtOver.
    /// </summary>
    public static int FlyOrBackGodBufferId = 99;
    #endregion

	/// <summary>
	/// Written only by FaceToAttacker; ProcessFaceTo compares its z against the actor's z.
	/// </summary>
	private Vector3 m_lookDirection = Vector3.zero;
	
	private void Start() 
	{
        if (m_actor == null)
        {
            Debug.LogError("HurtManager can not find Actor!!" + this.gameObject.name);
        }
	}
	
    /// <summary>
    /// Returns the manager to idle. Setting CurType records the old type, and the history is
    /// cleared right after, so it ends empty with m_hurtResetFlag 1. ChangeLayerToNormal also
    /// zeroes velocity, and it dereferences m_actor even though the event-manager step checks it
    /// for null.
    /// </summary>
    public void Reset()
    {
		m_lookDirection = Vector3.zero;

		m_stunTime = 0.0f;
		m_freezeTime = 0.0f;
		m_paralyzeTime = 0.0f;
		m_freezeHitTime = 0.0f;
		m_freezeKneeHitTime = 0.0f;
        m_DreadTime = 0.0f;
        m_hitTimer = 0.0f;
		CurType = HurtType.None;
        m_lastHurtTypes.Clear();
        m_hurtResetFlag = 1;
		if (m_actor != null && m_actor.m_eventManager != null) {
            m_actor.m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.Action_Over, this);
		}
        ChangeLayerToNormal();
    }

    /// <summary>
    /// Clears the IsValid gate, so OnEventHurt rejects every type until EnableHurtType is called
    /// again.
    /// </summary>
    public void DisableAllHurtType()
    {
        for (int i = 0; i < IsValid.Length; i++)
        {
            IsValid[i] = false;
        }
    }

    public void EnableHurtType(HurtType type)
    {
        IsValid[(int)type] = true;
    }

	/// <summary>
	/// While idle this raises HurtOver with None on every call, so listeners hear it each frame.
	/// KnockDown and the to-die types dispatch to empty methods, and the BakType values have no
	/// case. After processing, a player's position is corrected through FixedPlayerPosition.
	/// </summary>
	public void HurtUpdate()
	{
        if (CurType == HurtType.None)
        {
            m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.HurtOver, CurType);
            return;
        }

		switch (CurType)
		{
			case HurtType.Stun:
				ProcessStun();
				break;

			case HurtType.Hit:
                ProcessHit();
				break;

			case HurtType.KnockFlyOrBack:
                ProcessKnockFlyOrBack();
				break;
			
			case HurtType.KnockFlyOrBackToDie:
                ProcessKnockFlyOrBackToDie();
				break;

			case HurtType.KnockUp:
                ProcessKnockUp();
				break;

			case HurtType.KnockDown:
				ProcessKnockDown();
				break;

			case HurtType.KnockUpToDie:
                ProcessKnockUpToDie();
				break;

			case HurtType.Freeze:
				ProcessFreeze();
				break;

			case HurtType.Paralyze:
				ProcessParalyze();
				break;

			case HurtType.TinyHit:
                ProcessTinyHit();
				break;

			case HurtType.FreezeHit:
				ProcessFreezeHit();
				break;

			case HurtType.FreezKneeHit:
				ProcessFreezeKneeHit();
				break;

            case HurtType.Dread:
                ProcessDread();
			    break;
        }

        if (m_actor.IsPlayer())
        {
            Vector3 pos = m_actor.gameObject.transform.position;
            m_actor.FixedPlayerPosition(ref pos);
            m_actor.Position = pos;
        }
    }


    /// <summary>
    /// 由于hurt阶段的加速度导致fixedupdate滞后造成位置更新比shadow慢后，确保这个阶段的显示正常
    /// </summary>
    public void HurtFixShadowPosition()
    {
        // Only the types moved by forces or frozen in place refresh the shadow here.
        switch (CurType)
        {
            case HurtManager.HurtType.Freeze:
            case HurtManager.HurtType.KnockFlyOrBack:
            case HurtManager.HurtType.KnockFlyOrBackToDie:
            case HurtManager.HurtType.KnockUp:
            case HurtManager.HurtType.KnockDown:
            case HurtManager.HurtType.KnockUpToDie:
                m_actor.UpdateShadowPosition();
                break;
        }
    }

    public void HurtLateUpdate()
    {
    }

    #region ProcessHurtFunction

    /// <summary>
    /// The pause check comes before the decrement, so a paused battle freezes the timer. Example: a
    /// 1.0 s stun at 60 fps ends after about 60 unpaused frames.
    /// </summary>
    private void ProcessStun()
    {
        if (BattleScene.Active != null && BattleScene.Active.IsGamePause())
        {
            return;
        }

        m_stunTime -= Time.deltaTime;
		if (m_stunTime <= 0.0f)
        {
            EnterHurtOver();
            m_stunTime = 0.0f;
        }
    }

	private void ProcessParalyze()
    {
        if (BattleScene.Active != null && BattleScene.Active.IsGamePause())
        {
            return;
        }

        m_paralyzeTime -= Time.deltaTime;
        if (m_paralyzeTime <= 0.0f)
        {
            EnterHurtOver();
            m_paralyzeTime = 0.0f;
        }
    }

    /// <summary>
    /// Facing runs before the pause check, so the actor keeps turning while paused. m_hitTimer is 2
    /// s when the hit animation played and 0.7 s when it did not; on expiry
    /// DoActionOver(string.Empty) takes its default branch to EnterHurtOver. A timer already at 0
    /// ends the state at once.
    /// </summary>
    private void ProcessHit()
    {
		if (m_isNeedTowordAttack) {
			ProcessFaceToObj();
		}

        if (BattleScene.Active != null && BattleScene.Active.IsGamePause())
        {
            return;
        }

        if (m_hitTimer > 0)
        {
            m_hitTimer -= Time.deltaTime;
            if (m_hitTimer <= 0)
            {
                m_hitTimer = 0;
                DoActionOver(string.Empty);
            }
        }
        else
        {
            EnterHurtOver();
        }
	}

    /// <summary>
    /// Same flow as ProcessHit, but facing follows the param's isNeedFaceObj. The timer starts at
    /// 0.5 s when no animation played.
    /// </summary>
    private void ProcessTinyHit()
    {
        if (m_isTinyHitNeedFaceObj)
        {
            ProcessFaceToObj();
        }

        if (BattleScene.Active != null && BattleScene.Active.IsGamePause())
        {
            return;
        }
        if (m_hitTimer > 0)
        {
            m_hitTimer -= Time.deltaTime;
            if (m_hitTimer <= 0)
            {
                m_hitTimer = 0;
                DoActionOver(string.Empty);
            }
        }
        else
        {
            EnterHurtOver();
        }
    }

	/// <summary>
	/// Counts the freeze-frame time while unpaused and, on expiry, unhooks the freeze-frame handler
	/// and resumes actions.
	/// </summary>
	private void ProcessFreezeHit()
	{
		if (BattleScene.Active != null && BattleScene.Active.IsGamePause())
        {
            return;
        }
		m_freezeHitTime -= Time.deltaTime;
		if (m_freezeHitTime <= 0.0f)
		{
			HurtOverFreezeHit();
		}
	}

	private void ProcessFreezeKneeHit()
	{
		if (BattleScene.Active != null && BattleScene.Active.IsGamePause())
        {
            return;
        }

		m_freezeKneeHitTime -= Time.deltaTime;
		if (m_freezeKneeHitTime <= 0.0f)
		{
			HurtOverFreezeKneeHit();
		}
	}

	/// <summary>
	/// EnterFreezeState sets m_freezeTime to 0, so this expiry branch runs on the first update that
	/// is not paused. Until then actions stay suspended and the rigidbody stays locked every frame.
	/// </summary>
	private void ProcessFreeze()
    {
        if (BattleScene.Active != null && BattleScene.Active.IsGamePause())
        {
            return;
        }

		m_freezeTime -= Time.deltaTime;
        if (m_freezeTime <= 0.0f)
		{
			HurtOverFreeze();
			return;
        }

        m_actor.m_actionManager.Suspend();
        m_actor.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
	}

	/// <summary>
	/// Has two phases. In the air, the down force grows and is applied, and the loop animation
	/// starts once the hit timer crosses zero. After landing, the end or die animation plays and
	/// the state waits for it to finish, add the protective buffer, or hit the fallback timeout. A
	/// single bounce off the camera edge may reverse z velocity.
	/// </summary>
	private void ProcessKnockFlyOrBack()
	{
		ProcessFaceTo();

        // The value from before the decrement lets the frame where the timer crosses zero be
        // found, so PlayLoop fires once.
        float lastKnockFlyHitTimer = m_knockFlyOrUpHitTimer;
        m_knockFlyOrUpHitTimer -= Time.deltaTime;

        m_knockFlyOrUpTimer += Time.deltaTime;

		// Each frame multiplies the force by (1 + t*0.1); at t = 0.5 s that is 1.05 per frame,
		// compounding across frames.
		m_downForce = m_downForce + m_downForce * m_knockFlyOrUpTimer * 0.1f;

		Vector3 downForce = m_downForce;
        if (!m_actor.m_ActorRigBody.IsSleeping() && !m_isWaitForActionOver)
        {
            m_actor.m_ActorRigBody.AddForce(-downForce * Time.deltaTime);
        }

		if (lastKnockFlyHitTimer > 0 && m_knockFlyOrUpHitTimer <= 0 && !m_isWaitForActionOver)
		{
			m_actor.m_actionManager.PlayLoop(KnockFlyActionLoop);
		}

        if ( m_knockFlyOrUpHitTimer < 0 && !m_isWaitForActionOver)
        {
			// Below y 0.1 counts as landed. The die branch also blocks all hits and clamps a
			// negative y to 0.
			if (m_actor.Position.y < 0.1) {
                if (m_actor.ReadyToDie)
                {
                    m_actor.m_actionManager.Play(KnockFlyActionDie);
                    
                    m_actor.AvoidAllHit = true;
                    if (m_actor.Position.y < 0)
                    {
                        m_actor.Position = new Vector3(m_actor.Position.x, 0, m_actor.Position.z);
                    }
                }
                else
                {
                    m_actor.m_actionManager.Play(KnockFlyActionEnd);

                    m_knockFlyOrUpDebug = Time.realtimeSinceStartup;
                }
                
                m_isWaitForActionOver = true;


                // 加修正
                m_KnockFlyOrBackBugTimer = 0;
			}
        }


        if (m_isWaitForActionOver)
        {
            m_KnockFlyOrBackBugTimer += Time.deltaTime;

            float lastTimer = m_KnockFlyOrBackIntervalTimer;
            m_KnockFlyOrBackIntervalTimer -= Time.deltaTime;
            // Fires only on the frame the interval timer goes from non-negative to negative, so
            // the buffer is added once.
            if (lastTimer >= 0 && m_KnockFlyOrBackIntervalTimer < 0)
            {
                m_actor.AddBuffer(FlyOrBackGodBufferId, 1, m_actor.gameObject);
            }

            // Ends as soon as another action has replaced the end or die animation, or once
            // waiting outlasts the state length by more than one second.
            if (m_actor.m_actionManager.CurrentActionName != KnockFlyActionEnd && 
                m_actor.m_actionManager.CurrentActionName != KnockFlyActionDie)
            {
                EnterHurtOver();
            }
            else if (m_KnockFlyOrBackBugTimer > m_actor.m_actionManager.GetCurStateLength() + 1)
            {
                EnterHurtOver();
            }
        }


        // Only an actor that started inside the camera bounces. Z velocity is flipped when its
        // size is at least 1, and later edge contacts are then ignored.
        if (m_isNeedCheckCameraEdge && m_isLastInCamera)
        {
            if (m_actor.CheckCollideCamaraEdge())
            {
                Rigidbody r = m_actor.GetComponent<Rigidbody>();
                Vector3 v = r.velocity;
                if (Mathf.Abs(v.z) >= 1.0)
                {
                    r.velocity = new Vector3(v.x, v.y, -v.z);
                    m_isNeedCheckCameraEdge = false;
                }
            }
        }

    }

    private bool IsCanEnterOtherFlyOrBack()
    {
        if (m_isWaitForActionOver && m_KnockFlyOrBackIntervalTimer > 0)
        {
            return false;
        }

        return true;
    }

	private void ProcessKnockFlyOrBackToDie()
	{

	}

	/// <summary>
	/// Faces the stored direction, crossfades to the loop when the hit timer crosses zero, and
	/// knocks back nearby same-side actors. Near the camera edge it either ends the state or pushes
	/// the actor again.
	/// </summary>
	private void ProcessKnockUp()
	{
		ProcessFaceTo();

        float lastKnockFlyHitTimer = m_knockFlyOrUpHitTimer;
        m_knockFlyOrUpHitTimer -= Time.deltaTime;

        if (lastKnockFlyHitTimer > 0 && m_knockFlyOrUpHitTimer <= 0)
        {
            m_actor.m_actionManager.CrossFadeLoop(KnockUpActionLoop);
        }

        List<Actor> actors = null;
        // Actors tagged TAG_MYSELF test against MyselfActors; all others test against EnemyActors.
        if (BattleScene.Active && m_actor.CompareTag(Global.TAG_MYSELF))
        {
            actors = BattleScene.Active.MyselfActors;
        }
        else if (BattleScene.Active)
        {
            actors = BattleScene.Active.EnemyActors;
        }

        if (actors != null)
        {
            CapsuleCollider mecc = m_actor.GetComponent<CapsuleCollider>();
            foreach (Actor a in actors)
            {
                CapsuleCollider cc = a.GetComponent<CapsuleCollider>();
                Vector3 p1 = m_actor.Position;
                Vector3 p2 = a.Position;
                // Zeroing x measures distance in the y-z plane only. Example: (5,1,2) and
                // (-3,1,2.3) are 0.3 apart, which is compared with this actor's capsule radius.
                p1.x = 0;
                p2.x = 0;
                // Skips self, actors already hit, and actors that are themselves in KnockUp, so
                // knock-ups do not chain back and forth.
                if (m_actor != a && !m_knockUpEffectActorList.Contains(a) && a.m_hurtManager.CurType != HurtType.KnockUp
                    && Vector3.Distance(p1, p2) < mecc.radius)
                {
                    m_knockUpEffectActorList.Add(a);
                    GlobalFunction.ApplyKnockFlyOrBackNormal(m_actor, m_actor.gameObject, a);
                }
            }
        }

        if (m_isNeedCheckCameraEdge && m_isLastInCamera)
        {
            // Touching the edge clamps the position, ends the knock-up and applies a normal
            // knock-fly to this actor itself, which goes back through the hurt entry path.
            if (m_actor.CheckCollideCamaraEdge())
            {
                Vector3 pos = m_actor.Position;
                m_actor.FixedPlayerPosition(ref pos);
                m_actor.Position = pos;
                EnterHurtOver();
                GlobalFunction.ApplyKnockFlyOrBackNormal(m_actor, m_actor.gameObject, m_actor);
            }
            else
            {
                m_knockFlyOrUpHitTimer2 -= Time.deltaTime;
                if (m_knockFlyOrUpHitTimer2 < 0)
                {
                    // Once the 0.2 s delay has passed and z speed has dropped to 1 or less,
                    // velocity is zeroed and the stored force is applied again, on every frame
                    // this holds.
                    if (Mathf.Abs(m_actor.m_ActorRigBody.velocity.z) <= 1.0)
                    {
                        ClearLastAddForce();
                        m_actor.m_ActorRigBody.AddForce(m_lastKonckUpForce);
                    }
                }
            }
        }

	}

	public void ProcessKnockDown()
	{

	}

	private void ProcessKnockUpToDie()
	{

	}

	/// <summary>
	/// Requires an attacker that carries an Actor; LookAt2D gets whether this actor's z is greater
	/// than the attacker's.
	/// </summary>
	private void ProcessFaceToObj()
    {
        if (m_attacker && m_attacker.GetComponent<Actor>() != null)
        {
            m_actor.LookAt2D(m_actor.transform.position.z > m_attacker.transform.position.z);
        }
    }

    /// <summary>
    /// Compares the actor's z position with the z of the stored look direction vector.
    /// </summary>
    private void ProcessFaceTo()
    {
        m_actor.LookAt2D(m_actor.transform.position.z > m_lookDirection.z);
    }

    /// <summary>
    /// Unlike the other timers this one has no pause check, and it re-issues the move order every
    /// frame until the time runs out.
    /// </summary>
    private void ProcessDread()
    {
        m_DreadTime -= Time.deltaTime;
        if (m_DreadTime <= 0.0f)
        {
            HurtOverDread();
        }
        else
        {
            DreadGoToBase();
        }
    }

    #endregion

    #region HurtOver Function

    private void HurtOver()
    {

    }

    private void HurtOverUp()
	{
		EnterHurtOver();
	}

	private void HurtOverDown()
	{
		EnterHurtOver();
	}

	/// <summary>
	/// Undoes EnterFreezeHitState: it unhooks the freeze-frame handler and resumes actions before
	/// the common exit.
	/// </summary>
	private void HurtOverFreezeHit()
	{
		m_actor.m_eventManager.FreezeFrameEvent -= DoFreezeFrame;
		m_actor.m_actionManager.Resume();
		m_freezeHitTime = 0.0f;
		EnterHurtOver();
	}

	private void HurtOverFreezeKneeHit()
	{
		m_actor.m_eventManager.FreezeFrameEvent -= DoFreezeFrame;
		m_actor.m_actionManager.Resume();
		m_freezeKneeHitTime = 0.0f;
		EnterHurtOver();
	}

	/// <summary>
	/// StopFreezeState sets CurType to None while in Freeze, so the EnterHurtOver that follows
	/// skips its type switch and raises HurtOver with None.
	/// </summary>
	private void HurtOverFreeze()
	{
		m_actor.m_actionManager.Resume();

		m_actor.m_hurtManager.StopFreezeState();

		m_actor.RemoveFlashColor();
		
		m_freezeKneeHitTime = 0.0f;
		EnterHurtOver();
	}

    /// <summary>
    /// After the common exit, the AI, if present, goes back to its configured start state.
    /// </summary>
    private void HurtOverDread()
    {
        m_DreadTime = 0.0f;
        EnterHurtOver();

        if (m_actor.m_aiManager)
        {
            m_actor.m_aiManager.ChangeState(m_actor.m_aiManager.m_aiManagerConfig.StartStateName);
        }
    }

	#endregion

	#region Change HurtState
    /// <summary>
    /// First closes the running state with its specific exit; most types go through EnterHurtOver,
    /// which raises HurtOver even when CurType is None. A running KnockFlyOrBack is not closed, so
    /// no HurtOver is raised for it and ChangeLayerToNormal is not called.
    /// </summary>
    private void ChangeHurtState(HurtType type, object param)
    {
		switch (CurType)
		{
			case HurtType.FreezeHit:
				HurtOverFreezeHit();
				break;

			case HurtType.FreezKneeHit:
				HurtOverFreezeKneeHit();
				break;

			case HurtType.KnockUp:
				HurtOverUp();
				break;
			
			case HurtType.KnockDown:
				HurtOverDown();
				break;

			case HurtType.KnockFlyOrBack:
				break;

            default:
                EnterHurtOver();
                break;
		}

		// Set before the Enter method so that any later action-over callback is read against the
		// new type.
		CurType = type;
        switch (type)
		{
            case HurtType.Hit:
                EnterHitState(param);
				break;

            case HurtType.Stun:
				EnterStunState(param);
				break;

			// Knock types move the actor to its side's special layer; EnterHurtOver or Reset put
			// it back.
			case HurtType.KnockFlyOrBack:
				ChangeLayerToSpecial();
				EnterKnockFly(param);
				break;

			case HurtType.KnockFlyOrBackToDie:
				EnterKnockFlyToDie(param);				
				break;

			case HurtType.KnockUp:
                ChangeLayerToSpecial();
                EnterKnockUp(param);
				break;

			case HurtType.KnockDown:
                ChangeLayerToSpecial();
                EnterKnockDown(param);
				break;

			case HurtType.KnockUpToDie:
				EnterKnockUpToDie(param);
				break;

			case HurtType.Freeze:
                EnterFreezeState();
				break;

			case HurtType.Paralyze:
				EnterParalyzeState(param);
				break;

			case HurtType.TinyHit:
				EnterTinyHitState(param);
				break;
			
			case HurtType.FreezeHit:
				EnterFreezeHitState(param);
				break;

			case HurtType.FreezKneeHit:
				EnterFreezeKneeHitState(param);
				break;
            case HurtType.Dread:
                EnterDreadState(param);
                break;
        }
    }

    #endregion

    /// <summary>
    /// Ends a stun through the normal exit; other types are left alone.
    /// </summary>
    public void CheckStopStun()
    {
        if ((int)CurType == (int)HurtType.Stun)
        {
            EnterHurtOver();
        }
    }

    public void ChangeLayerToSpecial()
    {
        if (m_actor.gameObject.tag == Global.TAG_ENEMY)
        {
            m_actor.gameObject.layer = Global.LAYER_ENEMY_SPECIAL;
        }

        if (m_actor.gameObject.tag == Global.TAG_MYSELF)
        {
            m_actor.gameObject.layer = Global.LAYER_MYSELF_SPECIAL;
        }
    }

    /// <summary>
    /// Also zeroes linear and angular velocity, so leaving a knock state stops any leftover motion.
    /// </summary>
    public void ChangeLayerToNormal()
    {
        ClearLastAddForce();
        if (m_actor.gameObject.tag == Global.TAG_ENEMY)
        {
            m_actor.gameObject.layer = Global.LAYER_ENEMY;
        }

        if (m_actor.gameObject.tag == Global.TAG_MYSELF)
        {
            m_actor.gameObject.layer = Global.LAYER_MYSELF;
        }
    }

	#region EnterHurtState
    /// <summary>
    /// Ignores its param and leaves m_freezeTime at 0, so ProcessFreeze ends the freeze on its next
    /// unpaused update.
    /// </summary>
    private void EnterFreezeState()
    {
        m_freezeTime = 0;
        m_actor.m_actionManager.Reset();
        m_actor.m_actionManager.Suspend();
        m_actor.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
    }

    /// <summary>
    /// param must be an Actor.TinyHitParam. Random.Range(0, 2) on ints returns 0 or 1 and picks one
    /// of two animations. The timer is 2 s when the play succeeds (and an action-over handler is
    /// hooked), otherwise 0.5 s.
    /// </summary>
    private void EnterTinyHitState(object param)
    {
        Actor.TinyHitParam p = (Actor.TinyHitParam)param;
        int randomIndex = Random.Range(0, 2);
        bool isPlayOk = false;

        m_actor.ResetAnimations();
		m_isTinyHitNeedFaceObj = p.isNeedFaceObj;
        if (randomIndex == 0)
        {
            isPlayOk = m_actor.m_actionManager.Play(HitAction1);
        }
        else
        {
            isPlayOk = m_actor.m_actionManager.Play(HitAction2);
        }

        if (isPlayOk)
        {
            m_actor.m_eventManager.ActionOver += DoActionOver;
            m_hitTimer = 2f;
        }
        else
        {
            m_hitTimer = 0.5f;
        }
		
		m_attacker = p.attack;
		
		// The push points from attacker to actor. Without facing, it comes from the actor's
		// position shifted one unit back along its forward axis.
		Vector3 direction = (m_actor.Position - m_attacker.transform.position).normalized;
        if (!m_isTinyHitNeedFaceObj)
        {
            direction = (m_actor.Position - m_actor.gameObject.transform.forward * 1f).normalized;
        }

		Vector3 force = direction * p.force;
		// The full force is applied, but the look direction uses only its horizontal part, negated
		// so it points back toward the source.
		Vector3 force2 = new Vector3(force.x, 0, force.z);
        
        m_actor.GetComponent<Rigidbody>().AddForce(force);

		FaceToAttacker(-force2);
    }

	/// <summary>
	/// param is the freeze time in seconds as a boxed float. The freeze-frame handler is hooked
	/// only when an action manager exists; it resets and suspends actions whenever that event
	/// fires.
	/// </summary>
	private void EnterFreezeHitState(object param)
	{
		m_freezeHitTime = (float)param;

		if (m_actor && m_actor.m_actionManager)
        {
            m_actor.ResetAnimations();
            m_actor.m_actionManager.Play(FreezeHitAction);
			m_actor.m_eventManager.FreezeFrameEvent += DoFreezeFrame;
        }
	}

	private void EnterFreezeKneeHitState(object param)
	{
		m_freezeKneeHitTime = (float)param;

		if (m_actor && m_actor.m_actionManager)
        {
            m_actor.ResetAnimations();
            m_actor.m_actionManager.Play(FreezeHitKneeAction);
			m_actor.m_eventManager.FreezeFrameEvent += DoFreezeFrame;
		}
	}

    /// <summary>
    /// param is the dread time in seconds as a boxed float; the move order is issued right away and
    /// then refreshed by ProcessDread.
    /// </summary>
    private void EnterDreadState(object param)
    {
        m_DreadTime = (float)param;

        DreadGoToBase();
    }

    /// <summary>
    /// Needs a movement manager and an active Spawner; both tag branches send the actor to the
    /// world origin.
    /// </summary>
    private void DreadGoToBase()
    {
        if (m_actor && m_actor.m_movementManager && Spawner.Active)
        {
            if (m_actor.tag == Global.TAG_MYSELF)
            {
                m_actor.m_movementManager.MoveToPoint(Vector3.zero);
            }
            else
            {
                m_actor.m_movementManager.MoveToPoint(Vector3.zero);
            }
        }
    }

    /// <summary>
    /// Returns early after the battle has ended, though CurType is already Hit by then. param is
    /// the attacker GameObject. Example: attacker at z 0 and actor at z 2 with equal x and y give
    /// direction (0,0,1), force (0,0,200) and look direction (0,0,-200).
    /// </summary>
    private void EnterHitState(object param)
    {
		if (BattleScene.Active != null && BattleScene.Active.BattleHasEnded())
		{
			return;
		}

		if (m_actor && m_actor.m_actionManager)
        {
            int randomIndex = Random.Range(0, 2);
            bool isPlayOk = false;

            m_actor.ResetAnimations();

            if (randomIndex == 0)
            {
                isPlayOk = m_actor.m_actionManager.Play(HitAction1);
            }
            else
            {
                isPlayOk = m_actor.m_actionManager.Play(HitAction2);
            }

            if (isPlayOk)
            {
                m_actor.m_eventManager.ActionOver += DoActionOver;
                m_hitTimer = 2f;
            }
            else
            {
                m_hitTimer = 0.7f;
            }

			m_attacker = (GameObject)param;

			Vector3 direction = (m_actor.Position - m_attacker.transform.position).normalized;
			Vector3 forceVector = direction * m_hitBackForce;
			
			Vector3 force2 = new Vector3(0, 0, forceVector.z);
			m_actor.GetComponent<Rigidbody>().AddForce(forceVector);
            if (m_isNeedTowordAttack)
            {
                FaceToAttacker(-force2);
            }
        }
    }
	#endregion HurtState

	/// <summary>
	/// Only stores the direction; ProcessFaceTo applies it each frame during knock states.
	/// </summary>
	private void FaceToAttacker(Vector3 direction)
	{
		m_lookDirection = direction;
	}

	/// <summary>
	/// param is seconds as a boxed float. Because the action-over handler is hooked, a reported
	/// action-over goes to DoActionOver's default branch and can end paralysis before the timer
	/// does.
	/// </summary>
	private void EnterParalyzeState(object param)
	{
		m_paralyzeTime = (float)param;

		m_actor.m_actionManager.PlayLoop(ParalyzeAction, 1);
		m_actor.m_eventManager.ActionOver += DoActionOver;		
	}

	private void EnterStunState(object param)
	{
		m_stunTime = (float)param;
		
		m_actor.m_actionManager.PlayLoop(StunAction, 1);
		m_actor.m_eventManager.ActionOver += DoActionOver;
	}

	/// <summary>
	/// param must be an Actor.KnockForce. The x part of the force is dropped, and velocity is
	/// zeroed before AddForce so the launch does not add to earlier motion. A player always counts
	/// as starting inside the camera, and the knocked list is cleared for this launch.
	/// </summary>
	private void EnterKnockUp(object param)
	{
        // 冻结横向的速度，防止斜着飞
        m_actor.RigibodyConstaint_Freeze_Up();

		m_actor.m_actionManager.Play(KnockUpActionHit);
        m_actor.m_eventManager.ActionOver += DoActionOver;

		Actor.KnockForce kf = (Actor.KnockForce)param;
		m_downForce = kf.downForce;
		var tempUpForceVector = kf.upForce;
		tempUpForceVector.x = 0.0f;

		Vector3 tempUpForceVector2 = new Vector3(0, 0, tempUpForceVector.z);
		ClearLastAddForce();
		m_actor.m_ActorRigBody.AddForce(tempUpForceVector);
		m_lastKonckUpForce = tempUpForceVector;

        Vector3 directionVector = -tempUpForceVector2;

        FaceToAttacker(directionVector);

        m_attacker = kf.attack;
        m_knockFlyOrUpHitTimer = kf.hitTime;
        m_knockFlyOrUpHitTimer2 = .2f;
        m_knockFlyOrUpTimer = 0.0f;

        m_isNeedCheckCameraEdge = true;
        m_isLastInCamera = !m_actor.CheckCollideCamaraEdge();
        if (m_actor.IsPlayer())
            m_isLastInCamera = true;
        // m_isUpToFly and m_lastKnockForward are public and only written here.
        m_lastKnockForward = m_actor.transform.forward;

        m_isUpToFly = true;

        m_knockUpEffectActorList.Clear();
    }

	private void EnterKnockDown(object param)
	{

	}

	private void EnterKnockUpToDie(object param)
	{

	}

	/// <summary>
	/// Same launch as EnterKnockUp, but the force is not stored. The wait flag and landing interval
	/// are reset so a new knock starts in the air phase. With hitTime at or below 0 the loop
	/// animation never plays, and the landing check can run from the first frame.
	/// </summary>
	private void EnterKnockFly(object param)
	{
        // 冻结横向的速度，防止斜着飞
        m_actor.RigibodyConstaint_Freeze_Fly();

        m_actor.m_actionManager.Play(KnockFlyActionHit);
        m_actor.m_eventManager.ActionOver += DoActionOver;

		Actor.KnockForce kf = (Actor.KnockForce)param;
		m_downForce = kf.downForce;
		var tempUpForceVector = kf.upForce;
		tempUpForceVector.x = 0.0f;

		Vector3 tempUpForceVector2 = new Vector3(0, 0, tempUpForceVector.z);
        ClearLastAddForce();
		m_actor.GetComponent<Rigidbody>().AddForce(tempUpForceVector);

		Vector3 directionVector = -tempUpForceVector2;

		FaceToAttacker(directionVector);
		
        m_knockFlyOrUpHitTimer = kf.hitTime;
        m_knockFlyOrUpTimer = 0.0f;
        m_isWaitForActionOver = false;
        m_isNeedCheckCameraEdge = true;
        m_isLastInCamera = !m_actor.CheckCollideCamaraEdge();

        m_KnockFlyOrBackIntervalTimer = m_KnockFlyOrBackInterval;
	}


	private void EnterKnockFlyToDie(object param)
	{

	}

	private void EnterKnockBackToDie(object param)
	{

	}

	private void EnterKnockBack(object param)
	{

	}

    /// <summary>
    /// Zeroes velocity only; forces already queued for this physics step are not removed.
    /// </summary>
    public void ClearLastAddForce()
    {
        Rigidbody r = m_actor.m_ActorRigBody;
        r.velocity = Vector3.zero;
        r.angularVelocity = Vector3.zero;
    }

    /// <summary>
    /// Logs only while there is z movement.
    /// </summary>
    public void PrintSpeed(string context)
    {
        Rigidbody r = m_actor.m_ActorRigBody;
        if (Mathf.Abs(r.velocity.z) > 0.0)
            Debug.Log(GetInstanceID() + " : " + context + " velocity : " + r.velocity);
    }

    /// <summary>
    /// name arrives as a string; the hit timers pass string.Empty. Knock-fly ends only on its end
    /// or die action while waiting, and an End within 0.5 s realtime of its start is ignored.
    /// Knock-up and the to-die types ignore action-over, and every other type ends.
    /// </summary>
    void DoActionOver(object name)
    {
		string actionName = (string)name;

		switch (CurType)
		{
			case HurtType.KnockFlyOrBack:
                if (actionName == KnockFlyActionDie || actionName == KnockFlyActionEnd)
                {
                    if (m_isWaitForActionOver)
                    {
                        if (actionName == KnockFlyActionEnd)
                        {
                            if (Time.realtimeSinceStartup - m_knockFlyOrUpDebug > 0.5f)
                            {
                                EnterHurtOver();
                            }
                        }
                        else
                        {
                            EnterHurtOver();
                        }
                    }
                }
				break;

			case HurtType.KnockFlyOrBackToDie:

				break;

			case HurtType.KnockUp:

				break;

			case HurtType.KnockUpToDie:

				break;

			default:
				EnterHurtOver();
				break;
		}
    }

    /// <summary>
    /// The order matters. The layer is restored, and velocity zeroed, only for the knock-fly and
    /// to-die types; KnockUp and the freeze-hit types leave the layer as it is. HurtOver is raised
    /// before CurType is cleared so listeners receive the type that ended. Clearing CurType then
    /// records it in the history and resets m_hurtResetFlag to 0.
    /// </summary>
    public void EnterHurtOver()
    {
        m_hurtResetFlag = 2;

		switch (CurType)
		{
			case HurtType.KnockFlyOrBack:
			case HurtType.KnockFlyOrBackToDie:
			case HurtType.KnockUpToDie:
                ChangeLayerToNormal();
				break;

			case HurtType.KnockUp:
				break;

			case HurtType.FreezeHit:
			case HurtType.FreezKneeHit:
				break;
		}

        m_knockUpEffectActorList.Clear();
        m_actor.m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.Action_Over, this);
        m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.HurtOver, CurType);
        CurType = HurtType.None;
        m_actor.m_actionManager.ResumeSpecialSpeed(ActionData.Type.Hurt);
        m_actor.RemoveBufferWithGroupId(FlyOrBackGodBufferId);
    }

    /// <summary>
    /// Returns true when the hurt is accepted. The weight row is chosen by the current type. None,
    /// KnockDown and the BakType values accept any valid type, and the two to-die types accept
    /// none. Example: current Freeze and incoming Hit go ahead only if
    /// WeightFreeze[(int)HurtType.Hit] is true.
    /// </summary>
    public bool OnEventHurt(HurtType type, object param)
    {
        if (!IsValid[(int)type])
        {
            return false;
        }

		HurtType valueType = type;
		bool isWeight = false;

		switch (CurType)
		{
			case HurtType.Stun:
				isWeight = WeightStun[(int)type];
				break;

			case HurtType.Hit:
                isWeight = WeightHit[(int)type];
				break;

			case HurtType.KnockFlyOrBack:
				isWeight = WeightKnockFlyOrBack[(int)type];
				break;

			case HurtType.Freeze:
                isWeight = WeightFreeze[(int)type];
				break;

			case HurtType.KnockFlyOrBackToDie:
			case HurtType.KnockUpToDie:
				isWeight = false;
				break;

			case HurtType.Paralyze:
				isWeight = WeightParalyze[(int)type];
				break;

			case HurtType.KnockUp:
				isWeight = WeightKnockUp[(int)type];
				break;
			
			case HurtType.TinyHit:
				isWeight = WeightTinyHit[(int)type];
				break;

			case HurtType.FreezeHit:
				isWeight = WeightFreezeHit[(int)type];
				break;

			case HurtType.FreezKneeHit:
                isWeight = WeightFreezeKneeHit[(int)type];
				break;
            case HurtType.Dread:
                isWeight = WeightDreadHit[(int)type];
                break;
            default:
				isWeight = true;
				break;
        }

        if (isWeight)
        {
            ChangeHurtState(type, param);
            m_actor.CleanBeHitHp();
            return true;
        }

        return false;
    }

    /// <summary>
    /// Clears only the three freeze types, without raising HurtOver, but always resumes the Hurt,
    /// Normal and Skill speeds, and always returns false.
    /// </summary>
    public bool StopFreezeState()
    {
        if (CurType == HurtType.Freeze || CurType == HurtType.FreezeHit || CurType == HurtType.FreezKneeHit)
        {
            UnRegisterEvent();
            m_actor.m_eventManager.FreezeFrameEvent -= DoFreezeFrame;
            CurType = HurtType.None;
            m_hurtResetFlag = 3;
            m_actor.m_actionManager.RecoverCurrAnimationSpeed();

            m_actor.RigibodyConstaint_Freeze_Normal();
        }

        m_actor.m_actionManager.ResumeSpecialSpeed(ActionData.Type.Hurt);
        m_actor.m_actionManager.ResumeSpecialSpeed(ActionData.Type.Normal);
        m_actor.m_actionManager.ResumeSpecialSpeed(ActionData.Type.Skill);
        return false;
    }

    /// <summary>
    /// Unlike EnterHurtOver, this raises no HurtOver, keeps the layer and leaves the
    /// FlyOrBackGodBufferId buffer in place.
    /// </summary>
    public void StopCurrHurt()
    {
        UnRegisterEvent();
        m_actor.m_eventManager.FreezeFrameEvent -= DoFreezeFrame;
        CurType = HurtType.None;
        m_actor.m_actionManager.ResumeSpecialSpeed(ActionData.Type.Hurt);
        m_hurtResetFlag = 4;
    }

    public void UnRegisterEvent()
    {
        m_actor.m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.Action_Over, this);
    }

    public bool CurrTypeIsAvoidDamage()
    {
        if (this.CurType == HurtType.None)
            return false;

        return IsAvoidDamage[(int)CurType];
    }

	/// <summary>
	/// Hooked to FreezeFrameEvent by the freeze-hit Enter methods, so each freeze frame restarts
	/// and halts the action.
	/// </summary>
	public void DoFreezeFrame()
    {
		m_actor.m_actionManager.Reset();
        m_actor.m_actionManager.Suspend();
    }

    /// <summary>
    /// Maps a numeric category to hurt types, where 0 matches any type. Example: 6 with FreezeHit
    /// gives true, 1 with Stun gives false, and any value outside 0 to 7 gives false.
    /// </summary>
    public static bool CheckHurtTypeMatch(int paramInt, HurtType type)
    {
        bool isFix = false;

        if (paramInt == 0)
        {
            isFix = true;
        }
        else if (paramInt == 1 && type == HurtType.KnockUp)
        {
            isFix = true;
        }
        else if (paramInt == 2 && type == HurtType.KnockFlyOrBack)
        {
            isFix = true;
        }
        else if (paramInt == 3 && type == HurtType.Stun)
        {
            isFix = true;
        }
        else if (paramInt == 4 && type == HurtType.Paralyze)
        {
            isFix = true;
        }
        else if (paramInt == 5 && type == HurtType.Dread)
        {
            isFix = true;
        }
        else if (paramInt == 6 && (type == HurtType.Freeze || type == HurtType.FreezeHit || type == HurtType.FreezKneeHit))
        {
            isFix = true;
        }
        else if (paramInt == 7 && (type == HurtType.Hit || type == HurtType.TinyHit))
        {
            isFix = true;
        }

        return isFix;
    }
}
