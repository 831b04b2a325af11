/*
 * Tracks the actors of one battle on two sides, the player's camp and everyone else, and answers
 * survival and death counts for area events. Awake publishes the instance through the static
 * Active, which most methods use in place of this, so the last scene to wake is the one every
 * caller reaches. Actors enter through AddActorObj or AddNpcActor and leave through
 * RemoveActorObj. NpcDie keeps a snapshot of each death, so death counts outlast the Actor.
 * Assigning any EndType but None to CurrentEndType ends the battle: the tally setters stop
 * accepting writes, and the next Update hides the hp panel.
 */
using VelbeRio.Table;
using UnityEngine;
using System.Collections.Generic;

public class BattleScene : MonoBehaviour
{
    /// <summary>
    /// Any value but None counts as an ended battle, because BattleHasEnded only compares against
    /// None.
    /// </summary>
    public enum EndType
    {
        None = 0,
        Slaughter,
        Destroy,
        BeSlaughtered,
        BeDestroyed,
        TimeOver,
        Retreat,
    };

    /// <summary>
    /// Camp, type and number are copied when the NPC dies, so the death counters keep working after
    /// the Actor itself is destroyed.
    /// </summary>
    private class CopyActor
    {
        private int m_unitCamp;
        private int m_unitType;
        private string m_unitNumber;

        public CopyActor(Actor actor)
        {
            m_unitCamp = actor.m_unitCamp;
            m_unitType = actor.m_unitType;
            m_unitNumber = actor.m_unitNumber;
        }

        public int UnitCamp
        {
            get { return m_unitCamp; }
        }

        public int UnitType
        {
            get { return m_unitType; }
        }

        public string UnitNumber
        {
            get { return m_unitNumber; }
        }
    }


    public List<Actor> MyselfActors
    {
        get { return m_myselfActors; }
    }

    public List<Actor> EnemyActors
    {
        get { return m_enemyActors; }
    }

    /// <summary>
    /// Objects and actors are kept in parallel lists for each side. AddActorObj and RemoveActorObj
    /// update both lists together, but each list is checked for duplicates on its own, so an index
    /// in one list says nothing about the other.
    /// </summary>
    private List<GameObject> m_myselfObjects = new List<GameObject>();
    private List<Actor> m_myselfActors = new List<Actor>();

    private List<GameObject> m_enemyObjects = new List<GameObject>();
    private List<Actor> m_enemyActors = new List<Actor>();

    private bool m_isShowHpBar = true;
    public bool IsShowHpBar { get { return m_isShowHpBar; } set { m_isShowHpBar = value; } }

    private bool m_isPlayerControl = true;
    public bool IsPlayerControl { get { return m_isPlayerControl; } set { m_isPlayerControl = value; } }
#region hpbar
    /// <summary>
    /// Built on first access by instantiating the HpBarNode prefab and caching its child of the
    /// same name. The field is static, so all instances share it; if the object is destroyed,
    /// Unity's null comparison makes the next access build it again.
    /// </summary>
    private static GameObject m_hpPanel;
    public static GameObject HpPanel
    {
        get
        {
            if (m_hpPanel == null)
            {
                m_hpPanel = (GameObject.Instantiate(Resources.Load("BattleRes/HpBarNode")) as GameObject).transform.FindChild("HpBarNode").gameObject;
            }
            return m_hpPanel;
        }
    }
    /// <summary>
    /// Only the prefab asset is cached here; instantiating bars from it is left to the callers.
    /// </summary>
    private static GameObject m_hpBarPrefab = null;
    public static GameObject hpBarPrefab
    {
        get
        {
            if (m_hpBarPrefab == null)
            {
                m_hpBarPrefab = Resources.Load("BattleRes/HpBar") as GameObject;
            }
            return m_hpBarPrefab;
        }
    }
    #endregion
    #region  sp
    private static GameObject m_uiBubblePrefab = null;
    public static GameObject uiBubblePrefab
    {
        get
        {
            if (m_uiBubblePrefab == null)
            {
                m_uiBubblePrefab = Resources.Load("UI/UI_ROOT/UI_Bubble") as GameObject;
            }
            return m_uiBubblePrefab;
        }
    }
    #endregion
    private GameObject m_battleInfoPanel;
    public GameObject BattleInfoPanel
    {
        get
        { return m_battleInfoPanel; }
        set { m_battleInfoPanel = value; }
    }

