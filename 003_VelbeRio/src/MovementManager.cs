/*
 * Runs one actor's movement as a small state machine. Each public command stores its parameters in
 * shared fields and switches `m_movement` through `SetMovement`. `Update` then advances the
 * current movement once per frame: it counts down `m_timer`, steps the actor along the z axis
 * toward a target, and calls `End` when the movement finishes. `End` and `Interrupt` set the
 * movement to None and report it through the actor's event manager. `Suspend` freezes `Update`
 * until `Resume` restarts a looping animation. Every animation change goes through `Play`, which
 * skips a repeat cross-fade of the same action at the same speed.
 */
using System;
using UnityEngine;

public class MovementManager : MonoBehaviour
{
    /// <summary>
    /// None means no movement is running; `End`, `Interrupt` and `Reset` all leave this value.
    /// `Update` has no branch for MoveLeftSide or MoveRightSide, so while one of these is set
    /// nothing happens per frame.
    /// </summary>
    public enum Movement
    {
        None,

        Idle,
        MoveToPoint,
        MoveAlongDirection,
        MoveToObject,
        MoveForward,
        MoveBackward,
        MoveLeftSide,
        MoveRightSide,
        Rotate,
        RotateTo,
        AdjustDistance,
        KeepDistance,
        LockTarget,
        DoAction,
        MoveRound,
        MoveToBase,
        AdjustRunDistance,
        Jump,
        RunAway
    }

    [HideInInspector]
    public Actor m_actor = null;

    // breathing
    private float m_breathIntevalMin = 5.0f;
    /// <summary>
    /// These bounds set how long each random breathing interval lasts during Idle. The
    /// three-argument `StayIdle` overwrites them, and the one-argument overload reuses whatever was
    /// stored last.
    /// </summary>
    private float m_breathIntevalMax = 8.0f;

    // movement
    private Movement m_movement = Movement.Idle;
    private bool m_isHorizontalJump = true;
    /// <summary>
    /// While this is true, `Update` returns at once and every movement stays frozen where it was.
    /// </summary>
    private bool m_isSuspended = false;
    /// <summary>
    /// One countdown shared by all timed movements. Each command that needs it reloads it, and
    /// `Update` ends the movement when it reaches zero.
    /// </summary>
    private float m_timer = 0.0f;

    // to object
    private GameObject m_target = null;
    /// <summary>
    /// `GetTargetPos` reads this, so any branch that calls it needs a non-null target actor.
    /// </summary>
    private Actor m_targetActor;
    private float m_forwardDistance = 0.0f;
    private float m_speedOld = 0.0f;
    private float m_stoppingDistanceOld = 0.0f;

    // move round
    private float m_inteval = 0.0f;
    /// <summary>
    /// Shared by several movements. Idle counts it down to a random breathing interval, MoveRound
    /// counts it up to `m_inteval`, and MoveToObject seeds it with the repath interval.
    /// </summary>
    private float m_intevalTimer = 0.0f;
    /// <summary>
    /// The range that MoveRound compares against the squared full 3D distance to the target.
    /// </summary>
    private float m_distanceMin = 0.0f;
    private float m_distanceMax = 0.0f;
    /// <summary>
    /// Space, radius and angle describe an offset point around the target that the follow branch of
    /// `Update` aims for. Only `MoveToObject` sets `m_space` and `m_radius`, so other follow
    /// movements reuse the last values it stored. `Rotate`, `RotateTo` and `MoveRound` also
    /// overwrite `m_angle`.
    /// </summary>
    private Space m_space = Space.World;
    private float m_radius = 0.0f;
    private Vector3 m_toDirection = Vector3.zero;
    private float m_angle = 0.0f;
    private string m_actionName;

    // adjust distance
    private bool m_isAdjustingDistance = false;
    private int m_adjustingDistanceCounter = 0;
    private bool m_isFaceTarget = false;

    //jump
    private float m_jumpTime = 0f;
    /// <summary>
    /// Makes the start-of-jump work in `JumpMove` run once: the start animation, the event
    /// subscription and the facing.
    /// </summary>
    private bool m_isPlayJumpBegin = false;
    [HideInInspector]
    public bool m_isPlayerWaitJumpEnd = false;
    private bool m_isPlayRun = false;
    /// <summary>
    /// Zero means the countdown has not been loaded yet. `IsNpcJumpOver` fills it from the jump
    /// duration on its first call.
    /// </summary>
    private float m_jumpRemainTime = 0f;
    private float m_jumpBeingPos = 0;
    private float m_jumpEndPos = 0;

    //collider
    private Actor CollisionActor = null;
    private float MaxAdjustDistance = 3f;
    /// <summary>
    /// Starts at 0, and `HandleCollisionActorOver` only counts it down while it is above zero.
    /// </summary>
    private float CollisionTimer = 0f;
    private float CollisionAngle = 0f;

    /// <summary>
    /// Vector3.zero means no destination; `Update` then keeps MoveBackward running but does not
    /// move the actor.
    /// </summary>
    private Vector3 m_MoveBackwardDestion = Vector3.zero;
    /// <summary>
    /// A zero vector ends RunAway on its first `Update` frame.
    /// </summary>
    private Vector3 m_runAwayDestination = Vector3.zero;

    //for run speed
    private float m_lastSpeed = 0f;

    //for optimization
    private string m_lastAction = string.Empty;

