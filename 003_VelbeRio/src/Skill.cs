/*
 * Runs one equipped skill of an actor. SkillInit resolves the skill row from an item row, and
 * StartUseSkill switches to EXECUTE and loads a command row. SkillUpdate, called each frame, then
 * drives that command through READY, CAST and END actions, an optional loop, and a link step that
 * either loads a follow-up command or ends the skill. Each action is played through the actor's
 * action manager, and when it ends (reported by the ActionOver event or found by polling) the
 * execute state advances by one. Event rows subscribe handlers that run skill behaviors on hit and
 * activation, while a combo window with hit and skill event marks decides when CheckNextSkill
 * jumps to a linked command early.
 */
using System;
using UnityEngine;
using VelbeRio.Table;
using System.Collections.Generic;


public class Skill
{
	/// <summary>
	/// Lifecycle state checked by CanUseSkill; only EXECUTE has per-frame work in SkillUpdate, and
	/// StopSkill or the link step leave the skill in OVER.
	/// </summary>
	public enum STATE
	{
		ENABLE,
		DISALBE,
		EXECUTE,
		PASSIVE,
		OVER
	}

	/// <summary>
	/// Phases of one command; the code advances them with ++, so the declared order READY, CAST,
	/// END, LOOP, LINK is the running order and must not be rearranged. MAX_NUM sizes the per-phase
	/// id arrays.
	/// </summary>
	public enum EXECUTE_STATE
	{
		NONE = -1,
		READY,
		CAST,
		END,
		LOOP,
		LINK,
		MAX_NUM
	}

	/// <summary>
	/// Step within a READY, CAST or END phase: STAR plays the phase action, UPDATE waits for it to
	/// stop.
	/// </summary>
	public enum EXECUTE_SUB_STATE
	{
		STAR,
		UPDATE,
		END
	}
	
	STATE m_state = STATE.DISALBE;
	EXECUTE_STATE m_executeState = EXECUTE_STATE.NONE;
	
	private EXECUTE_SUB_STATE m_executeSubState;
	/// <summary>
	/// Action and event ids indexed by EXECUTE_STATE; InitSkillExecute fills only the READY, CAST
	/// and END slots, and an action id of zero or less makes ExcuteActionUpdate skip that phase.
	/// </summary>
	private int[] m_CurExecute_ActionId = new int[(int)EXECUTE_STATE.MAX_NUM];
	private int[] m_CurExecute_EventId = new int[(int)EXECUTE_STATE.MAX_NUM];
	
	private Tab_Skill m_skillData;
	private Tab_Item m_itemData;
	private float m_coolDownTime;
	private Actor m_actor;
	private Actor m_skillTarget;
	private int m_lv;
	public int skillRank;
	public int skillMark;
	private bool isNeedPublicCd = false;
	
	public int m_lastFinishedFrame;
	public int m_startSkillFrame;
	
	/// <summary>
	/// Behavior ids captured by RegistereEvent from the current event row; each matching handler
	/// runs a behavior only when its id is above zero.
	/// </summary>
	private int m_lastHitBehaviorId = 0;
	private int m_lastSkillActiveBehaviorId = 0;
	private int m_lastSkillActive1BehaviorId = 0;
	private int m_lastSkillActive2BehaviorId = 0;
	private int m_lastSkillActive3BehaviorId = 0;
	
	
	/// <summary>
	/// Curve type passed to StartProgramMoveMode, or -1 when none; CloseProgramMoveMode stops
	/// rigidbody movement only for 0 and 1, and HandelHitEvent ends the action on hit when it is 0.
	/// </summary>
	private int m_lastProgramMoveType = -1;
	
	private Tab_SkillCommond m_CurExecuteCommondData = null;
	/// <summary>
	/// Remaining repetitions of the current command, counted down by ExcuteLoopUpdate.
	/// </summary>
	private int m_CurExecuteCommondLoopTime = 0;
	
	Tab_SkillCommond m_skillCommondData;
	
	
	//预输入
	public bool needPlayNextAnimation = false;
	/// <summary>
	/// commandTriggerOpen is the combo window set by SetCommandTrigger; skillTriggerOk is set once
	/// the window, hit and skill event conditions for a link are met.
	/// </summary>
	private bool commandTriggerOpen = false;
	private bool skillTriggerOk = false;
	public bool waitInputToPlayOverAnimation = false;
	public bool waitInputToUseSkill = false;
	private bool hitCheck = false;
	//命中及技能事件
	private int hitEventMark = 0;
	/// <summary>
	/// Loaded from the command's condition parameters: index 0 is the skill event mark, 1 the hit
	/// event mark, 2 the hit-to-skill window (milliseconds, stored as seconds), and 3 the AI
	/// trigger mode. hitStartTime records when the matching hit arrived.
	/// </summary>
	private float hitEventTime = 0;
	private int skillEventMark = 0;
	private int aiEventMark = 0;
	private float hitStartTime = 0;
	
	
	
	/// <summary>
	/// Name of the action last played; ExcuteActionUpdate polls it to detect the end of playback.
	/// </summary>
	private string m_curActionName = string.Empty;
	public string MatchingSkillName = string.Empty;
	
	public void SetNeedPublicCd(bool flag)
	{
		isNeedPublicCd = flag;
	}
	