    public GameObject m_teamAiPrefab;
    [HideInInspector]
    public TeamAiManager m_teamAiManager = null;

    private GameObject m_markPanel;
    public GameObject MarkPanel
    {
        get { return m_markPanel; }
        set { m_markPanel = value; }
    }

    /// <summary>
    /// The camp override must run before AddActorObj, because that method picks the side list from
    /// the actor's current camp. A boss spawn stamps the time that NpcDie later measures kill time
    /// from.
    /// </summary>
    public void AddNpcActor(Actor actor)
    {
        ChangeUnitCamp(actor);
        AddActorObj(actor.gameObject, actor);

        if (actor.IsBoss())
        {
            createBossTime = GlobalFunction.GetCurrentTimeSenconds();
        }
    }

    [HideInInspector]
    public bool IsFinishEventOnDialogueEnd = false;

    /// <summary>
    /// Paired with m_checkCount: both must be set for CheckSurviveNpcAmount to do anything.
    /// </summary>
    private NpcNumber m_checkNpcNumber = NpcNumber.None;
    private float m_commandSkillAccuracy;
    private int m_commandSkillCount;
    private float m_attackDamage;
    private float m_beAttackDamage;

    /// <summary>
    /// The count is taken before Disappear is called, so num == 1 means this actor was the only one
    /// of its number in EnemyActors at that moment. Enum.Parse throws if m_unitNumber is not a
    /// NpcNumber name.
    /// </summary>
    public void NpcDisappear(Actor actor)
    {
        NpcNumber npcNumber = (NpcNumber)System.Enum.Parse(typeof(NpcNumber), actor.m_unitNumber);
        int num = GetSurviveNpcAmountByNumber(npcNumber);

        actor.Disappear();

        if (num == 1 && actor.m_allRunAwayFinishEvent && AreaManager.Active)
        {
            AreaManager.Active.FinishCurrentEventInArea();
        }
    }

	/// <summary>
	/// Camp overrides pending for each NpcNumber. A later call for the same number replaces the
	/// earlier target, and AddNpcActor applies the entries to NPCs spawned afterwards.
	/// </summary>
	private Dictionary<NpcNumber, int> m_numberAndTargetUnitCamp = new Dictionary<NpcNumber, int>();
	/// <summary>
	/// Existing enemies are switched right away and the target is remembered for future spawns.
	/// Switched actors stay in EnemyActors even when the new camp is the player's, because only the
	/// field changes and the lists are not rebuilt.
	/// </summary>
	public void BeginChangeUnitCampByNumber(NpcNumber npcNumber, int unitCamp)
	{
		if (m_numberAndTargetUnitCamp.ContainsKey(npcNumber))
		{
			m_numberAndTargetUnitCamp[npcNumber] = unitCamp;
		}
		else
		{
			m_numberAndTargetUnitCamp.Add(npcNumber, unitCamp);
		}

		for (int i = 0; i < Active.EnemyActors.Count; ++i)
		{
			if (Active.EnemyActors[i].m_unitNumber == npcNumber.ToString())
			{
				Active.EnemyActors[i].m_unitCamp = unitCamp;
			}
		}
	}

	/// <summary>
	/// Matching is done on the enum name as a string. Dictionary keys are distinct, so at most one
	/// entry can match a given actor.
	/// </summary>
	private void ChangeUnitCamp(Actor actor)
	{
		if (m_numberAndTargetUnitCamp.Count > 0)
		{
			foreach (var pair in m_numberAndTargetUnitCamp)
			{
				if (actor.m_unitNumber == pair.Key.ToString())
				{
					actor.m_unitCamp = pair.Value;
				}
			}
		}
	}

    /// <summary>
    /// 创建和死亡的都是是boss
    /// </summary>
    private int createBossTime = -1; //刷出boss的时间
	/// <summary>
	/// -1 means no boss spawn is being timed. IsCreatedBoss treats any value above zero as an
	/// active measurement.
	/// </summary>
	private void  ResetCreateBossTime()
	{
		createBossTime = -1;
	}

