/*
 * Holds, on a component, the names of the global, start and battle-control AI states and the list
 * of AiState entries.
 */
using System.Collections.Generic;
using UnityEngine;

public class AiManagerConfig : MonoBehaviour
{
	public string GlobleStateName = "None State";
	public string StartStateName = "None State";
	public string BattleControlStateName = "battle_control";
	public List<AiState> AiStateArray = new List<AiState>();
}
