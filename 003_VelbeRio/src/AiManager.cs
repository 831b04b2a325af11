/*
 * Runs one actor's AI as a state machine. Init takes a global state and a start state from the
 * AiManagerConfig found on AiStateConfig. Each AiUpdate call, unless suspended, checks for events,
 * updates the current state (calling BehaviourInit first after every state change), updates the
 * global state, and then clears that frame's events. Events go into the m_events slot array from
 * radius scans, death callbacks, a countdown, threat changes and command skills, and states read
 * them through HasEvent. Target, focus and skill-target references subscribe to each actor's
 * ActorDie event so they are dropped when it dies, and CheckSkill walks skills grouped by tactical
 * type in a fixed priority to set CurrentSkillId and CurrentSkillTarget.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using VelbeRio.Table;

/// <summary>
/// m_actor has to be assigned before Start or Reset runs, because Init's log messages and
/// ResetBehaviours both dereference it.
/// </summary>
public class AiManager : MonoBehaviour
{
    #region AI Params
    /// <summary>
    /// The actor this AI drives; its position, radii, tag and skill manager feed every distance,
    /// faction and skill check in this class.
    /// </summary>
    [HideInInspector]
    public Actor m_actor = null;

    // for global state and start state 
    public GameObject AiStateConfig = null;
    public AiManagerConfig m_aiManagerConfig = null;
    /// <summary>
    /// Returns the configured state list, or null after logging which link is missing; Init returns
    /// early on null or an empty list, so no state is looked up in that case.
    /// </summary>
    public List<AiState> GetStateArray() 
    {
        if (m_aiManagerConfig == null || m_aiManagerConfig.AiStateArray == null)
        {
            if (m_aiManagerConfig == null)
                Debug.Log("m_aiManagerConfig is null: " + m_actor.name);
            else
                Debug.Log("m_aiManagerConfig AiStateArray is null: " + m_actor.name);
            return null;
        }
        return m_aiManagerConfig.AiStateArray;
    }
    /// <summary>
    /// Updated every AiUpdate after the current state, whether or not a current state exists.
    /// </summary>
    public AiState m_globalState = null;
    public AiState m_currentState = null;
    /// <summary>
    /// Names of earlier states, newest at index 0; ChangeState inserts at the front and keeps at
    /// most 30 entries.
    /// </summary>
    public List<string> m_lastState = new List<string>();
    /// <summary>
    /// Only cleared here, by Reset.
    /// </summary>
    public AiState m_currentControlState = null;

    // for diff behaviour use
    public int GetEnableEventsLen() 
    {
        return m_enableEvents.Length;
    }
    public bool GetEnableEvent(int i) {
        return m_enableEvents[i];
    }
    public void SetEnableEvent(int i, bool val) {
        m_enableEvents[i] = val;
    }

    // enum for ai event type
    public enum AIEvent : int
    {
        ActorEnter = 0,
        ThreatChange = 1,
        ActorLeave = 2,
        TimeOver = 3,
        TargetDie = 4,
        FocusDie = 5,
        CommandSkill = 6,
        RunAway = 7,

        EventNumber = 8
    }
    bool[] m_enableEvents = new bool[(int)AIEvent.EventNumber];
    /// <summary>
    /// Payload per slot: ActorEnter and ActorLeave hold Actor[], ThreatChange, TargetDie and
    /// FocusDie hold an Actor, RunAway a string, TimeOver a bool, CommandSkill a boxed
    /// command-skill index with -1 as empty; a slot that was never set is null and HasEvent reports
    /// false for it.
    /// </summary>
    public object[] m_events = new object[(int)AIEvent.EventNumber];

    /// <summary>
    /// Returned by AiState.StateUpdate; AiUpdate calls StateEnd for State_End and StateInterrupted
    /// for State_Interrupted, and does nothing more for State_Normal.
    /// </summary>
    public enum StateExecutionResult : int
    {
        State_Normal = 0,
        State_End = 1,
        State_Interrupted = 2,
    }

    // target for player, focus for friendly unit
    private Actor m_target = null;
    /// <summary>
    /// Setting this detaches the old target first, then adds this actor to the new target's
    /// be-targeted list and subscribes TargetDie to its death; reassigning the same actor
    /// unsubscribes and resubscribes, so the handler is never attached twice.
    /// </summary>
    public Actor CUR_TARGET
    {
        get
        {
            return m_target;
        }
        set
        {
            // A god actor is ignored completely: the assignment returns early and the previous
            // target stays in place.
            if (value != null && value.m_isGod)
            {
                return;
            }

            // Must run before the new target is stored, or the old target would keep this actor in
            // its be-targeted list and keep calling TargetDie.
            ClearTarget();

            m_target = value;
            if (m_target != null)
            {
                if (m_target.m_aiManager != null)
                {
                    m_target.m_aiManager.AddToBeTargetedList(m_actor);
                }
                if (m_target.m_eventManager != null)
                {
                    m_target.m_eventManager.ActorDie += new Action<System.Object>(TargetDie);
                }
            }
        }
    }
    /// <summary>
    /// A dragon boss gives a position relative to this actor's own position, and any other actor
    /// gives its Position; without a target the result is Vector3.zero, which looks the same as a
    /// target at the origin.
    /// </summary>
    public Vector3 GetCurTargetPostion()
    {
        if (m_target != null)
        {
            return m_target.IsDragonBoss ? m_target.DragonBossPosition(m_actor.Position) : 
                                            m_target.Position;
        }
        return Vector3.zero;
    }
    /// <summary>
    /// Same position rule as GetCurTargetPostion, for any actor passed in; used by
    /// CheckDistanceFromTarget so that focus distances get the dragon boss adjustment too.
    /// </summary>
    public Vector3 GetInputTargetPostion(Actor inputTarget)
    {
        if (inputTarget != null)
        {
            return inputTarget.IsDragonBoss ? inputTarget.DragonBossPosition(m_actor.Position) : 
                                            inputTarget.Position;
        }
        return Vector3.zero;
    }
    /// <summary>
    /// Removal works with a freshly built delegate because C# delegate equality compares target
    /// object and method, so it matches the one added in the setter.
    /// </summary>
    private void ClearTarget()
    {
        if (m_target != null)
        {
            if (m_target.m_aiManager != null)
            {
                m_target.m_aiManager.RemoveFromBeTargetedList(m_actor);
            }
            if (m_target.m_eventManager != null)
            {
                m_target.m_eventManager.ActorDie -= new Action<System.Object>(TargetDie);
            }
            m_target = null;
        }
    }
    /// <summary>
    /// Receives the dying actor from ActorDie; the event payload is stored before ClearTarget nulls
    /// the field, so states still see which actor died this frame.
    /// </summary>
    private void TargetDie(System.Object param)
    {
        if (m_target == (Actor)param)
        {
            m_events[(int)AIEvent.TargetDie] = m_target;
            ClearTarget();
        }
    }

    private Actor m_focusTarget = null;
    /// <summary>
    /// Unlike CUR_TARGET, the focus is not added to any be-targeted list; only its death is
    /// tracked.
    /// </summary>
    public Actor CUR_FOCUS
    {
        get
        {
            return m_focusTarget;
        }
        set
        {
            if (value != null && value.m_isGod)
            {
                return;
            }

            ClearFocus();

            m_focusTarget = value;
            if (m_focusTarget != null)
            {
                m_focusTarget.m_eventManager.ActorDie += new Action<System.Object>(FocusDie);
            }
        }
    }
    public Vector3 GetCurFocusPostion()
    {
        if (m_focusTarget != null)
        {
            return m_focusTarget.IsDragonBoss ? m_focusTarget.DragonBossPosition(m_actor.Position) : 
                                                m_focusTarget.Position;
        }
        return Vector3.zero;
    }
    private void ClearFocus()
    {
        if (m_focusTarget != null)
        {
            if (m_focusTarget.m_eventManager != null)
            {
                m_focusTarget.m_eventManager.ActorDie -= new Action<System.Object>(FocusDie);
            }
            m_focusTarget = null;
        }
    }
    /// <summary>
    /// Posts FocusDie with the dead actor and drops the focus, but only when the dying actor is
    /// still the current focus.
    /// </summary>
    private void FocusDie(System.Object param)
    {
        if (m_focusTarget == (Actor)param)
        {
            m_events[(int)AIEvent.FocusDie] = m_focusTarget;
            ClearFocus();
        }
    }

    /// <summary>
    /// HasEvent only tests the slot for non-null, so any string marks the request; EventClear wipes
    /// it at the end of the same AiUpdate unless a state consumes it first.
    /// </summary>
    public void SetRunAway()
    {
        m_events[(int)AIEvent.RunAway] = "ok";
    }

    /// <summary>
    /// Drops target, focus and skill target along with their death subscriptions; watch and threat
    /// lists are left as they are.
    /// </summary>
    public void ClearAllTargets()
    {
        ClearTarget();
        ClearFocus();
        ClearSkillTarget();
    }

    // list for targeted that this AI use
    private List<Actor> m_beTargetedActors = new List<Actor>();
    public List<Actor> BeTargetedList
    {
        get
        {
            return m_beTargetedActors;
        }
    }
    /// <summary>
    /// Skips this manager's own actor, duplicates and god actors; subscribing to ActorDie makes a
    /// dead attacker remove itself from the list.
    /// </summary>
    public void AddToBeTargetedList(Actor actor)
    {
        if (actor != m_actor && !m_beTargetedActors.Contains(actor) && !actor.m_isGod) {
            m_beTargetedActors.Add(actor);
            actor.m_eventManager.ActorDie += new Action<System.Object>(RemoveFromBeTargetedList);
        }
    }
    /// <summary>
    /// Takes System.Object so the same method can serve as an ActorDie handler; unsubscribing only
    /// when the actor is listed makes a call for an absent actor do nothing.
    /// </summary>
    public void RemoveFromBeTargetedList(System.Object param)
    {
        Actor actor = (Actor)param;
        if (m_beTargetedActors.Contains(actor))
        {
            actor.m_eventManager.ActorDie -= new Action<System.Object>(RemoveFromBeTargetedList);
            m_beTargetedActors.Remove(actor);
        }
    }

    // for AiAction and AiBehaviour, update at every frame
    // list for recordering actors in this AI's radius
    private List<Actor> m_watchActors = new List<Actor>();
    public List<Actor> WatchList
    {
        get
        {
            return m_watchActors;
        }
    }
    /// <summary>
    /// Does not check for duplicates itself; EventCheck and RefreshThreatList test Contains before
    /// calling. Returns false only for god actors, so they never appear in ActorEnter payloads.
    /// </summary>
    private bool AddToWatchList(Actor a)
    {
        if (a.m_isGod)
        {
            return false;
        }

        m_watchActors.Add(a);
        a.m_eventManager.ActorDie += new Action<System.Object>(RemoveFromWatchList);
        return true;
    }
    /// <summary>
    /// Adds every non-god actor in the list, with no membership check, so an actor already watched
    /// is added again.
    /// </summary>
    public void AddActorListToWatchList(List<Actor> actorList)
    {
        foreach (Actor a in actorList)
        {
            AddToWatchList(a);
        }
    }
    /// <summary>
    /// Unsubscribes before the membership test, so the handler is detached even for an actor that
    /// is no longer listed; Remove takes out one occurrence.
    /// </summary>
    private void RemoveFromWatchList(Actor a)
    {
        a.m_eventManager.ActorDie -= new Action<System.Object>(RemoveFromWatchList);
        if (m_watchActors.Contains(a))
        {
            m_watchActors.Remove(a);
        }
    }
    /// <summary>
    /// Adapter with the ActorDie signature for the typed overload.
    /// </summary>
    private void RemoveFromWatchList(System.Object param)
    {
        Actor a = (Actor)param;
        RemoveFromWatchList(a);
    }

    // list for recordering actors attack this AI
    private List<Actor> m_threatActors = new List<Actor>();
    private List<float> m_threats = new List<float>();
    public List<Actor> ThreatList
    {
        get
        {
            return m_threatActors;
        }
    }
    /// <summary>
    /// Looks up the index once and removes it from both lists so the actor and damage entries stay
    /// aligned.
    /// </summary>
    private void RemoveFromThreatList(System.Object param)
    {
        Actor actor = (Actor)param;
        actor.m_eventManager.ActorDie -= new Action<System.Object>(RemoveFromThreatList);
        if (m_threatActors.Contains(actor))
        {
            int i = m_threatActors.IndexOf(actor);
            m_threatActors.RemoveAt(i);
            m_threats.RemoveAt(i);
        }
    }

    // params for each type AI behaviour
    private bool m_watchFriendlyTargets = false;
    private bool m_watchOpponentTargets = true;
    /// <summary>
    /// Turn on the ActorEnter and ActorLeave scans; the home-distance check also depends on the
    /// unwatch flag.
    /// </summary>
    private bool m_detectWatchRadius = false;
    private bool m_detectUnwatchRadius = false;
    /// <summary>
    /// Set through SetUpdateThreatList; RefreshThreatList ignores damage while this is false.
    /// </summary>
    private bool m_isUpdateThreatList = false;
    /// <summary>
    /// Time since the last radius scan; a scan runs only on a frame where this is exactly zero.
    /// </summary>
    private float m_watchTimer = 0;

    /// <summary>
    /// Global.InvalidPosition means no home is set, and CheckFarAwayFromHomePosition then always
    /// reports false.
    /// </summary>
    private Vector3 m_homePosition = Global.InvalidPosition;
    public Vector3 HomePosition
    {
        get
        {
            return m_homePosition;
        }
        set
        {
            m_homePosition = value;
        }
    }

    /// <summary>
    /// Output of CheckSkill and CheckHasAllyToHeal; Global.INVALID_SKILL_ID means no skill was
    /// chosen.
    /// </summary>
    private int m_currentSkillId = Global.INVALID_SKILL_ID;
    public int CurrentSkillId
    {
        get
        {
            return m_currentSkillId;
        }
        set
        {
            m_currentSkillId = value;
        }
    }
    private Actor m_currentSkillTarget = null;
    /// <summary>
    /// Same rules as CUR_TARGET (god actors ignored, old target detached first), but only death is
    /// tracked.
    /// </summary>
    public Actor CurrentSkillTarget
    {
        get
        {
            return m_currentSkillTarget;
        }
        set
        {
            if (value != null && value.m_isGod)
            {
                return;
            }

            ClearSkillTarget();

            m_currentSkillTarget = value;
            if (m_currentSkillTarget != null)
            {
                if (m_currentSkillTarget.m_eventManager != null)
                {
                    m_currentSkillTarget.m_eventManager.ActorDie += new Action<System.Object>(SkillTargetDie);
                }
            }
        }
    }
    public Vector3 GetCurrentSkillTargetPostion()
    {
        if (m_currentSkillTarget != null)
        {
            return m_currentSkillTarget.IsDragonBoss ? m_currentSkillTarget.DragonBossPosition(m_actor.Position) : 
                                                        m_currentSkillTarget.Position;
        }
        return Vector3.zero;
    }
    /// <summary>
    /// The field is nulled inside the event-manager check, so a target without an event manager
    /// stays assigned.
    /// </summary>
    private void ClearSkillTarget()
    {
        if (m_currentSkillTarget != null) {
            if (m_currentSkillTarget.m_eventManager != null)
            {
                m_currentSkillTarget.m_eventManager.ActorDie -= new Action<System.Object>(SkillTargetDie);
                m_currentSkillTarget = null;
            }
        }
    }
    /// <summary>
    /// Drops the skill target only when the dying actor is still that target; no event slot is
    /// posted.
    /// </summary>
    private void SkillTargetDie(System.Object param)
    {
        if (m_currentSkillTarget == (Actor)param)
        {
            ClearSkillTarget();
        }
    }

    /// <summary>
    /// While true AiUpdate returns at once, so neither events nor states are processed.
    /// </summary>
    private bool m_isSuspended = false;
    public bool IsSuspended
    {
        get
        {
            return m_isSuspended;
        }
    }

    /// <summary>
    /// UpdateMarchTimer does not count until FinishFirstMarch clears this flag.
    /// </summary>
    private bool m_firstMarch = true;
    private float m_marchTimer = 0f;
    private float m_bossIdleTimer = 0f;
    /// <summary>
    /// Raised by UpdateMarchTimer and consumed by the next ActorEnter scan, which then adds every
    /// candidate regardless of distance.
    /// </summary>
    private bool m_addAllToWatchList = false;

    // skill data
    public List<Skill>[] m_skills = new List<Skill>[SkillAiData.MAX_TYPE_NUM];
    private List<SkillAiData.SkillAvailableTarget>[] m_skillTargets = new List<SkillAiData.SkillAvailableTarget>[SkillAiData.MAX_TYPE_NUM];

    // command skill (skill item in battle)
    private List<int> m_useCommandSkillList = new List<int>();
    private List<float> m_skillTimerList = new List<float>();
    [HideInInspector]
    public List<Skill> m_commandSkill = new List<Skill>();
    private List<SkillAiData.SkillAvailableTarget> m_commandSkillTarget = new List<SkillAiData.SkillAvailableTarget>();
    /// <summary>
    /// Text record added to by UseCommandSkill and PushCommandSkill.
    /// </summary>
    private List<string> commandSkillHistory = new List<string>();

    /// <summary>
    /// Set whenever a new current state is installed, so the next AiUpdate resets the base flags
    /// and calls BehaviourInit once before that state's first StateUpdate.
    /// </summary>
    private bool m_needInit = false;

    /// <summary>
    /// After the first march, every time the accumulated time passes 3 seconds it restarts and
    /// requests a forced watch fill; at 60 frames per second that is about 181 frames, since the
    /// test is strictly greater than 3.
    /// </summary>
    public void UpdateMarchTimer()
    {
        if (!m_firstMarch)
        {
            m_marchTimer += Time.deltaTime;
            if (m_marchTimer > 3f)
            {
                m_marchTimer = 0f;
                m_addAllToWatchList = true;
            }
        }
    }

    public void FinishFirstMarch()
    {
        m_firstMarch = false;
    }

    // Use this for initialization
    void Start()
    {
        // Init runs before the boss idle time is read from the game constants table.
        Init();
        m_bossIdleTimer = DataTables.GameConst.BossIdleTime;
    }

    /// <summary>
    /// Restores defaults and re-runs Init so the AI starts over from the configured start state.
    /// </summary>
    public void Reset()
    {
        m_globalState = null;
        m_currentState = null;
        m_currentControlState = null;

        // Assigning null through the setters, not the fields, undoes the be-targeted entry and the
        // death subscriptions of the old target and focus.
        CUR_TARGET = null;
        CUR_FOCUS = null;

        m_watchActors.Clear();
        m_watchTimer = 0f;
        m_threatActors.Clear();
        m_threats.Clear();
        m_isUpdateThreatList = false;

        m_watchFriendlyTargets = false;
        m_watchOpponentTargets = true;
        m_detectWatchRadius = false;
        m_detectUnwatchRadius = false;

        HomePosition = Global.InvalidPosition;
        CurrentSkillId = Global.INVALID_SKILL_ID;
        CurrentSkillTarget = null;

        m_timer = 0f;
        m_isSuspended = false;

        m_marchTimer = 0f;
        m_firstMarch = true;
        m_addAllToWatchList = false;

        m_needInit = false;

        // Runs before Init so the shared behaviour state is fresh before the start state is
        // initialised.
        ResetBehaviours();

        m_lastState.Clear();

        Init();
    }

    /// <summary>
    /// Calls Init on every configured state, looks up the global and start states by name and calls
    /// StateInit on each one found; only the start state sets m_needInit, so its BehaviourInit
    /// waits for the first AiUpdate.
    /// </summary>
    private void Init()
    {
        if (AiStateConfig != null)
        {
            // GetComponent returns null when the object has no AiManagerConfig, and GetStateArray
            // then logs and returns null.
            m_aiManagerConfig = AiStateConfig.GetComponent<AiManagerConfig>();
        }
        else
        {
            Debug.Log("AiStateConfig is null: " + m_actor.name);
        }

        List<AiState> states = GetStateArray();
        // Leaves both states as they were (null after Reset), so AiUpdate then skips state
        // updates.
        if (states == null || states.Count <= 0)
        {
            return;
        }
        foreach (AiState state in m_aiManagerConfig.AiStateArray)
        {
            state.Init();
        }

        // A name that matches no state gives null, which is logged as a configuration error.
        m_globalState = FindState(m_aiManagerConfig.GlobleStateName);
        m_currentState = FindState(m_aiManagerConfig.StartStateName);

        if (m_globalState == null)
        {
            Debug.LogError("Error! AI global state name is wrongly assigned in actor: " + m_actor.gameObject.name);
        }
        else
        {
            m_globalState.StateInit(this);
        }

        if (m_currentState == null) 
        {
            Debug.LogError("Error! AI start state name is wrongly assigned in actor: " + m_actor.gameObject.name);
        }
        else
        {
            m_currentState.StateInit(this);
            m_needInit = true;
        }
    }

    public void AiUpdate()
    {
        if (m_isSuspended)
        {
            return;
        }

        // 前序守卫工作
        EventCheck();

        // Events come from the check at the top of this method and are cleared at its end, so a
        // posted event is visible only during the frame it was posted in (CommandSkill excepted).
        // HasEvent clears a slot by default, and the current state runs first, so an event it
        // consumes is gone for the global state.
        if (m_currentState != null)
        {
            // Runs once per state change; these base fields are reset here so a new state never
            // sees the previous behaviour's end or move flags.
            if (m_needInit)
            {
                m_needInit = false;
                IsEnded = false;
                MoveCompleted = false;
                LastTime = 0;
                m_currentState.BehaviourInit(this);
            }

            // State_Normal needs no action; for the other two results the state's own end or
            // interrupt handler is called, still with this manager.
            StateExecutionResult result = m_currentState.StateUpdate(this);
            if (result == StateExecutionResult.State_End) 
            {
                m_currentState.StateEnd(this);
            }
            else if (result == StateExecutionResult.State_Interrupted) 
            {
                m_currentState.StateInterrupted(this);
            }
        }
        if (m_globalState != null)
        {
            // The global state's result is ignored; it is never ended or interrupted here.
            m_globalState.StateUpdate(this);
        }
        
        // 后序清理工作
        EventClear();
    }

    // for pause behaviour
    public void Suspend()
    {
        // Blocks AiUpdate and pauses the current state's behaviour, if it has one.
        m_isSuspended = true;
        if (m_currentState != null && m_currentState.m_behaviour)
        {
            m_currentState.m_behaviour.Suspend();
        }
    }

    public void Interrput()
    {
        // Runs the interrupt handler without suspending the AI or changing state.
        if (m_currentState != null)
        {
            m_currentState.StateInterrupted(this);
        }
    }

    // for resume behaviour
    public void Resume()
    {
        // Lets AiUpdate run again and resumes the current state's behaviour, if it has one.
        m_isSuspended = false;
        if (m_currentState != null && m_currentState.m_behaviour)
        {
            m_currentState.m_behaviour.Resume();
        }
    }

    /// <summary>
    /// Needs a non-null current state, since its Name is recorded. Example: with 30 names stored
    /// the insert makes 31 and the oldest at the end is removed. A null argument leaves no current
    /// state, and AiUpdate and EventCheck then skip state work.
    /// </summary>
    public AiState ChangeState(AiState state)
    {
        m_lastState.Insert(0, m_currentState.Name);
        int MAX_LAST_NUM = 30;
        if (m_lastState.Count > MAX_LAST_NUM)
        {
            m_lastState.RemoveAt(m_lastState.Count - 1);
        }

        m_currentState = state; 
        if (m_currentState != null)
        {
            m_currentState.StateInit(this);
            // BehaviourInit is deferred to the next AiUpdate rather than called here.
            m_needInit = true;
        }
        return m_currentState;
    }

    /// <summary>
    /// Looks up the name through FindState; an unknown name installs null as the current state.
    /// </summary>
    public AiState ChangeState(string name)
    {
        return ChangeState(FindState(name));
    }

    /// <summary>
    /// Returns the first state whose Name is exactly equal (case-sensitive, ordinal) to the given
    /// name, or null.
    /// </summary>
    private AiState FindState(string name)
    {
        foreach (AiState state in GetStateArray()) 
        {
            if (state.Name.Equals(name)) 
            {
                return state;
            }
        }
        return null;
    }

    /// <summary>
    /// Does nothing without a current state. It first drops any target, focus or skill target that
    /// is about to die or is inactive in the hierarchy, then runs the scan or countdown of each
    /// enabled event slot.
    /// </summary>
    private void EventCheck()
    {
        if (m_currentState == null)
        {
            return;
        }

        if (CUR_TARGET != null)
        {
            // Assigning null through the setter also removes the be-targeted entry and the death
            // subscription.
            if (CUR_TARGET.ReadyToDie || !CUR_TARGET.gameObject.activeInHierarchy)
            {
                CUR_TARGET = null;
            }
        }

        if (CUR_FOCUS != null)
        {
            if (CUR_FOCUS.ReadyToDie || !CUR_FOCUS.gameObject.activeInHierarchy)
            {
                CUR_FOCUS = null;
            }
        }

        if (CurrentSkillTarget != null)
        {
            if (CurrentSkillTarget.ReadyToDie || !CurrentSkillTarget.gameObject.activeInHierarchy)
            {
                CurrentSkillTarget = null;
            }
        }

        // Every slot index is visited; the switch below only acts for ActorEnter, ActorLeave and
        // TimeOver.
        for (int i = 0; i < (int)AIEvent.EventNumber; i++)
        {
            if (m_enableEvents[i])
            {
                switch ((AIEvent)i)
                {
                    case AIEvent.ActorEnter:
                    case AIEvent.ActorLeave:
                        {
                            // ActorEnter needs SwitchWatch(true) and ActorLeave needs
                            // SwitchUnwatch(true); otherwise break leaves the switch case, which
                            // also skips the timer step and the cleanup below.
                            if ((i == (int)AIEvent.ActorEnter && !m_detectWatchRadius) || (i == (int)AIEvent.ActorLeave && !m_detectUnwatchRadius))
                            {
                                break;
                            }
                            // Scans on the first frame and on the frame after each timer reset;
                            // ActorEnter and ActorLeave share this one timer.
                            if (m_watchTimer == 0.0f)
                            {
                                Actor[] detectList = null;
                                // With both factions watched, the scan covers enemies and own side
                                // together; otherwise the list is picked by tag, so a Myself actor
                                // watching opponents and an Enemy actor watching friendlies both
                                // scan EnemyActors. With no match detectList stays null and an
                                // empty array is posted.
                                if (m_watchOpponentTargets && m_watchFriendlyTargets)
                                {
                                    // Enemies fill the front and own-side actors follow at an
                                    // offset; example: 3 enemies and 2 own-side actors give an
                                    // array of 5 with own-side actors at indices 3 and 4.
                                    detectList = new Actor[BattleScene.Active.EnemyActors.Count + BattleScene.Active.MyselfActors.Count];
                                    BattleScene.Active.EnemyActors.CopyTo(detectList);
                                    BattleScene.Active.MyselfActors.CopyTo(detectList, BattleScene.Active.EnemyActors.Count);
                                }
                                else if ((m_actor.gameObject.tag == Global.TAG_MYSELF && m_watchOpponentTargets) ||
                                            (m_actor.gameObject.tag == Global.TAG_ENEMY && m_watchFriendlyTargets))
                                {
                                    detectList = BattleScene.Active.EnemyActors.ToArray();
                                }
                                else if ((m_actor.gameObject.tag == Global.TAG_ENEMY && m_watchOpponentTargets) ||
                                            (m_actor.gameObject.tag == Global.TAG_MYSELF && m_watchFriendlyTargets))
                                {
                                    detectList = BattleScene.Active.MyselfActors.ToArray();
                                }

                                Vector3 pos1 = m_actor.Position;
                                List<Actor> actorList = new List<Actor>();

                                // The forced fill is consumed by one scan, even on a frame where
                                // this pass is ActorLeave.
                                bool forceWatch = false;
                                if (m_addAllToWatchList)
                                {
                                    forceWatch = true;
                                    m_addAllToWatchList = false;
                                }

                                if (detectList != null)
                                {
                                    foreach (Actor a in detectList)
                                    {
                                        // Null, dying and dead actors are neither added nor
                                        // removed by the scan.
                                        if (a != null && !a.ReadyToDie && a.ActorState != Actor.Actor_State.DIE)
                                        {
                                            Vector3 pos2 = a.Position;
                                            // Compares squared distance with squared radius to
                                            // avoid a square root; example: radius 10 gives 100,
                                            // and an actor offset by (6, 0, 8) gives 36 + 64 =
                                            // 100, which counts as inside because the test is <=.
                                            float distance = (pos1 - pos2).sqrMagnitude;

                                            if (i == (int)AIEvent.ActorEnter)
                                            {
                                                if (distance <= m_actor.WATCH_RADIUS * m_actor.WATCH_RADIUS || forceWatch)
                                                {
                                                    if (!m_watchActors.Contains(a))
                                                    {
                                                        // Only actors that were actually added, never god
                                                        // actors, go into the ActorEnter payload.
                                                        if (AddToWatchList(a))
                                                        {
                                                            actorList.Add(a);
                                                        }
                                                    }
                                                }
                                            }
                                            else if (i == (int)AIEvent.ActorLeave)
                                            {
                                                // Leaving uses UNWATCH_RADIUS with >=, so when it is
                                                // larger than WATCH_RADIUS an actor between the two
                                                // radii keeps its current watch status.
                                                if (distance >= m_actor.UNWATCH_RADIUS * m_actor.UNWATCH_RADIUS)
                                                {
                                                    if (m_watchActors.Contains(a))
                                                    {
                                                        RemoveFromWatchList(a);
                                                        actorList.Add(a);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // The array is stored even when empty; HasEvent reports true only
                                // when it has at least one actor.
                                m_events[i] = actorList.ToArray();
                            }

                            // Resets to zero once it reaches the interval, so the next frame
                            // scans; example: interval 0.5 s with 0.1 s frames scans at t=0, the
                            // timer hits 0.5 on the fifth frame, and the sixth frame scans again
                            // (ignoring float rounding).
                            m_watchTimer += Time.deltaTime;
                            if (i == (int)AIEvent.ActorEnter)
                            {
                                if (m_watchTimer >= m_actor.WATCH_DETECT_INTEVAL)
                                {
                                    m_watchTimer = 0f;
                                }
                            }
                            else if (i == (int)AIEvent.ActorLeave)
                            {
                                if (m_watchTimer >= m_actor.UNWATCH_DETECT_INTEVAL)
                                {
                                    m_watchTimer = 0f;
                                }
                            }
                            // while target die outside this aimanager's force
                            List<Actor> removeList = new List<Actor>();
                            foreach (Actor a in m_watchActors) {
                                if (a == null || a.ReadyToDie)
                                {
                                    removeList.Add(a);
                                }
                            }
                            for (int n = 0; n < removeList.Count; ++n)
                            {
                                RemoveFromWatchList(removeList[n]);
                            }

                            // Repeats the earlier check, so a target that became dying or inactive
                            // since the start of EventCheck is dropped before states run.
                            if (CUR_TARGET != null)
                            {
                                if (CUR_TARGET.ReadyToDie || !CUR_TARGET.gameObject.activeInHierarchy)
                                {
                                    CUR_TARGET = null;
                                }
                            }
                            if (CUR_FOCUS != null)
                            {
                                if (CUR_FOCUS.ReadyToDie || !CUR_FOCUS.gameObject.activeInHierarchy)
                                {
                                    CUR_FOCUS = null;
                                }
                            }
                            if (CurrentSkillTarget != null)
                            {
                                if (CurrentSkillTarget.ReadyToDie || !CurrentSkillTarget.gameObject.activeInHierarchy)
                                {
                                    CurrentSkillTarget = null;
                                }
                            }
                        }
                        break;
                    // Counts down the time given to SetTimer and posts true on the frame it
                    // reaches zero or below; after that m_timer is no longer positive, so it fires
                    // once per SetTimer. Example: SetTimer(2) at 60 frames per second fires after
                    // about 120 frames.
                    case AIEvent.TimeOver:
                        {
                            if (m_timer > 0)
                            {
                                m_timer -= Time.deltaTime;
                                if (m_timer <= 0)
                                {
                                    m_events[i] = true;
                                }
                            }
                        }
                        break;
                    // ThreatChange, TargetDie, FocusDie, CommandSkill and RunAway are posted
                    // outside this method, so there is nothing to scan for them.
                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Resets every slot except CommandSkill, which persists across frames until HasEvent or
    /// ClearEvent sets it to -1.
    /// </summary>
    private void EventClear()
    {
        for (int i = 0; i < (int)AIEvent.EventNumber; i++)
        {
            switch ((AIEvent)i)
            {
                case AIEvent.ActorEnter:
                case AIEvent.ThreatChange:
                case AIEvent.ActorLeave:
                case AIEvent.TargetDie:
                case AIEvent.FocusDie:
                case AIEvent.RunAway:
                    // freq changed event
                    m_events[i] = null;
                    break;
                case AIEvent.TimeOver:
                    // time event
                    m_events[i] = false;
                    break;
            }
        }
    }

    /// <summary>
    /// Consumes the event: the slot is reset when it reports true or false.
    /// </summary>
    public bool HasEvent(AIEvent evt, out System.Object temp)
    {
        return HasEvent(evt, out temp, true);
    }

    /// <summary>
    /// temp always gets the raw slot value, even when the result is false; a null slot gives false
    /// at once. When clearEvent is true the slot is reset to its empty value: null, false, or -1
    /// for CommandSkill.
    /// </summary>
    public bool HasEvent(AIEvent evt, out System.Object temp, bool clearEvent)
    {
        bool result = false;

        temp = m_events[(int)evt];
        if (temp == null)
        {
            return result;
        }

        switch (evt)
        {
            case AIEvent.ActorEnter:
            case AIEvent.ActorLeave:
                // An empty scan array gives false, but it is still cleared when clearEvent is set.
                result = (((Actor[])m_events[(int)evt]) != null && ((Actor[])m_events[(int)evt]).Length > 0);
                if (clearEvent)
                {
                    m_events[(int)evt] = null;
                }
                break;
            case AIEvent.ThreatChange:
            case AIEvent.TargetDie:
            case AIEvent.FocusDie:
                result = (((Actor)m_events[(int)evt]) != null);
                if (clearEvent)
                {
                    m_events[(int)evt] = null;
                }
                break;
            case AIEvent.RunAway:
                result = (((string)m_events[(int)evt]) != null);
                if (clearEvent)
                {
                    m_events[(int)evt] = null;
                }
                break;
            case AIEvent.TimeOver:
                // The slot holds a boxed bool here, false after EventClear and true on the frame
                // the countdown ran out.
                result = (bool)m_events[(int)evt];
                if (clearEvent)
                {
                    m_events[(int)evt] = false;
                }
                break;
            case AIEvent.CommandSkill:
                {
                    // Index 0 is a valid command skill, so only negative values mean there is no
                    // command.
                    int data = (int)temp;
                    if (data >= 0)
                    {
                        result = true;
                    }
                    if (clearEvent)
                    {
                        m_events[(int)evt] = -1;
                    }
                }
                break;
            default:
                break;
        }
        return result;
    }

    /// <summary>
    /// Puts a slot back to the same empty value that HasEvent uses when it clears.
    /// </summary>
    public void ClearEvent(AIEvent evt)
    {
        switch (evt)
        {
            case AIEvent.ActorEnter:
            case AIEvent.ThreatChange:
            case AIEvent.ActorLeave:
            case AIEvent.TargetDie:
            case AIEvent.FocusDie:
            case AIEvent.RunAway:
                // freq changed event
                m_events[(int)evt] = null;
                break;
            case AIEvent.TimeOver:
                // time event
                m_events[(int)evt] = false;
                break;
            case AIEvent.CommandSkill:
                m_events[(int)evt] = -1;
                break;
        }
    }

    /// <summary>
    /// Only works after SetUpdateThreatList(true) and ignores god attackers. The attacker is also
    /// watched, and ThreatChange is posted with the attacker only when it becomes the top entry.
    /// </summary>
    public void RefreshThreatList(float damage, Actor Attacker)
    {
        if (!m_isUpdateThreatList)
        {
            return;
        }

        if (Attacker.m_isGod)
        {
            return;
        }

        if (!m_watchActors.Contains(Attacker))
        {
            AddToWatchList(Attacker);
        }
        bool mostHateTargetChanged = false;

        if (!m_threatActors.Contains(Attacker))
        {
            // The loop runs up to Count inclusive so that i == Count appends at the end; a new
            // attacker goes before the first entry whose threat is <= damage. Example: [50, 30,
            // 10] with damage 30 inserts at index 1, giving [50, 30(new), 30, 10]; an empty list
            // inserts at 0, which counts as a top change.
            for (int i = 0; i <= m_threatActors.Count; i++)
            {
                if (i == m_threatActors.Count || m_threats[i] <= damage)
                {
                    m_threatActors.Insert(i, Attacker);
                    m_threats.Insert(i, damage);
                    // Subscribed only when the attacker is first inserted, so each listed attacker
                    // has one death handler.
                    Attacker.m_eventManager.ActorDie += new Action<object>(RemoveFromThreatList);
                    if (i == 0)
                    {
                        mostHateTargetChanged = true;
                    }
                    break;
                }
            }
        }
        else
        {
            int position = m_threatActors.IndexOf(Attacker);
            // Adds the new damage, then moves the entry ahead of the first higher-ranked entry
            // that now has strictly less threat. Example: [50, 30, 20], where the third attacker
            // gains 40 to reach 60; 50 < 60 at index 0, so the result is [60, 50, 30] and the top
            // has changed.
            m_threats[position] += damage;
            for (int i = 0; i < position; i++)
            {
                if (m_threats[i] < m_threats[position])
                {
                    // switch them
                    Actor tempT = m_threatActors[position];
                    float tempH = (float)m_threats[position];
                    // Shifts entries i to position-1 back by one and puts the moved entry at i, so
                    // the other entries keep their relative order.
                    for (int j = position; j > i; j--)
                    {
                        m_threatActors[j] = m_threatActors[j - 1];
                        m_threats[j] = m_threats[j - 1];
                    }
                    m_threatActors[i] = tempT;
                    m_threats[i] = tempH;
                    if (i == 0)
                    {
                        mostHateTargetChanged = true;
                    }
                    break;
                }
            }
        }

        if (mostHateTargetChanged && m_enableEvents[(int)AIEvent.ThreatChange])
        {
            m_events[(int)AIEvent.ThreatChange] = Attacker;
        }
    }

    /// <summary>
    /// Empties both parallel lists together so they stay aligned.
    /// </summary>
    public void ClearThreatList()
    {
        m_threatActors.Clear();
        m_threats.Clear();
    }

    /// <summary>
    /// Skills without a skill table row are not registered; without an AI data row the primary
    /// target defaults to Enemy. Appending keeps m_commandSkill and m_commandSkillTarget
    /// index-aligned.
    /// </summary>
    public void RegisterCommandSkill(Skill skill)
    {
        if (skill == null)
        {
            return;
        }
        Tab_Skill skillTable = TableManager.GetSkillByID(skill.GetSkillId());
        if (skillTable != null)
        {
            Tab_AIData aiDataTable = TableManager.GetAIDataByID(skillTable.AIData);

            SkillAiData.SkillAvailableTarget target = SkillAiData.SkillAvailableTarget.Enemy;
            if (aiDataTable != null)
            {
                target = (SkillAiData.SkillAvailableTarget)aiDataTable.PrimaryTarget;
            }

            if (m_commandSkill != null)
            {
                m_commandSkill.Add(skill);
                m_commandSkillTarget.Add(target);
            }
        }
    }

    /// <summary>
    /// Linear search that returns the first matching index, or -1 when none matches.
    /// </summary>
    public int GetCommandSkillIndexBySkillItemId(int skillItemId)
    {
        int result = -1;
        for (int i = 0; i < m_commandSkill.Count; i++)
        {
            if (m_commandSkill[i].GetSkillItemData().ID == skillItemId)
            {
                result = i;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Same search, matched on skill id instead of skill item id.
    /// </summary>
    public int GetCommandSkillIndexBySkillId(int skilld)
    {
        int result = -1;
        for (int i = 0; i < m_commandSkill.Count; i++)
        {
            if (m_commandSkill[i].GetSkillId() == skilld)
            {
                result = i;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Skills without a table row are not registered. The group comes from the AI data
    /// TacticalType, or DealDamage when there is no AI data. The skill goes before the first skill
    /// in the group with a lower table CDTime, so equal CDs go after existing ones. Example: CDs
    /// [10, 5, 2] plus a new 5 gives [10, 5, 5(new), 2].
    /// </summary>
    public void RegisterSkill(Skill skill)
    {
        if (skill == null)
        {
            return;
        }
        Tab_Skill skillTable = TableManager.GetSkillByID(skill.GetSkillId());
        if (skillTable != null)
        {
            Tab_AIData aiDataTable = TableManager.GetAIDataByID(skillTable.AIData);
            int type = -1;
            SkillAiData.SkillAvailableTarget target = SkillAiData.SkillAvailableTarget.Enemy;
            if (aiDataTable == null)
            {
                // always 普通攻击 if no data
                type = (int)SkillAiData.StategyType.DealDamage;
            }
            else
            {
                type = aiDataTable.TacticalType;
                target = (SkillAiData.SkillAvailableTarget)aiDataTable.PrimaryTarget;
            }

            bool result = false;
            // A null group skips the search; the group lists are then created and the skill is
            // appended.
            if (m_skills[type] != null)
            {
                for (int i = 0; i < m_skills[type].Count; i++)
                {
                    // Every skill already in a group had its table row found when it was
                    // registered, and that row is read here for the comparison.
                    Tab_Skill checkSkillTable = TableManager.GetSkillByID(m_skills[type][i].GetSkillId());
                    if (skillTable.CDTime > checkSkillTable.CDTime)
                    {
                        m_skills[type].Insert(i, skill);
                        m_skillTargets[type].Insert(i, target);
                        result = true;
                        break;
                    }
                }
            }
            if (!result)
            {
                if (m_skills[type] == null)
                {
                    m_skills[type] = new List<Skill>();
                    m_skillTargets[type] = new List<SkillAiData.SkillAvailableTarget>();
                }
                m_skills[type].Add(skill);
                m_skillTargets[type].Add(target);
            }
        }
    }

    /// <summary>
    /// Empties each group but keeps the lists allocated; command skills are not affected.
    /// </summary>
    public void UnregisterAllSkills()
    {
        for (int i = 0; i < SkillAiData.MAX_TYPE_NUM; i++)
        {
            if (m_skills[i] != null)
            {
                m_skills[i].Clear();
                m_skillTargets[i].Clear();
            }
        }
    }

    /// <summary>
    /// Bounds are percentages from 0 to 100 compared against GetHpPercent as a fraction, both ends
    /// inclusive; example: hpmin 20 and hpmax 50 pass any fraction from 0.2 to 0.5.
    /// </summary>
    public AiConditionData.ConditionResultType CheckHitpoint(float hpmin, float hpmax)
    {
        if ((m_actor.GetHpPercent() <= (hpmax / 100.0f) && m_actor.GetHpPercent() >= (hpmin / 100.0f)))
        {
            return AiConditionData.ConditionResultType.CheckHitpointTrue;
        }
        return AiConditionData.ConditionResultType.CheckHitpointFalse;
    }

    public AiConditionData.ConditionResultType CheckChangeStateEvent()
    {
        // Returns the false result for every call.
        return AiConditionData.ConditionResultType.CheckChangeStateEventFalse;
    }

    /// <summary>
    /// Looks only at the front of the command queue and maps its AI data primary target to Ally,
    /// Enemy or Self; an empty queue, a missing row or any other target value gives None.
    /// </summary>
    public AiConditionData.ConditionResultType CheckCommandSkill()
    {
        int skillId = GetCommandSkill();
        if (skillId != Global.INVALID_SKILL_ID)
        {
            Tab_Skill skillTable = TableManager.GetSkillByID(skillId);
            if (skillTable != null)
            {
                Tab_AIData aidataTable = TableManager.GetAIDataByID(skillTable.AIData);
                if (aidataTable != null)
                {
                    if (aidataTable.PrimaryTarget == (int)SkillAiData.SkillAvailableTarget.Ally)
                    {
                        return AiConditionData.ConditionResultType.CheckCommandSkillAlly;
                    }
                    else if (aidataTable.PrimaryTarget == (int)SkillAiData.SkillAvailableTarget.Enemy)
                    {
                        return AiConditionData.ConditionResultType.CheckCommandSkillEnemy;
                    }
                    else if (aidataTable.PrimaryTarget == (int)SkillAiData.SkillAvailableTarget.Self)
                    {
                        return AiConditionData.ConditionResultType.CheckCommandSkillSelf;
                    }
                }
            }
        }
        return AiConditionData.ConditionResultType.CheckCommandSkillNone;
    }

    /// <summary>
    /// The order below is the priority: HighestPriority or else Heal, then Taunt, defence when own
    /// HP is low, LongTermBuff, Summon, DebuffClear, and finally the attack phase against an
    /// enemy-tagged target. The first branch that picks a usable skill returns CheckSkillTrue.
    /// </summary>
    public AiConditionData.ConditionResultType CheckSkill(float checkRatio, float healAlertPercent,  float inDangerAlertPercent,  float lowCDBound)
    {
        // Random.Range for floats includes both ends; example: checkRatio 30 lets about 30% of
        // calls go on to choose a skill.
        if (UnityEngine.Random.Range(0.0f, 100.0f) > checkRatio) 
        {
            return AiConditionData.ConditionResultType.CheckSkillFalse;
        }

        // Both alerts are turned from percentages into the fraction that GetHpPercent returns;
        // example: 60 becomes 0.6.
        healAlertPercent /= 100.0f;
        inDangerAlertPercent /= 100.0f;

        // Reset first so that a false result leaves no skill selected from an earlier call.
        CurrentSkillId = Global.INVALID_SKILL_ID;
        CurrentSkillTarget = null;

        // No new skill is chosen while the skill manager reports an active skill.
        if (m_actor.m_SkillManager.HasActiveSkill())
        {
            return AiConditionData.ConditionResultType.CheckSkillFalse;
        }

        // Heal is only considered when no HighestPriority skill is usable, because the two
        // branches are joined with else-if.
        if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.HighestPriority))
        {
            CurrentSkillId = ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.HighestPriority]);
            if (CurrentSkillId != Global.INVALID_SKILL_ID)
            {
                CurrentSkillTarget = null;
                return AiConditionData.ConditionResultType.CheckSkillTrue;
            }
        }
        else if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.Heal))
        {
            // When this actor's own HP is below the heal alert it heals itself: below the danger
            // alert it takes the first usable heal skill (longest CD), otherwise the last one
            // (shortest CD). Example: alerts 0.6 and 0.3 with HP 0.2 picks the first; HP 0.5 picks
            // the last.
            if (m_actor.GetHpPercent() < healAlertPercent)
            {
                CurrentSkillTarget = m_actor;
                if (CurrentSkillTarget != null)
                {
                    if (CurrentSkillTarget.GetHpPercent() < inDangerAlertPercent) 
                    {
                        CurrentSkillId = ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.Heal]);
                    }
                    else 
                    {
                        CurrentSkillId = ChooseLastAvailableSkill(m_skills[(int)SkillAiData.StategyType.Heal]);
                    }
                    if (CurrentSkillId != Global.INVALID_SKILL_ID)
                    {
                        return AiConditionData.ConditionResultType.CheckSkillTrue;
                    }
                }
            }
            else
            {
                // Otherwise the heal goes to a same-tag focus or, failing that, a same-tag target
                // whose HP is below the heal alert.
                Actor healTarget = null;
                if (CUR_FOCUS != null && CUR_FOCUS.GetHpPercent() < healAlertPercent && CUR_FOCUS.gameObject.tag == this.m_actor.gameObject.tag)
                {
                    healTarget = CUR_FOCUS;
                }
                else if (CUR_TARGET != null && CUR_TARGET.GetHpPercent() < healAlertPercent && CUR_TARGET.gameObject.tag == this.m_actor.gameObject.tag)
                {
                    healTarget = CUR_TARGET;
                }

                if (healTarget != null)
                {
                    if (healTarget.GetHpPercent() < inDangerAlertPercent)
                    {
                        // Only skills whose primary target is Ally are used on another actor; in
                        // danger the group is scanned from the front (longest CD), otherwise from
                        // the back.
                        for (int i = 0; i < m_skills[(int)SkillAiData.StategyType.Heal].Count; i++) 
                        {
                            if (m_skillTargets[(int)SkillAiData.StategyType.Heal][i] == SkillAiData.SkillAvailableTarget.Ally)
                            {
                                int skilld = m_skills[(int)SkillAiData.StategyType.Heal][i].GetSkillId();
                                if (m_actor.m_SkillManager.CanUseSkill(skilld) == SkillManager.UseSkillResult.SKILL_USE_OK)
                                {
                                    CurrentSkillId = skilld;
                                    if (CurrentSkillId != Global.INVALID_SKILL_ID)
                                    {
                                        CurrentSkillTarget = healTarget;
                                        return AiConditionData.ConditionResultType.CheckSkillTrue;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        for (int i = m_skills[(int)SkillAiData.StategyType.Heal].Count - 1; i >= 0; i--)
                        {
                            if (m_skillTargets[(int)SkillAiData.StategyType.Heal][i] == SkillAiData.SkillAvailableTarget.Ally)
                            {
                                int skilld = m_skills[(int)SkillAiData.StategyType.Heal][i].GetSkillId();
                                if (m_actor.m_SkillManager.CanUseSkill(skilld) == SkillManager.UseSkillResult.SKILL_USE_OK)
                                {
                                    CurrentSkillId = skilld;
                                    if (CurrentSkillId != Global.INVALID_SKILL_ID)
                                    {
                                        CurrentSkillTarget = healTarget;
                                        return AiConditionData.ConditionResultType.CheckSkillTrue;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // Taunt protects a same-tag focus or target below the heal alert, using the first usable
        // taunt skill when that ally is below the danger alert and the last one otherwise.
        if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.Taunt))
        {
            if (CUR_FOCUS != null && CUR_FOCUS.gameObject.tag == this.m_actor.gameObject.tag && CUR_FOCUS.GetHpPercent() < healAlertPercent)
            {
                CurrentSkillTarget = CUR_FOCUS;
            }
            else if (CUR_TARGET != null && CUR_TARGET.gameObject.tag == this.m_actor.gameObject.tag && CUR_TARGET.GetHpPercent() < healAlertPercent)
            {
                CurrentSkillTarget = CUR_TARGET;
            }

            if (CurrentSkillTarget != null)
            {
                if (CurrentSkillTarget.GetHpPercent() < inDangerAlertPercent)
                {
                    CurrentSkillId = ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.Taunt]);
                }
                else
                {
                    CurrentSkillId = ChooseLastAvailableSkill(m_skills[(int)SkillAiData.StategyType.Taunt]);
                }
                if (CurrentSkillId != Global.INVALID_SKILL_ID)
                {
                    return AiConditionData.ConditionResultType.CheckSkillTrue;
                }
            }
        }
        // Defensive choices apply only when this actor is below the danger alert and its target
        // has a different tag, in the order Retreat, PushAway, DamageAvoidTempEnhance on self,
        // then SelfExplode.
        if (m_actor.GetHpPercent() < inDangerAlertPercent && CUR_TARGET != null && CUR_TARGET.gameObject.tag != this.m_actor.gameObject.tag)
        {
            // Uses the dragon boss adjusted target position, so boss distances match the other
            // checks.
            float distance = Vector3.Distance(m_actor.Position, GetCurTargetPostion());
            if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.Retreat))
            {
                // Retreat and PushAway skills only qualify when this distance is within their AI
                // data MaxDistance.
                CurrentSkillId = ChooseFirstNearAvailableSkill(m_skills[(int)SkillAiData.StategyType.Retreat], distance);
                if (CurrentSkillId != Global.INVALID_SKILL_ID)
                {
                    CurrentSkillTarget = CUR_TARGET;
                    return AiConditionData.ConditionResultType.CheckSkillTrue;
                }
            }
            if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.PushAway))
            {
                CurrentSkillId = ChooseFirstNearAvailableSkill(m_skills[(int)SkillAiData.StategyType.PushAway], distance);
                if (CurrentSkillId != Global.INVALID_SKILL_ID)
                {
                    CurrentSkillTarget = CUR_TARGET;
                    return AiConditionData.ConditionResultType.CheckSkillTrue;
                }
            }

            if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.DamageAvoidTempEnhance))
            {
                CurrentSkillId = ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.DamageAvoidTempEnhance]);
                if (CurrentSkillId != Global.INVALID_SKILL_ID)
                {
                    CurrentSkillTarget = m_actor;
                    return AiConditionData.ConditionResultType.CheckSkillTrue;
                }
            }
            if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.SelfExplode))
            {
                CurrentSkillId = ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.SelfExplode]);
                if (CurrentSkillId != Global.INVALID_SKILL_ID)
                {
                    CurrentSkillTarget = CUR_TARGET;
                    return AiConditionData.ConditionResultType.CheckSkillTrue;
                }
            }
        }
        // The first usable buff decides: an Ally buff goes to a same-tag focus, else a same-tag
        // target, else this actor; a Self buff goes to this actor; any other primary target falls
        // through to the next group.
        if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.LongTermBuff))
        {
            int skilld = ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.LongTermBuff]);
            Tab_Skill skillTable = TableManager.GetSkillByID(skilld);
            if (skillTable != null)
            {
                Tab_AIData aiDataTable = TableManager.GetAIDataByID(skillTable.AIData);
                if (aiDataTable != null)
                {
                    if (aiDataTable.PrimaryTarget == (int)SkillAiData.SkillAvailableTarget.Ally)
                    {
                        CurrentSkillId = skilld;
                        if (CurrentSkillId != Global.INVALID_SKILL_ID)
                        {
                            if (CUR_FOCUS != null && CUR_FOCUS.gameObject.tag == this.m_actor.gameObject.tag)
                            {
                                CurrentSkillTarget = CUR_FOCUS;
                            }
                            else if (CUR_TARGET != null && CUR_TARGET.gameObject.tag == this.m_actor.gameObject.tag)
                            {
                                CurrentSkillTarget = CUR_TARGET;
                            }
                            else
                            {
                                CurrentSkillTarget = m_actor;
                            }
                            return AiConditionData.ConditionResultType.CheckSkillTrue;
                        }
                    }
                    else if (aiDataTable.PrimaryTarget == (int)SkillAiData.SkillAvailableTarget.Self)
                    {
                        CurrentSkillId = skilld;
                        if (CurrentSkillId != Global.INVALID_SKILL_ID)
                        {
                            CurrentSkillTarget = m_actor;
                            return AiConditionData.ConditionResultType.CheckSkillTrue;
                        }
                    }
                }
            }
        }
        // Summon skills are cast without a target.
        if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.Summon))
        {
            CurrentSkillId = ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.Summon]);
            if (CurrentSkillId != Global.INVALID_SKILL_ID)
            {
                CurrentSkillTarget = null;
                return AiConditionData.ConditionResultType.CheckSkillTrue;
            }
        }
        // TacticalTypePara gives the debuff type that the skill removes; a same-tag target
        // carrying it is cleansed before this actor.
        if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.DebuffClear))
        {
            int skilld = ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.DebuffClear]);
            Tab_Skill skillTable = TableManager.GetSkillByID(skilld);
            if (skillTable != null)
            {
                Tab_AIData aiDataTable = TableManager.GetAIDataByID(skillTable.AIData);
                if (aiDataTable != null)
                {
                    if (CUR_TARGET != null && CUR_TARGET.gameObject.tag == this.m_actor.gameObject.tag && CUR_TARGET.HasDebuffType(aiDataTable.TacticalTypePara))
                    {
                        CurrentSkillId = skilld;
                        if (CurrentSkillId != Global.INVALID_SKILL_ID)
                        {
                            CurrentSkillTarget = CUR_TARGET;
                            return AiConditionData.ConditionResultType.CheckSkillTrue;
                        }
                    }

                    if (m_actor.HasDebuffType(aiDataTable.TacticalTypePara)) 
                    {
                        CurrentSkillId = skilld;
                        if (CurrentSkillId != Global.INVALID_SKILL_ID)
                        {
                            CurrentSkillTarget = m_actor;
                            return AiConditionData.ConditionResultType.CheckSkillTrue;
                        }
                    }
                }
            }
        }
        // atk phase
        if (CUR_TARGET != null && CUR_TARGET.gameObject.tag != this.m_actor.gameObject.tag)
        {
            // Distance uses the dragon boss adjusted position and is compared against this actor's
            // attack radii below.
            float distance = Vector3.Distance(m_actor.Position, GetCurTargetPostion());
            float enemyCurHpPercent = CUR_TARGET.GetHpPercent();
            float maxAttackRadius = m_actor.MAX_ATTACK_RADIUS;
            float minAttackRadius = m_actor.MIN_ATTACK_RADIUS;

            // Beyond the maximum attack radius the AI tries to close the gap, first with Charge
            // and then with PullClose.
            if (distance > maxAttackRadius)
            {
                if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.Charge))
                {
                    CurrentSkillId = ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.Charge]);
                    if (CurrentSkillId != Global.INVALID_SKILL_ID)
                    {
                        CurrentSkillTarget = CUR_TARGET;
                        return AiConditionData.ConditionResultType.CheckSkillTrue;
                    }
                }
                if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.PullClose))
                {
                    CurrentSkillId = ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.PullClose]);
                    if (CurrentSkillId != Global.INVALID_SKILL_ID)
                    {
                        CurrentSkillTarget = CUR_TARGET;
                        return AiConditionData.ConditionResultType.CheckSkillTrue;
                    }
                }
            }
            // Inside the minimum attack radius it tries Retreat and PushAway within their
            // MaxDistance, then Control skills whose total CD lies between 0 and lowCDBound.
            if (distance < minAttackRadius)
            {
                if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.Retreat))
                {
                    CurrentSkillId = ChooseFirstNearAvailableSkill(m_skills[(int)SkillAiData.StategyType.Retreat], distance);
                    if (CurrentSkillId != Global.INVALID_SKILL_ID)
                    {
                        CurrentSkillTarget = CUR_TARGET;
                        return AiConditionData.ConditionResultType.CheckSkillTrue;
                    }
                }
                if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.PushAway))
                {
                    CurrentSkillId = ChooseFirstNearAvailableSkill(m_skills[(int)SkillAiData.StategyType.PushAway], distance);
                    if (CurrentSkillId != Global.INVALID_SKILL_ID)
                    {
                        CurrentSkillTarget = CUR_TARGET;
                        return AiConditionData.ConditionResultType.CheckSkillTrue;
                    }
                }
                // This overload turns on the cooldown window, so only Control skills with total CD
                // in [0, lowCDBound] count as available.
                if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.Control, 0, lowCDBound))
                {
                    CurrentSkillId = ChooseFirstNearAvailableSkill(m_skills[(int)SkillAiData.StategyType.Control], distance, lowCDBound);
                    if (CurrentSkillId != Global.INVALID_SKILL_ID)
                    {
                        CurrentSkillTarget = CUR_TARGET;
                        return AiConditionData.ConditionResultType.CheckSkillTrue;
                    }
                }
            }

            // Long-term debuffs are tried at any distance before HP-based choices.
            if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.LongTermDebuff))
            {
                CurrentSkillId = ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.LongTermDebuff]);
                if (CurrentSkillId != Global.INVALID_SKILL_ID)
                {
                    CurrentSkillTarget = CUR_TARGET;
                    return AiConditionData.ConditionResultType.CheckSkillTrue;
                }
            }
            // Against a target below the danger alert it tries Control, HealTempReduce, then
            // DealDamage, preferring a damage skill whose AI data distance range contains the
            // current distance.
            if (enemyCurHpPercent < inDangerAlertPercent)
            {
                if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.Control))
                {
                    CurrentSkillId = ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.Control]);
                    if (CurrentSkillId != Global.INVALID_SKILL_ID)
                    {
                        CurrentSkillTarget = CUR_TARGET;
                        return AiConditionData.ConditionResultType.CheckSkillTrue;
                    }
                }
                if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.HealTempReduce))
                {
                    CurrentSkillId = ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.HealTempReduce]);
                    if (CurrentSkillId != Global.INVALID_SKILL_ID)
                    {
                        CurrentSkillTarget = CUR_TARGET;
                        return AiConditionData.ConditionResultType.CheckSkillTrue;
                    }
                }
                if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.DealDamage))
                {
                    int skilld = ChooseFirstAvailableSkillInRange(m_skills[(int)SkillAiData.StategyType.DealDamage], distance);
                    if (skilld == Global.INVALID_SKILL_ID)
                    {
                        skilld = ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.DealDamage]);
                    }
                    CurrentSkillId = skilld;
                    if (CurrentSkillId != Global.INVALID_SKILL_ID)
                    {
                        CurrentSkillTarget = CUR_TARGET;
                        return AiConditionData.ConditionResultType.CheckSkillTrue;
                    }
                }
            }
            // This block also runs when the danger block found nothing, since any target below the
            // danger alert is also below a higher heal alert; here only low-CD Control and
            // HealTempReduce are allowed, then DamageTempEnhance.
            if (enemyCurHpPercent < healAlertPercent)
            {
                if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.Control, 0.0f, lowCDBound))
                {
                    CurrentSkillId = ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.Control], lowCDBound);
                    if (CurrentSkillId != Global.INVALID_SKILL_ID)
                    {
                        CurrentSkillTarget = CUR_TARGET;
                        return AiConditionData.ConditionResultType.CheckSkillTrue;
                    }
                }
                if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.HealTempReduce, 0.0f, lowCDBound))
                {
                    CurrentSkillId = ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.HealTempReduce], lowCDBound);
                    if (CurrentSkillId != Global.INVALID_SKILL_ID)
                    {
                        CurrentSkillTarget = CUR_TARGET;
                        return AiConditionData.ConditionResultType.CheckSkillTrue;
                    }
                }
                if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.DamageTempEnhance)) 
                {
                    CurrentSkillId = ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.DamageTempEnhance]);
                    if (CurrentSkillId != Global.INVALID_SKILL_ID)
                    {
                        CurrentSkillTarget = CUR_TARGET;
                        return AiConditionData.ConditionResultType.CheckSkillTrue;
                    }
                }
            }

            // if all above is no, just do normal atk.
            if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.DealDamage, 0.0f, lowCDBound))
            {
                // The fallback basic attack is picked at random among usable damage skills with
                // total CD up to lowCDBound.
                CurrentSkillId = ChooseRandomAvailableSkill(m_skills[(int)SkillAiData.StategyType.DealDamage], lowCDBound);
                if (CurrentSkillId != Global.INVALID_SKILL_ID)
                {
                    CurrentSkillTarget = CUR_TARGET;
                    return AiConditionData.ConditionResultType.CheckSkillTrue;
                }
            }
        }
        return AiConditionData.ConditionResultType.CheckSkillFalse;
    }

    /// <summary>
    /// Turns off the cooldown filter, so the 0 to 1000 window passed along is never applied.
    /// </summary>
    public bool CheckHasAvailableSkillViaStategy(SkillAiData.StategyType type)
    {
        return CheckHasAvailableSkillViaStategy(type, 0f, 1000.0f, false);
    }

    /// <summary>
    /// Turns on the inclusive cooldown window [mincd, maxcd] on each skill's total CD time.
    /// </summary>
    public bool CheckHasAvailableSkillViaStategy(SkillAiData.StategyType type, float mincd, float maxcd)
    {
        return CheckHasAvailableSkillViaStategy(type, mincd, maxcd, true);
    }

    /// <summary>
    /// Returns true at the first skill in the group that passes; a null or empty group gives false.
    /// With the window on, skills without a table row are skipped.
    /// </summary>
    public bool CheckHasAvailableSkillViaStategy(SkillAiData.StategyType type, float mincd, float maxcd, bool detectcd)
    {
        bool resultBool = false;
        if (m_skills[(int)type] != null && m_skills[(int)type].Count > 0)
        {
            for (int i = 0; i < m_skills[(int)type].Count; i++)
            {
                int skilld = m_skills[(int)type][i].GetSkillId();
                if (!detectcd)
                {
                    if (m_actor.m_SkillManager.CanUseSkill(skilld) == SkillManager.UseSkillResult.SKILL_USE_OK)
                    {
                        resultBool = true;
                        break;
                    }
                }
                else
                {
                    Tab_Skill skillTable = TableManager.GetSkillByID(skilld);
                    if (skillTable != null)
                    {
                        float totalcd = m_skills[(int)type][i].GetSkillTotalCdTime();
                        if (totalcd >= mincd && totalcd <= maxcd)
                        {
                            if (m_actor.m_SkillManager.CanUseSkill(skilld) == SkillManager.UseSkillResult.SKILL_USE_OK)
                            {
                                resultBool = true;
                                break;
                            }
                        }
                    }
                }
            }
        }
        return resultBool;
    }

    /// <summary>
    /// Public entry for the HighestPriority group, using the same first-usable rule as CheckSkill.
    /// </summary>
    public int ChooseFirstAvailableHighestPrioritySkill()
    {
        return ChooseFirstAvailableSkill(m_skills[(int)SkillAiData.StategyType.HighestPriority]);
    }

    /// <summary>
    /// Because RegisterSkill orders each group by descending CDTime, this prefers the
    /// longest-cooldown usable skill whose total CD does not exceed maxcd.
    /// </summary>
    private int ChooseFirstAvailableSkill(List<Skill> skills, float maxcd = float.MaxValue)
    {
        if (skills != null && skills.Count > 0)
        {
            for (int i = 0; i < skills.Count; i++)
            {
                int skilld = skills[i].GetSkillId();
                if (skills[i].GetSkillTotalCdTime() <= maxcd && m_actor.m_SkillManager.CanUseSkill(skilld) == SkillManager.UseSkillResult.SKILL_USE_OK)
                {
                    return skilld;
                }
            }
        }
        return Global.INVALID_SKILL_ID;
    }

    /// <summary>
    /// Like ChooseFirstAvailableSkill but also requires the distance to be within the AI data
    /// MaxDistance; skills without an AI data row are skipped.
    /// </summary>
    private int ChooseFirstNearAvailableSkill(List<Skill> skills, float distance, float maxcd = float.MaxValue)
    {
        if (skills != null && skills.Count > 0)
        {
            for (int i = 0; i < skills.Count; i++)
            {
                int skilld = skills[i].GetSkillId();
                Tab_Skill skillTable = TableManager.GetSkillByID(skilld);
                Tab_AIData aiDataTable = TableManager.GetAIDataByID(skillTable.AIData);
                if (aiDataTable != null)
                {
                    if (distance <= aiDataTable.MaxDistance && skills[i].GetSkillTotalCdTime() <= maxcd && m_actor.m_SkillManager.CanUseSkill(skilld) == SkillManager.UseSkillResult.SKILL_USE_OK)
                    {
                        return skilld;
                    }
                }
            }
        }
        return Global.INVALID_SKILL_ID;
    }

    /// <summary>
    /// Collects every qualifying skill and picks one uniformly; the int Random.Range excludes its
    /// upper bound, so 3 candidates give index 0, 1 or 2.
    /// </summary>
    private int ChooseRandomAvailableSkill(List<Skill> skills, float maxcd = float.MaxValue)
    {
        List<int> availableSkill = new List<int>();
        if (skills != null && skills.Count > 0)
        {
            for (int i = 0; i < skills.Count; i++)
            {
                int skilld = skills[i].GetSkillId();
                if (skills[i].GetSkillTotalCdTime() <= maxcd && m_actor.m_SkillManager.CanUseSkill(skilld) == SkillManager.UseSkillResult.SKILL_USE_OK)
                {
                    availableSkill.Add(skilld);
                }
            }
        }
        if (availableSkill.Count > 0)
        {
            return availableSkill[UnityEngine.Random.Range(0, availableSkill.Count)];
        }
        return Global.INVALID_SKILL_ID;
    }

    /// <summary>
    /// Scans from the end of the group, so it prefers the usable skill with the shortest cooldown;
    /// no cooldown window is applied.
    /// </summary>
    private int ChooseLastAvailableSkill(List<Skill> skills)
    {
        if (skills != null && skills.Count > 0)
        {
            for (int i = skills.Count - 1; i >= 0; i--)
            {
                int skilld = skills[i].GetSkillId();
                if (m_actor.m_SkillManager.CanUseSkill(skilld) == SkillManager.UseSkillResult.SKILL_USE_OK)
                {
                    return skilld;
                }
            }
        }
        return Global.INVALID_SKILL_ID;
    }

    /// <summary>
    /// Requires MinDistance &lt;= distance &lt;= MaxDistance from the skill's AI data, both
    /// inclusive, and skips skills without table or AI data rows.
    /// </summary>
    private int ChooseFirstAvailableSkillInRange(List<Skill> skills, float distance)
    {
        if (skills != null && skills.Count > 0)
        {
            for (int i = 0; i < skills.Count; i++)
            {
                int skilld = skills[i].GetSkillId();
                Tab_Skill skillTable = TableManager.GetSkillByID(skilld);
                if (skillTable != null)
                {
                    Tab_AIData aiDataTable = TableManager.GetAIDataByID(skillTable.AIData);
                    if (aiDataTable != null)
                    {
                        if (distance >= aiDataTable.MinDistance && distance <= aiDataTable.MaxDistance)
                        {
                            if (m_actor.m_SkillManager.CanUseSkill(skilld) == SkillManager.UseSkillResult.SKILL_USE_OK)
                            {
                                return skilld;
                            }
                        }
                    }
                }
            }
        }
        return Global.INVALID_SKILL_ID;
    }

    /// <summary>
    /// An enemy is any actor whose tag differs from this actor's; the watch list, threat list,
    /// target and focus are checked in that order, and the first hit returns true.
    /// </summary>
    public AiConditionData.ConditionResultType CheckEnemyExist()
    {
        for (int i = 0; i < m_watchActors.Count; i++)
        {
            if (m_watchActors[i].gameObject.tag != this.m_actor.gameObject.tag)
            {
                return AiConditionData.ConditionResultType.CheckEnemyExistTrue;
            }
        }
        for (int i = 0; i < m_threatActors.Count; i++)
        {
            if (m_threatActors[i].gameObject.tag != this.m_actor.gameObject.tag)
            {
                return AiConditionData.ConditionResultType.CheckEnemyExistTrue;
            }
        }
        if (CUR_TARGET != null && this.m_actor.gameObject.tag != CUR_TARGET.gameObject.tag)
        {
            return AiConditionData.ConditionResultType.CheckEnemyExistTrue;
        }
        if (CUR_FOCUS != null && this.m_actor.gameObject.tag != CUR_FOCUS.gameObject.tag)
        {
            return AiConditionData.ConditionResultType.CheckEnemyExistTrue;
        }
        return AiConditionData.ConditionResultType.CheckEnemyExistFalse;
    }

    /// <summary>
    /// Same tag is reported as Friendly and a different tag as Enemy; no target gives None.
    /// </summary>
    public AiConditionData.ConditionResultType CheckTargetExist()
    {
        if (CUR_TARGET != null)
        {
            if (this.m_actor.gameObject.tag != CUR_TARGET.gameObject.tag)
            {
                return AiConditionData.ConditionResultType.CheckTargetExistEnemy;
            }
            else if (this.m_actor.gameObject.tag == CUR_TARGET.gameObject.tag)
            {
                return AiConditionData.ConditionResultType.CheckTargetExistFriendly;
            }
        }
        return AiConditionData.ConditionResultType.CheckTargetExistNone;
    }

    /// <summary>
    /// Same classification as CheckTargetExist, applied to the focus.
    /// </summary>
    public AiConditionData.ConditionResultType CheckFocusExist()
    {
        if (CUR_FOCUS != null)
        {
            if (this.m_actor.gameObject.tag != CUR_FOCUS.gameObject.tag)
            {
                return AiConditionData.ConditionResultType.CheckFocusExistEnemy;
            }
            else if (this.m_actor.gameObject.tag == CUR_FOCUS.gameObject.tag)
            {
                return AiConditionData.ConditionResultType.CheckFocusExistFriendly;
            }
        }
        return AiConditionData.ConditionResultType.CheckFocusExistNone;
    }

    /// <summary>
    /// The heal skill for allies is the last Ally-target skill in the group (shortest CD), taken
    /// without its own usability check; the first same-tag watched actor below full HP receives it.
    /// Otherwise this actor heals itself when below full HP.
    /// </summary>
    public AiConditionData.ConditionResultType CheckHasAllyToHeal()
    {
        if (CheckHasAvailableSkillViaStategy(SkillAiData.StategyType.Heal))
        {
            int skilld = Global.INVALID_SKILL_ID;
            for (int i = m_skills[(int)SkillAiData.StategyType.Heal].Count - 1; i >= 0; i--)
            {
                if (m_skillTargets[(int)SkillAiData.StategyType.Heal][i] == SkillAiData.SkillAvailableTarget.Ally)
                {
                    skilld = m_skills[(int)SkillAiData.StategyType.Heal][i].GetSkillId();
                    break;
                }
            }
            if (skilld != Global.INVALID_SKILL_ID) 
            {
                for (int i = 0; i < m_watchActors.Count; i++)
                {
                    if (m_watchActors[i].gameObject.tag == this.m_actor.gameObject.tag && m_watchActors[i].GetHpPercent() < 1.0f)
                    {
                        CurrentSkillId = skilld;
                        CurrentSkillTarget = m_watchActors[i];
                        return AiConditionData.ConditionResultType.CheckHasAllyToHealTrue;
                    }
                }
            }
            if (m_actor.GetHpPercent() < 1.0f)
            {
                // The group passed the availability check above, so at least one heal skill is
                // usable and this finds one.
                CurrentSkillId = ChooseLastAvailableSkill(m_skills[(int)SkillAiData.StategyType.Heal]);
                CurrentSkillTarget = m_actor;
                return AiConditionData.ConditionResultType.CheckHasAllyToHealTrue;
            }
        }
        return AiConditionData.ConditionResultType.CheckHasAllyToHealFalse;
    }

    /// <summary>
    /// Only checked when a home position is set and unwatch detection is on; example:
    /// UNWATCH_RADIUS 15 means more than 225 in squared distance from home counts as far.
    /// </summary>
    public AiConditionData.ConditionResultType CheckFarAwayFromHomePosition()
    {
        if (m_homePosition != Global.InvalidPosition && m_detectUnwatchRadius)
        {
            if ((m_homePosition - m_actor.Position).sqrMagnitude > (m_actor.UNWATCH_RADIUS * m_actor.UNWATCH_RADIUS))
            {
                return AiConditionData.ConditionResultType.CheckFarFromHomeTrue;
            }
        }
        return AiConditionData.ConditionResultType.CheckFarFromHomeFalse;
    }

    /// <summary>
    /// CurrentTarget picks CUR_TARGET and any other TargetType picks CUR_FOCUS. Squared distance
    /// below distmin² is Near, up to distmax² is Fit, beyond is Far; example: distmin 2, distmax 5
    /// and a distance of 3 give 9, which is between 4 and 25, so Fit.
    /// </summary>
    public AiConditionData.ConditionResultType CheckDistanceFromTarget(float distmin, float distmax, AiConditionData.TargetType type)
    {
        Actor target = null;
        if (type == AiConditionData.TargetType.CurrentTarget)
        {
            target = CUR_TARGET;
        }
        else
        {
            target = CUR_FOCUS;
        }

        if (target == null)
        {
            return AiConditionData.ConditionResultType.CheckDistanceNoTarget;
        }
        else
        {
            Vector3 pos1 = GetCurTargetPostion();
            Vector3 pos2 = m_actor.Position;
            // The chosen actor's position gets the dragon boss adjustment, so focus distances use
            // the same rule as target distances.
            Vector3 pos3 = GetInputTargetPostion(target);
            float distance = (pos2 - pos3).sqrMagnitude;
            if (distance < distmin * distmin)
            {
                return AiConditionData.ConditionResultType.CheckDistanceNear;
            }
            else if (distance <= distmax * distmax)
            {
                return AiConditionData.ConditionResultType.CheckDistanceFit;
            }
            else
            {
                return AiConditionData.ConditionResultType.CheckDistanceFar;
            }
        }
    }

    /// <summary>
    /// Depends only on the actor's disappear move target string, not on the RunAway event slot.
    /// </summary>
    public AiConditionData.ConditionResultType CheckRunAway()
    {
        if (!String.IsNullOrEmpty(m_actor.m_NpcDisappearMoveTarget))
        {
            return AiConditionData.ConditionResultType.CheckRunAwayTrue;
        }
        return AiConditionData.ConditionResultType.CheckRunAwayFalse;
    }

    /// <summary>
    /// Selects whether scans include this actor's own side; the opponent switch below selects the
    /// other side.
    /// </summary>
    public void SetWatchFriendly(bool watch)
    {
        m_watchFriendlyTargets = watch;
    }

    public void SetWatchOpponent(bool watch)
    {
        m_watchOpponentTargets = watch;
    }

    /// <summary>
    /// Turns the ActorEnter scan on or off without touching the watch list.
    /// </summary>
    public void SwitchWatch(bool detect)
    {
        m_detectWatchRadius = detect;
    }

    /// <summary>
    /// Turns the ActorLeave scan on or off; CheckFarAwayFromHomePosition also needs it on.
    /// </summary>
    public void SwitchUnwatch(bool detect)
    {
        m_detectUnwatchRadius = detect;
    }

    /// <summary>
    /// Threat is only collected while this is on; turning it off keeps the existing threat entries.
    /// </summary>
    public void SetUpdateThreatList(bool isupdate)
    {
        m_isUpdateThreatList = isupdate;
    }

    /// <summary>
    /// Countdown for the TimeOver event; positive values count down in EventCheck and zero or less
    /// means idle.
    /// </summary>
    private float m_timer = 0;
    public void SetTimer(float time)
    {
        m_timer = time;
    }

    /// <summary>
    /// Zeroing the timer makes the next enabled ActorEnter or ActorLeave pass scan at once.
    /// </summary>
    public void ClearWatchActors()
    {
        m_watchActors.Clear();
        m_watchTimer = 0f;
    }

    /// <summary>
    /// The index is posted into the CommandSkill slot, which survives EventClear until it is
    /// consumed; it has to be a valid m_commandSkill index, because the record line reads that
    /// skill.
    /// </summary>
    public void UseCommandSkill(int index)
    {
        m_events[(int)AIEvent.CommandSkill] = index;
        commandSkillHistory.Add("UseCommandSkill: " + m_commandSkill[index].GetSkillId());
    }

    /// <summary>
    /// Queues the index with a countdown taken from Spawner.Active.CommandSkillTimer; the queue and
    /// timer lists grow together.
    /// </summary>
    public void PushCommandSkill(int index)
    {
        m_useCommandSkillList.Add(index);
        m_skillTimerList.Add(Spawner.Active.CommandSkillTimer);
        commandSkillHistory.Add("Push Command Skill: " + m_commandSkill[index].GetSkillId() + ", time: " + Spawner.Active.CommandSkillTimer);
    }

    /// <summary>
    /// Gives the skill id at the front of the queue without removing it, or the invalid id when the
    /// queue is empty.
    /// </summary>
    public int GetCommandSkill()
    {
        if (m_useCommandSkillList.Count > 0)
        {
            return m_commandSkill[m_useCommandSkillList[0]].GetSkillId();
        }
        return Global.INVALID_SKILL_ID;
    }

    /// <summary>
    /// Removes the front entry, with its timer, only when its skill id matches, and returns that
    /// id; any other id leaves the queue untouched and returns the invalid id.
    /// </summary>
    public int PopCommandSkill(int skillId)
    {
        if (m_useCommandSkillList.Count > 0 && m_commandSkill[m_useCommandSkillList[0]].GetSkillId() == skillId)
        {
            if (m_commandSkill.Count > 0)
            {
                int index = m_useCommandSkillList[0];
                int id = m_commandSkill[index].GetSkillId();
                m_useCommandSkillList.RemoveAt(0);
                m_skillTimerList.RemoveAt(0);
                return id;
            }
            else
            {
                Debug.Log("commandskill count");
            }
        }
        return Global.INVALID_SKILL_ID;
    }

    /// <summary>
    /// Counts every queued timer down to a floor of zero, then pops the front entry once it
    /// expires, at most one per call; example: [0.05, 2] with a 0.1 s frame becomes [0, 1.9], the
    /// front is popped, and [1.9] remains.
    /// </summary>
    public void UpdateCommandSkillTimer()
    {
        for (int i = 0; i < m_skillTimerList.Count; i++)
        {
            m_skillTimerList[i] -= Time.deltaTime;
            if (m_skillTimerList[i] <= 0)
            {
                m_skillTimerList[i] = 0;
            }
        }
        if (m_skillTimerList.Count > 0 && m_skillTimerList[0] <= 0)
        {
            PopCommandSkill(m_commandSkill[m_useCommandSkillList[0]].GetSkillId());
        }
    }
    #endregion

    #region AiBehaviour common params
    /// <summary>
    /// Restores the scratch state shared by the march, battle and skill behaviours, and removes the
    /// handlers this object registered for six event types so none carry over into the next state.
    /// </summary>
    private void ResetBehaviours()
    {
        // Base
        LastTime = 0f;
        IsEnded = false;
        MoveCompleted = false;
        movement = MovementManager.Movement.None;

        // Battle Rule 1
        Bm1State = AiBattleMove1.State.Init;

        // Battle Rule 2
        Bm2State = AiBattleMove2.State.Init;

        // Battle Rule 3
        Bm3State = AiBattleMove3.State.Init;

        // Battle Rule 4
        Bm4State = AiBattleMove4.State.Init;
        ActionLastTime = 0f;
        ControlEnterTime = 0f;
        ControlEnterCount = 0;
        ControlIsStanding = false;

        // March
        MarchEnd = false;
        MoveEnded = false;
        RotateEnded = false;
        StayTimer = 0f;
        DetectTimer = 0f;
        MarchState = AiMarch.State.Init;
        SkillOverId = Global.INVALID_SKILL_ID;

        // Skill
        MoveStarted = false;
        RotateStarted = false;
        CastStarted = false;
        HasAdjustDirection = false;
        DistanceCheckCounter = 0;
        CommandSkillId = Global.INVALID_SKILL_ID;
        HasAutoAttack = false;

        UseSkillEnemyEnterActor = null;

        // Remove events
        this.m_actor.m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.SkillOver, this);
        this.m_actor.m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.SkillStop, this);
        this.m_actor.m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.Movement_Completed, this);
        this.m_actor.m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.Movement_Interrupted, this);
        this.m_actor.m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.Animation_PlayNext, this);
        this.m_actor.m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.Animation_Over, this);
    }

    // Base
    private float m_lastTime = 0f;
    private bool m_isEnd = false;
    private bool m_isMoveCompleted = false;
    private MovementManager.Movement movement;
    public float LastTime
    {
        get
        {
            return m_lastTime;
        }
        set
        {
            m_lastTime = value;
        }
    }
    public bool IsEnded
    {
        get
        {
            return m_isEnd;
        }
        set
        {
            m_isEnd = value;
        }
    }
    public bool MoveCompleted
    {
        get
        {
            return m_isMoveCompleted;
        }
        set
        {
            m_isMoveCompleted = value;
        }
    }
    public MovementManager.Movement LastMovement
    {
        get
        {
            return movement;
        }
        set
        {
            movement = value;
        }
    }

    /// <summary>
    /// Marks the behaviour ended only when the skill has an AI data row; the skill table row is
    /// read without a check.
    /// </summary>
    public void SkillReady(int id)
    {
        Tab_Skill skillTable = TableManager.GetSkillByID(id);
        Tab_AIData aiDataTable = TableManager.GetAIDataByID(skillTable.AIData);
        if (aiDataTable != null)
        {
            IsEnded = true;
        }
    }

    /// <summary>
    /// Movement-completed handler: the payload is the finished movement, stored before
    /// MoveCompleted is raised for the behaviour to see.
    /// </summary>
    public void TriggerMoveCompleted(System.Object param)
    {
        LastMovement = (MovementManager.Movement)param;
        MoveCompleted = true;
    }
    // Battle Rule 1
    public AiBattleMove1.State Bm1State;
    // Battle Rule 2
    public AiBattleMove2.State Bm2State;
    // Battle Rule 3
    public AiBattleMove3.State Bm3State;
    // Battle Rule 4
    public AiBattleMove4.State Bm4State;
    /// <summary>
    /// Timing and count fields for the fourth battle rule; ResetBehaviours zeroes all four.
    /// </summary>
    private float m_actionLastTime = 0f;
    private float m_controlEnterTime = 0f;
    private int m_controlEnterCount = 0;
    private bool m_controlIsStanding = false;
    public float ActionLastTime
    {
        get
        {
            return m_actionLastTime;
        }
        set
        {
            m_actionLastTime = value;
        }
    }
    public float ControlEnterTime
    {
        get
        {
            return m_controlEnterTime;
        }
        set
        {
            m_controlEnterTime = value;
        }
    }
    public int ControlEnterCount
    {
        get
        {
            return m_controlEnterCount;
        }
        set
        {
            m_controlEnterCount = value;
        }
    }
    public bool ControlIsStanding
    {
        get
        {
            return m_controlIsStanding;
        }
        set
        {
            m_controlIsStanding = value;
        }
    }
    /// <summary>
    /// Handler whose payload is a boxed int; only the value 1 ends the behaviour.
    /// </summary>
    public void StandOver(System.Object param)
    {
        if ((int)param == 1)
        {
            IsEnded = true;
        }
    }

    // March
    private bool m_marchEnd = false;
    private bool m_isMoveEnded = false;
    private bool m_isRotateEnded = false;
    private float m_stayTimer = 0f;
    private float m_detectTimer = 0f;
    public AiMarch.State MarchState;
    /// <summary>
    /// Skill id reported by MarchSkillOver, or the invalid id after a reset.
    /// </summary>
    private int m_skillOverId = Global.INVALID_SKILL_ID;
    public bool MarchEnd
    {
        get
        {
            return m_marchEnd;
        }
        set
        {
            m_marchEnd = value;
        }
    }
    public bool MoveEnded
    {
        get
        {
            return m_isMoveEnded;
        }
        set
        {
            m_isMoveEnded = value;
        }
    }
    public bool RotateEnded
    {
        get
        {
            return m_isRotateEnded;
        }
        set
        {
            m_isRotateEnded = value;
        }
    }
    public float StayTimer
    {
        get
        {
            return m_stayTimer;
        }
        set
        {
            m_stayTimer = value;
        }
    }
    public float DetectTimer
    {
        get
        {
            return m_detectTimer;
        }
        set
        {
            m_detectTimer = value;
        }
    }
    public int SkillOverId
    {
        get
        {
            return m_skillOverId;
        }
        set
        {
            m_skillOverId = value;
        }
    }
    /// <summary>
    /// The SkillOver payload is the finished skill id, unboxed from the event argument.
    /// </summary>
    public void MarchSkillOver(System.Object param)
    {
        SkillOverId = (int)param;
    }

    // Skill
    private bool m_isMoveStarted = false;
    private bool m_isRotateStarted = false;
    private bool m_isCastStarted = false;
    private bool m_hasAdjustDirection = false;
    private int m_distanceCheckCounter = 0;
    private int m_commandSkillId = Global.INVALID_SKILL_ID;
    private bool m_hasAutoAttack = false;
    public Actor UseSkillEnemyEnterActor;
    public bool MoveStarted
    {
        get
        {
            return m_isMoveStarted;
        }
        set
        {
            m_isMoveStarted = value;
        }
    }
    public bool RotateStarted
    {
        get
        {
            return m_isRotateStarted;
        }
        set
        {
            m_isRotateStarted = value;
        }
    }
    public bool CastStarted
    {
        get
        {
            return m_isCastStarted;
        }
        set
        {
            m_isCastStarted = value;
        }
    }
    public bool HasAdjustDirection
    {
        get
        {
            return m_hasAdjustDirection;
        }
        set
        {
            m_hasAdjustDirection = value;
        }
    }
    public int DistanceCheckCounter
    {
        get
        {
            return m_distanceCheckCounter;
        }
        set
        {
            m_distanceCheckCounter = value;
        }
    }
    public int CommandSkillId
    {
        get
        {
            return m_commandSkillId;
        }
        set
        {
            m_commandSkillId = value;
        }
    }
    /// <summary>
    /// Subscribed to both SkillOver and SkillStop; it ends the behaviour, pops the finished skill
    /// from the command queue if it is at the front, and unsubscribes from both events so it runs
    /// once per cast.
    /// </summary>
    public void CommandSkillOver(System.Object param)
    {
        IsEnded = true;
        CastStarted = false;
        PopCommandSkill((int)param);
        m_actor.m_eventManager.SkillOver -= new Action<System.Object>(CommandSkillOver);
        m_actor.m_eventManager.SkillStop -= new Action<System.Object>(CommandSkillOver);
    }
    public bool HasAutoAttack
    {
        get
        {
            return m_hasAutoAttack;
        }
        set
        {
            m_hasAutoAttack = value;
        }
    }
    /// <summary>
    /// Ends the behaviour and clears the casting flag; the payload is not read.
    /// </summary>
    public void UseSkillOver(System.Object param)
    {
        IsEnded = true;
        CastStarted = false;
    }
    /// <summary>
    /// Consumes a pending command-skill index, queues it with a countdown, ends the current
    /// behaviour, and returns the actor to its main state if it is casting a skill.
    /// </summary>
    public void UseSkillAnimationOver() 
    {
        // The initial value is overwritten by HasEvent's out parameter before it is read.
        System.Object temp = -1;
        if (HasEvent(AiManager.AIEvent.CommandSkill, out temp)) 
        {
            PushCommandSkill((int)temp);
            IsEnded = true;
            if (m_actor.ActorState == Actor.Actor_State.SKILL)
            {
                m_actor.EnterMainState();
            }
        }
    }
    /// <summary>
    /// Stores the actor reported by a collision so a skill behaviour can react to it;
    /// ResetBehaviours clears it.
    /// </summary>
    public void EnemyEnterCollisionEvent(Actor actor)
    {
        UseSkillEnemyEnterActor = actor;
    }
    #endregion
}
