/*
 * Routes actor, animation, sound, movement, skill and hurt notifications through public events. A
 * caller raises one by passing an Event_Type to RespondEvent, which invokes the matching event's
 * subscribers if there are any. RemoveObjEventFromType detaches every handler of one event whose
 * target object equals a given object. Parameterless events are raised through the one-argument
 * RespondEvent and events that carry an object through the two-argument one, so the caller must
 * pick the overload that matches the event's delegate type. Subscribers attach with += directly;
 * the enum value only selects which event a raise or a removal touches.
 */
using UnityEngine;

public class EventManager : MonoBehaviour {

    /// <summary>
    /// Keys for RespondEvent and RemoveObjEventFromType. NONE_TYPE has no case in any switch, so
    /// the parameterless raise logs it as unknown and the other methods ignore it.
    /// ActorOnBufferTrigger selects the event named ActorOnBuffTrigger.
    /// </summary>
    public enum Event_Type{
        NONE_TYPE,
        ActorDie,
        Animation_Start,
        Animation_End,
        Animation_PlayNext,
        Animation_Over,
        SoundPlaySFX,
        Action_Over,
        Action_Section_Over,
        SkillHit,
        SkillActive,
        SkillStop,
        SkillOver,
        Movement_Completed,
        Movement_Interrupted,
        Movement_Suspended,
        Movement_Resumed,
        BeHit,
        BeCure,
        BeStun,
        BeKnockFlyOrBack,
        HurtStop,
        HurtOver,
        ActorOnUseSkill,
        ActorOnApplyDamage,
        FreezeFrame,
		BeDread,
        SkillActive1,
        SkillActive2,
        SkillActive3,
        ActorOnFinishedSkill,
        ActorOnComboInterrupt,
        ActorOnBufferTrigger
    };

    /// <summary>
    /// [HideInInspector] keeps this public field out of the Unity Inspector, so it cannot be set
    /// there.
    /// </summary>
    [HideInInspector]public Actor m_actor = null;

    #region actor action

    /// <summary>
    /// Each event in this class is raised by RespondEvent. Action&lt;object&gt; handlers receive
    /// whatever param the raiser passes, unchecked, so each handler must cast it itself.
    /// </summary>
    public event System.Action<object> ActorDie;
    public event System.Action<object> ActorOnUseSkill;
    public event System.Action<object> ActorOnApplyDamage;
    public event System.Action<object> ActorOnFinishedSkill;
    public event System.Action<object> ActorOnComboInterrupt;
    public event System.Action<object> ActorOnBuffTrigger;

    #endregion

    #region animation action

    /// <summary>
    /// AnimationStartEvent carries a param and the other three animation events take none.
    /// Animation_Start therefore goes through RespondEvent(type, param), and the rest go through
    /// RespondEvent(type).
    /// </summary>
    public event System.Action<object> AnimationStartEvent;
    public event System.Action AnimationEndEvent;
    public event System.Action AnimationPlayNextEvent;
    public event System.Action AnimationOverEvent;

    #endregion

    #region sound action
    public event System.Action<object> SoundPlaySFX;
    #endregion

    #region actor action
    /// <summary>
    /// These are separate events from the actor events above, raised by Action_Over and
    /// Action_Section_Over with a param.
    /// </summary>
    public event System.Action<object> ActionOver;
    public event System.Action<object> ActionSectionOver;
    #endregion

    #region movement action
    public event System.Action<object> MovementCompleted;
    public event System.Action<object> MovementInterrupted;
    public event System.Action<object> MovementSuspended;
    public event System.Action<object> MovementResumed;
    #endregion

    #region skill action

    /// <summary>
    /// SkillActive and SkillActive1 to SkillActive3 take no argument and fire from the
    /// parameterless RespondEvent. SkillHit, SkillStop and SkillOver carry a param and fire from
    /// the other overload.
    /// </summary>
    public event System.Action SkillActive;
    public event System.Action<object> SkillHit;
    public event System.Action<object> SkillStop;
    public event System.Action<object> SkillOver;
    public event System.Action SkillActive1;
    public event System.Action SkillActive2;
    public event System.Action SkillActive3;
	public event System.Action CommandTriggerCloseEvent;