	private bool IsCreatedBoss()
	{
		return createBossTime > 0;
	}
	
	/// <summary>
	/// Seconds from the latest boss spawn to the death after which no boss is left in EnemyActors.
	/// For example, a boss stamped at 100 and found gone at 130 adds 30.
	/// </summary>
	private List<int> killBossTimeDiff = new List<int>();
	public List<int> GetKillBossTimeDiff()
	{
		return killBossTimeDiff;
	}

	public List<Actor> GetNpcListByNumber(NpcNumber number)
	{
		List<Actor> retList = new List<Actor>();

		for (int i = 0; i < Active.EnemyActors.Count; ++i)
		{
			if (Active.EnemyActors[i].m_unitNumber == number.ToString())
			{
				retList.Add(Active.EnemyActors[i]);
			}
		}

		return retList;
	}

	private List<CopyActor> m_DieNpcList = new List<CopyActor>();
    /// <summary>
    /// Every death is snapshotted before the boss check runs. If the dying boss is still in
    /// EnemyActors when this runs, Find returns it, and no time is recorded until a later death
    /// finds no boss left.
    /// </summary>
    public void NpcDie(Actor actor)
    {
        CopyActor copyActor = new CopyActor(actor);
        m_DieNpcList.Add(copyActor);

         	if (IsCreatedBoss())
		 {
			 Actor bossActor = Active.EnemyActors.Find(s=>s.IsBoss());
			 if (bossActor == null)
			 {
				 killBossTimeDiff.Add(GlobalFunction.GetCurrentTimeSenconds() - createBossTime);
				 ResetCreateBossTime();
			 }
		 }
    }

	/// <summary>
	/// Only EnemyActors are searched and the device is compared by reference. Actors moved to
	/// another camp still count as long as they remain in that list.
	/// </summary>
	public int GetSurviveNpcAmountByRefreshDevice(RefreshDevice device)
	{
		List<Actor> retList = new List<Actor>();

		for (int i = 0; i < Active.EnemyActors.Count; ++i)
		{
			if (Active.EnemyActors[i].RefreshDeviceInst == device)
			{
				retList.Add(Active.EnemyActors[i]);
			}
		}
		
		if (retList != null)
		{
			return retList.Count;
		}
		
        return 0;
	}

    /// <summary>
    /// Counts by camp inside EnemyActors only, so player-side actors in MyselfActors are never
    /// included.
    /// </summary>
    public int GetSurviveNpcAmountByUnitCamp(int unitCamp)
    {
        List<Actor> retList = new List<Actor>();

        for (int i = 0; i < Active.EnemyActors.Count; ++i)
		{
        if (Active.EnemyActors[i].m_unitCamp == unitCamp)
            {
                retList.Add(Active.EnemyActors[i]);
            }
        }
        
        if (retList != null)
        {
            return retList.Count;
        }
        
        return 0;
    }

	/// <summary>
	/// Compares m_unitNumber to the enum name. NpcDisappear and CheckSurviveNpcAmount both depend
	/// on this count.
	/// </summary>
	public int GetSurviveNpcAmountByNumber(NpcNumber number)
	{
		List<Actor> retList = new List<Actor>();

		for (int i = 0; i < Active.EnemyActors.Count; ++i)
		{
			if (Active.EnemyActors[i].m_unitNumber == number.ToString())
			{
				retList.Add(Active.EnemyActors[i]);
			}
		}
		
        if (retList != null)
		{
            return retList.Count;
		}
		
        return 0;
	}

    public int GetSurviveNpcAmountByUnitType(int unitTypeValye)
    {
        List<Actor> retList = new List<Actor>();

        for (int i = 0; i < Active.EnemyActors.Count; ++i)
        {
            if (Active.EnemyActors[i].m_unitType == unitTypeValye)
            {
                retList.Add(Active.EnemyActors[i]);
            }
        }

        if (retList != null)
        {
            return retList.Count;
        }

        return 0;
    }