	/// <summary>
	/// Equip effect index 0 of the item row is the skill id, index 2 is stored as the level, and
	/// index 1 as skillRank. A missing actor, item row or skill row logs and returns false before
	/// any state is set. On success, passive skills start in PASSIVE and others in ENABLE, with all
	/// input flags cleared.
	/// </summary>
	public bool SkillInit(Actor actor, int itemId)
	{
		m_actor = actor;

		if(m_actor==null)
		{
			Debug.LogError ("SkillInit m_skillData Error!!!");
			return false;
		}
		
		m_itemData = TableManager.GetItemByID(itemId);
		
		if(m_itemData == null)
		{
			Debug.LogError ("SkillInit m_skillData Error!!!"+m_actor.gameObject.name+","+itemId);
			return false;
		}
		int skillID = m_itemData.GetEquipEffectProbyIndex(0);
		int currentRank = m_itemData.GetEquipEffectProbyIndex(2);
		int currentElement = m_itemData.GetEquipEffectProbyIndex(1);

		m_skillData = TableManager.GetSkillByID(skillID);
		
		if(m_skillData == null)
		{
			Debug.LogError ("SkillInit m_skillData Error!!!"+m_actor.gameObject.name+","+skillID);
			return false;
		}

		skillMark = m_skillData.SkillMark;
		if(IsPassiveSkill ())
		{
			m_state = STATE.PASSIVE;
		}
		else
		{
			m_state = STATE.ENABLE;
		}
		
		m_executeState = EXECUTE_STATE.NONE;
		
		m_lv = currentRank;
		skillRank = currentElement;
		commandTriggerOpen = false;
		needPlayNextAnimation = false;
		skillTriggerOk = false;
		waitInputToPlayOverAnimation = false;
		waitInputToUseSkill = false;
		return true;
	}
	
	
	/// <summary>
	/// Runs the state handler, then handles buffered input for a player. While waitInputToUseSkill
	/// is set and another skill is pressed, the pressed skill cuts this one off if its name passes
	/// MatchingSkillName, it exists, Actor.CostSp passes and its cooldown is zero. Otherwise, when
	/// waitInputToPlayOverAnimation is set, a left or right move input ends the current action.
	/// </summary>
	public void SkillUpdate()
	{

		switch(m_state)
		{
		case STATE.ENABLE:
			SkillEnableUpdate();
			break;
		case STATE.DISALBE:
			SkillDisableUpdate ();
			break;
		case STATE.EXECUTE:
			SkillExecuteUpdate ();
			break;
		case STATE.PASSIVE:
			SkillPassiveUpdate ();
			break;
		}

		if(m_actor.IsPlayer())
		{
			if(waitInputToUseSkill && m_actor.InputSkillId>-1 && m_actor.InputSkillId!=this.GetSkillId())
			{
				//检查技能类型
				bool isUse = false;
				
				// An empty MatchingSkillName lets any other skill interrupt.
				if(string.IsNullOrEmpty(MatchingSkillName))
				{
					isUse = true;
				}
				else
				{
					isUse = SkillNameListIsContain(MatchingSkillName,m_actor.InputSkillName);
				}
				
				if(isUse)
				{
					Skill skill = m_actor.m_SkillManager.GetSkillById(m_actor.InputSkillId);
					int tmpInputSkillId = m_actor.InputSkillId;
					int tmpInputSkillIndex = m_actor.InputSkillIndex;
					if(skill!=null && Actor.CostSp(m_actor,tmpInputSkillIndex,true) && skill.GetSkillCdTime()<=0)
					{
						// The current skill is stopped before the new one starts, and facing is
						// taken from move input first so the new skill starts turned the way the
						// player is pushing.
						m_actor.m_SkillManager.StopCurrentSkill();
						CheckAndFixActorAngles();
						m_actor.UseSkill(tmpInputSkillIndex);
						waitInputToUseSkill = false;
					}
				}
				else
				{
					if(waitInputToPlayOverAnimation)
					{
						if(UIBattle.Active.InputMoveLeft() || UIBattle.Active.InputMoveRight())
						{
							m_actor.m_actionManager.PlayOver();
							waitInputToPlayOverAnimation = false;
						}
					}
				}
			}
			else
			{
				if(waitInputToPlayOverAnimation)
				{
					if(UIBattle.Active.InputMoveLeft() || UIBattle.Active.InputMoveRight())
					{
						m_actor.m_actionManager.PlayOver();
						waitInputToPlayOverAnimation = false;
					}
				}
			}
		}
	}
	
	
	/// <summary>
	/// Treats the parameters of the action row named skillName as allowed names. Returns true as
	/// soon as one equals equalsName, or when every parameter is "0", which also covers a row with
	/// no parameters (0 of 0). With parameters "0" and "slash", "slash" matches and "kick" returns
	/// false.
	/// </summary>
	public bool SkillNameListIsContain(string skillName , string equalsName)
	{
		Tab_SkillAction skillAction = DataTables.GetSkillActionDataByActionName(skillName);
		
		int haveConditionCount  = 0;
		int count				= skillAction.GetParaCount();
		for(int i=0;i<count;++i)
		{
			string tmpConditionName = skillAction.GetParabyIndex(i);
			if(tmpConditionName.Equals("0"))
			{
				haveConditionCount+=1;
			}
			else if(equalsName.Equals(tmpConditionName))
			{
				return true;
			}
		}
		
		if(haveConditionCount == count)
		{
			return true;
		}
		
		return false;
	}
	
	
	/// <summary>
	/// Counts cooldown down by the frame time and returns true only on the frame it reaches zero,
	/// after clamping; it returns false while cooling and when already at zero.
	/// </summary>
	public bool SkillUpdateCd()
	{
		if(m_coolDownTime > 0)
		{
			m_coolDownTime -= Time.deltaTime;
			
			if(m_coolDownTime <= 0)
			{
				m_coolDownTime = 0;
				return true;
			}
		}
		
		return false;
	}
	
	public int GetSkillId()
	{
		return m_skillData.ID;
	}
	
	public int GetCommandId()
	{
		return m_skillData.CommandID;
	}
	
	public Tab_Skill GetSkillTableData()
	{
		return m_skillData;
	}
	
	public Tab_Item GetSkillItemData()
	{
		return m_itemData;
	}
	
