/*
 * Starting AI behaviour. On init it copies its inspector flags into the AiManager: watching
 * friendly and opponent targets, watch and unwatch radius detection, and threat list updating. It
 * ends on its first update by returning State_End, and it exposes a fixed array of eight event
 * switches by index.
 */
using UnityEngine;

public class AiStart : AiBehaviour
{
	public bool m_watchFriendlyTargets = false;
	public bool m_watchOpponentTargets = true;
	
	// below (8)
	private bool[] m_enableEvents = {
		true, true, true, true,
		true, true, true, true,
	};
	
	public int GetEnableEventLen()
	{
		return m_enableEvents.Length;
	}
	
	/// <summary>
	/// Valid indexes are 0 to 7; any other index throws IndexOutOfRangeException.
	/// </summary>
	public bool GetEnableEvent(int i)
	{
		return m_enableEvents[i];
	}
	
	public void SetEnableEvent( int i, bool val )
	{
		m_enableEvents[i] = val;
	}
	
	public bool m_detectWatchRadius = false;
	public bool m_detectUnwatchRadius = false;

	public bool m_isUpdateThreatList = false;

	public override void BehaviourInit( AiManager manager, AiState m_aiState)
	{
		manager.SetWatchFriendly(m_watchFriendlyTargets);
		manager.SetWatchOpponent(m_watchOpponentTargets);
		manager.SwitchWatch(m_detectWatchRadius);
		manager.SwitchUnwatch(m_detectUnwatchRadius);
		manager.SetUpdateThreatList(m_isUpdateThreatList);
	}
	
	public override AiManager.StateExecutionResult BehaviourUpdate( AiManager manager, AiState m_aiState)
	{
                return AiManager.StateExecutionResult.State_End;
	}
	
	public override void BehaviourEnd( AiManager manager, AiState m_aiState)
	{
	}
	
}
