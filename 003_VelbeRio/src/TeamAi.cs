/*
 * Runs one team's automatic command-skill loop. In AutoLoop mode, Update walks a state machine.
 * Init builds per-skill scoring data. SpCheck, CooldownCheck and ExistNumberCheck each poll one
 * condition and retry after a wait. SkillSelect scores skills, and TryCast attempts the cast,
 * re-checking the conditions, up to five times before returning to SpCheck. m_waitTimer is the
 * single countdown that every polling state shares, and SetState zeroes it so each new check runs
 * on its first frame. Manual mode does nothing per frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using VelbeRio.Table;

public class SkillPointer
{
	public int indexUnit;
	public int indexCommandSkill;
}

public class TeamAi
{
	public TeamAiMode m_currMode = TeamAiMode.None;
	public TeamFlag m_currFlag = TeamFlag.None;
	public TroopData m_troopData;
	public SkillPointer m_skillPointer = new SkillPointer();
	public float m_waitTimer;
	private float WAIT_TIME = 4f;

	public TeamAi.State m_state = TeamAi.State.Waiting;
	/// <summary>
	/// Counts failed cast attempts in the current TryCast. SetState resets it when entering
	/// TryCast.
	/// </summary>
	public float m_tryCastCount;
	public int m_currentSkillId;

	/// <summary>
	/// Keyed by command skill id. Init fills it and SelectSkill reads it; a missing entry makes
	/// SelectSkill fall back to default factors.
	/// </summary>
	public Dictionary<int, TeamAi.SkillInfo> m_skillInfo = new Dictionary<int, SkillInfo>();

	public enum State
	{
		Init,
		Waiting,
		SpCheck,
		CooldownCheck,
		ExistNumberCheck,
		SkillSelect,
		TryCast
	};
	public class SkillInfo
	{
		public float PowerFactor;
		/// <summary>
		/// Maps each opposing army unit key to that unit template's Defend value, or 0 when the
		/// template is missing.
		/// </summary>
		public Dictionary<int, float> ClassFactors = new Dictionary<int, float>();
	}

	/// <summary>
	/// Init, Waiting and SkillSelect leave the timer as it is, and the check states and TryCast
	/// start with a zero timer.
	/// </summary>
	public void SetState(TeamAi.State state)
	{
		this.m_state = state;
		switch(state)
		{
		case TeamAi.State.SpCheck:
		case TeamAi.State.CooldownCheck:
		case TeamAi.State.ExistNumberCheck:
			this.m_waitTimer = 0f;
			break;
		case TeamAi.State.TryCast:
			m_waitTimer = 0f;
			m_tryCastCount = 0f;
			break;
		}
	}

	/// <summary>
	/// BeginAiMode and EndAiMode switch on m_currMode, not on their argument, so the field must be
	/// assigned between the two calls as it is here.
	/// </summary>
	public void EnterAiMode(TeamAiMode mode)
	{
		EndAiMode(m_currMode);
		m_currMode = mode;
		BeginAiMode(m_currMode);
	}

	private void BeginAiMode(TeamAiMode mode)
	{
		m_currentSkillId = 0;
		switch (m_currMode)
		{
		case TeamAiMode.Manual:
			break;
		case TeamAiMode.AutoLoop:
			BeginAiMode_AutoLoop();
			break;
		}
	}

	private void EndAiMode(TeamAiMode mode)
	{
		switch (m_currMode)
		{
		case TeamAiMode.Manual:
			break;
		case TeamAiMode.AutoLoop:
			break;
		}
	}

	public void Update()
	{
		switch (m_currMode)
		{
		case TeamAiMode.Manual:
			break;
		case TeamAiMode.AutoLoop:
			Update_AutoLoop();
			break;
		}
	}

	/// <summary>
	/// Runs only when live units have more than one command-skill slot. With a single slot,
	/// SelectSkill uses its default factors. PowerFactor is 10 + (rank − 1) × 15 + skill level; for
	/// example, rank 2 at level 3 gives 28. A skill missing from the table counts as rank 1. Zero
	/// skill ids are skipped. When no opposing troop data exists, the method returns with
	/// m_skillInfo already cleared.
	/// </summary>
	private void Init()
	{
		int commandSkillNumber = GetCommandSkillNumber();
		if (commandSkillNumber > 1)
		{
			m_skillInfo.Clear();
			TroopData opTroopData = null;
			switch (m_currFlag)
			{
			case TeamFlag.Myself:
				opTroopData = TroopInfo.GetEnemyTroopData();
				break;
			case TeamFlag.Enemy:
				opTroopData = TroopInfo.GetMyselfTroopData();
				break;
			}
			
			if (opTroopData == null)
			{
				return;
			}
			
			foreach (KeyValuePair<int, Unit> pair in m_troopData.m_ArmyUnitMap)
			{
				if (pair.Value.num > 0)
				{
					for (int i = 0; i < pair.Value.commandSkillIdList.Count; i++)
					{
						if (pair.Value.commandSkillIdList[i] == 0)
						{
							continue;
						}
						
						TeamAi.SkillInfo info = new SkillInfo();
						Tab_Skill skillGen = TableManager.GetSkillByID(pair.Value.commandSkillIdList[i]);
						int skillRank = 1;
						if (skillGen != null)
						{
							skillRank = skillGen.SkillRank;
						}
						info.PowerFactor = 10 + (skillRank - 1) * 15 + pair.Value.commandSkillLvList[i];
						
						foreach (KeyValuePair<int, Unit> opPair in opTroopData.m_ArmyUnitMap)
						{
							Tab_UnitTemplate unitGen = TableManager.GetUnitTemplateByID(opPair.Value.id);
							int defenseValue = 0;
							
							if (unitGen != null)
							{
								defenseValue = unitGen.Defend;
							}
							info.ClassFactors.Add(opPair.Key, (float)defenseValue);
						}
						
						// When two live units carry the same skill id, the last unit's entry wins.
						m_skillInfo[pair.Value.commandSkillIdList[i]] = info;
					}
				}
			}
		}
	}

	/// <summary>
	/// Counts list entries, including zero ids, on units whose num is above zero.
	/// </summary>
	private int GetCommandSkillNumber()
	{
		int num = 0;
		foreach (KeyValuePair<int, Unit> pair in m_troopData.m_ArmyUnitMap)
		{
			if (pair.Value.num > 0)
			{
				num += pair.Value.commandSkillIdList.Count;
			}
		}
		return num;
	}

	/// <summary>
	/// Counts affordable skill entries on every unit, whether or not the unit has members left.
	/// </summary>
	private int GetAvailableSkillNumber()
	{
		int num = 0;
		
		foreach (KeyValuePair<int, Unit> pair in m_troopData.m_ArmyUnitMap)
		{
			for (int i = 0; i < pair.Value.commandSkillIdList.Count; i++)
			{
				if (SpEnough(pair.Value.commandSkillIdList[i]))
				{
					num++;
				}
			}
		}
		return num;
	}

	/// <summary>
	/// A skill id with no table row counts as not affordable.
	/// </summary>
	private bool SpEnough(int skillId)
	{
		Tab_Skill skillGen = TableManager.GetSkillByID(skillId);
		if (skillGen != null)
		{
			if (skillGen.Cost <= m_troopData.CurSp)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// TroopInfo.commandSkillCD is read statically with no team argument, so both teams test the
	/// same cooldown value.
	/// </summary>
	private bool CheckCoolDownReady()
	{
		return (TroopInfo.commandSkillCD <= 0f);
	}

	/// <summary>
	/// Counts own actors whose current behaviour is not AiMarch. The check passes when that count
	/// exceeds 6 or exceeds 80% of the team. For example, 5 of 5 engaged passes because 5 &gt; 4,
	/// while 6 of 10 fails both tests. It returns false when there is no active battle scene.
	/// </summary>
	private bool CheckExistNumber()
	{
		if (BattleScene.Active)
		{
			List<Actor> actorList = null;
			switch (m_currFlag)
			{
			case TeamFlag.Myself:
				actorList = BattleScene.Active.MyselfActors;
				break;
			case TeamFlag.Enemy:
				actorList = BattleScene.Active.EnemyActors;
				break;
			}
			if (actorList != null)
			{
				int currNumber = 0;
				for (int i = 0; i < actorList.Count; i++)
				{
					if (!(actorList[i].m_aiManager.m_currentState.m_behaviour is AiMarch))
					{
						currNumber += 1;
					}
				}
				if ((currNumber > 6) || (currNumber > actorList.Count * 0.8f))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Each skill's mark is classFactor × (unit num / 3) × SP factor × random 0.8–1.2 ×
	/// PowerFactor. classFactor is the average of (100 − defence), weighted by opposing unit
	/// counts. For example, defences 20 and 60 with counts 10 and 30 give (80×10 + 40×30) / 40 =
	/// 50. When two units share a skill id, the later unit's mark replaces the earlier one.
	/// </summary>
	private int SelectSkill()
	{
		TroopData opTroopData = null;
		switch (m_currFlag)
		{
		case TeamFlag.Myself:
			opTroopData = TroopInfo.GetEnemyTroopData();
			break;
		case TeamFlag.Enemy:
			opTroopData = TroopInfo.GetMyselfTroopData();
			break;
		}
		
		if (opTroopData == null)
		{
			return 0;
		}
		
		Dictionary<int, float> opNumberDic = new Dictionary<int, float>();
		foreach (KeyValuePair<int, Unit> pair in opTroopData.m_ArmyUnitMap)
		{
			opNumberDic.Add(pair.Key, (float)pair.Value.num);
		}
		
		Dictionary<int, float> skillMark = new Dictionary<int, float>();
		foreach (KeyValuePair<int, Unit> pair in m_troopData.m_ArmyUnitMap)
		{
			if (pair.Value.num > 0)
			{
				for (int i = 0; i < pair.Value.commandSkillIdList.Count; i++)
				{
					float totalFactor = 0f;
					float totalNumber = 0f;
					float classFactor = 1f;
					if (m_skillInfo.ContainsKey(pair.Value.commandSkillIdList[i]))
					{
						foreach (KeyValuePair<int, float> opPair in m_skillInfo[pair.Value.commandSkillIdList[i]].ClassFactors)
						{
							totalFactor += (100 - opPair.Value) * opNumberDic[opPair.Key];
							totalNumber += opNumberDic[opPair.Key];
						}
						
						if (totalNumber > 0f)
						{
							classFactor = totalFactor / totalNumber;
						}
					}
					
					float numfactor = pair.Value.num / 3f;
					float spfactor = 1f;
					Tab_Skill skillGen = TableManager.GetSkillByID(pair.Value.commandSkillIdList[i]);
					
					if (skillGen != null)
					{
						spfactor = m_troopData.heroData.CurSp/ skillGen.Cost;
					}
					float randomFactor = UnityEngine.Random.Range(0.8f, 1.2f);
					
					float powerFactor = 11f;
					if (m_skillInfo.ContainsKey(pair.Value.commandSkillIdList[i]))
					{
						powerFactor = m_skillInfo[pair.Value.commandSkillIdList[i]].PowerFactor;
					}
					
					float mark = classFactor * numfactor * spfactor * randomFactor * powerFactor;

					if (!skillMark.ContainsKey(pair.Value.commandSkillIdList[i]))
					{
						skillMark.Add(pair.Value.commandSkillIdList[i], mark);
					}
					else 
					{
						skillMark[pair.Value.commandSkillIdList[i]] = mark;
					}
				}
			}
		}
		
		// Zero serves as "no candidate yet", so the first entry is always taken. The method
		// returns 0 when no skill was scored.
		int skillId = 0;
		foreach (KeyValuePair<int, float> pair in skillMark)
		{
			if ((skillId == 0) || (pair.Value > skillMark[skillId]))
			{
				skillId = pair.Key;
			}
		}
		return skillId;
	}

	/// <summary>
	/// Troop data is chosen by m_currFlag, so the flag must be set before EnterAiMode. With no
	/// command-skill slots the team goes to Waiting, which does nothing each frame, so the loop
	/// stays idle until a mode is entered again.
	/// </summary>
	private void BeginAiMode_AutoLoop()
	{
		switch (m_currFlag)
		{
		case TeamFlag.Myself:
			m_troopData = TroopInfo.GetMyselfTroopData();
			break;
		case TeamFlag.Enemy:
			m_troopData = TroopInfo.GetEnemyTroopData();
			break;
		}
		
		int skillNumber = GetCommandSkillNumber();
		if (skillNumber > 0)
		{
			SetState(TeamAi.State.Init);
		}
		else
		{
			SetState(TeamAi.State.Waiting);
		}
	}

	/// <summary>
	/// Retry waits are 3 seconds for SP and 1 second for cooldown and engagement.
	/// </summary>
	private void Update_AutoLoop()
	{
		switch (m_state)
		{
		case TeamAi.State.Init:
			Init();
			SetState(TeamAi.State.SpCheck);
			break;
		case TeamAi.State.Waiting:
			break;
		case TeamAi.State.SpCheck:
			if (m_waitTimer > 0f)
			{
				m_waitTimer -= Time.deltaTime;
			}
			if (m_waitTimer <= 0f)
			{
				m_waitTimer = 0f;
				if (GetAvailableSkillNumber() > 0)
				{
					SetState(TeamAi.State.CooldownCheck);
				}
				else
				{
					m_waitTimer = 3f; // retry
				}
			}
			break;
		case TeamAi.State.CooldownCheck:
			if (m_waitTimer > 0f)
			{
				m_waitTimer -= Time.deltaTime;
			}
			if (m_waitTimer <= 0f)
			{
				m_waitTimer = 0f;
				if (CheckCoolDownReady())
				{
					SetState(TeamAi.State.ExistNumberCheck);
				}
				else
				{
					m_waitTimer = 1f; // retry
				}
			}
			break;
		case TeamAi.State.ExistNumberCheck:
			if (m_waitTimer > 0f)
			{
				m_waitTimer -= Time.deltaTime;
			}
			if (m_waitTimer <= 0f)
			{
				m_waitTimer = 0f;
				if (CheckExistNumber())
				{
					SetState(TeamAi.State.SkillSelect);
				}
				else
				{
					m_waitTimer = 1f; // retry
				}
			}
			break;
		case TeamAi.State.SkillSelect:
			m_currentSkillId = SelectSkill();
			if (m_currentSkillId > 0)
			{
				SetState(TeamAi.State.TryCast);
			}
			else
			{
				SetState(TeamAi.State.SpCheck); // no skill available
			}
			break;
		case TeamAi.State.TryCast:
			if (m_waitTimer > 0f)
			{
				m_waitTimer -= Time.deltaTime;
			}
			if (m_waitTimer <= 0f)
			{
				m_waitTimer = 0f;
				bool castSuc = false;
				// The conditions are checked again because SP, cooldown or engagement may have
				// changed since the skill was selected.
				if (SpEnough(m_currentSkillId) && CheckCoolDownReady() && CheckExistNumber())
				{
					castSuc = TroopInfo.UseCommandSkill(m_currentSkillId, m_currFlag);
				}
				// The first attempt runs immediately because SetState zeroed the timer. Failed
				// attempts repeat at 1-second intervals, and the fifth failure returns the team to
				// SpCheck.
				if (!castSuc)
				{
					m_waitTimer = 1f;
					m_tryCastCount += 1f;
					if (m_tryCastCount >= 5f)
					{
						SetState(TeamAi.State.SpCheck);
					}
				}
				else
				{
					SetState(TeamAi.State.SpCheck);
				}
			}
			break;
		}
	}
}