    [HideInInspector]
    public float m_moveActionSpeed = 1f;
    public float m_skillActionSpeed = 1f;
    public Movement GetMovement()
    {
        return m_movement;
    }

    /// <summary>
    /// Returns false, and changes nothing, when the requested movement is already running.
    /// Otherwise it ends the previous movement first, raising Movement_Completed for it, unless
    /// nothing was running. Callers such as `MoveToObject` and `DoAction` use the return value to
    /// decide whether to run their first-time setup.
    /// </summary>
    bool SetMovement(Movement movement)
    {
        if (m_movement == movement)
        {
            return false;
        }

        if (m_movement != Movement.None)
        {
            // Stop the last movement first.
            End();
        }

        m_movement = movement;
        return true;
    }

    // Use this for initialization
    void Start()
    {
        // `m_movement` already starts as Idle, so `SetMovement` returns false here and no
        // Completed event is raised. The infinite duration means Idle never times out until
        // another command replaces it.
        StayIdle(float.PositiveInfinity);
        // `m_actor` must be assigned before `Start` runs, because both subscriptions go through
        // it.
        m_actor.FriendEnterCollisionEvent += SetCollisionActor;
        m_actor.FriendExitCollisionEvent += ResetCollisionActor;
    }

    void OnDisable()
    {
    }
    /// <summary>
    /// For a dragon boss the aim point depends on this actor's own position; any other target gives
    /// its plain position.
    /// </summary>
    private Vector3 GetTargetPos()
    {
        return m_targetActor.IsDragonBoss ? m_targetActor.DragonBossPosition(m_actor.Position) : m_targetActor.Position;
    }
    void Update()
    {
        if (m_isSuspended)
        {
            return;
        }
            switch (m_movement)
            {
                // When the timer expires, `End` sets None and the actor simply stops being driven.
                // While it runs, the breathing timer only reloads itself with a new random
                // interval; this branch starts no animation.
                case Movement.Idle:
                    m_timer -= Time.deltaTime;
                    if (m_timer < 0.0f)
                    {
                        End();
                    }
                    else
                    {
                        m_intevalTimer -= Time.deltaTime;
                        if (m_intevalTimer < 0.0f)
                        {
                            m_intevalTimer = UnityEngine.Random.Range(m_breathIntevalMin, m_breathIntevalMax);
                        }
                    }
                    break;

                case Movement.MoveToPoint:
                    Debug.Log("Movement.MoveToPoint");
                    break;

                case Movement.MoveAlongDirection:
                    {
                        m_timer -= Time.deltaTime;
                    }
                    break;

                // All follow-type movements share this branch. Arrival is judged on z alone
                // against a fixed 1.5 stopping distance. For example, target z 10 and actor z 8.7
                // gives 1.3² = 1.69 ≤ 2.25, so the movement ends.
                case Movement.MoveToObject:
                case Movement.MoveForward:
                case Movement.AdjustDistance:
                case Movement.KeepDistance:
                case Movement.AdjustRunDistance:
                    {
                        m_timer -= Time.deltaTime;
                        float stoppingDistance = 1.5f;

                        if (m_targetActor == null)
                        {
                            End();
                            return;
                        }
                        else if (!m_actor.IsPlayer() && m_timer <= 0.0f && m_movement == Movement.MoveForward)
                        {
                            End();
                            return;
                        }
                        else if ((new Vector3(0.0f, 0f, GetTargetPos().z) - new Vector3(0.0f, 0f, m_actor.Position.z)).sqrMagnitude <= stoppingDistance * stoppingDistance)
                        {
                            End();
                        }
                        else if (HandleCollisionActorOver())
                        {
                            if (m_target)
                            {
                                Vector3 radiusdis;
                                // The offset lies on the XZ plane. For radius 2, angle 0 gives
                                // (0,0,2) and angle 90 gives (2,0,0). In Self space it is rotated
                                // by the target's transform.
                                if (m_space == Space.World)
                                {
                                    radiusdis = new Vector3(
                                        m_radius * Mathf.Sin(m_angle * Mathf.Deg2Rad),
                                        0.0f,
                                        m_radius * Mathf.Cos(m_angle * Mathf.Deg2Rad));
                                }
                                else
                                {
                                    radiusdis = m_target.transform.TransformDirection(new Vector3(
                                        m_radius * Mathf.Sin(m_angle * Mathf.Deg2Rad),
                                        0.0f,
                                        m_radius * Mathf.Cos(m_angle * Mathf.Deg2Rad)));
                                }
                                Vector3 targetPosition = GetTargetPos() + radiusdis;
                                // Only the z of the offset point is kept: x stays the actor's own
                                // and y is forced to 0. The aim is pulled back by the stopping
                                // distance, so target z 10 with no offset gives a destination z of
                                // 8.5.
                                targetPosition = new Vector3(m_actor.Position.x, 0, targetPosition.z - stoppingDistance);
                                m_actor.LookAt2D(m_actor.Position.z > GetTargetPos().z);
                                if (m_movement == Movement.AdjustRunDistance)
                                {
                                    // The running variant moves at twice `SPEED`. `MoveTowards`
                                    // never overshoots the destination.
                                    m_actor.Position = Vector3.MoveTowards(m_actor.Position, targetPosition, Time.deltaTime * m_actor.SPEED * 2f);
                                }
                                else
                                {
                                    m_actor.Position = Vector3.MoveTowards(m_actor.Position, targetPosition, Time.deltaTime * m_actor.SPEED);
                                }
                            }
                            else
                            {
                                End();
                            }
                        }
                        break;
                    }
                case Movement.Jump:
                    JumpMove();
                    break;
                case Movement.MoveToBase:

                    break;
                // RunAway ends on its timer, which defaults to 20 s, or when no destination was
                // given. Otherwise it runs at double speed until it is within 0.5 of the
                // destination on z.
                case Movement.RunAway:
                    {
                        m_timer -= Time.deltaTime;
                        if (m_timer <= 0f || m_runAwayDestination == Vector3.zero)
                        {
                            Debug.Log("m_timer:" + m_timer);
                            End();
                            return;
                        }
                        if (Mathf.Abs(m_runAwayDestination.z - m_actor.Position.z) <= 0.5f)
                        {
                            // On arrival the battle scene, if one is active, removes the NPC
                            // before the movement is ended.
                            if (BattleScene.Active)
                            {
                                BattleScene.Active.NpcDisappear(m_actor);

                            }
                            End();
                            return;
                        }
                        m_actor.LookAt2D(m_actor.Position.z > m_runAwayDestination.z);
                        m_actor.Position = Vector3.MoveTowards(m_actor.Position, m_runAwayDestination, Time.deltaTime * m_actor.SPEED * 2f);
                        break;
                    }
                // MoveBackward ends only when its timer runs out, not on reaching the destination.
                // It keeps facing the target, if one exists, while backing away at `SPEED` times
                // `SpeedRatioMoveBackwards`.
                case Movement.MoveBackward:
                    {
                        m_timer -= Time.deltaTime;
                        if (m_timer <= 0f)
                        {
                            End();
                            return;
                        }
                        if (m_target != null)
                        {
                            LookAtTarget();
                        }
                        if (m_MoveBackwardDestion != Vector3.zero)
                        {
                            m_actor.Position = Vector3.MoveTowards(m_actor.Position, m_MoveBackwardDestion, Time.deltaTime * m_actor.SPEED * m_actor.SpeedRatioMoveBackwards);
                        }


                        break;
                    }
                // `Rotate` does not set `m_timer` itself. This branch only counts the timer down
                // and ends at zero; it turns nothing.
                case Movement.Rotate:
                    Debug.Log(m_movement.ToString());
                    m_timer -= Time.deltaTime;
                    if (m_timer <= 0f)
                    {
                        End();
                    }
                    break;

                // A one-frame movement: it faces the target, when there is one, and ends in the
                // same frame either way.
                case Movement.RotateTo:
                    if (m_target)
                    {
                        Vector3 targetPosition = GetTargetPos();
                        Vector3 heroPosition = m_actor.Position;
                        m_actor.LookAt2D(heroPosition.z > targetPosition.z);
                        End();
                    }
                    else
                    {
                        End();
                    }

                    break;
                // Keeps facing the target until the duration runs out or the target is gone. The
                // stored interval is not used here.
                case Movement.LockTarget:
                    {
                        m_timer -= Time.deltaTime;
                        if (m_timer <= 0f)
                        {
                            End();
                        }
                        else if (m_target)
                        {
                            LookAtTarget();
                        }
                        else
                        {
                            End();
                        }
                        break;
                    }
                // Nothing happens per frame here; completion is reported by `DoActionOver` when
                // the action's animation finishes.
                case Movement.DoAction:

                    break;

                case Movement.MoveRound:
                    Debug.Log("MoveRound");
                    m_timer -= Time.deltaTime;
                    if (m_timer <= 0.0f)
                    {
                        End();
                    }
                    else
                    {
                        // The interval timer wraps back to 0 every `m_inteval` seconds.
                        m_intevalTimer += Time.deltaTime;
                        if (m_intevalTimer >= m_inteval)
                        {
                            m_intevalTimer = 0.0f;
                        }

                        if (m_target == null)
                        {
                            End();
                        }
                        else if (!m_isAdjustingDistance)
                        {
                            Vector3 targetPosition = GetTargetPos();
                            Vector3 heroPosition = m_actor.Position;
                            float sqrDis = (targetPosition - heroPosition).sqrMagnitude;
                            // For example, with min 2 and max 5 a target 6 away gives 36 > 25,
                            // which switches to adjusting and loads the interval timer in full.
                            if (sqrDis > m_distanceMax * m_distanceMax || sqrDis < m_distanceMin * m_distanceMin)
                            {
                                m_isAdjustingDistance = true;
                                m_intevalTimer = m_inteval;
                            }
                            else
                            {
                                LookAtTarget();
                            }
                        }
                    }

                    break;
            }
    }
    /// <summary>
    /// Called from outside each frame while an NPC makes its spawn entry; it works without going
    /// through `m_movement`. Walk uses `SPEED` and Run 2.5× `SPEED`; both stop once the full 3D
    /// distance to the end point drops below 0.5. Run starts its loop animation only once, guarded
    /// by `m_isPlayRun`, which only `Reset` clears.
    /// </summary>
    public void NpcBornMove()
    {
        if (m_actor != null && m_actor.m_isBornMove == true)
        {
            if (m_actor.m_bornMoveType == NpcBornMoveType.Walk)
            {
                if (Vector3.Distance(m_actor.Position, m_actor.m_npcBornEndPos) < 0.5f)
                {
                    m_actor.m_isBornMove = false;
                    return;
                }
                m_actor.LookAt2D(m_actor.Position.z > m_actor.m_npcBornEndPos.z);
                m_actor.Position = Vector3.MoveTowards(m_actor.Position, m_actor.m_npcBornEndPos, Time.deltaTime * m_actor.SPEED);
                Play(Global.ActionMove);
            }
            else if (m_actor.m_bornMoveType == NpcBornMoveType.Run)
            {
                if (Vector3.Distance(m_actor.Position, m_actor.m_npcBornEndPos) < 0.5f)
                {
                    m_actor.m_isBornMove = false;
                    return;
                }
                m_actor.LookAt2D(m_actor.Position.z > m_actor.m_npcBornEndPos.z);
                m_actor.Position = Vector3.MoveTowards(m_actor.Position, m_actor.m_npcBornEndPos, Time.deltaTime * m_actor.SPEED * 2.5f);
                if (!m_isPlayRun)
                {
                    m_actor.m_actionManager.PlayLoop(Global.ActionRun);
                    m_isPlayRun = true;
                }
            }
            else if (m_actor.m_bornMoveType == NpcBornMoveType.Jump)
            {
                // This is called every frame. After the first call `SetMovement` returns false, so
                // the later calls only rewrite the jump end points.
                Jump(m_actor.m_npcBornBeginPos.z, m_actor.m_npcBornEndPos.z, true);
            }

        }
        else
        {
            // When a jump-type entry is no longer marked as moving, this lands the NPC.
            // `ResetNpcPosY` ignores every call after the first.
            if (m_actor.m_bornMoveType == NpcBornMoveType.Jump)
            {
                ResetNpcPosY();
            }
        }
    }
    /// <summary>
    /// If a jump is already running, `SetMovement` returns false and only the begin and end
    /// positions change; the jump timers keep running.
    /// </summary>
    public void Jump(float beingPos, float endPos, bool isHorizontalJump)
    {
        m_jumpBeingPos = beingPos;
        m_jumpEndPos = endPos;
        m_isHorizontalJump = isHorizontalJump;
        SetMovement(Movement.Jump);
    }
    private void JumpMove()
    {
        // The total airtime, derived from the actor's jump height and speed. `IsNpcJumpOver` uses
        // it to count the jump down.
        float time = m_actor.GetJumpTime(m_actor.NpcJumpHeight, m_actor.NpcJumpSpeed);
        // After landing, the movement stays Jump. Later frames keep calling `ResetNpcPosY`, which
        // does nothing after its first call.
        if (IsNpcJumpOver(time))
        {
            ResetNpcPosY();
            return;
        }
        m_actor.Position = m_actor.CountJumpPosition(m_actor.Position, m_isHorizontalJump, m_actor.NpcJumpHeight
            , m_actor.NpcJumpSpeed, m_jumpEndPos, m_jumpBeingPos, m_jumpTime, time);
        // First frame of the jump: plays the start animation, listens for its end, falls back to
        // the hero as the target, and faces that target.
        if (!m_isPlayJumpBegin)
        {
            m_actor.m_actionManager.Play(Global.ActionJumpStart);
            m_actor.m_eventManager.ActionOver += DoJumpAction;
            m_isPlayJumpBegin = true;
            if (m_targetActor == null && Spawner.Active)
            {
                m_targetActor = Spawner.Active.GetHeroActor();
            }
            m_actor.LookAt2D(m_actor.Position.z > GetTargetPos().z);
        }
        m_jumpTime += Time.deltaTime;
    }
    /// <summary>
    /// Chains the jump animations: when the start finishes the airborne loop begins, and when the
    /// landing finishes `DoJumpEndAction` runs.
    /// </summary>
    private void DoJumpAction(object name)
    {
        if ((string)name == Global.ActionJumpStart)
        {
            m_actor.m_actionManager.PlayLoop(Global.ActionJump);
        }
        else if ((string)name == Global.ActionJumpEnd)
        {
            DoJumpEndAction();
        }
    }
    /// <summary>
    /// Unsubscribes the chaining handler and clears the spawn-entry flag. It does not change
    /// `m_movement`.
    /// </summary>
    public void DoJumpEndAction()
    {
        m_actor.m_actionManager.Play(Global.ActionIdle);
        m_actor.m_eventManager.ActionOver -= DoJumpAction;
        m_actor.m_isBornMove = false;
    }
    /// <summary>
    /// Uses 0 to mean "not loaded". For example, with time 0.8 the first call stores 0.8 and
    /// subtracts this frame's delta. It returns true on the first call that finds the value at or
    /// below zero.
    /// </summary>
    private bool IsNpcJumpOver(float time)
    {
        if (m_jumpRemainTime == 0f)
        {
            m_jumpRemainTime = time;
        }
        if (m_jumpRemainTime <= 0f)
        {
            return true;
        }
        else
        {
            m_jumpRemainTime -= Time.deltaTime;
            return false;
        }

    }
    /// <summary>
    /// Must be called before another jump. Otherwise the start block in `JumpMove` is skipped and
    /// `IsNpcJumpOver` reports the jump as finished at once.
    /// </summary>
    public void ResetJumpState()
    {
        m_jumpRemainTime = 0f;
        m_isPlayerWaitJumpEnd = false;
        m_jumpTime = 0;
        m_isPlayJumpBegin = false;
        m_jumpRemainTime = 0f;
    }
    /// <summary>
    /// Snaps the actor to ground height and plays the landing animation once. `DoJumpAction` picks
    /// up the end of that animation.
    /// </summary>
    private void ResetNpcPosY()
    {
        if (!m_isPlayerWaitJumpEnd)
        {
            Vector3 v = m_actor.Position;
            m_actor.Position = new Vector3(v.x, 0, v.z);
            m_actor.m_actionManager.Play(Global.ActionJumpEnd);
            m_isPlayerWaitJumpEnd = true;
        }

    }