    #endregion

    #region hurt action

    public event System.Action<object> BeHitEvent;  
    public event System.Action<object> BeCureEvent;
    public event System.Action<object> BeStunEvent;
    public event System.Action<object> BeKnockFlyOrBackEvent;
    public event System.Action<object> HurtStop;
    public event System.Action<object> HurtOver;

    /// <summary>
    /// FreezeFrameEvent takes no argument, so FreezeFrame is raised through RespondEvent(type), yet
    /// it can still be removed by target like the others.
    /// </summary>
    public event System.Action FreezeFrameEvent;

    public event System.Action<object> BeDreadEvent;

    #endregion

    /// <summary>
    /// Detaches every handler whose target is obj from the event picked by eventType and leaves
    /// other subscribers in place. Example: if BeHitEvent holds a.OnHit, a.OnStun and b.OnHit,
    /// calling with BeHit and a leaves only b.OnHit. A type with no case, such as NONE_TYPE, does
    /// nothing.
    /// </summary>
    public void RemoveObjEventFromType(Event_Type eventType, object obj)
    {
        switch (eventType)
        {
            case Event_Type.ActorDie:
                // The event is passed by ref so the helper can replace its delegate. This works
                // because, inside the declaring class, a field-like event is its own backing
                // delegate field.
                RemoveEventFormAction(ref this.ActorDie, obj);
                break;
            case Event_Type.Animation_Start:
                RemoveEventFormAction(ref this.AnimationStartEvent, obj);
                break;
            case Event_Type.Animation_End:
                RemoveEventFormAction(ref this.AnimationEndEvent, obj);
                break;
            case Event_Type.Animation_PlayNext:
                RemoveEventFormAction(ref this.AnimationPlayNextEvent, obj);
                break;
            case Event_Type.Animation_Over:
                RemoveEventFormAction(ref this.AnimationOverEvent, obj);
                break;
            case Event_Type.SoundPlaySFX:
                RemoveEventFormAction(ref this.SoundPlaySFX, obj);
                break;
            case Event_Type.Action_Over:
                RemoveEventFormAction(ref this.ActionOver, obj);
                break;
            case Event_Type.Action_Section_Over:
                RemoveEventFormAction(ref this.ActionSectionOver, obj);
                break;
            case Event_Type.SkillHit:
                RemoveEventFormAction(ref this.SkillHit, obj);
                break;
            case Event_Type.SkillActive1:
                RemoveEventFormAction(ref this.SkillActive1, obj);
                break;
            case Event_Type.SkillActive2:
                RemoveEventFormAction(ref this.SkillActive2, obj);
                break;
            case Event_Type.SkillActive3:
                RemoveEventFormAction(ref this.SkillActive3, obj);
                break;
            case Event_Type.SkillActive:
                RemoveEventFormAction(ref this.SkillActive, obj);
                break;
            case Event_Type.SkillStop:
                RemoveEventFormAction(ref this.SkillStop, obj);
                break;
            case Event_Type.SkillOver:
                RemoveEventFormAction(ref this.SkillOver, obj);
                break;
            case Event_Type.Movement_Completed:
                RemoveEventFormAction(ref this.MovementCompleted, obj);
                break;
            case Event_Type.Movement_Interrupted:
                RemoveEventFormAction(ref this.MovementInterrupted, obj);
                break;
            case Event_Type.Movement_Suspended:
                RemoveEventFormAction(ref this.MovementSuspended, obj);
                break;
            case Event_Type.Movement_Resumed:
                RemoveEventFormAction(ref this.MovementResumed, obj);
                break;
            case Event_Type.BeHit:
                RemoveEventFormAction(ref this.BeHitEvent, obj);
                break;
            case Event_Type.BeCure:
                RemoveEventFormAction(ref this.BeCureEvent, obj);
                break;
            case Event_Type.BeStun:
                RemoveEventFormAction(ref this.BeStunEvent, obj);
                break;
            case Event_Type.BeDread:
                RemoveEventFormAction(ref this.BeDreadEvent, obj);
                break;
            case Event_Type.BeKnockFlyOrBack:
                RemoveEventFormAction(ref this.BeKnockFlyOrBackEvent, obj);
                break;
            case Event_Type.HurtStop:
                RemoveEventFormAction(ref this.HurtStop, obj);
                break;
            case Event_Type.HurtOver:
                RemoveEventFormAction(ref this.HurtOver, obj);
                break;
            case Event_Type.ActorOnUseSkill:
                RemoveEventFormAction(ref this.ActorOnUseSkill , obj);
                break;
            case Event_Type.ActorOnFinishedSkill:
                RemoveEventFormAction(ref this.ActorOnFinishedSkill, obj);
                break;
            case Event_Type.ActorOnApplyDamage :
                RemoveEventFormAction(ref this.ActorOnApplyDamage , obj);
                break;
            case Event_Type.ActorOnComboInterrupt :
                RemoveEventFormAction(ref this.ActorOnComboInterrupt , obj);
                break;
            case Event_Type.ActorOnBufferTrigger :
                RemoveEventFormAction(ref this.ActorOnBuffTrigger , obj);
                break;
            case Event_Type.FreezeFrame :
                RemoveEventFormAction(ref this.FreezeFrameEvent , obj);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Walks a copy of the invocation list taken before any removal, so reassigning action inside
    /// the loop does not disturb the iteration. Each match is taken out with Delegate.Remove, which
    /// returns a new delegate, or null once the last handler is gone, and that result is written
    /// back through ref. A null action means there are no subscribers and is left as it is.
    /// </summary>
    void RemoveEventFormAction(ref System.Action action, object obj)
    {
        if (action != null)
        {
            System.Delegate[] delegates = action.GetInvocationList();
            
            foreach (System.Delegate d in delegates)
            {
                // Target is the instance the handler method is bound to, compared with its own
                // Equals, so an object that overrides Equals also matches other instances it
                // treats as equal.
                if (d.Target.Equals(obj))
                {
                    // If the same method was subscribed twice, the copied list holds it twice and
                    // each pass removes one occurrence, so both are gone after the loop.
                    action = (System.Action)System.Delegate.Remove(action, d as System.Action);
                }
            }
        }
    }

    /// <summary>
    /// Same removal as the overload above, for handlers that take an object argument. It needs its
    /// own overload because a ref argument must match the field's delegate type exactly.
    /// </summary>
    void RemoveEventFormAction(ref System.Action<object> action, object obj)
    {
        if (action != null)
        {
            System.Delegate[] delegates = action.GetInvocationList();

            foreach (System.Delegate d in delegates)
            {
                if (d.Target.Equals(obj))
                {
                    action = (System.Action<object>)System.Delegate.Remove(action, d as System.Action<object>);
                }
            }
        }
    }

    /// <summary>
    /// Raises a parameterless event. Only eight types have cases here. Any other type, including
    /// every event that carries a param, falls to default and only logs a message, so no handler
    /// runs.
    /// </summary>
    public void RespondEvent(Event_Type type)
    {
        switch (type)
        {
            case Event_Type.Animation_End:
                // The null check skips the raise when nobody has subscribed. Otherwise the
                // multicast delegate calls handlers in subscription order, and an exception thrown
                // by one handler stops the ones after it.
                if (AnimationEndEvent != null)
                {
                    AnimationEndEvent();
                }
                break;
            case Event_Type.Animation_Over:
                if (AnimationOverEvent != null)
                {
                    AnimationOverEvent();
                }
                break;
            case Event_Type.Animation_PlayNext:
                if (AnimationPlayNextEvent != null)
                {
                    AnimationPlayNextEvent();
                }
                break;
            case Event_Type.SkillActive:
                if(SkillActive != null)
                {
                    SkillActive();
                }
                break;
            case Event_Type.SkillActive1:
                if(SkillActive1 != null)
                {
                    SkillActive1();
                }
                break;
            case Event_Type.SkillActive2:
                if(SkillActive2 != null)
                {
                    SkillActive2();
                }
                break;
            case Event_Type.SkillActive3:
                if(SkillActive3 != null)
                {
                    SkillActive3();
                }
                break;
            case Event_Type.FreezeFrame:
                if(FreezeFrameEvent != null)
                {
                    FreezeFrameEvent();
                }
                break;
            default:
                Debug.Log("unknow event type");
                break;
        }
    }

    /// <summary>
    /// Raises an event that takes a param and hands param, null included, to every handler
    /// unchanged. A type with no case here, such as a parameterless one, matches nothing and
    /// returns silently, whereas the other overload logs a message.
    /// </summary>
    public void RespondEvent(Event_Type type , object param)
    {
        switch (type)
        {
            case Event_Type.ActorDie:
                if (ActorDie != null)
                {
                    ActorDie(param);
                }
                break;
            case Event_Type.Animation_Start:
                if (AnimationStartEvent != null)
                {
                    AnimationStartEvent(param);
                }
                break;
            case Event_Type.Movement_Completed:
                if ( MovementCompleted != null)
                {
                    MovementCompleted(param);
                }
                break;
            case Event_Type.Movement_Interrupted:
                if (MovementInterrupted != null)
                {
                    MovementInterrupted(param);
                }
                break;
            case Event_Type.Movement_Suspended:
                if (MovementSuspended != null)
                {
                    MovementSuspended(param);
                }
                break;
            case Event_Type.Movement_Resumed:
                if (MovementResumed != null)
                {
                    MovementResumed(param);
                }
                break;
            case Event_Type.Action_Over:
                if (ActionOver != null)
                {
                    ActionOver(param);
                }
                break;
            case Event_Type.Action_Section_Over:
                if (ActionSectionOver != null)
                {
                    ActionSectionOver(param);
                }
                break;
            case Event_Type.SoundPlaySFX:
                if (SoundPlaySFX != null)
                {
                    SoundPlaySFX(param);
                }
                break;
            case Event_Type.SkillHit:
                if (SkillHit != null)
                {
                    SkillHit(param);
                }
                break;
            case Event_Type.SkillStop:
                if (SkillStop != null)
                {
                    SkillStop(param);
                }
                break;
            case Event_Type.SkillOver:
                if (SkillOver != null)
                {
                    SkillOver(param);
                }
                break;
            case Event_Type.BeHit:
                if (BeHitEvent != null)
                {
                    BeHitEvent(param);
                }
                break;
            case Event_Type.BeCure:
                if (BeCureEvent != null)
                {
                    BeCureEvent(param);
                }
                break;
            case Event_Type.HurtStop:
                if (HurtStop != null)
                {
                    HurtStop(param);
                }
                break;
            case Event_Type.HurtOver:
                if (HurtOver != null)
                {
                    HurtOver(param);
                }
                break;
            case Event_Type.BeStun:
                if (BeStunEvent != null)
                {
                    BeStunEvent(param);
                }
                break;
            case Event_Type.BeDread:
                if (BeDreadEvent != null)
                {
                    BeDreadEvent(param);
                }
                break;
            case Event_Type.BeKnockFlyOrBack:
                if (BeKnockFlyOrBackEvent != null)
                {
                    BeKnockFlyOrBackEvent(param);
                }
                break;
            case Event_Type.ActorOnUseSkill:
                if(ActorOnUseSkill != null)
                {
                    ActorOnUseSkill(param);
                }
                break;
            case Event_Type.ActorOnFinishedSkill:
                if(ActorOnFinishedSkill != null)
                {
                    ActorOnFinishedSkill(param);
                }
                break;
            case Event_Type.ActorOnApplyDamage:
                if (ActorOnApplyDamage != null)
                {
                    ActorOnApplyDamage(param);
                }
                break;
            case Event_Type.ActorOnComboInterrupt:
                if(ActorOnComboInterrupt != null)
                {
                    ActorOnComboInterrupt(param);
                }
                break;
            // ActorOnBufferTrigger raises the event named ActorOnBuffTrigger; the two names
            // differ, so search by both when tracing this path.
            case Event_Type.ActorOnBufferTrigger:
                if(ActorOnBuffTrigger != null)
                {
                    ActorOnBuffTrigger(param);
                }
                break;
        }
    }


}