	public float GetSkillCdTime()
	{
		return m_coolDownTime;
	}
	
	/// <summary>
	/// Scales the table cooldown by 100 divided by the actor's cooldown reduction: CDTime 10 with
	/// reduction 125 gives 8, and with 100 gives 10. A reduction of zero or less is replaced by 1
	/// so the division never hits zero, which makes the multiplier 100.
	/// </summary>
	public float GetSkillTotalCdTime()
	{
		float cdReducePercent = m_actor.CdReduction;
		if(cdReducePercent<=0)
		{
			cdReducePercent = 1;
		}
		return m_skillData.CDTime*(100.0f/cdReducePercent);
	}
	
	public int GetSkillLevel()
	{
		return m_lv;
	}
	public void ZeroSkillCdTime()
	{
		m_coolDownTime = 0;
	}
	
	public STATE getSkillState()
	{
		return m_state;
	}
	
	public void AddPublicCd()
	{
		m_coolDownTime	+=DataTables.GameConst.publicCoolDownTime;
	}
	//修改技能CD，传入负数表示（-）CD,传入正数表示（+）CD
	public void ModifySkilCD(float time)
	{
		// Negative time shortens the cooldown; the clamp keeps it from going under zero, e.g. 2
		// seconds left minus 5 gives 0.
		m_coolDownTime	+=time;
		if(m_coolDownTime<0) m_coolDownTime = 0;
	}
	
	/// <summary>
	/// Checks in a fixed order and reports the first failure: cooldown (skipped when ignoreCD is
	/// set), DISALBE, EXECUTE, then the table condition. ENABLE, PASSIVE and OVER all reach the
	/// condition check.
	/// </summary>
	public SkillManager.UseSkillResult CanUseSkill(bool ignoreCD)
	{
		//处于CD状态
		if(m_coolDownTime > 0 && !ignoreCD )
			return SkillManager.UseSkillResult.SKILL_CD;
		if(m_state == STATE.DISALBE)
			return SkillManager.UseSkillResult.SKILL_DISABLE;
		if(m_state == STATE.EXECUTE)
			return SkillManager.UseSkillResult.SKILL_EXECUTING;
		
		//检查施放条件
		if(!CheckSkillCondition())
			return SkillManager.UseSkillResult.SKILL_CONDITION_FAILED;
		
		return SkillManager.UseSkillResult.SKILL_CAN_USE;
	}
	
	//被动技能
	public bool IsPassiveSkill()
	{
		// Any value above zero counts as passive; a missing skill row yields false.
		if(m_skillData != null && m_skillData.IsPassiveSkill > 0)
			return true;
		return false;
	}
	
	//是否刚体
	public bool IsRigidBody()
	{
		if(m_skillData.IsRigidBody > 0)
			return true;
		return false;
	}
	
	//消耗SP
	public int GetSpCost()
	{
		return m_skillData.Cost;
	}
	
	
	
	
	//使用技能
	public void StartUseSkill(Actor target)
	{
		// The skill target comes from the AI manager when the actor has one, and otherwise keeps
		// its previous value, such as one set by ChangeTarget.
		if(m_actor.m_aiManager != null)
		{
			m_skillTarget = m_actor.m_aiManager.CurrentSkillTarget;
		}

		// EXECUTE must be set before InitSkillExecute, because that call runs SkillUpdate at once
		// and only the EXECUTE branch plays the READY action in this same frame.
		m_state	= STATE.EXECUTE;
		
		InitSkillExecute(m_skillData.CommandID);
		
		HandleSkillStartEvent();
		
		StartCoolDown();
		
		if(m_actor.IsPlayer())
		{
			CheckAndFixActorAngles();
		}
		
		m_startSkillFrame = Time.frameCount;
	}
	
	//技能开始计时
	public bool StartCoolDown()
	{
		// Overwrites any remaining cooldown with the full scaled time, then adds the public
		// cooldown if SetNeedPublicCd enabled it; the return value is always false.
		m_coolDownTime = GetSkillTotalCdTime();
		
		if(isNeedPublicCd)
		{
			AddPublicCd();
		}
		
		return false;
	}

	//检查条件
	public bool CheckSkillCondition()
	{
		// Condition 0 always passes. Condition 1 passes the actor's HP as an integer percentage of
		// max, along with OptionData and Option, to GlobalFunction.compareOperationData; any other
		// condition code passes the fixed value 1.
		bool result = false;
		if(m_skillData.Condition == 0)
		{
			result = true;
		}
		else
		{
			int value = 1;
			switch(m_skillData.Condition)
			{
			case 1:
				value = (int)(m_actor.CUR_HP/m_actor.MAX_HP*100.0f);
				break;
			}
			
			result = GlobalFunction.compareOperationData(value, m_skillData.OptionData, m_skillData.Option);
		}
		
		return result;
	}
	
	public void SkillDisableUpdate()
	{

	}
	
	public void SkillEnableUpdate()
	{
	}
	public void SkillPassiveUpdate()
	{
	}
	
	public void SkillDestroy()
	{
		
	}
	
	/// <summary>
	/// Resets movement, look-at and input flags, and removes event handlers. It raises SkillStop
	/// only if the skill had not already reached OVER, then runs the over behavior and
	/// SkillFinished. Returns false in every case.
	/// </summary>
	public bool StopSkill()
	{
		bool Result = false;
		ResetSkillExecute();
		UnRegistereEvent();
		
		if(m_state != STATE.OVER)
		{
			m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.SkillStop, GetSkillId());
		}
		
		HandleSkillStopOverEvent();
		SkillFinished ();
		