    private void LookAtTarget()
    {
        Vector3 targetPosition = GetTargetPos();
        m_actor.LookAt2D(m_actor.Position.z > targetPosition.z);
    }

    /// <summary>
    /// When subscribed to ActionOver, this switches to the looping idle after a breath animation
    /// finishes and then unsubscribes itself.
    /// </summary>
    private void PlayIdle(object name)
    {
        if ((string)name == Global.ActionBreath)
        {
            m_actor.m_actionManager.PlayLoop(Global.ActionIdle);
            m_actor.m_eventManager.ActionOver -= PlayIdle;
        }
    }

    public bool IsSuspend()
    {
        return m_isSuspended;
    }

    /// <summary>
    /// Clearing the animation cache makes the next `Play` call cross-fade again even for the same
    /// action. Movement_Suspended is raised before anything changes, so listeners receive the
    /// original movement.
    /// </summary>
    public void Suspend()
    {
        if (!m_isSuspended)
        {
            m_isSuspended = true;
            m_lastSpeed = 0f;
            m_lastAction = String.Empty;

            if (m_actor && m_actor.m_eventManager)
            {
                m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.Movement_Suspended, m_movement);
            }

            switch (m_movement)
            {
                case Movement.Idle:
                    // For Idle, every Action_Over handler that this object registered is removed.
                    m_actor.m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.Action_Over, this);
                    break;

                case Movement.MoveForward:
                case Movement.MoveBackward:
                case Movement.MoveLeftSide:
                case Movement.MoveRightSide:
                case Movement.Rotate:
                case Movement.AdjustDistance:
                case Movement.KeepDistance:
                case Movement.DoAction:
                case Movement.AdjustRunDistance:
                case Movement.Jump:
                    {
                        // These movements are dropped to None with Movement_Interrupted. Any other
                        // movement keeps its state and carries on after `Resume`.
                        Interrupt();
                        break;
                    }
                default:
                    break;
            }
        }
    }

    public void Resume()
    {
        if (m_isSuspended)
        {
            m_isSuspended = false;
            // Dragon bosses do not raise Movement_Resumed.
            if (!m_actor.IsDragonBoss && m_actor && m_actor.m_eventManager)
            {
                m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.Movement_Resumed, m_movement);
            }

            // Only movements that survived `Suspend` reach a case here. Interrupted ones are now
            // None and fall to the default case, so no animation is played for them.
            switch (m_movement)
            {
                case Movement.Idle:
                case Movement.RotateTo:
                case Movement.LockTarget:
                    {
                        Play(Global.ActionIdle);
                        break;
                    }

                case Movement.MoveToPoint:
                case Movement.MoveAlongDirection:
                case Movement.MoveToObject:
                case Movement.MoveRound:
                case Movement.MoveToBase:
                    {
                        Play(Global.ActionMove);
                        break;
                    }

                case Movement.RunAway:
                    Play(Global.ActionRun);
                    break;
                default:
                    break;
            }
        }
    }

    public void Interrupt()
    {
        // The movement is captured first because `EndMovement` overwrites it, and the event must
        // carry the movement that stopped.
        Movement movement = m_movement;

        EndMovement();

        if (m_actor && m_actor.m_eventManager)
        {
            m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.Movement_Interrupted, movement);
        }
    }

    /// <summary>
    /// The same as `Interrupt`, except that it reports Movement_Completed. Neither stops the
    /// current animation.
    /// </summary>
    public void End()
    {
        Movement movement = m_movement;

        EndMovement();

        if (m_actor && m_actor.m_eventManager)
        {
            m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.Movement_Completed, movement);
        }
    }

    /// <summary>
    /// Only the state is cleared. Target, timers and offsets stay, so a later command can inherit
    /// them.
    /// </summary>
    void EndMovement()
    {
        m_movement = Movement.None;
    }

    /// <summary>
    /// Clears suspension, the animation cache and all jump and spawn-run flags without raising any
    /// event. Targets and timers are left as they are.
    /// </summary>
    public void Reset()
    {
        EndMovement();
        m_isSuspended = false;
        m_lastAction = String.Empty;
        m_lastSpeed = 0f;
        m_jumpTime = 0;
        m_isPlayJumpBegin = false;
        m_isPlayerWaitJumpEnd = false;
        m_isPlayRun = false;
        m_jumpRemainTime = 0f;
        m_jumpBeingPos = 0;
        m_jumpEndPos = 0;
        m_isHorizontalJump = true;
    }

    private void SetCollisionActor(Actor actor)
    {
        CollisionActor = actor;
    }

    /// <summary>
    /// Clears the stored friend no matter which friend left.
    /// </summary>
    private void ResetCollisionActor(Actor actor)
    {
        CollisionActor = null;
    }
    /// <summary>
    /// Returns true when there is nothing to handle. When a friend has just touched, it picks a
    /// side angle and clears the friend. It then returns false, so the follow step is skipped for
    /// that one frame.
    /// </summary>
    private bool HandleCollisionActorOver()
    {
        if (CollisionActor != null && CollisionTimer == 0f)
        {
            // An angle over 90° to the actor's right axis means the friend is on the left, which
            // selects +30; otherwise -30 is used.
            if (Vector3.Angle(m_actor.transform.right, CollisionActor.transform.position - m_actor.Position) > 90f)
            {
                CollisionAngle = 30;
            }
            else
            {
                CollisionAngle = -30;
            }
            Vector3 endPoint = (m_actor.Position) + Quaternion.Euler(0, CollisionAngle, 0) * m_actor.transform.forward * MaxAdjustDistance;
            CollisionActor = null;
        }
        else if (CollisionTimer > 0)
        {
            CollisionTimer -= Time.deltaTime;
        }
        else
        {
            return true;
        }
        return false;

    }
    public void StayIdle(float duration)
    {
        StayIdle(m_breathIntevalMin, m_breathIntevalMax, duration);
    }

    /// <summary>
    /// Passing float.PositiveInfinity as the duration keeps the actor idle until another command
    /// arrives. The idle animation is requested even if Idle was already running; `Play` skips it
    /// if nothing changed.
    /// </summary>
    public void StayIdle(float breathIntevalMin, float breathIntevalMax, float duration)
    {
        m_breathIntevalMin = breathIntevalMin;
        m_breathIntevalMax = breathIntevalMax;

        m_timer = duration;

        m_intevalTimer = UnityEngine.Random.Range(m_breathIntevalMin, m_breathIntevalMax);

        SetMovement(Movement.Idle);

        Play(Global.ActionIdle);
    }

    /// <summary>
    /// None of the MoveToPoint overloads changes `m_movement`. This one only writes a log line.
    /// </summary>
    public void MoveToPoint(Vector3 pos)
    {
        Debug.Log("MoveToPoint");
    }

    public void MoveToPoint(Vector3 pos, float stoppingDistance)
    {
        MoveToPoint(pos, 0.0f, 0.0f, stoppingDistance);
    }

    /// <summary>
    /// Only starts the move animation; the position, radius, angle and stopping distance are not
    /// read.
    /// </summary>
    public void MoveToPoint(Vector3 pos, float radius, float angle, float stoppingDistance)
    {
        Play(Global.ActionMove);
    }

    /// <summary>
    /// A Self-space direction is first turned into world space. The actor is moved at once by
    /// `ControlHeroMove`, one frame's worth per call. The method always returns true.
    /// </summary>
    public bool MoveAlongDirection(Vector3 direction, Space space, float time)
    {
        if (space == Space.Self)
        {
            //itself direction
            direction = m_actor.transform.TransformDirection(direction);
        }
        Vector3 endPoint = m_actor.Position + direction.normalized * Time.deltaTime;
        SetMovement(Movement.MoveAlongDirection);
        ControlHeroMove(endPoint);
        Play(Global.ActionMove);

        return true;
    }
    /// <summary>
    /// `n` is the actor's local z minus the requested z; a positive value means the point lies
    /// toward lower z, so the actor turns to a 180° yaw.
    /// </summary>
    private void ControlHeroMove(Vector3 position)
    {
        float n = m_actor.transform.localPosition.z - position.z;
        if (n > 0)
        {
            m_actor.transform.eulerAngles = new Vector3(0, 180, 0);
        }
        else
        {
            m_actor.transform.eulerAngles = Vector3.zero;
        }
        if (UIBubble.Active)
        {
            UIBubble.Active.FixRotation(m_actor);
        }

        Vector3 endPoint = m_actor.Position;

        float z = 0;
        CapsuleCollider capsule = m_actor.gameObject.GetComponent<CapsuleCollider>();
        if (capsule)
            z = capsule.bounds.extents.z;
        if (AreaManager.Active)
        {
            if (UIBattle.Active && UIBattle.Active.startRun)
            {
                // The new z is the current z minus `n` times `SPEED`. For example, `n` = -0.02
                // with `SPEED` 5 moves z by +0.1. It is then clamped between the right limit plus
                // the capsule's half-depth and the left limit. That left bound is extended by
                // `startRunOffset` while a run has started, and otherwise reduced by the
                // half-depth.
                m_actor.Position = new Vector3(endPoint.x, endPoint.y, Mathf.Clamp(endPoint.z - n * m_actor.SPEED, AreaManager.Active.GetCurrentAreaRightLimit() + z, AreaManager.Active.GetAreaLeftLimit() + UIBattle.Active.startRunOffset));
            }
            else
            {
                m_actor.Position = new Vector3(endPoint.x, endPoint.y, Mathf.Clamp(endPoint.z - n * m_actor.SPEED, AreaManager.Active.GetCurrentAreaRightLimit() + z, AreaManager.Active.GetAreaLeftLimit() - z));
            }
        }
        else
        {
            Debug.LogError("AreaManager.Active is null");
        }

    }

    public void MoveToObject(GameObject go, float repathInteval, float stoppingDistance)
    {
        MoveToObject(go, repathInteval, stoppingDistance, Space.World, 0.0f, 0.0f);
    }

    /// <summary>
    /// A dragon boss only triggers a log line and still continues. The interval timer is loaded
    /// only when this call actually switches the movement, so repeated calls keep the timer that
    /// was running.
    /// </summary>
    public void MoveToObject(GameObject go, float repathInteval, float stoppingDistance, Space space, float radius, float angle)
    {
        if (go)
        {
            if (m_actor.IsDragonBoss)
            {
                Debug.Log("Why To Here!!!!????");
            }
            if (SetMovement(Movement.MoveToObject))
            {
                m_intevalTimer = repathInteval;	// Compute destination immediately.
            }

            m_inteval = repathInteval;
            m_target = go;
            m_targetActor = go.GetComponent<Actor>();
            m_space = space;
            m_radius = radius;
            m_angle = angle;
            // The offset computed here is local to this method; `Update` recomputes it from the
            // stored radius, angle and space.
            Vector3 radiusdis = Vector3.zero;
            if (m_radius > 0.0f)
            {
                if (m_space == Space.World)
                {
                    radiusdis = new Vector3(
                        m_radius * Mathf.Sin(m_angle * Mathf.Deg2Rad),
                        0.0f,
                        m_radius * Mathf.Cos(m_angle * Mathf.Deg2Rad));
                }
                else if (m_space == Space.Self)
                {
                    radiusdis = m_target.transform.TransformDirection(new Vector3(
                        m_radius * Mathf.Sin(m_angle * Mathf.Deg2Rad),
                        0.0f,
                        m_radius * Mathf.Cos(m_angle * Mathf.Deg2Rad)));
                }
            }

            Play(Global.ActionMove);
        }
        else
        {
            Debug.LogError("Error! Trying to move to a null object!");
        }
    }

    /// <summary>
    /// The hero from the Spawner is used only when no target is stored, so a target left from an
    /// earlier command stays in use. The time limit applies only to non-player actors.
    /// </summary>
    public void MoveForward(float time)
    {
        if (m_targetActor == null && Spawner.Active)
        {
            m_targetActor = Spawner.Active.GetHeroActor();
        }
        if (m_target == null && m_targetActor != null)
        {
            m_target = m_targetActor.gameObject;
        }

        SetMovement(Movement.MoveForward);
        m_timer = time;
        Play(Global.ActionMove);
    }

    public void MoveBackward(float time)
    {
        MoveBackward(null, time);
    }

    public void MoveBackward(Actor actor, float time)
    {
        SetMovement(Movement.MoveBackward);
        m_timer = time;

        if (actor != null)
        {
            m_target = actor.gameObject;
            m_targetActor = actor;
        }
        else
        {
            Debug.Log("set null");
            m_target = null;
            m_targetActor = null;
        }

        // The time value doubles as the distance. Facing +z at z 5 with time 2 gives a destination
        // z of 3, which is then clamped to the area.
        Vector3 endPoint = m_actor.Position - m_actor.transform.forward * time;
        endPoint = LimitBackwardMoveInArea(endPoint);
        m_MoveBackwardDestion = endPoint;
        Play(Global.ActionMoveBack);
    }
    /// <summary>
    /// Clamps z inside the current area, inset by the capsule's half-depth. Unlike
    /// `ControlHeroMove`, it does not check `AreaManager.Active`, so an active area is required.
    /// </summary>
    private Vector3 LimitBackwardMoveInArea(Vector3 position)
    {
        float z = 0;
        UnityEngine.CapsuleCollider capsule = m_actor.gameObject.GetComponent<CapsuleCollider>();
        if (capsule)
        {
            z = capsule.bounds.extents.z;
        }

        position = new Vector3(position.x, position.y, Mathf.Clamp(position.z, AreaManager.Active.GetCurrentAreaRightLimit() + z,AreaManager.Active.GetAreaLeftLimit() - z));
        return position;
    }

    // RunAway
    public void RunAway(Vector3 position, float time = 20f)
    {
        SetMovement(Movement.RunAway);
        m_timer = time;
        m_runAwayDestination = position;
        Play(Global.ActionRun);
    }

    // MoveRound
    public void MoveRound(GameObject go, bool isMoveRoundLeftSide, float minDis, float maxDis, float inteval, float duration, bool isFaceTarget, float speed)
    {

        if (go)
        {
            SetMovement(Movement.MoveRound);
            m_isAdjustingDistance = true;
            m_target = go;
            m_targetActor = go.GetComponent<Actor>();
            m_inteval = inteval;
            m_intevalTimer = 0.0f;
            m_timer = duration;
            m_distanceMin = minDis;
            m_distanceMax = maxDis;
            m_isFaceTarget = isFaceTarget;
            // The side only sets the ±30° angle; the speed given is passed straight to `Play`
            // instead of the actor's move animation speed.
            if (isMoveRoundLeftSide)
            {
                m_angle = 30;
            }
            else
            {
                m_angle = -30;
            }
            Play(Global.ActionMove, speed);
        }
        else
        {
            Debug.LogError("Error! Trying to move round with a null object!");
        }
    }

    /// <summary>
    /// Only stores the angle and starts the move animation; the Rotate branch of `Update` just
    /// times out.
    /// </summary>
    public void Rotate(float angle)
    {
        Debug.Log("Rotate");
        SetMovement(Movement.Rotate);
        m_angle = angle;
        Play(Global.ActionMove);
    }

    public void RotateTo(GameObject go, float angle)
    {
        if (go)
        {
            SetMovement(Movement.RotateTo);
            m_target = go;
            m_targetActor = go.GetComponent<Actor>();
            m_angle = angle;
            // Actors whose object name contains "Mage" keep the idle animation for this brief
            // turn; all others play the move animation.
            if (m_actor.gameObject.name.Contains("Mage"))
            {
                Play(Global.ActionIdle);
            }
            else
            {
                Play(Global.ActionMove);
            }
        }
    }

    /// <summary>
    /// `isRun` selects the running variant, which moves at double speed with the run animation. Max
    /// below min only logs an error and the call carries on. The per-frame follow branch ends on
    /// the fixed 1.5 stopping distance, not on these bounds.
    /// </summary>
    public void AdjustDistance(GameObject go, float minDis, float maxDis, float inteval, bool isRun = false)
    {
        if (go)
        {
            if (isRun)
            {
                SetMovement(Movement.AdjustRunDistance);
            }
            else
            {
                SetMovement(Movement.AdjustDistance);
            }

            m_target = go;
            m_targetActor = go.GetComponent<Actor>();
            if (m_targetActor == null)
            {
                Debug.Log("m_targetActor is null");
            }
            m_inteval = inteval;
            m_intevalTimer = 0;
            m_distanceMin = minDis;
            m_distanceMax = maxDis;
            if (m_distanceMax < m_distanceMin)
            {
                Debug.LogError("Adjust distance error! Max distance is less than min distance.");
            }

            m_isAdjustingDistance = false;
            m_adjustingDistanceCounter = 2;
            if (isRun)
            {
                Play(Global.ActionRun);
            }
            else
            {
                Play(Global.ActionMove);
            }
        }
        else
        {
            Debug.LogError("Error! Trying to keep distance with a null object!");
        }
    }

    public void AdjustRunDistance(GameObject go, float minDis, float maxDis, float inteval)
    {
        AdjustDistance(go, minDis, maxDis, inteval, true);
    }

    /// <summary>
    /// The idle animation is played even though `Update` moves KeepDistance through the follow
    /// branch. That branch never ends KeepDistance on its timer.
    /// </summary>
    public void KeepDistance(GameObject go, float minDis, float maxDis, float inteval, float duration)
    {
        Debug.Log("KeepDistance");
        if (go)
        {
            SetMovement(Movement.KeepDistance);
            m_target = go;
            m_targetActor = go.GetComponent<Actor>();
            m_timer = duration;

            m_inteval = inteval;
            m_intevalTimer = 0;
            m_distanceMin = minDis;
            m_distanceMax = maxDis;

            m_isAdjustingDistance = false;
            Play(Global.ActionIdle);
        }
        else
        {
            Debug.LogError("Error! Trying to keep distance with a null object!");
        }
    }

    public void LockTarget(GameObject go, float inteval, float duration)
    {
        Debug.Log("LockTarget");
        if (go)
        {
            SetMovement(Movement.LockTarget);
            m_target = go;
            m_targetActor = go.GetComponent<Actor>();
            m_timer = duration;
            m_inteval = inteval;
            m_intevalTimer = 0f;
            Play(Global.ActionIdle);
        }
        else
        {

            Debug.LogError("Error! Trying to lock a null object!");
        }
    }

    public void SendStayIdle(float duration)
    {
    }

    public void DoAction(string name, int count, float speed)
    {
        Debug.Log("DoAction name:" + name);
        // If DoAction is already the current movement, the new action is ignored, even one with a
        // different name.
        if (!SetMovement(Movement.DoAction))
        {
            return;
        }

        m_actionName = name;

        // Played through the action manager directly, which bypasses the `Play` cache and the
        // active-skill check.
        m_actor.m_actionManager.Play(name, speed, count);
        // The handler is removed before it is added, so only one listener stays attached.
        m_actor.m_eventManager.ActionOver -= DoActionOver;
        m_actor.m_eventManager.ActionOver += DoActionOver;
    }

    /// <summary>
    /// Raises Movement_Completed but leaves `m_movement` at DoAction. A further `DoAction` call is
    /// therefore ignored until another command or `End` changes the movement.
    /// </summary>
    void DoActionOver(object name)
    {
        if ((string)name == m_actionName)
        {
            m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.Movement_Completed, m_movement);
        }
    }

    /// <summary>
    /// Move, move-back and run animations play at the actor's `MOVE_ACTION_SPEED`; every other
    /// action plays at 1.
    /// </summary>
    void Play(string action)
    {

        if (Global.ActionMove == action || Global.ActionMoveBack == action || Global.ActionRun == action)
        {
            Play(action, m_actor.MOVE_ACTION_SPEED);
        }
        else
        {
            Play(action, 1f);
        }
    }

    void Play(string action, float speed)
    {
        // Cross-fades again when the action or speed differs from the last request, or when the
        // action manager is now showing something else.
        if (!m_lastAction.Equals(action) || m_lastSpeed != speed || m_actor.m_actionManager.CurrentActionName != action)
        {
            // While the active skill still needs its next animation, the request is dropped
            // without updating the cache, so a later `Play` call tries again.
            if (m_actor.m_SkillManager.m_CurActiveSkill != null && (m_actor.m_SkillManager.m_CurActiveSkill.needPlayNextAnimation))
            {
                return;
            }
            m_actor.m_actionManager.CrossFadeLoop(action, speed);
            m_lastAction = action;
            m_lastSpeed = speed;
        }
    }
}