    /// <summary>
    /// Counts the dead snapshots in m_DieNpcList. The camp recorded is the one the NPC had at
    /// death, after any override was applied.
    /// </summary>
    public int GetNpcDieAmountByUnityCampAndNumber(int unitCamp, NpcNumber number)
	{
        List<CopyActor> retList = new List<CopyActor>();

        for (int i = 0; i < m_DieNpcList.Count; ++i)
        {
            if (m_DieNpcList[i].UnitCamp == unitCamp && m_DieNpcList[i].UnitNumber == number.ToString())
            {
                retList.Add(m_DieNpcList[i]);
            }
        }

        if (retList != null)
        {
            return retList.Count;
        }

        return 0;
	}

    /// <summary>
    /// Same tally as above, but keyed on unit type; the enum is cast to int to match the stored
    /// field.
    /// </summary>
    public int GetNpcDieAmountByUnityCampAndType(int unitCamp, Global.UnitType unitType)
    {
        int refUnitType = (int)unitType;
        List<CopyActor> retList = new List<CopyActor>();

        for (int i = 0; i < m_DieNpcList.Count; ++i)
        {
            if (m_DieNpcList[i].UnitType == refUnitType && m_DieNpcList[i].UnitCamp == unitCamp)
            {
                retList.Add(m_DieNpcList[i]);
            }
        }

        if (retList != null)
        {
            return retList.Count;
        }

        return 0;
    }

	/// <summary>
	/// -1 means no survival check is armed.
	/// </summary>
	private int m_checkCount = -1;
	/// <summary>
	/// Arms a one-shot check that Update polls. With checkCount 0 the area event finishes once no
	/// enemy of that number remains. With checkCount 2 it finishes as soon as two or fewer remain,
	/// which can be the very next frame if that is already true.
	/// </summary>
	public void BeginCheckSurviveNpcAmountByNumber(NpcNumber npcNumber, int checkCount)
	{
		m_checkNpcNumber = npcNumber;
		m_checkCount = checkCount;
	}

	/// <summary>
	/// After firing, the check disarms itself even when no AreaManager is active, so each arming
	/// finishes at most one event.
	/// </summary>
	private void CheckSurviveNpcAmount()
	{
		if (m_checkCount < 0 || m_checkNpcNumber == NpcNumber.None)
		{
			return;
		}

		int surviveAmount = GetSurviveNpcAmountByNumber(m_checkNpcNumber);
		
		if (surviveAmount <= m_checkCount)
		{
			if (AreaManager.Active)
			{
                AreaManager.Active.FinishCurrentEventInArea();
			}
			m_checkCount = -1;
			m_checkNpcNumber = NpcNumber.None;
		}
	}

    [HideInInspector]
    public bool m_isWin = true;
    /// <summary>
    /// Set in Awake and never cleared in this class, so it can still point to this scene after the
    /// scene is gone.
    /// </summary>
    public static BattleScene Active=null;

    void Awake() 
    {
        Active = this;
    }

    void Start()
    {
		InitBattleInfoText();
	}

    /// <summary>
    /// Without a prefab, nothing is created and m_teamAiManager stays null.
    /// </summary>
    public void ActiveTeamAi()
    {
		if(m_teamAiPrefab)
		{
	        GameObject go = GameObject.Instantiate(m_teamAiPrefab) as GameObject;
	        m_teamAiManager = go.GetComponent<TeamAiManager>() as TeamAiManager;
		}
    }

	/// <summary>
	/// The end flag is consumed before the pause return, so the hp panel is hidden even while
	/// paused. Reading HpPanel here creates the panel first if none exists yet.
	/// </summary>
	void Update()
	{
		if (BattleEndsFlag)
		{
			BattleEndsFlag = false;
			
			if (HpPanel)
			{
				HpPanel.SetActive(false);
			}
		}

		if (IsGamePause())
		{
			return;
		}

		CheckSurviveNpcAmount();
	}

    /// <summary>
    /// Every registered actor on both sides is told about the new unit, including the new unit
    /// itself if it is already registered.
    /// </summary>
    public void CheckActorCareUnitCreate(Actor createActor)
    {
        foreach (Actor actor in MyselfActors)
        {
            actor.BufferCareUnitCreate(createActor);
        }

        foreach (Actor actor in EnemyActors)
        {
            actor.BufferCareUnitCreate(createActor);
        }
    }

    public void CheckActorCareUnitDead(Actor deadActor)
    {
        foreach (Actor actor in MyselfActors)
        {
            actor.BufferCareUnitDead(deadActor);
        }

        foreach (Actor actor in EnemyActors)
        {
            actor.BufferCareUnitDead(deadActor);
        }
    }

