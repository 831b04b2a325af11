/*
 * Keeps one TeamAi for each side and advances them every frame. Awake publishes this instance in
 * the static Active field. Start builds the player-side and enemy-side TeamAi in AutoLoop mode,
 * and Update calls each TeamAi's Update in list order.
 */
using UnityEngine;
using System.Collections.Generic;

public class TeamAiManager : MonoBehaviour 
{
	public List<TeamAi> m_teamAiList = new List<TeamAi>();

	public static TeamAiManager Active = null;
	
	void Awake ()
	{
		Active = this;
	}

	void Start () 
	{
		TeamAi myselfAi = new TeamAi();
		// The flag is assigned before EnterAiMode because AutoLoop start-up uses it to choose
		// which troop data the TeamAi reads.
		myselfAi.m_currFlag = TeamFlag.Myself;
		myselfAi.EnterAiMode(TeamAiMode.AutoLoop);
		m_teamAiList.Add(myselfAi);

		TeamAi enemyAi = new TeamAi();
		enemyAi.m_currFlag = TeamFlag.Enemy;
		enemyAi.EnterAiMode(TeamAiMode.AutoLoop);
		m_teamAiList.Add(enemyAi);
	}

	void Update ()
	{
		foreach (TeamAi teamAi in m_teamAiList)
		{
			teamAi.Update();
		}
	}
}
