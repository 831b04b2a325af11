/*
 * Bridges animation events on a model to the rest of the game. It switches weapon hit boxes and
 * blade trails on and off by name. It forwards play-next, play-over, sound and skill events to the
 * actor's event manager, or to an ActionManagerGuider when no actor event manager exists. It also
 * spawns effects and tracks looping particle effects so they can be removed on a timer. Init
 * should run after m_actor is assigned, so the sound handler is subscribed and weapon boxes get
 * their owner. AttackStart queues box names for AttackEnd to pop, and the play-next, play-over and
 * disable-all paths empty that queue.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimationAndBindViewer : MonoBehaviour {

	[HideInInspector]
	public Actor m_actor = null;
    [HideInInspector]
    public ActionManagerGuider m_actionGuider;
	public GameObject m_mainSkinMeshRender = null;
	public bool m_isPlaySFX = false;
    private bool m_isPlaySFXSpecialPos = false;
    private Transform m_specialPos = null;
    public bool m_isNeedRemoveActionOver = false;
	
	public Animator m_Animator;

	/// <summary>
	/// Named entries: WEAPONBOX entries are hit boxes and trail holders toggled by name, and POINT
	/// entries are attach points returned by the node lookups.
	/// </summary>
	public List<BoxAndBindPoint> BoxAndPointList = new List<BoxAndBindPoint>();
	public bool IsBoxUiShowFlag = true;
	public bool IsPointUiShowFlag = true;

	/// <summary>
	/// First-in-first-out queue of the names passed to AttackStart; AttackEnd always closes the
	/// oldest one.
	/// </summary>
	private List<string> m_AttackStartNameList = new List<string>();
	
	//添加循环特效的储存队列

	class LoopEffect
	{
		/// <summary>
		/// Id the effect was spawned with; EndPlayEffect and CreateEffectByEvent match entries by
		/// it.
		/// </summary>
		public int effectId;
		public GameObject effect;
		/// <summary>
		/// Set once the effect is told to stop; remainTime then counts down, in seconds, to its
		/// destruction in Update.
		/// </summary>
		public bool isEnd;
		public float remainTime;
	}
	private List<LoopEffect> m_loopEffectList = new List<LoopEffect>();
	
	void Awake()
	{

	}
	
	// Use this for initialization
	public void Init () 
	{
		// Emptied first so attack names left from a previous use cannot be closed by a later
		// AttackEnd.
		m_AttackStartNameList.Clear();
		DisactiveAllWeaponBox();
		
		// C# events are multicast, so calling Init again subscribes the handler a second time.
		if (m_actor != null && m_actor.m_eventManager != null)
			m_actor.m_eventManager.SoundPlaySFX += DealPlaySFXEvent;
        m_actionGuider = GetComponent<ActionManagerGuider>();
        if (m_actionGuider != null)
        {
            m_actionGuider.InitActionManager();
        }
        m_Animator = gameObject.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(m_loopEffectList!=null && m_loopEffectList.Count>0)
		{
			// Works on a copy because removing from m_loopEffectList while enumerating it would
			// throw.
			List<LoopEffect> tempList = new List<LoopEffect>(m_loopEffectList);
			foreach(LoopEffect temp in tempList)
			{
				// Only ended entries that still have time left count down; an entry reset by
				// CreateEffectByEvent (isEnd false, remainTime 0) is left alone.
				if(temp.isEnd && temp.remainTime>0)
				{
					temp.remainTime -= Time.deltaTime;
					if(temp.remainTime<=0)
					{
						Object.Destroy(temp.effect);
						m_loopEffectList.Remove(temp);
					}
				}
			}
		}
	}

    /// <summary>
    /// Enabling with a null listener sets the flag but keeps any earlier m_specialPos; disabling
    /// clears only the flag.
    /// </summary>
    public void SetSpecialListener(bool isEnable, Transform listener = null)
    {
        if (isEnable == false)
            m_isPlaySFXSpecialPos = false;
        else
        {
            if (listener != null)
            {
                m_isPlaySFXSpecialPos = true;
                m_specialPos = listener;
            }
            else
                m_isPlaySFXSpecialPos = true;
        }
    }

    public void BladeTrailStart(string name)
    {
        // Trails are skipped entirely when high effects are off, both here and in BladeTrailEnd.
        if(GlobalFunction.IsNeedHightEffect() == false)
            return;

        // A name such as "L|R" matches every entry named L or R.
        string[] names = name.Split('|');
        foreach (BoxAndBindPoint i in BoxAndPointList)
        {
            foreach (string name1 in names)
            {
                if (i.Name == name1)
                {
                    BladeSlide bladeSlide = i.go.GetComponent<BladeSlide>();
                    if (bladeSlide)
                    {
                        bladeSlide.SetEffectEnable = true;
                        // Clearing fragments when the trail starts and when it ends means each
                        // swing draws a fresh trail with no leftover segments.
                        bladeSlide.ClearFragment();
                    }
                }
            }
        }
    }

    public void BladeTrailEnd(string name)
    {
        if (GlobalFunction.IsNeedHightEffect() == false)
            return;

        string[] names = name.Split('|');
        foreach (BoxAndBindPoint i in BoxAndPointList)
        {
            foreach (string name1 in names)
            {
                if (i.Name == name1)
                {
                    BladeSlide bladeSlide = i.go.GetComponent<BladeSlide>();
                    if (bladeSlide)
                    {
                        bladeSlide.SetEffectEnable = false;
                        bladeSlide.ClearFragment();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Ignores names and the high-effect setting; stops trails on every WEAPONBOX entry that has an
    /// object.
    /// </summary>
    public void ClearBladeTrail()
    {
        foreach (BoxAndBindPoint i in BoxAndPointList)
        {
            if (i.type == BoxAndBindPoint.TYPE.WEAPONBOX && i.go != null)
            {
                BladeSlide bladeSlide = i.go.GetComponent<BladeSlide>();
                if (bladeSlide)
                {
                    bladeSlide.SetEffectEnable = false;
                    bladeSlide.ClearFragment();
                }
            }
        }
    }

    private void AttackStart(string name)
    {
        // Example: AttackStart("L") then AttackStart("R|F"); the first AttackEnd disables L and
        // the second disables R and F.
        m_AttackStartNameList.Add(name);

        ActiveWeaponBox(name);
    }

    private void AttackEnd()
    {
        // An AttackEnd with nothing queued does nothing.
        if (m_AttackStartNameList.Count > 0)
        {
            string name = m_AttackStartNameList[0];

            DisActiveWeaponBox(name);

            m_AttackStartNameList.RemoveAt(0);
        }
    }
	
	//---Animation Event Funcion
	public void AnimationPlayNext(string CurAnimName = "")
	{
        // m_actor may be unset when only the action guider drives this model.
        if (m_actor != null && m_actor.m_SkillManager != null && m_actor.m_SkillManager.m_CurActiveSkill != null)
        {
            // Marks the running skill as waiting for input to chain, remembering which clip raised
            // the event.
            m_actor.m_SkillManager.m_CurActiveSkill.needPlayNextAnimation = true;
            m_actor.m_SkillManager.m_CurActiveSkill.waitInputToUseSkill = true;
            m_actor.m_SkillManager.m_CurActiveSkill.MatchingSkillName = CurAnimName;
            // On the last clip, input waits to play the finishing animation instead of the next
            // clip.
            if (m_actor.m_actionManager.IsLastAniamtionClips())
            {
                m_actor.m_SkillManager.m_CurActiveSkill.waitInputToPlayOverAnimation = true;
            }
        }

        // When the skill has already matched a next skill, that skill takes over and no clip
        // advance happens here.
        if (m_actor != null && m_actor.m_SkillManager != null && m_actor.m_SkillManager.m_CurActiveSkill != null && m_actor.m_SkillManager.m_CurActiveSkill.CheckNextSkill())
        {
            return;
        }
        // The clip advances only when there is no actor or skill manager, or the command window is
        // closed; while it is open the skill keeps waiting for input.
        if (m_actor == null || m_actor.m_SkillManager == null || !m_actor.m_SkillManager.GetCommandTriggerOpen())
        {
            if (m_actor != null && m_actor.m_SkillManager != null && m_actor.m_SkillManager.m_CurActiveSkill != null)
            {
                m_actor.m_SkillManager.m_CurActiveSkill.needPlayNextAnimation = false;
            }

            if (m_actor != null && m_actor.m_eventManager != null)
            {
                m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.Animation_PlayNext);
                // Actor path: the event is raised before the action manager moves to its next
                // clip.
                bool ret = m_actor.m_actionManager.PlayNext();
            }
            else if (m_actionGuider != null && m_actionGuider.m_actionManager != null)
            {
                // Without an actor event manager the guider's action manager advances instead.
                m_actionGuider.m_actionManager.PlayNext();
            }

            // Open hit boxes are not disabled here; only their pending names are dropped.
            m_AttackStartNameList.Clear();
        }
	}

	/// <summary>
	/// Same actor-first, guider-second choice as AnimationPlayNext, but for the end of the whole
	/// action.
	/// </summary>
	private void AnimationOver()
	{
        if (m_actor != null && m_actor.m_eventManager != null)
        {
            m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.Animation_Over);
            m_actor.m_actionManager.PlayOver();
        }
        else if (m_actionGuider != null && m_actionGuider.m_actionManager != null)
        {
            m_actionGuider.m_actionManager.PlayOver();
        }
        m_AttackStartNameList.Clear();
	}
	
	/// <summary>
	/// Sound goes out only as an event on the actor; without an event manager it is dropped.
	/// </summary>
	private void PlaySfx(string name)
	{
        if (m_actor != null && m_actor.m_eventManager != null)
        {
            m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.SoundPlaySFX, name);
        }
	}

    private void PlaySFX2D(string name)
    {
    }

    private void PlaySfxLoop(string name)
    {
    }
	
	private void StopSfxLoop(string name)
	{
		m_actor.StopLoopSfx();
	}

	private void SkillActive()
	{
        // SkillActive and SkillActive1 to SkillActive3 each raise their own event type, so one
        // clip can mark up to four separate moments.
        if (m_actor != null && m_actor.m_eventManager != null)
        {
            m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.SkillActive);
        }
	}

    private void SkillActive1()
    {
        if (m_actor != null && m_actor.m_eventManager != null)
        {
            m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.SkillActive1);
        }
    }

    private void SkillActive2()
    {
        if (m_actor != null && m_actor.m_eventManager != null)
        {
            m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.SkillActive2);
        }
    }

    private void SkillActive3()
    {
        if (m_actor != null && m_actor.m_eventManager != null)
        {
            m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.SkillActive3);
        }
    }
	
	//---Animation Event Funcion End
	public void DealPlaySFXEvent(object param)
	{

	}
	
	//---Subpanel Weapon Box Oper
	public void ActiveWeaponBox(string name)
	{
        // Turns on every entry whose name is among the '|' parts, of any type.
        string[] names = name.Split('|');
		foreach(BoxAndBindPoint i in BoxAndPointList)
		{
            foreach (string name1 in names)
            {
                if (i.Name == name1) i.go.SetActive(true);
            }
		}
	}
	
	public void DisActiveWeaponBox(string name)
	{
        // Hides matching entries without touching the attack queue.
        string[] names = name.Split('|');
        foreach (BoxAndBindPoint i in BoxAndPointList)
        {
            foreach (string name1 in names)
            {
                if (i.Name == name1) i.go.SetActive(false);
            }
		}
	}
	
	public void DisactiveAllWeaponBox()
	{
		foreach(BoxAndBindPoint i in BoxAndPointList)
		{
			if(i.type == BoxAndBindPoint.TYPE.WEAPONBOX && i.go != null)
			{
				// The owner is set while the box is still off, so a later activation reports hits
				// for this actor; it is skipped when m_actor is null.
				WeaponBoxOnHit bolHit = i.go.GetComponent<WeaponBoxOnHit>();
				if(bolHit && m_actor)
				{
					bolHit.SetMyOwner(m_actor);
				}
				i.go.SetActive(false);
			}
		}
		// Clears pending names so queued AttackEnd calls refer to nothing.
		m_AttackStartNameList.Clear();
	}
	
	//---Subpanel Get Point List
	public List<GameObject> GetNodeListByName(string name)
	{
		List<GameObject> ret = new List<GameObject>();

		// "root" means this model's own GameObject and is not searched for in the list.
		if(name == "root")
		{
			ret.Add(this.gameObject);
			return ret;
		}
		
		string[] names = name.Split('|');
		foreach(BoxAndBindPoint i in BoxAndPointList)
		{
			// Only POINT entries with a live object are returned; the result can be empty, and
			// "a|a" adds a match twice.
			if(i.type == BoxAndBindPoint.TYPE.POINT)
			{
                foreach (string name1 in names)
                {
                    if (i.Name == name1 && i.go)
                    {
                        ret.Add(i.go);
                    }
                }
			}
		}
		
		return ret;
	}
	
	/// <summary>
	/// Returns the first POINT match in list order.
	/// </summary>
	public GameObject GetNodeObjByName(string name)
	{
		if(name == "root")
		{
			return this.gameObject;
		}

        string[] names = name.Split('|');
        foreach (BoxAndBindPoint i in BoxAndPointList)
        {
            if (i.type == BoxAndBindPoint.TYPE.POINT)
            {
                foreach (string name1 in names)
                {
                    if (i.Name == name1 && i.go)
                    {
                        return i.go;
                    }
                }
            }
        }
		
		// A miss also returns the model itself, so callers cannot tell a miss from "root".
		return this.gameObject;
	}
	
	//---Subpanel Particle System	
	public void PlayEffectBattle(string strId)
	{
		// int.Parse throws on text that is not a whole number, here and in the other string-id
		// handlers.
		int id = int.Parse(strId);
        // Spawns on the actor's object only for a battle model; the Show and UI variants do the
        // same for their model types.
        if (m_actor && m_actor.m_modelType == Actor.ModelType.BattleModel)
        {
            CreateEffectByEvent(m_actor.gameObject, id);
        }
	}
	
	public void PlayEffectShow(string strId)
	{
		int id = int.Parse(strId);
        if (m_actor && m_actor.m_modelType == Actor.ModelType.ShowModel)
        {
            CreateEffectByEvent(m_actor.gameObject, id);
        }
	}

	public void PlayEffectUI(string strId)
	{
		int id = int.Parse(strId);
        if (m_actor && m_actor.m_modelType == Actor.ModelType.UIModel)
        {
            CreateEffectByEvent(m_actor.gameObject, id);
        }
	}

	public void PlayEffectBuild(string strId)
	{
		int id = int.Parse(strId);
        // Needs no actor and spawns on this viewer's own object.
        CreateEffectByEvent(this.gameObject, id);
	}

    public void PlayerAnimationEffect(int id)
    {
        GlobalFunction.ProductAnimEffectToObj(this.gameObject, id);
    }

    public void PlayerSkillManagerEffect(int id)
    {
        GameObject obj = GlobalFunction.ProductAnimEffectToObj(this.gameObject, id);
        // An effect spawned while the actor is in the SKILL state is kept in the actor's skill
        // effect pool.
        if (m_actor.ActorState == Actor.Actor_State.SKILL)
        {
            m_actor.SkillLoopEffectPool.Add(obj);
        }
    }


    public void PlayHeroEffect(int id)
    {
        if (m_actor != null)
        {
            // Only heroes and bosses show these effects.
            if (m_actor.m_isHero || m_actor.IsBoss())
            {
                GlobalFunction.ProductAnimEffectToObj(this.gameObject, id);
            }
        }
    }

    public void PlayCameraShake(int id)
    {
        // Shakes only when a Spawner is active.
        if (Spawner.Active)
        {
            Spawner.Active.PlayShake(id);
        }
    }

    public void ActionOver()
    {
        // The model removes itself only when the flag was set beforehand.
        if (m_isNeedRemoveActionOver == true)
        {
            Destroy(gameObject);
        }
    }
	
	//结束循环播放的特效
	public void EndPlayEffect(string strId)
	{
		// Every tracked entry with this id starts its fade-out; ids that are not tracked are
		// ignored.
		int id = int.Parse(strId);
		foreach(LoopEffect temp in m_loopEffectList)
		{
		   if(temp.effectId==id)
		   {
		   	   temp.isEnd=true;
		   	   ParticleAutoRemove scriptParticleAutoRemove=temp.effect.GetComponent<ParticleAutoRemove>();
		   	   if(scriptParticleAutoRemove!=null)
		   	   {
		   		   // Example: a DestroyDelay of 1.5 destroys the effect 1.5 seconds later through
		   		   // Update; without that component the game constant is used.
		   		   temp.remainTime=scriptParticleAutoRemove.DestroyDelay;
		   	   }
		   	   else
		   	   {
		   	   	   temp.remainTime=DataTables.GameConst.AnimLoopEffectOutTime;
		   	   }
		   	   
		   }
		}
	}
	
	public void CreateEffectByEvent(GameObject actorObj ,int id)
	{
		// Restarting an id halts any pending countdown for it, and the older instance stays
		// tracked beside the new one.
		foreach(LoopEffect temp in m_loopEffectList)
		{
		   if(temp.effectId==id)
		   {
		   	   temp.isEnd=false;
		   	   temp.remainTime=0;
		   }
		}
		
		GameObject effectObj = GlobalFunction.ProductAnimEffectToObj(actorObj, id);
		
		//判断是否是循环特效
		if(effectObj != null)
		{
		   ParticleSystem scriptParticleSystem=effectObj.GetComponent<ParticleSystem>();
		   // Only looping particle systems are tracked; one-shot effects are left to remove
		   // themselves.
		   if(scriptParticleSystem!=null && scriptParticleSystem.loop==true)
		   {
		   	  LoopEffect tempLoopEffect=new LoopEffect();
		   	  tempLoopEffect.effectId=id;
		   	  tempLoopEffect.effect=effectObj;
		   	  m_loopEffectList.Add(tempLoopEffect);
		   }
		}
	}
	
	public void EndLoopEffect()
	{
		// Ends every tracked effect whose object still exists, with the same delay choice as
		// EndPlayEffect.
		foreach(LoopEffect temp in m_loopEffectList)
		{
			if(temp.effect)
			{
				temp.isEnd=true;
				ParticleAutoRemove scriptParticleAutoRemove=temp.effect.GetComponent<ParticleAutoRemove>();
				if(scriptParticleAutoRemove!=null)
				{
					temp.remainTime=scriptParticleAutoRemove.DestroyDelay;
				}
				else
				{
					temp.remainTime=DataTables.GameConst.AnimLoopEffectOutTime;
				}
			}
		}
	}
	
	//切换动作时停止所有循环特效
	public void ClearLoopEffect()
	{
		// Destroys everything at once with no fade and empties the list.
		foreach(LoopEffect temp in m_loopEffectList)
		{
			if(temp.effect)
			{
		   	    Object.Destroy(temp.effect);
			}
		}
		m_loopEffectList.Clear();
	}
	
	//----时间顿帧
	public void FreezeFrame()
	{
        if (m_actor != null && m_actor.m_eventManager != null)
        {
            // Raised only as an actor event.
            m_actor.m_eventManager.RespondEvent(EventManager.Event_Type.FreezeFrame);
        }
	}

    public void StopRigibodyForce()
    {
        m_actor.ClearRigibodyAddForce();
    }

    public void CommandTriggerOpen()
    {
        if (m_actor != null && m_actor.m_SkillManager != null)
        {
            // Opens the command window that AnimationPlayNext checks before advancing clips.
            m_actor.m_SkillManager.SetCommandTrigger(true);
        }
    }

    public void CommandTriggerClose()
    {
        if (m_actor != null && m_actor.m_SkillManager != null)
        {
            m_actor.m_SkillManager.SetCommandTrigger(false);
        }
    }

    public void Reset()
    {
        // Stops trails and destroys loop effects immediately, then restores the guider's scale.
        ClearBladeTrail();
        ClearLoopEffect();
        if (m_actionGuider != null)
        {
            m_actionGuider.ResetScale();
        }
    }

    public void PlayDieFlash()
    {
    }

    public void test()
    {
        Debug.Log("定时播放");
    }

    //---非碰撞层
    public void OpenNotCollisionDetection()
    {
        // Moves the actor to the hurt manager's special layer until CloseNotCollisionDetection
        // returns it to normal.
        m_actor.m_hurtManager.ChangeLayerToSpecial();
    }

    public void CloseNotCollisionDetection()
    {
        m_actor.m_hurtManager.ChangeLayerToNormal();
    }

    //--动作动画逻辑暂停打开
    public void OpenPauseSceneExceptSelf()
    {
        if (m_Animator && m_actor.IsPlayer())
        {
            // Unscaled time keeps this animator moving while a timeScale of 0 freezes scaled time
            // for everything else; only the player's model does this.
            m_Animator.updateMode = AnimatorUpdateMode.UnscaledTime;
            Time.timeScale = 0;
        }
    }

    public void ClosePauseSceneExceptSelf()
    {
        if (m_Animator && m_actor.IsPlayer())
        {
            m_Animator.updateMode = AnimatorUpdateMode.Normal;
            // Sets timeScale back to 1 rather than to any value it had before.
            Time.timeScale = 1;
        }
    }

    public void OpenBreakSkillEvent()
    {
        // Opens a window in which the actor's skill can be broken, until CloseBreakSkillEvent.
        m_actor.IsBreakSkill = true;
    }

    public void CloseBreakSkillEvent()
    {
        m_actor.IsBreakSkill = false;
    }
}