    /// <summary>
    /// Actors with m_isGod set are never registered. Repeated calls are ignored by the Contains
    /// checks, and the side is fixed by the camp at the time of the call.
    /// </summary>
    public void AddActorObj(GameObject obj, Actor actor)
    {
        if (obj && !actor.m_isGod)
		{
			if (actor.IsPlayerUnitCamp())
			{
				if (!m_myselfObjects.Contains(obj))
					m_myselfObjects.Add(obj);
				if (!m_myselfActors.Contains(actor))
					m_myselfActors.Add(actor);
			}
			else
			{
				if (!m_enemyObjects.Contains(obj))
					m_enemyObjects.Add(obj);
				if (!m_enemyActors.Contains(actor))
					m_enemyActors.Add(actor);
			}
		}
    }

    /// <summary>
    /// The list is chosen by which list currently holds the actor.
    /// </summary>
    public void RemoveActorObj(GameObject obj, Actor actor)
    {
        // Any actor not found in the player list falls through to the enemy lists. List.Remove
        // does nothing for an absent item, so an actor that was never registered leaves every list
        // unchanged.
        if (obj)
        {
			if (m_myselfActors.Contains(actor))
			{
            	m_myselfObjects.Remove(obj);
            	m_myselfActors.Remove(actor);
			}
			else
			{
				m_enemyObjects.Remove(obj);
            	m_enemyActors.Remove(actor);
			}
        }
    }

    /// <summary>
    /// Each actor is destroyed first, and then both lists are cleared, whether or not DestroySelf
    /// already removed entries from them.
    /// </summary>
    public void RemoveAllMyTroops()
    {
        for (int i = 0; i < m_myselfActors.Count; ++i)
        {
            if (m_myselfActors[i] != null)
            {
                m_myselfActors[i].DestroySelf();
            }
        }

        m_myselfObjects.Clear();
        m_myselfActors.Clear();
    }

    public void RemoveAllEnemies()
    {
        for (int i = 0; i < m_enemyActors.Count; ++i)
        {
            if (m_enemyActors[i] != null)
            {
				m_enemyActors[i].DestroySelf();
            }
        }

        m_enemyObjects.Clear();
        m_enemyActors.Clear();
    }

    [HideInInspector]
    public bool m_gamePause;
    /// <summary>
    /// Player actors are only suspended while their camp is still the player's. Enemies skip the
    /// player and perform camps, and running-away actors are left moving. AI-driven actors are also
    /// parked idle indefinitely unless the battle has ended.
    /// </summary>
    public void GamePause()
    {
		m_gamePause = true;
        foreach (Actor actor in m_myselfActors)
        {
            if (actor == null || !actor.IsPlayerUnitCamp() || actor.m_movementManager == null)
            {
                continue;
            }
            actor.m_movementManager.Suspend();
            if (actor.ActorState == Actor.Actor_State.AI && !Active.BattleHasEnded())
            {
                actor.m_movementManager.StayIdle(float.PositiveInfinity);
            }
        }

        foreach (Actor actor in m_enemyActors)
        {
            if (actor == null || actor.IsPlayerUnitCamp() || actor.IsPerformUnitCamp() || actor.m_movementManager == null)
            {
                continue;
            }

			if (actor.m_movementManager.GetMovement() == MovementManager.Movement.RunAway)
			{
				continue;
			}

            actor.m_movementManager.Suspend();
            if (actor.ActorState == Actor.Actor_State.AI && !Active.BattleHasEnded())
            {
                actor.m_movementManager.StayIdle(float.PositiveInfinity);
			}
        }
    }

    public bool IsGamePause()
    {
        return m_gamePause;
    }
    public void InitAllPassiveSkill()
    {
        foreach (Actor actor in m_myselfActors)
        {
            if (actor != null)
            {
                actor.InitPassiveSkillToAcotr();
            }
        }

        foreach (Actor actor in m_enemyActors)
        {
            if (actor != null)
            {
                actor.InitPassiveSkillToAcotr();
            }
        }
    }
    
