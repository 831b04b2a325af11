/*
 * Drives a Unity Animator from named actions. Each ActionData entry maps a name to a sequence of
 * animator states with per-clip base speeds. PlayBase starts the first state, PlayNext moves
 * through the sequence, and PlayOver ends a section by looping, repeating or finishing the action.
 * Requests marked as queued, and requests made while PlayOver runs, are stored as ActionItem
 * entries that PlayFromQueue starts after the action finishes. Each clip's speed is kept in
 * animStateSpeed, and GetCurSpeed copies the current clip's value to Animator.speed.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActionManager : MonoBehaviour
{
    [HideInInspector]
    public Actor m_actor;
    [HideInInspector]
    public GameObject m_meshObject;
    [HideInInspector]
    public Animator m_animator;
    public bool IsShowUiFlag;
    public List<ActionData> ActionList = new List<ActionData>();
    /// <summary>
    /// Index into ActionList of the running action; -1 means none. PlayBase sets it, and Stop and
    /// Reset set it back to -1.
    /// </summary>
    private int m_currentActionIdx = -1;
    /// <summary>
    /// Index of the running clip in that action's animationSequence. PlayBase sets it to 0,
    /// PlayNext advances it, and PlayOver rewinds it for loops and repeats.
    /// </summary>
    private int m_currentAnimIdx = -1;
    /// <summary>
    /// Repetitions left for a non-looping action. PlayBase stores the requested count, and each
    /// PlayOver call subtracts one until it reaches zero and the action finishes.
    /// </summary>
    public int PlayActionCount = 1;
    public bool IsShowNormalAction;
    public bool IsShowSkillAction;
    public bool IsShowHurtAction;
    public bool IsShowShowTimeAction;

    public delegate void ActionStartEvent(string animationName);


    /// <summary>
    /// Invoked with the action name after PlayBase has actually started a clip. It is not invoked
    /// for queued or deferred requests.
    /// </summary>
    public ActionStartEvent actionStartEvent;


    /// <summary>
    /// Set to zero at the start of every PlayBase call.
    /// </summary>
    public float LoopActionLastTime = 0;

    bool m_isSuspended;
    /// <summary>
    /// Speed multiplier passed to the most recently started action. PlayNext, PlayOver and the
    /// speed setters reuse it, so later clips keep the requested speed.
    /// </summary>
    float m_speedBak = 1.0f;
    /// <summary>
    /// Per-type speed scales, indexed by casting ActionData.Type, so type values must stay within 0
    /// to 3. Suspend sets the current type's entry to 0.
    /// </summary>
    float[] m_SpeedScale = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
    /// <summary>
    /// True from a successful start until the action's repeat count runs out, or until Stop or
    /// Reset is called.
    /// </summary>
    public bool m_isPlaying = false;

    public AnimationAndBindViewer aniBindViewer;
    /// <summary>
    /// Parameters of a play request, held until PlayFromQueue starts it.
    /// </summary>
    class ActionItem
    {
        public bool isCrossFade = false;
        public string actionName = string.Empty;
        public WrapMode wrapmode = WrapMode.Once;
        public float speed = 1.0f;
        public int playCount = 1;
    }

    /// <summary>
    /// Pending requests, started oldest first by PlayFromQueue. A non-queued request made during
    /// PlayOver empties this list before adding itself.
    /// </summary>
    List<ActionItem> m_actionQueue = new List<ActionItem>();

    /// <summary>
    /// Together with finishEventObject, a one-shot SendMessage target. It fires when a non-looping
    /// action uses up its count, or just before PlayBase starts another action, and the object is
    /// then cleared. Set both after calling Play, or the start itself will fire it.
    /// </summary>
    public string finishEventFunction = string.Empty;

    public GameObject finishEventObject;

    /// <summary>
    /// Set to 1 by PlaySound and passed to the audio call.
    /// </summary>
    public float CurrentActiontime = 0;

    string LastActionName;

    public string CurrentActionName
    {
        get
        {
            // Empty when no action is current, including after Stop.
            return (m_currentActionIdx < 0 || m_currentActionIdx >= ActionList.Count) ? (string.Empty) : ActionList[m_currentActionIdx].Name;
        }
    }

    public string CurrentClipName
    {
        get
        {
            return (m_currentActionIdx < 0 || m_currentAnimIdx < 0) ? (string.Empty) : ActionList[m_currentActionIdx].animationSequence[m_currentAnimIdx];
        }
    }

    void Start()
    {
        AssignMesh();
        if (ActionList.Count <= 0)
        {
            Debug.LogError("Error! Miss ActionList data " + gameObject.name);
        }
    }

    /// <summary>
    /// Binds the actor and mesh and takes the Animator from the mesh. Without an Animator, HasState
    /// returns false, so PlayBase rejects every action.
    /// </summary>
    public void Init(Actor actor, GameObject meshObj)
    {
        m_actor = actor;
        m_meshObject = meshObj;
        m_animator = meshObj.GetComponent<Animator>();

    }
	void OnDisable()
	{
		// Disabling the component drops the current action, the queue, the suspension and all
		// per-type scales.
		Reset();
	}
    public void Reset()
    {
        AssignMesh();
        Stop();
        m_currentActionIdx = -1;
        m_currentAnimIdx = -1;
        m_speedBak = 1.0f;

        m_isSuspended = false;
        m_isPlaying = false;
        // Stop leaves the queue alone, so Reset empties it here.
        m_actionQueue.Clear();
        for (int i = 0; i < m_SpeedScale.Length; i++)
            m_SpeedScale[i] = 1.0f;
    }

    void AssignMesh()
    {
        // Uses the actor's mesh only when no mesh was assigned directly.
        if (m_actor != null && m_meshObject == null && m_actor.m_meshObject != null)
        {
            m_meshObject = m_actor.m_meshObject;
        }
        if (m_meshObject == null)
        {
            Debug.LogError("Error! No mesh for: " + gameObject.name);
        }
    }
    Dictionary<string, AnimationClip> DicAllClip = new Dictionary<string, AnimationClip>();


	void Update ()
    {
    }

    /// <summary>
    /// Length of the current state on animator layer 0. During a cross-fade this is still the state
    /// being faded from.
    /// </summary>
    public float GetCurStateLength()
    {
        float Length = 0.0f;
        Length = m_animator.GetCurrentAnimatorStateInfo(0).length;
        return Length;
    }


    /// <summary>
    /// 循环播放状态
    /// </summary>
    public bool PlayLoop(string actionName)
    {
        return PlayBase(actionName, false, false, WrapMode.Loop, 1.0f, 1);
    }
    public bool PlayLoop(string actionName, float speed)
    {
        return PlayBase(actionName, false, false, WrapMode.Loop, speed, 1);
    }
    public bool Play(string actionName)
    {
        return PlayBase(actionName, false, false, WrapMode.Once, 1.0f, 1);
    }

    public bool Play(string actionName, float speed)
    {
        return PlayBase(actionName, false, false, WrapMode.Once, speed, 1);
    }
    public bool Play(string actionName, float speed, int count)
    {
        return PlayBase(actionName, false, false, WrapMode.Once, speed, count);
    }

    public bool CrossFade(string actionName)
    {
        // ClampForever is not Loop, so PlayOver counts a cross-faded action down and finishes it
        // like a one-shot action.
        return PlayBase(actionName, true, false, WrapMode.ClampForever, 1.0f, 1);
    }



    public bool CrossFadeLoop(string actionName)
    {
        return PlayBase(actionName, true, false, WrapMode.Loop, 1.0f, 1);
    }

    public bool CrossFadeLoop(string actionName, float speed)
    {
        return PlayBase(actionName, true, false, WrapMode.Loop, speed, 1);
    }

    public bool PlayQueued(string actionName)
    {
        return PlayBase(actionName, false, true, WrapMode.Once, 1.0f, 1);
    }

    public bool PlayQueuedCount(string actionName, int count)
    {
        return PlayBase(actionName, false, true, WrapMode.Once, 1.0f, count);
    }

    public bool PlayQueuedLoop(string actionName)
    {
        return PlayBase(actionName, false, true, WrapMode.Loop, 1.0f, 1);
    }

    public bool Play(string actionName, bool isQueued, WrapMode wrapmode, bool isCrossFade)
    {
        return PlayBase(actionName, isCrossFade, isQueued, wrapmode, 1.0f, 1);
    }



    /// <summary>
    /// Forwarding overload: every public entry point allows the queue to be cleared. Only
    /// PlayFromQueue passes false.
    /// </summary>
    bool PlayBase(string actionName, bool isCrossFade, bool isQueued, WrapMode wrapmode, float speed, int playCount)
    {
        return PlayBase(actionName, isCrossFade, isQueued, wrapmode, speed, playCount, true);
    }

    void PlaySound(string actionName)
    {
        // The die action starts no sound here.
        if (actionName.Equals("die"))
        {
            return;
        }
        this.CurrentActiontime = 1f;
        // Audio is keyed by the actor's name when an actor is bound, otherwise by this object's
        // name. GetCurSpeed still reads the previous clip here, because PlayBase calls PlaySound
        // before switching indices.
        string AudioKey = m_actor != null ? m_actor.name : this.name;
        if (AudioMagnager.Instance != null)
        {
            AudioMagnager.Instance.PlayBattle(actionName, CurrentActiontime, AudioKey, GetCurSpeed());
        }
    }

    /// <summary>
    /// Returns true only when a clip actually started. Queued and deferred requests, unknown names
    /// and missing animator states all return false. Example: Play("attack", 2f, 3) on an action
    /// whose first clip has base speed 1.5 and type scale 1 starts that clip at 3.0 and sets
    /// PlayActionCount to 3.
    /// </summary>
    bool PlayBase(string actionName, bool isCrossFade, bool isQueued, WrapMode wrapmode, float speed, int playCount,bool isClearQueue)
    {
        bool bFind = false;
        LoopActionLastTime = 0;
        // The scan does not stop at a queued or deferred match, so duplicate names add one request
        // for each matching entry.
        for (int i = 0; i < ActionList.Count; i++)
        {
            if (ActionList[i].Name.Equals(actionName))
            {
                // Sound starts for every matching entry, including requests that are then queued
                // or rejected.
                PlaySound(actionName);
                // playOverFlag is non-empty only while PlayOver runs, so a request from one of its
                // event handlers is deferred. PlayFromQueue passes isClearQueue as false to skip
                // this branch.
                if (!string.IsNullOrEmpty(playOverFlag) && isClearQueue)
                {
                    // 该动画正在播放, 那么播放完成后播放该动作
                    if (!isQueued)
                    {
                        //  如果不是队列播放，那么等到播放结束将会播放自己
                        playQueuedFlag = true;
                        // Emptying the queue first means this request replaces anything queued
                        // earlier.
                        m_actionQueue.Clear();
                    }
                    ActionItem aItem = new ActionItem();
                    aItem.actionName = actionName;
                    aItem.isCrossFade = isCrossFade;
                    aItem.wrapmode = wrapmode;
                    aItem.speed = speed;
                    aItem.playCount = playCount;
                    m_actionQueue.Add(aItem);
                    bFind = true;
                }
                else
                {
                if (!isQueued)
                {
                    m_currentActionIdx = i;
                    m_currentAnimIdx = 0;
                    // 保留这个数据以便设置动画速度
                    PlayActionCount = playCount;
                    m_speedBak = speed;
                    if (ActionList[i].animationSequence.Count > m_currentAnimIdx)
                    {
                        // Only WrapMode.Loop makes PlayOver restart the action; Once and
                        // ClampForever both count down PlayActionCount.
                        ActionList[i].IsLoop = wrapmode == WrapMode.Loop ? true : false;
                        if (!HasState(ActionList[i].animationSequence[m_currentAnimIdx]))
                        {
                            Debug.LogWarning("Error! No animation state in: " + gameObject.name + ", Animation State Name:" + ActionList[i].animationSequence[m_currentAnimIdx]);
                            return false;
                        }
                        else
                        {
                            // 播放结束强制调用一次FinishEventAction
                            if (finishEventObject != null)
                            {
                                finishEventObject.SendMessage(finishEventFunction);
                                finishEventObject = null;
                            }

                            // Speed of the first clip is base speed × requested speed × type
                            // scale, for example 1.5 × 2 × 0.5 = 1.5.
                            animStateSpeed[ActionList[i].animationSequence[m_currentAnimIdx]] = ActionList[i].animationSequenceSpeed[m_currentAnimIdx] * speed * m_SpeedScale[(int)ActionList[i].type];
                            m_animator.speed = GetCurSpeed();
                            if (isCrossFade)
                            {
                                // 0.2 is a normalized transition duration on layer 0.
                                m_animator.CrossFade(ActionList[i].animationSequence[m_currentAnimIdx], 0.2f, 0);
                            }
                            else
                            {
                                // Starts the state on layer 0 from normalized time 0, restarting
                                // it even if it is already playing.
                                m_animator.Play(ActionList[i].animationSequence[m_currentAnimIdx], 0, 0);
                            }
                            // Requests started by PlayFromQueue keep the rest of the queue.
                            if (isClearQueue)
                            {
                                m_actionQueue.Clear();
                            }
                            m_isPlaying = true;
                            bFind = true;
                            if (actionStartEvent != null)
                            {
                                actionStartEvent(CurrentActionName);
                            }
                            return true;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // A queued request starts only after the current action finishes, through
                    // PlayFromQueue.
                    ActionItem aItem = new ActionItem();
                    aItem.actionName = actionName;
                    aItem.isCrossFade = isCrossFade;
                    aItem.wrapmode = wrapmode;
                    aItem.speed = speed;
                    aItem.playCount = playCount;
                    m_actionQueue.Add(aItem);
                    bFind = true;
                    }
                }
            }
        }
        // bFind stays false only when no entry has this name.
        if (!bFind)
        {
            Debug.LogError("Error! No action name or wrong animation clip name in: " + gameObject.name + ", ActionName:" + actionName);
        }
        return false;
    }

    /// <summary>
    /// Sets the current type's scale to 0 through SetCurrAnimationSpeed before setting the flag,
    /// because that method does nothing while suspended. With no current action, only the flag is
    /// set.
    /// </summary>
    public void Suspend()
    {
        if (!m_isSuspended)
        {
            SetCurrAnimationSpeed(0.0f);
            m_isSuspended = true;
        }
    }

    /// <summary>
    /// Clears the flag without restoring speeds, so the animator keeps whatever speed Suspend left.
    /// </summary>
    public void ResetSuspend()
    {
        m_isSuspended = false;
    }

    public bool IsSuspend()
    {
        return m_isSuspended;
    }


    /// <summary>
    /// 与Suspend对应的恢复
    /// </summary>
    public void Resume()
    {
        if (m_isSuspended)
        {
            m_isSuspended = false;
            RecoverCurrAnimationSpeed();
        }
    }

    /// <summary>
    /// Resets only the stored scale. animStateSpeed and Animator.speed stay as they are until a
    /// clip next starts or a speed setter runs.
    /// </summary>
    public void ResumeSpecialSpeed(ActionData.Type type)
    {
        m_SpeedScale[(int)type] = 1.0f;
    }

    /// <summary>
    /// Sets the current type's scale back to 1 and sets every clip of the current action to base
    /// speed × m_speedBak. Does nothing while suspended.
    /// </summary>
    public void RecoverCurrAnimationSpeed()
    {
        if (m_isSuspended)
        {
            return;
        }
        if (m_currentActionIdx < 0 || m_currentAnimIdx < 0)
        {
        }
        else
        {
            if (ActionList[m_currentActionIdx] != null)
            {
                ActionData.Type type = ActionList[m_currentActionIdx].type;
                m_SpeedScale[(int)type] = 1.0f;
                for (int i = 0; i < ActionList[m_currentActionIdx].animationSequence.Count; i++)
                {
                    animStateSpeed[ActionList[m_currentActionIdx].animationSequence[i]] = ActionList[m_currentActionIdx].animationSequenceSpeed[i] * m_speedBak;
                }
                if (ActionList[m_currentActionIdx].animationSequenceSpeed.Count > m_currentAnimIdx)
                {
                    m_animator.speed = GetCurSpeed();
                }
                else
                {
                    Debug.LogWarning("m_currentAnimIdx out of index.");
                }
            }
        }
    }

    /// <summary>
    /// Applies a scale to the current action's type. Because it recovers first, the new scale
    /// replaces the old one instead of multiplying it: calling with 0.5 twice leaves 0.5, not 0.25.
    /// </summary>
    public void SetCurrAnimationSpeed(float SpeedScale)
    {
        if (m_isSuspended)
        {
            return;
        }
        if (m_currentActionIdx < 0 || m_currentAnimIdx < 0)
        {        
        }
        else
        {
            if (ActionList[m_currentActionIdx] != null)
            {
                RecoverCurrAnimationSpeed();
                ActionData.Type type = ActionList[m_currentActionIdx].type;
                m_SpeedScale[(int)type] = SpeedScale;
                    
                for (int i = 0; i < ActionList[m_currentActionIdx].animationSequence.Count; i++)
                {
                    animStateSpeed[ActionList[m_currentActionIdx].animationSequence[i]] = ActionList[m_currentActionIdx].animationSequenceSpeed[i] * m_speedBak * m_SpeedScale[(int)type];
                }
                if (ActionList[m_currentActionIdx].animationSequenceSpeed.Count > m_currentAnimIdx)
                {
                    m_animator.speed = GetCurSpeed();
                }
                else
                {
                    Debug.LogWarning("m_currentAnimIdx out of index.");
                }
            }
        }
    }

    /// <summary>
    /// Sets speeds for every action of the given type, not just the current one. The scale is
    /// stored only if at least one action has that type. Because animStateSpeed is keyed by state
    /// name, a state shared by actions of different types takes the last value written.
    /// </summary>
    public void SetAnimationSpeed(ActionData.Type type, float SpeedScale)
    {
        if (m_isSuspended)
        {
            return;
        }
        for (int d = 0; d < ActionList.Count; d++)
        {
            ActionData.Type tp = ActionList[d].type;
            if (tp == type)
            {
                m_SpeedScale[(int)(type)] = SpeedScale;
                for (int i = 0; i < ActionList[d].animationSequence.Count; i++)
                {
                    animStateSpeed[ActionList[d].animationSequence[i]] = ActionList[d].animationSequenceSpeed[i] * m_speedBak * SpeedScale;
                }               
            }
        }
        // Animator.speed changes only when the current action has this type. Other actions pick up
        // the new value when their clips start.
        if (m_currentActionIdx >= 0 && m_currentAnimIdx >= 0 && type == ActionList[m_currentActionIdx].type)
        {
            m_animator.speed = GetCurSpeed();
        }
    }

    /// <summary>
    /// Counterpart of SetAnimationSpeed: sets scale 1 for every action of the type.
    /// </summary>
    public void RecoverAnimationSpeed(ActionData.Type type)
    {
        if (m_isSuspended)
        {
            return;
        }
        for (int d = 0; d < ActionList.Count; d++)
        {
            ActionData.Type tp = ActionList[d].type;
            if (tp == type)
            {
                m_SpeedScale[(int)(type)] = 1.0f;
                for (int i = 0; i < ActionList[d].animationSequence.Count; i++)
                {
                    animStateSpeed[ActionList[d].animationSequence[i]] = ActionList[d].animationSequenceSpeed[i] * m_speedBak;
                }
            }
        }
        if (m_currentActionIdx >= 0 && m_currentAnimIdx >= 0 && type == ActionList[m_currentActionIdx].type)
        {
            if (ActionList[m_currentActionIdx].animationSequenceSpeed.Count > m_currentAnimIdx)
            {
                m_animator.speed = GetCurSpeed();
            }
            else
            {
                Debug.LogWarning("m_currentAnimIdx out of index.");
            }
        }
    }


    /// <summary>
    /// 是否为最后一段动作
    /// </summary>
    public bool IsLastAniamtionClips()
    {
        // Unlike IsEndAniClip, this returns true when no action is current.
        if (m_currentActionIdx < 0 || m_currentAnimIdx < 0)
        {
            return true;
        }
        if (ActionList[m_currentActionIdx] != null)
        {
            if (m_currentAnimIdx >= ActionList[m_currentActionIdx].animationSequence.Count - 1)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 播放动画序列中的下一个动作，如果有的话
    /// </summary>
    public bool PlayNext()
    {
        // Returns true when the clip index moved, even if the next state is missing and the action
        // is ended through PlayOver. Returns false on the last clip, with no current action, or
        // while the actor waits for auto-skill input.
        if (m_actor != null && m_actor.IsAutoSkillWaitInput())
        {
            return false;
        }
        if (m_currentActionIdx < 0 || m_currentAnimIdx < 0)
        {
        }
        else
        {
            if (ActionList[m_currentActionIdx] != null)
            {
                // 如果当前动作序列中还有动作
                if (m_currentAnimIdx < ActionList[m_currentActionIdx].animationSequence.Count - 1)
                {
                    m_currentAnimIdx++;
                    if (HasState(ActionList[m_currentActionIdx].animationSequence[m_currentAnimIdx]))
                    {
                        // Later clips get base speed × m_speedBak × the per-type scale,
                        // like the first clip in PlayBase.
                        animStateSpeed[ActionList[m_currentActionIdx].animationSequence[m_currentAnimIdx]] = ActionList[m_currentActionIdx].animationSequenceSpeed[m_currentAnimIdx] * m_speedBak * m_SpeedScale[(int)ActionList[m_currentActionIdx].type];
                        m_animator.speed = GetCurSpeed();
                        m_animator.Play(ActionList[m_currentActionIdx].animationSequence[m_currentAnimIdx], 0, 0);
                    }
                    else // 处理某个动画又有子动画的问题
                    {
                        // A missing state skips the remaining clips: the index jumps to the last
                        // clip and the section is ended.
                        m_currentAnimIdx = ActionList[m_currentActionIdx].animationSequence.Count - 1;
                        PlayOver();
                    }
                    return true;
                }
            }
        }
        return false;
    }

    string playOverFlag = string.Empty;

    Dictionary<string, float> animStateSpeed = new Dictionary<string, float>();

    public event System.Action<string> ActionOverEvent;
    public Vector3 RigBodyvelocity = Vector3.zero;

    /// <summary>
    /// 动作播放完成
    /// </summary>
    public void PlayOver()
    {
        // 标记该动画正在播放
        playOverFlag = CurrentActionName;


        // The flag set above stays in place while the callbacks below run, so any Play call they
        // make goes to the queue.
        if (m_currentActionIdx < 0 || m_currentAnimIdx < 0)
        {
            return;
        }
        if (ActionList[m_currentActionIdx] != null)
        {
            int playIdx = m_currentActionIdx;
            if (aniBindViewer != null)
            {
                aniBindViewer.ActionOver();
            }
            if (m_actor != null)
            {
                // Action_Section_Over is sent on every call, whether the action then loops,
                // repeats or finishes.
                m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.Action_Section_Over, ActionList[playIdx].Name);
            }

            // A looping action never decrements PlayActionCount and never raises Action_Over or
            // ActionOverEvent.
            if (ActionList[playIdx].IsLoop == true)
            {
                m_currentAnimIdx = 0;
                // A single-clip loop is not restarted here; only multi-clip loops go back to their
                // first state with a freshly computed speed.
                if (m_meshObject != null && ActionList[playIdx].animationSequence.Count != 1)
                {
                    animStateSpeed[ActionList[playIdx].animationSequence[m_currentAnimIdx]] = ActionList[playIdx].animationSequenceSpeed[m_currentAnimIdx] * m_speedBak * m_SpeedScale[(int)ActionList[playIdx].type];
                    m_animator.speed = GetCurSpeed();
                    m_animator.Play(ActionList[playIdx].animationSequence[m_currentAnimIdx], 0, 0);
                }
            }
            else
            {
                // Example: a count of 3 replays the first clip on the first two calls and finishes
                // on the third.
                PlayActionCount -= 1;
                if (PlayActionCount <= 0)
                {
                    // 保存当前动作名称
                    string tmpActionName = CurrentActionName;
                    // The name was captured before the callbacks, so each of them gets the
                    // finished action's name even if a handler changes the current action.
                    m_isPlaying = false;
                    playQueuedFlag = true;
                    if (ActionOverEvent != null)
                    {
                        ActionOverEvent(tmpActionName);
                    }
                    if (m_actor != null)
                    {
                        m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.Action_Over, tmpActionName);
                    }
                    if (finishEventObject != null)
                    {
                        finishEventObject.SendMessage(finishEventFunction);

                        finishEventObject = null;
                    }
                }
                else
                {
                    m_currentAnimIdx = 0;
                    // A repeat restarts the first clip without recomputing its speed;
                    // Animator.speed keeps the last value set.
                    m_animator.Play(ActionList[playIdx].animationSequence[m_currentAnimIdx], 0, 0);
                }             
            }

            
        }
        // Cleared before dequeuing, so Play calls from this point on start immediately.
        playOverFlag = string.Empty;
        
        // Set either when a non-looping action used up its count, or when a handler made a
        // non-queued request during this call.
        if (playQueuedFlag)
        {
            playQueuedFlag = false;
            PlayFromQueue();
        }
        
    }


    /// <summary>
    /// Keeps the queue, speeds and suspension; Reset clears those as well.
    /// </summary>
    public void Stop()
    {
        m_currentAnimIdx = 0;
        m_currentActionIdx = -1;
        m_isPlaying = false;
    }

    /// <summary>
    /// Starts the oldest request with isQueued and isClearQueue both false, so it plays now and the
    /// other items stay queued. The item is removed even if it fails to start.
    /// </summary>
    void PlayFromQueue()
    {
        if (m_actionQueue.Count > 0)
        {
            ActionItem aItem = m_actionQueue[0];
            PlayBase(aItem.actionName, aItem.isCrossFade, false, aItem.wrapmode, aItem.speed, aItem.playCount, false);
            m_actionQueue.Remove(aItem);
        }
    }

    bool playQueuedFlag = false;



    // 判断是否是当前动作片段队列中的最后动作片段
    public bool IsEndAniClip()
    {
        // True on the last clip of the sequence or beyond it; false when no action is current.
        if (m_currentActionIdx >= 0 && m_currentActionIdx < ActionList.Count && ActionList[m_currentActionIdx] != null)
        {
            if (m_currentAnimIdx < ActionList[m_currentActionIdx].animationSequence.Count - 1)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Checks only animator layer 0, the same layer Play and CrossFade use. Returns false without
    /// an Animator.
    /// </summary>
    bool HasState(string name)
    {
        if (m_animator != null && m_animator.HasState(0, Animator.StringToHash(name)))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Returns 1 when no action is current or the current clip has no entry in animStateSpeed yet.
    /// </summary>
    public float GetCurSpeed()
    {
        float speed = 1.0f;
        if (m_currentActionIdx >= 0 && m_currentAnimIdx >= 0)
        {
            ActionData.Type type = ActionList[m_currentActionIdx].type;
            if (ActionList[m_currentActionIdx].animationSequence.Count > m_currentAnimIdx)
            {
                string animname = ActionList[m_currentActionIdx].animationSequence[m_currentAnimIdx];
                if (animStateSpeed.ContainsKey(animname))
                {
                    speed = animStateSpeed[animname];
                }
            }
        }
        return speed;
    }

    public float GetCurAnimNormalizedTime()
    {
        return m_animator.GetCurrentAnimatorStateInfo(0).normalizedTime;     
    }

    /// <summary>
    /// Requires both a running action and a matching name, so an action that has finished but is
    /// still current returns false.
    /// </summary>
    public bool IsPlaying(string str)
    {
        if (m_isPlaying && CurrentActionName.Equals(str))
        {
            return true;
        }
        return false;
    }
}