		m_state = STATE.OVER;
		return Result;
	}
	
	/// <summary>
	/// Asks the event manager to drop this object's handlers for action end, hit and the four
	/// activation events, including the PlayActionOver subscription.
	/// </summary>
	private void UnRegistereEvent()
	{
		m_actor.m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.Action_Over,this);
		m_actor.m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.SkillHit,this);
		m_actor.m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.SkillActive,this);
		m_actor.m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.SkillActive1,this);
		m_actor.m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.SkillActive2,this);
		m_actor.m_eventManager.RemoveObjEventFromType(EventManager.Event_Type.SkillActive3,this);
	}
	
	/// <summary>
	/// Subscribes a handler for each non-negative behavior id in the event row and remembers that
	/// id; a missing row registers nothing. ExcuteActionUpdate calls it right after
	/// UnRegistereEvent.
	/// </summary>
	private void RegistereEvent(int SkillEventId)
	{
		Tab_SkillEvent skillEvent = DataTables.GetSkillEventData(SkillEventId);
		if(skillEvent !=null)
		{
			if(skillEvent.Hit >=0)
			{
				m_actor.m_eventManager.SkillHit += HandelHitEvent;
				m_lastHitBehaviorId = skillEvent.Hit;
			}
			
			if(skillEvent.SkillActive >=0)
			{
				m_actor.m_eventManager.SkillActive += HandelSkillActiveEvent;
				m_lastSkillActiveBehaviorId = skillEvent.SkillActive;
			}
			
			if(skillEvent.GetActivebyIndex(0) >=0)
			{
				m_actor.m_eventManager.SkillActive1 += HandelSkillActive1Event;
				m_lastSkillActive1BehaviorId = skillEvent.GetActivebyIndex(0);
			}
			
			if(skillEvent.GetActivebyIndex(1) >=0)
			{
				m_actor.m_eventManager.SkillActive2 += HandelSkillActive2Event;
				m_lastSkillActive2BehaviorId = skillEvent.GetActivebyIndex(1);
			}
			
			if(skillEvent.GetActivebyIndex(2) >=0)
			{
				m_actor.m_eventManager.SkillActive3 += HandelSkillActive3Event;
				m_lastSkillActive3BehaviorId = skillEvent.GetActivebyIndex(2);
			}


		}
		
	}
	
	/// <summary>
	/// Loads a command row, restarts at READY/STAR and clears the combo flags. It then calls
	/// SkillUpdate so the READY action starts immediately when the skill is in EXECUTE. Used for
	/// the first command and for each linked one; an unknown id leaves all state untouched.
	/// </summary>
	public void InitSkillExecute(int ID)
	{
		m_CurExecuteCommondData = DataTables.GetSkillCommondData(ID);
		
		if(m_CurExecuteCommondData != null)
		{
			m_CurExecuteCommondLoopTime = m_CurExecuteCommondData.ExecuteTime;
			
			m_executeState = EXECUTE_STATE.READY;
			m_CurExecute_ActionId[(int)EXECUTE_STATE.READY] = m_CurExecuteCommondData.ReadyActionID;
			m_CurExecute_ActionId[(int)EXECUTE_STATE.CAST] = m_CurExecuteCommondData.CastActionID;
			m_CurExecute_ActionId[(int)EXECUTE_STATE.END] = m_CurExecuteCommondData.EndActionID;
			m_CurExecute_EventId[(int)EXECUTE_STATE.READY] = m_CurExecuteCommondData.ReadySkillEventID;
			m_CurExecute_EventId[(int)EXECUTE_STATE.CAST] = m_CurExecuteCommondData.CastSkillEventID;
			m_CurExecute_EventId[(int)EXECUTE_STATE.END] = m_CurExecuteCommondData.EndSkillEventID;
			
			
			m_executeState = EXECUTE_STATE.READY;
			m_executeSubState = EXECUTE_SUB_STATE.STAR;
			
			aiEventMark = m_CurExecuteCommondData.GetConditionParbyIndex(3);
			// Condition parameter 2 is in milliseconds: 300 becomes a 0.3 second window.
			hitEventTime = (float)m_CurExecuteCommondData.GetConditionParbyIndex(2)/1000.0f;
			hitEventMark = m_CurExecuteCommondData.GetConditionParbyIndex(1);
			skillEventMark = m_CurExecuteCommondData.GetConditionParbyIndex(0);
			needPlayNextAnimation = false;
			commandTriggerOpen = false;
			skillTriggerOk = false;
			hitCheck = false;
			waitInputToPlayOverAnimation = false;
			waitInputToUseSkill = false;
			SkillUpdate();
		}
	}
	
	/// <summary>
	/// Puts execution back to NONE and undoes every movement or facing mode an action could have
	/// started; the skill state itself is left for the caller.
	/// </summary>
	public void ResetSkillExecute()
	{
		m_executeState = EXECUTE_STATE.NONE;
		m_executeSubState = EXECUTE_SUB_STATE.STAR;
		CloseProgramMoveMode ();
		CloseProgramJumpMode ();
		CloseLookAtTarget ();
		StopAnimtionRigibodyMove();
		needPlayNextAnimation = false;
		commandTriggerOpen = false;
		skillTriggerOk = false;
		waitInputToPlayOverAnimation = false;
		waitInputToUseSkill = false;
	}
	
	/// <summary>
	/// READY, CAST and END share one handler that plays the phase action; LOOP and LINK run once
	/// and move on.
	/// </summary>
	private void SkillExecuteUpdate()
	{
		switch(m_executeState)
		{
		case EXECUTE_STATE.READY:
		case EXECUTE_STATE.CAST:
		case EXECUTE_STATE.END:
			ExcuteActionUpdate();
			break;
		case EXECUTE_STATE.LOOP:
			ExcuteLoopUpdate();
			break;
		case EXECUTE_STATE.LINK:
			ExcuteLinkUpdate();
			break;
		}
	}
	
	/// <summary>
	/// Sets up movement, facing, animation speed and hurt layer from the action row, then plays it
	/// and subscribes PlayActionOver to ActionOver. m_startSkillFrame is reset here so the
	/// ten-frame guard in PlayActionOver counts from this action's start.
	/// </summary>
	private void PlayAction(int actionId)
	{
		Tab_SkillAction actionData = DataTables.GetSkillActionData(actionId);
		if(actionData == null)
		{
			Debug.LogError("Skill Action Data Can not Find By:Skill ID:"+m_skillData.ID);
			return ;
		}
		
		//移动
		if(actionData.MoveType >0)
		{
			// The action named dodge_b and action id 1030 move in the opposite direction.
			if(actionData.Name.Equals("dodge_b") || actionId==1030)
			{
				ProcessMoveType(actionData.MoveType,actionData,true);
			}
			else
			{
				ProcessMoveType(actionData.MoveType,actionData);
			}
		}
		
		//旋转
		if(actionData.TargetLock >0)
		{
			ProcessRotateType(actionData.TargetLock,actionData);
		}
		
		if(actionData.Damp>0)		//目前使用阻尼参数，用做减速的参数，参数表示动画播放速度是多少百分比
		{
			m_actor.OpenSlowAttackAnimSpeed(actionData.Damp);
		}
		else
		{
			m_actor.CloseSlowAttackAnimSpeed();
		}
		
		//是否物理攻击动作
		if(actionData.Physical==0)
		{
			// Physical 0 moves the actor's hurt layer to the special one; any other value moves it
			// back to normal.
			m_actor.m_hurtManager.ChangeLayerToSpecial();
		}
		else
		{
			m_actor.m_hurtManager.ChangeLayerToNormal();
		}
		
		needPlayNextAnimation = false;
		
		m_actor.m_actionManager.Play(actionData.Name,actionData.Rate,actionData.Count);
		m_curActionName = actionData.Name;
		if(DebugController.Inst.skillDebug && m_actor.IsPlayer())
		{
			UnityEngine.Debug.Log("PlayAction:"+Time.frameCount+"m_curActionName:"+m_curActionName);
		}
		
		m_startSkillFrame = Time.frameCount;
		m_actor.m_eventManager.ActionOver += PlayActionOver;
	}
	
	/// <summary>
	/// Passing an empty name makes PlayActionOver advance even within the first ten frames of the
	/// action.
	/// </summary>
	public void EndProgramJump()
	{
		CloseProgramJumpMode ();
		PlayActionOver (string.Empty);
		m_actor.RigibodyConstaint_Freeze_Skill ();
	}
	
	/// <summary>
	/// Non-player actors always accept an action end. The player accepts it only after more than
	/// ten frames since the action started, or when actionName is empty: started at frame 100, an
	/// end at 105 is ignored and one at 111 advances. Accepting unsubscribes, moves to the next
	/// execute state at STAR, and stops movement, look-at, loop effects and weapon boxes.
	/// </summary>
	private void PlayActionOver(object actionName)
	{
		if(DebugController.Inst.skillDebug && m_actor.IsPlayer())
		{
			UnityEngine.Debug.Log("PlayActionOver:"+Time.frameCount+"InputActionName:"+actionName.ToString()+"SkillActionName:"+m_curActionName);
		}
		
		if(!m_actor.IsPlayer() || Time.frameCount>m_startSkillFrame+10 || actionName.ToString()==string.Empty)
		{
			m_actor.m_eventManager.ActionOver -= PlayActionOver;
			m_executeSubState = EXECUTE_SUB_STATE.STAR;
			
			// Relies on the EXECUTE_STATE order: END advances into LOOP, and LOOP into LINK.
			m_executeState ++;
			CloseProgramMoveMode();
			CloseLookAtTarget ();
			StopAnimtionRigibodyMove();
			m_actor.m_animationViewer.EndLoopEffect();
			m_actor.m_animationViewer.DisactiveAllWeaponBox();
		}
	}
	
	
	//处理移动类型
	private void ProcessMoveType(int type,Tab_SkillAction actionData,bool isOppositeMove=false)
	{
		// Type 1 drives the rigidbody from code. Types 2 and 3 hand movement to the animation, and
		// type 4 starts a program jump with fixed height 3 and speed 20; other values do nothing.
		switch(type)
		{
		case 1:		//程序移动
			StartProgramMoveMode(actionData.MotionCurveType,actionData.MoveSpeed,isOppositeMove);
			break;
		case 2:		//动画移动
			case 3:		//动画闪现
			StartAnimtionRigibodyMove(actionData.MoveType,actionData.MotionCurveType);
			break;
		case 4:		//程序跳跃
			StartProgramJumpMode(3,20);
			break;
		}
	}
	
	
	
	//处理旋转类型
	private void ProcessRotateType(int type,Tab_SkillAction actionData)
	{
		// Type 1 turns once toward the skill target, and type 2 keeps facing it until
		// CloseLookAtTarget.
		switch(type)
		{
		case 0:
			// nothing
			break;
		case 1:		//朝向目标
			StartRotateToTarget();
			break;
		case 2:		//始终朝向
			StartLookAtTarget();
			break;
		}
	}
	
	private void StartRotateToTarget()
	{
		if(m_skillTarget)
		{
			m_actor.RotateTarget(m_skillTarget.Position);
		}
	}
	
	
	private void CloseRotateToTarget()
	{
		
	}
	
	
	private void StartLookAtTarget()
	{
		m_actor.StartLookAtTarget();
	}
	
	private void CloseLookAtTarget()
	{
		m_actor.StopLookAtTarget();
	}

	private void StartProgramJumpMode(float hight,float speed)
	{
		// Does nothing while a jump is running. Records height, speed, and start and end z, with
		// the end taken from the AI manager's current target, so move type 4 needs an AI manager
		// with a current target. The actor then faces the jump direction.
		if(m_actor.m_SkillJump==false)
		{
			m_actor.m_SkillJump = true;
			m_actor.m_SkillHeight = hight;
			m_actor.m_SkillSpeed = speed;
			m_actor.m_SkillJumpRemainTime = 0;
			m_actor.m_SkillJumpTime =0;
			m_actor.m_SkillJumpBeginPos = m_actor.Position.z;
			m_actor.m_SkillJumpEndPos=m_actor.m_aiManager.CUR_TARGET.Position.z;
			m_actor.LookAt2D(m_actor.m_SkillJumpBeginPos > m_actor.m_SkillJumpEndPos);
			m_actor.RigibodyConstaint_Freeze_Skill_Jump();
		}
	}
	private void CloseProgramJumpMode()
	{
		m_actor.m_SkillJump = false;
	}

	/// <summary>
	/// Only curve types 0 and 1 start rigidbody movement along the actor's forward; the type is
	/// recorded either way for CloseProgramMoveMode and HandelHitEvent.
	/// </summary>
	private void StartProgramMoveMode(int type,float speed,bool isOppositeMove)
	{
		if(type == 0 || type == 1)
			m_actor.StartRigiBodyMove(speed,m_actor.transform.forward,isOppositeMove);
		
		m_lastProgramMoveType = type;
	}
	private void CloseProgramMoveMode()
	{
		if(m_lastProgramMoveType == 0 || m_lastProgramMoveType == 1)
			m_actor.StopRigiBodyMove();
		
		m_lastProgramMoveType = -1;
	}
	
	
	//startMoveType:表示是几段移动类型的一种,1：闪现1 2：闪现2 3 :闪现3 
	public void StartAnimtionRigibodyMove(int moveType, int moveCureType)
	{
		// Move type 3 sets the first flag of the actor call; curve type 2 clears the second flag,
		// and any other curve sets it.
		if(moveCureType==2)//startMoveType表示刚体运动开始类型，1：按照动画所有播放， 2：unity transform 运动
		{
			m_actor.StartAnimtionRigibodyMove(moveType == 3?true:false,false);
		}
		else
		{
			m_actor.StartAnimtionRigibodyMove(moveType == 3?true:false,true);
		}
	}
	
	public void StopAnimtionRigibodyMove()
	{
		m_actor.StopAnimtionRigibodyMove();
	}
	
	
	/// <summary>
	/// STAR re-registers events, plays the phase action and moves to UPDATE; a phase without an
	/// action advances the execute state instead, so the next phase starts on the next frame.
	/// UPDATE keeps the shadow placed and, once the action is no longer playing, reports its end by
	/// polling in addition to the ActionOver event.
	/// </summary>
	public void ExcuteActionUpdate()
	{
		switch(m_executeSubState)
		{
		case EXECUTE_SUB_STATE.STAR:
			
			if(m_CurExecute_ActionId[(int)m_executeState] > 0)
			{
				UnRegistereEvent();
				PlayAction(m_CurExecute_ActionId[(int)m_executeState]);
				RegistereEvent(m_CurExecute_EventId[(int)m_executeState]);
				m_executeSubState++;
			}
			else
			{
				m_executeState++;
			}
			break;
		case EXECUTE_SUB_STATE.UPDATE:
			if(m_actor && m_actor.m_shadow)
			{
				m_actor.UpdateShadowPosition();
			}
			if(!m_actor.m_actionManager.IsPlaying(m_curActionName))
			{
				PlayActionOver(m_curActionName);
			}
			break;
		case EXECUTE_SUB_STATE.END:
			break;
		}
	}
	
	/// <summary>
	/// Replays from READY while the decremented count stays above zero: ExecuteTime 3 runs
	/// READY-CAST-END three times, while 1 or 0 runs it once.
	/// </summary>
	private void ExcuteLoopUpdate()
	{
		m_CurExecuteCommondLoopTime --;
		
		if(m_CurExecuteCommondLoopTime > 0)
		{
			m_executeState = EXECUTE_STATE.READY;
			m_executeSubState = EXECUTE_SUB_STATE.STAR;
		}
		else
		{
			m_executeState++;
		}
	}
	
	/// <summary>
	/// LinkCondition 2 or zero-or-less uses DefaultLinkCommand, 1 uses a weighted random link that
	/// falls back to the default, and other values pick none. A positive id restarts with that
	/// command while staying in EXECUTE. Otherwise the skill finishes, goes to OVER and raises
	/// SkillOver.
	/// </summary>
	private void ExcuteLinkUpdate()
	{
		if(m_CurExecuteCommondData != null)
		{
			int nextSkillCommondId = 0;
			if(m_CurExecuteCommondData.LinkCondition >0)
			{
				//连击指令
				if(m_CurExecuteCommondData.LinkCondition==2)
				{
					nextSkillCommondId = m_CurExecuteCommondData.DefaultLinkCommand;
				}
				else if(m_CurExecuteCommondData.LinkCondition==1)
				{
					nextSkillCommondId = GetRandomCommond(m_CurExecuteCommondData);
					
					if(nextSkillCommondId <=0)
					{
						nextSkillCommondId = m_CurExecuteCommondData.DefaultLinkCommand;
					}
				}
				
			}
			else
			{
				nextSkillCommondId = m_CurExecuteCommondData.DefaultLinkCommand;
			}
			
			
			if(nextSkillCommondId > 0)
			{
				InitSkillExecute(nextSkillCommondId);
				return ;
			}
		}
		
		UnRegistereEvent();
		SkillFinished();
		
		m_state = STATE.OVER;
		m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.SkillOver, GetSkillId());
	}
	
	//随机指令
	public int GetRandomCommond(Tab_SkillCommond CommondData)
	{
		// Uses the command's condition parameters as weights (the same parameters InitSkillExecute
		// reads as event marks) and returns the link command at the index GetWeightIndex picks; a
		// null row or negative index gives 0.
		if(CommondData==null)
		{
			return 0;
		}
		
		List<int> WeightList = new List< int >();
		
		for(int i = 0; i < CommondData.GetConditionParCount(); i++)
		{
			WeightList.Add(CommondData.GetConditionParbyIndex(i));
		}
		int index = GlobalFunction.GetWeightIndex(WeightList);
			
		if(index >= 0)
		{
			int RandomCommond = CommondData.GetLinkCommandbyIndex(index);
			return RandomCommond;
		}

		return 0;
	}
	
	/// <summary>
	/// hitObject must be a GameObject. With a hit behavior set: buff triggers and hit sound run
	/// when the object carries an Actor, the behavior runs against it, the hit counts as hit mark 1
	/// for linking, and the target's skill manager is told it was hit.
	/// </summary>
	private void HandelHitEvent(object hitObject)
	{
		if(m_lastHitBehaviorId>0)
		{
			Actor target = ((GameObject)hitObject).GetComponent<Actor>();
			ActorData data = GlobalFunction.CreateActorData(m_actor,m_skillTarget,m_skillData.ID,m_lv,skillRank);
			
			//当击中敌人时处理的一些Actor状态和buff
			if(m_actor!=null && target!=null)
			{
				m_actor.BufferMeleeHitTrigger(target,m_skillData.SkillMark);
				PlaySound();
			}
			
			GlobalFunction.DoSkillBehavior(m_actor,m_actor.gameObject,data,m_lastHitBehaviorId,(GameObject)hitObject);
			HandleHitEvent(1);
			
			//被击中处理
			if(target!=null && target.m_SkillManager!=null)
			{
				target.m_SkillManager.HandleBeHit();
			}
		}
		
		// This runs even when no hit behavior is set.
		if(m_lastProgramMoveType == 0)	//当冲刺类技能 前进到目标位置自动击中目标结束动画
		{
			PlayActionOver(string.Empty);
		}
	}
	
	/// <summary>
	/// Reads action name, state length and speed from the first ActionManager on the actor or its
	/// children.
	/// </summary>
	void PlaySound ()
	{
		string actionName = m_actor.transform.GetComponentInChildren<ActionManager>().CurrentActionName;
		float stateLength = m_actor.transform.GetComponentInChildren<ActionManager>().GetCurStateLength ();
		float atkSpeed = m_actor.transform.GetComponentInChildren<ActionManager>().GetCurSpeed ();
		
		if(AudioMagnager.Instance!=null)
			AudioMagnager.Instance.PlayBattlehit(actionName,stateLength,m_actor.name,atkSpeed);
	}
	
	/// <summary>
	/// Runs the behavior against the skill target's GameObject, or null when no target is set; the
	/// Active1 to Active3 handlers work the same with their own ids.
	/// </summary>
	private void HandelSkillActiveEvent()
	{
		if(m_lastSkillActiveBehaviorId>0)
		{
			ActorData data = GlobalFunction.CreateActorData(m_actor,m_skillTarget,m_skillData.ID,m_lv,skillRank);
			GameObject target = null;
			if(m_skillTarget)
			{
				target = m_skillTarget.gameObject;
			}
			
			GlobalFunction.DoSkillBehavior(m_actor,m_actor.gameObject,data,m_lastSkillActiveBehaviorId,target);
		}
	}
	
	private void HandelSkillActive1Event()
	{
		if(m_lastSkillActive1BehaviorId>0)
		{
			ActorData data = GlobalFunction.CreateActorData(m_actor,m_skillTarget,m_skillData.ID,m_lv,skillRank);
			GameObject target = null;
			if(m_skillTarget)
			{
				target = m_skillTarget.gameObject;
			}
			
			GlobalFunction.DoSkillBehavior(m_actor,m_actor.gameObject,data,m_lastSkillActive1BehaviorId,target);
		}
	}
	
	private void HandelSkillActive2Event()
	{
		if(m_lastSkillActive2BehaviorId>0)
		{
			ActorData data = GlobalFunction.CreateActorData(m_actor,m_skillTarget,m_skillData.ID,m_lv,skillRank);
			GameObject target = null;
			if(m_skillTarget)
			{
				target = m_skillTarget.gameObject;
			}
			
			GlobalFunction.DoSkillBehavior(m_actor,m_actor.gameObject,data,m_lastSkillActive2BehaviorId,target);
		}
	}
	
	private void HandelSkillActive3Event()
	{
		if(m_lastSkillActive3BehaviorId>0)
		{
			ActorData data = GlobalFunction.CreateActorData(m_actor,m_skillTarget,m_skillData.ID,m_lv,skillRank);
			GameObject target = null;
			if(m_skillTarget)
			{
				target = m_skillTarget.gameObject;
			}
			
			GlobalFunction.DoSkillBehavior(m_actor,m_actor.gameObject,data,m_lastSkillActive3BehaviorId,target);
		}
	}
	
	private void HandleSkillStartEvent()
	{
		if(m_skillData.SkillStartBehavior>0)
		{
			ActorData data = GlobalFunction.CreateActorData(m_actor,m_skillTarget,m_skillData.ID,m_lv,skillRank);
			GameObject target = null;
			if(m_skillTarget)
			{
				target = m_skillTarget.gameObject;
			}
			
			GlobalFunction.DoSkillBehavior(m_actor,m_actor.gameObject,data,m_skillData.SkillStartBehavior,target);
		}
	}
	
	/// <summary>
	/// Called only from StopSkill; the normal end through the link step does not run the over
	/// behavior.
	/// </summary>
	private void HandleSkillStopOverEvent()
	{
		if(m_skillData.SkillOverBehavior>0)
		{
			ActorData data = GlobalFunction.CreateActorData(m_actor,m_skillTarget,m_skillData.ID,m_lv,skillRank);
			GameObject target = null;
			if(m_skillTarget)
			{
				target = m_skillTarget.gameObject;
			}
			
			GlobalFunction.DoSkillBehavior(m_actor,m_actor.gameObject,data,m_skillData.SkillOverBehavior,target);
		}
	}
	
	
	/// <summary>
	/// Raises ActorOnFinishedSkill at most once per frame, so a stop and a normal end in the same
	/// frame report once.
	/// </summary>
	public void SkillFinished()
	{
		if(m_lastFinishedFrame != Time.frameCount)
		{
			m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.ActorOnFinishedSkill,m_skillData.ID);
			m_lastFinishedFrame = Time.frameCount;
		}
	}
	
	public void ChangeTarget(Actor newTarget)
	{
		m_skillTarget = newTarget;
	}
	
	/// <summary>
	/// Closing the window with needPlayNextAnimation set asks the animation viewer to play the next
	/// animation. For actors not under player control, aiEventMark 0 triggers the link when the
	/// window opens, 1 when it closes, and 2 is handled on hit in HandleHitEvent.
	/// </summary>
	public void SetCommandTrigger(bool isOpen)
	{
		commandTriggerOpen = isOpen;
		
		if(!isOpen && 
		   m_actor.m_animationViewer!=null && 
		   needPlayNextAnimation)
		{
			m_actor.m_animationViewer.AnimationPlayNext(string.Empty);
		}

		if(!m_actor.PlayerControl)
		{
			if(aiEventMark == 0 && isOpen)
			{
				skillTriggerOk = true;
				CheckNextSkill();
			}
			else if(aiEventMark == 1 && !isOpen)
			{
				skillTriggerOk = true;
				CheckNextSkill();
			}
		}
	}
	
	public bool GetCommandTriggerOpen()
	{
		return commandTriggerOpen;
	}
	
	/// <summary>
	/// Counts only while the window is open and LinkCondition is 2. For AI with aiEventMark 2, a
	/// matching hit mark triggers the link. Otherwise a matching hit triggers at once when no skill
	/// event mark is needed, or else starts the timer HandleSkillEvent checks; only the first such
	/// hit starts it.
	/// </summary>
	public void HandleHitEvent(int _hitEventMark)
	{		
		if(!commandTriggerOpen)
			return ;

		if(m_CurExecuteCommondData.LinkCondition!=2)
		{
			return ;
		}

		if(!m_actor.PlayerControl && aiEventMark == 2)
		{
			if(hitEventMark == _hitEventMark)
			{
				skillTriggerOk = true;
				CheckNextSkill();
			}
		}
		else
		{
			if(m_CurExecuteCommondData != null)
			{
				if(hitEventMark == _hitEventMark)
				{
					if(skillEventMark == 0)
					{
						skillTriggerOk = true;
						CheckNextSkill();
					}
					else if(!hitCheck)
					{
						hitCheck = true;
						hitStartTime = Time.time;
					}
				}
			}
		}
	}
	
	/// <summary>
	/// A matching skill mark triggers at once when no hit mark is needed, and otherwise only within
	/// hitEventTime of the recorded hit. With a 0.3 second window and a hit at 5.0 s, a skill event
	/// at 5.2 s triggers but one at 5.4 s does not.
	/// </summary>
	public void HandleSkillEvent(int _skillEventMark)
	{
		if(!commandTriggerOpen)
			return ;

		if(m_CurExecuteCommondData.LinkCondition!=2)
		{
			return ;
		}
		
		if(m_CurExecuteCommondData != null)
		{
			if(skillEventMark == _skillEventMark)
			{
				if(hitEventMark == 0)
				{
					skillTriggerOk = true;
					CheckNextSkill();
				}
				else if(hitCheck && (Time.time - hitStartTime) < hitEventTime)
				{
					skillTriggerOk = true;
					CheckNextSkill();
				}
			}
		}
	}
	
	/// <summary>
	/// Switches to link command 0 only when needPlayNextAnimation, skillTriggerOk and LinkCondition
	/// 2 all hold, returning true. InitSkillExecute then clears both flags, so each further link
	/// needs them set again.
	/// </summary>
	public bool CheckNextSkill()
	{
		if(DebugController.Inst.skillDebug && m_actor.IsPlayer())
		{
			Debug.Log("CheckNextSkill:"+Time.frameCount+" needPlayNextAnimation:"+needPlayNextAnimation.ToString()+"skillTriggerOk:"+skillTriggerOk.ToString()+"LinkCondition:"+m_CurExecuteCommondData.LinkCondition);
		}
		
		if( (m_CurExecuteCommondData != null)
			&&
			(needPlayNextAnimation)
		   &&
		   (skillTriggerOk)
			&&
			(m_CurExecuteCommondData.LinkCondition == 2))
		{
			if(m_actor.IsPlayer())
			{
				CheckAndFixActorAngles();
			}

			int nextSkillCommondId = m_CurExecuteCommondData.GetLinkCommandbyIndex(0);
			InitSkillExecute(nextSkillCommondId);
			return true;
		}
		
		return false;
	}
	
	/// <summary>
	/// Sets yaw 0 for left input or 180 for right input, leaves it unchanged with neither, then
	/// lets the bubble UI correct its rotation for this actor.
	/// </summary>
	private void CheckAndFixActorAngles()
	{
		if(UIBattle.Active && UIBattle.Active.InputMoveLeft())
		{
			m_actor.transform.eulerAngles = Vector3.zero;
		}
		else if(UIBattle.Active && UIBattle.Active.InputMoveRight())
		{
			m_actor.transform.eulerAngles = new Vector3(0,180,0);
		}
		
		if(UIBubble.Active)
		{
			UIBubble.Active.FixRotation(m_actor);
		}
	}
}