    /// <summary>
    /// Does nothing once the battle has ended, so a pause started then is never lifted. This method
    /// filters by tag, while GamePause filters by camp, so an actor can be suspended by one and
    /// skipped by the other.
    /// </summary>
    public void GameResume()
    {
        if (Active.BattleHasEnded()) return;

        m_gamePause = false;
        foreach (Actor actor in m_myselfActors)
        {

			if (actor.tag != Global.TAG_MYSELF)
			{
				continue;
			}

            if (actor.m_movementManager != null)
            {
                actor.m_movementManager.Resume();
            }
        }

        foreach (Actor actor in m_enemyActors)
        {	

			if (actor.tag != Global.TAG_ENEMY)
			{
				continue;
			}

            if (actor.m_movementManager != null)
            {
                actor.m_movementManager.Resume();
            }
        }
    }


    /// <summary>
    /// Every read draws a new value between 0.5 and 1.0 and stores it, so a value set through the
    /// setter is replaced at the next read.
    /// </summary>
    public float BattleCommandSkillAccuracy
    {
        get 
        {
            m_commandSkillAccuracy = Random.Range(0.5f, 1.0f);
            return m_commandSkillAccuracy; 
        }
        set 
        {
            if(!BattleHasEnded())
            {
                m_commandSkillAccuracy = value; 
            }
        }
    }

    /// <summary>
    /// This and the two damage tallies below ignore writes once the battle has ended, which keeps
    /// their final values fixed. ClearDamage goes around that check.
    /// </summary>
    public int BattleCommandSkillCount
    {
        get { return m_commandSkillCount; }
        set 
        {
            if(!BattleHasEnded())
            {
                m_commandSkillCount = value;
            }
        }
    }

    public float AttackDamage
    {
        get { return m_attackDamage; }
        set
        {
            if (!BattleHasEnded())
            {
                m_attackDamage = value;
            }
        }
    }

    public float BeAttackDamage
    {
        get { return m_beAttackDamage; }
        set
        {
            if(!BattleHasEnded())
            {
                m_beAttackDamage = value;
            }
        }
    }

    public void ClearDamage()
    {
        m_beAttackDamage = 0f;
        m_attackDamage = 0f;
    }

    /// <summary>
    /// m_isWin is set first because the CurrentEndType setter passes it to InstantiateBattleResult.
    /// </summary>
    public void Retreat()
    {
        if (!BattleHasEnded())
        {
            m_isWin = false;
            CurrentEndType = EndType.Retreat;
        }
    }

	/// <summary>
	/// Raised by CurrentEndType and consumed once by Update to hide the hp panel.
	/// </summary>
	private bool BattleEndsFlag = false;
    private EndType m_endType = EndType.None;
    /// <summary>
    /// Each non-None assignment raises the flag and calls InstantiateBattleResult again, even if
    /// the battle already ended. Assigning None makes BattleHasEnded false once more.
    /// </summary>
    public EndType CurrentEndType
    {
        get { return m_endType; }
        set
        {
            m_endType = value;

            if (value != EndType.None)
            {
				BattleEndsFlag = true;
                InstantiateBattleResult(m_isWin);
            }
        }
    }
    
    public GameObject battleResultPrefab;
    private void InstantiateBattleResult(bool win)
    {
        
    }

    private void InvakeProcessBattleEnd()
    {
       
    }

    private GameObject ShakeEffect = null;

    public void BattleEnds(string tag, Vector3 pos, bool isHero)
    {

    }

    public bool BattleHasEnded()
    {
        return !(CurrentEndType == EndType.None);
    }
    
    /// <summary>
    /// Both combo getters read from the hero returned by Spawner.Active; they fail if no hero
    /// exists.
    /// </summary>
    public int GetMaxCombo()
    {
        return Spawner.Active.GetHeroActor().GetMaxCombo();
    }

    public int GetTotalCombo()
    {
        return Spawner.Active.GetHeroActor().GetTotalCombo();
    }

	/// <summary>
    /// 战场上所有字体
    /// </summary>
	public void InitBattleInfoText()
    {
        // The text root is created once through Active. Pool sizes depend on the table ID: IDs 1
        // and 2 get 10 copies, IDs 3 to 6 get 3, and every other ID gets 1.
        if (BattleInfoPanel == null)
        {
            Active.BattleInfoPanel = GameObject.Instantiate(Resources.Load("BattleRes/DynamicText/TextNode")) as GameObject;
        }

        foreach (VelbeRio.Table.Tab_DynamicTextEffect item in VelbeRio.Table.TableManager.GetDynamicTextEffect().Values)
        {
            if (item.ID == 1 || item.ID == 2) //普通攻击
            {
                AddBattleInfoByNum(item, 10);
            }
            else if(item.ID == 3 || item.ID == 4 || item.ID == 5 || item.ID == 6) //技能攻击
            {
                AddBattleInfoByNum(item, 3);
            }
            else 
            {
                AddBattleInfoByNum(item, 1);
            }
        }
    }

    /// <summary>
    /// Pools are keyed by effect path, so table rows that share a path share one pool, and only the
    /// first row's num takes effect. Each copy starts with DamageText hidden, and a hidden
    /// DamageText is what marks a copy as free.
    /// </summary>
    public void AddBattleInfoByNum(VelbeRio.Table.Tab_DynamicTextEffect item, int num)
    {
        GameObject myself = Resources.Load("BattleRes/DynamicText/" + item.MyselfEffectPath) as GameObject;
        GameObject enemy = Resources.Load("BattleRes/DynamicText/" + item.EnemyEffectPath) as GameObject;

        if (!m_damageTextDic.ContainsKey(item.MyselfEffectPath))
        {
            this.m_damageTextDic[item.MyselfEffectPath] = new List<GameObject>() as List<GameObject>;
            for (int i = 0; i < num; i++)
            {
                GameObject go = UITools.AddChild(Active.BattleInfoPanel.transform.FindChild("DamageNode").gameObject, myself);
                m_damageTextDic[item.MyselfEffectPath].Add(go);
                go.transform.FindChild("DamageText").gameObject.SetActive(false);
            }
        }

        if (!m_damageTextDic.ContainsKey(item.EnemyEffectPath))
        {
            this.m_damageTextDic[item.EnemyEffectPath] = new List<GameObject>() as List<GameObject>;
            for (int i = 0; i < num; i++)
            {
                GameObject go = UITools.AddChild(Active.BattleInfoPanel.transform.FindChild("DamageNode").gameObject, enemy);
                m_damageTextDic[item.EnemyEffectPath].Add(go);
                go.transform.FindChild("DamageText").gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Maps an effect path to its pooled text objects. GetBattleInfoText reads it and grows it.
    /// </summary>
    public Dictionary<string, List<GameObject>> m_damageTextDic = new Dictionary<string, List<GameObject>>();
    /// <summary>
    /// The layer chooses the player-side or enemy-side path. The first copy with hidden DamageText
    /// is reused. When all copies are busy, list[0] is cloned and added, so ten busy ID 1 texts
    /// produce an eleventh. Callers free a copy by hiding its DamageText. Returns null for an
    /// unknown ID or a path that was never pooled.
    /// </summary>
    public GameObject GetBattleInfoText(int id, int layer)
    {
        Tab_DynamicTextEffect table = TableManager.GetDynamicTextEffectByID(id);
        if (table != null)
        {
            string key = string.Empty;
            if (layer == Global.LAYER_MYSELF || layer == Global.LAYER_MYSELF_SPECIAL)
            {
                key = table.MyselfEffectPath;
            }
            else
            {
                key = table.EnemyEffectPath;
            }


            if (m_damageTextDic.ContainsKey(key))
            {
                List<GameObject> list = m_damageTextDic[key];

                GameObject go = null;
                foreach (GameObject item in list)
                {
                    if (item.transform.FindChild("DamageText").gameObject.activeInHierarchy == false)
                    {
                        go = item;
                        break;
                    }
                }
                if (go == null)
                {
                    go = UITools.AddChild(Active.BattleInfoPanel.transform.FindChild("DamageNode").gameObject, list[0]);
                    list.Add(go);      
                }

                go.transform.FindChild("DamageText").gameObject.SetActive(true);
                return go;
            }
            else
            {
                // Reached when the path has no pool; the ID and layer are logged and null is
                // returned.
                Debug.Log(id + ",,,," +  layer); 
            }
        }
        
        return null;
    }

}
