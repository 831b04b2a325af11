/*
 * Spawns NPC waves for one table-configured refresh rule and reports when the rule's stages are
 * reached. InitRefreshDevice copies the table row's mode integers into enum fields and sets State
 * to Check. An outside caller then polls CheckIsNeedClose, CheckIsNeedRefresh and
 * CheckIsEventFinish. Calling Refresh makes Update run OneRoundRefresh every frame, spawning
 * batches of CreateNumber NPCs one create cycle apart until the round quota is used.
 * OneRoundRefreshEnd then counts the round, returns State to Check and may move it to End. The
 * table row also picks the strategies that choose each unit, its spawn side and its walk target.
 */
using VelbeRio.Table;
using UnityEngine;
using System.Collections.Generic;
using VelbeRio;
using DG.Tweening;

public class RefreshDevice : MonoBehaviour
{

    /// <summary>
    /// Set once AreaManager has been told the event finished, so CheckIsEventFinish reports at most
    /// once per device.
    /// </summary>
    private bool hasSendEventFinish = false;
    /// <summary>
    /// Table row read by nearly every method, so InitRefreshDevice must have found a row before the
    /// device is checked or refreshed.
    /// </summary>
    Tab_RefreshDevice m_refreshTab;
    /// <summary>
    /// Strategy selectors cast from the table row's integers in InitRefreshDevice; each switch on
    /// them falls to a no-op default for values outside its cases.
    /// </summary>
    RefreshNpcCheckType m_checkType;
    NpcCreateStartPoint m_createStartPoint;
    NpcCreateMode m_createMode;
    NpcBornMoveType m_moveType;
    NpcCreateEndPoint m_createEndPoint;
    NpcUnitSortType m_unitSortType;
    RefreshNpcEndCheck m_endCheck;
    RefreshNpcCloseCheck m_closeCheck;
    RefreshNpcEventFinishCheck m_eventFinishCheck;

    /// <summary>
    /// Counts spawn attempts that had a unit number while a battle scene was active; the
    /// SpecifyAmount end check compares it with end parameter 0.
    /// </summary>
    int m_hasRefreshNpcAmount = 0;
    /// <summary>
    /// Completed rounds. A value of zero selects FristRefreshNumber as the quota, and the count
    /// feeds the SpecifyRound end check and the NRound event-finish check.
    /// </summary>
    int m_hasRefreshRoundCount = 0;
    /// <summary>
    /// Seconds until the next batch. It starts at 0, so the first batch spawns on the first Refresh
    /// frame. It is not reset at round end, so a new round's first batch also fires at once.
    /// </summary>
    float m_createCycle = 0;

    /// <summary>
    /// Spawn attempts in the current round, counted even when no NPC was created;
    /// OneRoundRefreshEnd resets it.
    /// </summary>
    int m_hasRefreshNpcInOneRound = 0;

    /// <summary>
    /// Cursor for BySort unit selection; it persists across rounds, so the sequence continues
    /// rather than restarting.
    /// </summary>
    int m_refreshUnitIndex=0;

    /// <summary>
    /// Returns this even for an unknown id, leaving m_refreshTab null and State and the mode fields
    /// unset.
    /// </summary>
    public RefreshDevice InitRefreshDevice(int refreshDeviceId)
    {
        Tab_RefreshDevice refreshTab = TableManager.GetRefreshDeviceByID(refreshDeviceId);
        if (refreshTab != null)
        {
            m_refreshTab = refreshTab;

            State = RefreshDeviceState.Check;

            m_checkType = (RefreshNpcCheckType)refreshTab.CheckType;
            m_createStartPoint = (NpcCreateStartPoint)refreshTab.CreateStartPoint;
            m_createMode = (NpcCreateMode)refreshTab.CreateMode;
            m_moveType = (NpcBornMoveType)refreshTab.MoveType;
            m_createEndPoint = (NpcCreateEndPoint)refreshTab.CreateEndPoint;
            m_unitSortType = (NpcUnitSortType)refreshTab.UnitSortType;
            m_endCheck = (RefreshNpcEndCheck)refreshTab.EndCheck;
            m_closeCheck = (RefreshNpcCloseCheck)refreshTab.CloseCheck;
            m_eventFinishCheck = (RefreshNpcEventFinishCheck)refreshTab.EventFinishCheck;

            return this;
        }
        else
        {
            Debug.LogError("wrong refreshDeviceId:" + refreshDeviceId);
        }
        return this;
    }

    /// <summary>
    /// Seconds since creation, advanced by the manager every frame while the device is not closed;
    /// used by the DurationOvertime end check and the NSecond event-finish check.
    /// </summary>
    public float DurationTime { get; set; }

    /// <summary>
    /// Countdown to the next rule check, driven by the manager; its default of 0 makes the first
    /// check run on the manager's first frame.
    /// </summary>
    public float CheckCycleTemp { get; set; }

    public RefreshDeviceState State { get; set; }

    /// <summary>
    /// Returns 0 when no table row was loaded.
    /// </summary>
    public int GetId()
    {
        if (m_refreshTab != null)
        {
            return m_refreshTab.ID;
        }
        return 0;
    }

    /// <summary>
    /// Both bounds are inclusive: with limits 0 and 2, counts 0, 1 and 2 pass and 3 fails.
    /// </summary>
    private bool IsAmountBetweenUpperLimitAndLowerLimit(int needCheckNpcAmount,int lowerLimit,int upperLimit)
    {
        if (needCheckNpcAmount >= lowerLimit && needCheckNpcAmount <= upperLimit)
        {
            return true;
        }
        return false;
    }

    public void ResetCheckCycleTemp()
    {
        CheckCycleTemp = m_refreshTab.CheckCycle;
    }

    /// <summary>
    /// Only switches the state; the spawning happens in Update on this and later frames.
    /// </summary>
    public void Refresh()
    {
        State = RefreshDeviceState.Refresh;
    }

    void Update()
    {
        if (State == RefreshDeviceState.Refresh)
        {
            OneRoundRefresh();
        }
    }

    /// <summary>
    /// Runs one frame of the current round. With FristRefreshNumber 5 and CreateNumber 2, batches
    /// spawn 2, then 2, then 1, and the next index's quota check ends the round. With a quota of 4,
    /// the second batch fills it and the cycle is set again. The round then ends only when the
    /// third batch's first index finds the quota used.
    /// </summary>
    private void OneRoundRefresh()
    {
        bool oneroundOne = (m_hasRefreshRoundCount == 0)?true:false;
        int refreshOneRoundAmount = 0;
        if (oneroundOne)
        {
            refreshOneRoundAmount = m_refreshTab.FristRefreshNumber;
        }
        else
        {
            refreshOneRoundAmount = m_refreshTab.NormalRefreshNumber;
        }

        // With a batch size of 0 the loop never reaches the quota check, so the round could not
        // end; the device logs and stays in Refresh instead.
        if (m_refreshTab.CreateNumber == 0)
        {
            Debug.LogError("CreateNumber is 0");
            return;
        }

        m_createCycle -= Time.deltaTime;

        if (m_createCycle <= 0)
        {
            for (int i = 0; i < m_refreshTab.CreateNumber;i++ )
            {
                // Checked before each spawn, so a batch stops partway once the quota is reached
                // and skips SetCreateCycle.
                if (m_hasRefreshNpcInOneRound >= refreshOneRoundAmount)
                {
                    OneRoundRefreshEnd();
                    return;
                }
                RefreshOneNpc(i);
            }
            SetCreateCycle();
        }
    }

    private void OneRoundRefreshEnd()
    {
        // The device tests its end conditions here, after a round completes. Even DurationOvertime
        // takes effect at a round boundary. Returning to Check lets the manager's next rule check
        // start another round.
        m_hasRefreshRoundCount++;
        m_hasRefreshNpcInOneRound = 0;
        State = RefreshDeviceState.Check;
        if (CheckIsNeedEnd())
        {
            End();
        }
    }

    /// <summary>
    /// Each call uses one unit of round quota whatever happens. The total spawn count rises only
    /// when a unit number was chosen and a battle scene is active, even if no gate or team row lets
    /// AddNpc create an actor. randomIndex is the batch loop index, passed on to the end-point
    /// roll.
    /// </summary>
    private void RefreshOneNpc(int randomIndex)
    {
        string numberString = GetUnitNumber();
        if (!string.IsNullOrEmpty(numberString) && BattleScene.Active)
        {
            // Temporary anchor whose transform gives Spawner.CreateNpc the spawn position; it is
            // destroyed on each path after it is created.
            GameObject positionObj = new GameObject();

            if (Gate.Active)
            {
                int currentGateId = PlayerData.Inst.playerGate.CurrentGateId;

                Tab_Gate gateTab = TableManager.GetGateByID(currentGateId);
                Global.GateState state = GlobalFunction.GetGateState(PlayerData.Inst.playerGate.CurrentChapterId, PlayerData.Inst.playerGate.CurrentGateOrderInDifficulty,
                    PlayerData.Inst.playerGate.CurrentDifficulty,gateTab);

                int teamId = GetCurNpcTeamID();
             
                if (gateTab != null)
                {
                    bool isPlayBornAnition = GetIsPlayBornAnimation();

                    if (isPlayBornAnition)
                    {
                        // This mode spawns nothing yet; the anchor is released and the attempt
                        // still uses up round quota.
                        Debug.LogError("not process now");
                        Destroy(positionObj);
                        m_hasRefreshNpcInOneRound += 1;
                        return;
                    }
                    else
                    {
                        Vector3 bornStartPoint = GetCreateStartPoint();
                        // AddNpc reads the created actor's position as the walk start, so the
                        // anchor is placed before the spawn.
                        positionObj.transform.position = bornStartPoint;
                        Vector3 bornEndPoint = GetCreateEndPoint(bornStartPoint,randomIndex);
                        AddNpc(numberString, positionObj, gateTab, teamId,bornEndPoint,m_moveType);
                    }
                }
            }
            Destroy(positionObj);
            m_hasRefreshNpcAmount++;
        }
        m_hasRefreshNpcInOneRound += 1;
    }

    /// <summary>
    /// Picks the gate's NPC team for the current progress state: the first-clear, default or
    /// chapter-finish team. Any other state, or a missing gate row, gives 0.
    /// </summary>
    public static int GetCurNpcTeamID()
    {
        int teamId = 0;
        Tab_Gate gateTab =  TableManager.GetGateByID(PlayerData.Inst.playerGate.CurrentGateId);
        Global.GateState state = GlobalFunction.GetGateState(PlayerData.Inst.playerGate.CurrentChapterId, PlayerData.Inst.playerGate.CurrentGateOrderInDifficulty,
            PlayerData.Inst.playerGate.CurrentDifficulty, gateTab);
        if (gateTab != null)
        {
            switch (state)
            {
                case Global.GateState.BeforeFirstClearGate:
                    teamId = gateTab.FirstNpcTeam;
                    break;
                case Global.GateState.Default:
                    teamId = gateTab.DefaultNpcTeam;
                    break;
                case Global.GateState.ChapterFinish:
                    teamId = gateTab.FinishChapterNpcTeam;
                    break;
                default:
                    break;
            }
        }
        return teamId;
    }

    /// <summary>
    /// Only LeftOrRight yields a position; the other modes return the world origin.
    /// </summary>
    private Vector3 GetCreateStartPoint()
    {
        Vector3 startPoint=Vector3.zero;
        switch (m_createStartPoint)
        {
            case NpcCreateStartPoint.LeftOrRight:
                startPoint = GetCreateStartPointLeftOrRight();
                break;
            case NpcCreateStartPoint.RefreshPoint:
                Debug.LogError("not process now");
                break;
            default:
                break;
        }
        return startPoint;
    }

    /// <summary>
    /// Places the spawn beyond a screen edge by about half the view width along z, at the hero's x
    /// and y. For example, a left view z of 10 and a right view z of -10 give a half width of 10,
    /// rolled from 9 to 11. A left spawn then lands near z 20 and a right one near z -20.
    /// </summary>
    private Vector3 GetCreateStartPointLeftOrRight()
    {
        bool IsLeftBorn = GetIsLeftBorn();
        float halfWidth = (CameraControl.Active.GetLeftViewPoint().z - CameraControl.Active.GetRightViewPoint().z)/2;
        halfWidth = GlobalFunction.GetRandomFloat(halfWidth - 1, halfWidth + 1);
        if (Spawner.Active != null && CameraControl.Active != null)
        {
            Vector3 heroPos = Spawner.Active.GetHeroActor().transform.position;
            if (IsLeftBorn)
            {
                return new Vector3(heroPos.x, heroPos.y, CameraControl.Active.GetLeftViewPoint().z + halfWidth);
            }
            else
            {
                return new Vector3(heroPos.x, heroPos.y, CameraControl.Active.GetRightViewPoint().z - halfWidth);
            }
        }
        else
        {
            Debug.LogError("CameraControl.Active is null");
            return Vector3.zero;
        }
        
    }

    /// <summary>
    /// Rolls a distance between the table's two end parameters, then picks the walk target on the z
    /// axis; AddNpc later replaces x with the actor's own x. Take a hero at z 0, a roll of 3 and a
    /// start at z -20. NearPlayer gives z -3, on the start's side of the hero. NearEdgeOfScreen
    /// gives the right view z plus 3, which is -7 with the view above. Both set y to 0. Without
    /// AreaManager or Spawner, or for an unknown mode, the target is the origin.
    /// </summary>
    private Vector3 GetCreateEndPoint(Vector3 npcBornStartPos,int randomIndex)
    {
        Vector3 endPoint = Vector3.zero;

        if (AreaManager.Active && Spawner.Active)
        {
            Vector3 heroPos = Spawner.Active.GetHeroActor().transform.position;

            int endPointPar =  GlobalFunction.GetRandomInt(m_refreshTab.GetEndPointParbyIndex(0), m_refreshTab.GetEndPointParbyIndex(1),randomIndex);

            switch (m_createEndPoint)
            {
                case NpcCreateEndPoint.Inplace:
                    endPoint = npcBornStartPos;
                    break;
                case NpcCreateEndPoint.NearPlayer:
                    if (npcBornStartPos.z < heroPos.z)
                    {
                        endPoint = new Vector3(heroPos.x, 0, heroPos.z - endPointPar);
                    }
                    else
                    {
                        endPoint = new Vector3(heroPos.x, 0, heroPos.z + endPointPar);
                    }
                    break;
                case NpcCreateEndPoint.NearEdgeOfScreen:
                    if (npcBornStartPos.z < heroPos.z)
                    {
                        endPoint = new Vector3(heroPos.x, 0, CameraControl.Active.GetRightViewPoint().z + endPointPar);
                    }
                    else
                    {
                        endPoint = new Vector3(heroPos.x, 0, CameraControl.Active.GetLeftViewPoint().z - endPointPar);
                    }
                    break;
                default:
                    break;
            }
        }
        return endPoint;  
    }

    /// <summary>
    /// Unknown modes behave as MoveAtOnce.
    /// </summary>
    private bool GetIsPlayBornAnimation()
    {
        bool PlayBornAni = false;
        switch (m_createMode)
        {
            case NpcCreateMode.MoveAtOnce:
                PlayBornAni = false;
                break;
            case NpcCreateMode.MoveAfterPlayAnimation:
                PlayBornAni = true;
                break;
            default:
                break;
        }
        return PlayBornAni;
    }

    /// <summary>
    /// Start parameter 0 picks the rule. A value of 0 spawns on the right. A value of 1 spawns on
    /// the left when GetRandomInt(1,100) falls below start parameter 1, so 30 makes the left the
    /// less likely side. Values 2, 3 and any others fall back to the right.
    /// </summary>
    private bool GetIsLeftBorn()
    {
        bool IsLeftBorn = false;
        int leftOrRight = m_refreshTab.GetStartPointParbyIndex(0);
        switch (m_createStartPoint)
        {
            case NpcCreateStartPoint.LeftOrRight:
                switch (leftOrRight)
                {
                    case 0:
                        IsLeftBorn = false;
                        break;
                    case 1:
                        int randomPercent = m_refreshTab.GetStartPointParbyIndex(1);
                        IsLeftBorn = GlobalFunction.GetRandomInt(1,100) < randomPercent;
                        break;
                    case 2:
                    case 3:
                        Debug.LogError("not process now");
                        break;
                    default:
                        break;
                }
                break;
            case NpcCreateStartPoint.RefreshPoint:
                Debug.LogError("not process now");
                break;
            default:
                break;
        }
        return IsLeftBorn;
    }

    /// <summary>
    /// Resolves the unit id through the team row and spawns it at the anchor with the gate's power
    /// level. It then stores the device, unit number and walk endpoints on the actor. The walk end
    /// takes the actor's spawn x, so the walk never changes x.
    /// </summary>
    private void AddNpc(string unitNumber, GameObject positionObj, Tab_Gate gateTab, int npcTeamId, Vector3 npcBornEndPos,NpcBornMoveType bornMoveType)
    {
        Tab_NpcTeam teamTab = TableManager.GetNpcTeamByID(npcTeamId);
        if (teamTab != null)
        {
            int refreshUnitId = GetUnitIdByUnitNumber(unitNumber, teamTab);
            if (refreshUnitId == 0)
                return;

            Actor actor = Spawner.Active.CreateNpc(refreshUnitId,GlobalFunction.GetGatePowerLevel(gateTab), positionObj);
            actor.SetRefreshDevice(this);
            actor.m_unitNumber = unitNumber;

            actor.m_npcBornBeginPos = actor.gameObject.transform.position;
            actor.m_npcBornEndPos = npcBornEndPos;
            actor.m_npcBornEndPos.x = actor.m_npcBornBeginPos.x;

            actor.m_bornMoveType = bornMoveType;

            BattleScene.Active.AddNpcActor(actor);

            // Boss actors are handed to the battle UI, when one is active.
            if (actor.IsBoss() && UIBattle.Active != null)
            {
                UIBattle.Active.SetBossActor(actor);
            }
        }
    }

    /// <summary>
    /// Unknown sort types give an empty string, which RefreshOneNpc treats as no spawn while still
    /// using round quota.
    /// </summary>
    private string GetUnitNumber()
    {
        string unitNumber = string.Empty;
        switch (m_unitSortType)
        {
            case NpcUnitSortType.ByWeight:
                unitNumber = GetUnitNumberByWeight();
                break;
            case NpcUnitSortType.BySort:
                unitNumber = GetUnitNumberBySort();
                break;
            case NpcUnitSortType.ByAmount:
                unitNumber = GetUnitNumberByAmount();
                break;
            default:
                break;
        }
        return unitNumber;
    }

    /// <summary>
    /// Public overload for callers holding the enum; the name is parsed back to the enum in the
    /// private overload.
    /// </summary>
    public static int GetUnitIdByUnitNumber(NpcNumber unitNumber, Tab_NpcTeam teamTab)
    {
        return GetUnitIdByUnitNumber(unitNumber.ToString(), teamTab);
    }

    /// <summary>
    /// Maps a unit number to a team slot by subtracting the counts of earlier groups from the enum
    /// value. Normal slots use the value minus 1. Elite slots also subtract GetNormalCount(), so
    /// with 10 normal units an enum value of 12 reads elite index 1. Boss slots subtract the elite
    /// count too. None, an unlisted value, an empty name or a null team logs and returns -1, and
    /// Enum.Parse throws on a name that is not an NpcNumber member.
    /// </summary>
    private static int GetUnitIdByUnitNumber(string unitNumber, Tab_NpcTeam teamTab)
    {
        int index = -1;
        if (!string.IsNullOrEmpty(unitNumber) && teamTab != null)
        {
            NpcNumber unitNumberEnum = (NpcNumber)System.Enum.Parse(typeof(NpcNumber), unitNumber);
            switch (unitNumberEnum)
            {
                case NpcNumber.None:
                    break;
                case NpcNumber.N1:
                case NpcNumber.N2:
                case NpcNumber.N3:
                case NpcNumber.N4:
                case NpcNumber.N5:
                case NpcNumber.N6:
                case NpcNumber.N7:
                case NpcNumber.N8:
                case NpcNumber.N9:
                case NpcNumber.N10:
                    index = (int)unitNumberEnum - 1;
                    return teamTab.GetNormalbyIndex(index);
                case NpcNumber.E1:
                case NpcNumber.E2:
                case NpcNumber.E3:
                case NpcNumber.E4:
                case NpcNumber.E5:

                    index = (int)unitNumberEnum - teamTab.GetNormalCount() - 1;
                    return teamTab.GetElitebyIndex(index);

                case NpcNumber.B1:
                case NpcNumber.B2:
                case NpcNumber.B3:

                    index = (int)unitNumberEnum - teamTab.GetNormalCount() - teamTab.GetEliteCount() - 1;
                    return teamTab.GetBossbyIndex(index);
                default:
                    break;
            }
        }
        Debug.LogError("GetUnitIdByUnitNumber error");
        return index;
    }

    /// <summary>
    /// UnitSortPar holds alternating name and cap entries, such as N1|3|E1|1. Returns the first
    /// name whose surviving count is below its cap: with 3 N1 and 0 E1 alive it returns E1. When
    /// every cap is reached it returns null and no NPC spawns. An odd entry count fails the pairing
    /// check and logs, and a non-numeric cap makes int.Parse throw.
    /// </summary>
    private string GetUnitNumberByAmount()
    {
        string[] splitStrings = m_refreshTab.UnitSortPar.Split('|');
        List<string> strArr = new List<string>();
        List<int> amountArr = new List<int>();
        for (int i = 0; i < splitStrings.Length; i++)
        {
            if (i % 2 == 0)
            {
                strArr.Add(splitStrings[i]);
            }
            else
            {
                amountArr.Add(int.Parse(splitStrings[i]));
            }
        }
        if (strArr.Count > 0 && amountArr.Count > 0 && strArr.Count == amountArr.Count)
        {
            if (BattleScene.Active != null)
            {
                for (int i = 0; i < strArr.Count;i++ )
                {
                    NpcNumber unitNumber = (NpcNumber)System.Enum.Parse(typeof(NpcNumber), strArr[i]);
                    int amount = BattleScene.Active.GetSurviveNpcAmountByNumber(unitNumber);
                    if (amount < amountArr[i])
                    {
                        return strArr[i];
                    }
                }
            }
        }
        else
        {
            Debug.LogError("GetUnitIdByAmount error");
        }
        return null;
        
    }

    /// <summary>
    /// Cycles through every pipe-separated entry in order and wraps to the start, so N1|N2 yields
    /// N1, N2, N1. Entries here are names only, with no weights or caps.
    /// </summary>
    private string GetUnitNumberBySort()
    {
        string[] splitStrings = m_refreshTab.UnitSortPar.Split('|');
        string unitNumber = string.Empty;
        if (m_refreshUnitIndex >= splitStrings.Length)
        {
            m_refreshUnitIndex = 0;
        }
        unitNumber = splitStrings[m_refreshUnitIndex];
        m_refreshUnitIndex++;
        return unitNumber;
    }

    /// <summary>
    /// UnitSortPar alternates names and integer weights. GlobalFunction.GetWeightIndex chooses a
    /// position in the weight list, and a negative result leaves the empty string, so no NPC
    /// spawns.
    /// </summary>
    private string GetUnitNumberByWeight()
    {
        string unitNumber = string.Empty;
        List<int> weightList = new List<int>();
        List<string> unitNumberList = new List<string>();
        string[] splitStrings = m_refreshTab.UnitSortPar.Split('|');
        for (int i = 0; i < splitStrings.Length; i++)
        {
            if (i % 2 == 0)
            {
                unitNumberList.Add(splitStrings[i]);
            }
            else
            {
                int weight = int.Parse(splitStrings[i]);
                weightList.Add(weight);
            }
        }
        if (unitNumberList.Count > 0 && weightList.Count > 0 && unitNumberList.Count == weightList.Count)
        {
            int weightIndex = GlobalFunction.GetWeightIndex(weightList);
            if (weightIndex >= 0)
            {
                unitNumber = unitNumberList[weightIndex];
            }
        }
        else
        {
            Debug.LogError("get weight error");
        }
        return unitNumber;
    }

    /// <summary>
    /// The bounds come from the table row; this runs only after a batch completes without filling
    /// the quota.
    /// </summary>
    private void SetCreateCycle()
    {
        m_createCycle = GlobalFunction.GetRandomFloat(m_refreshTab.CreateCycleBottom,m_refreshTab.CreateCycleUpper);
    }

    /// <summary>
    /// Check parameters 0 and 1 are the inclusive lower and upper survivor limits, and parameter 2
    /// selects the camp, number or type to count. A refresh is allowed only while the counted
    /// survivors are in range, so limits 0 and 2 with 3 survivors return false. None always returns
    /// true, and unknown types return false.
    /// </summary>
    public bool CheckIsNeedRefresh()
    {
        bool refresh = false;
        int amount = 0;
        int upperLimit = m_refreshTab.GetCheckParbyIndex(1);
        int lowerLimit = m_refreshTab.GetCheckParbyIndex(0);
        switch (m_checkType)
        {
            case RefreshNpcCheckType.None:
                refresh = true;
                break;
            case RefreshNpcCheckType.NpcAmount:
                amount = BattleScene.Active.GetSurviveNpcAmountByRefreshDevice(this);
                refresh = IsAmountBetweenUpperLimitAndLowerLimit(amount, lowerLimit, upperLimit);
                break;
            case RefreshNpcCheckType.UnitCamp:
                int campNumber = m_refreshTab.GetCheckParbyIndex(2);
                amount = BattleScene.Active.GetSurviveNpcAmountByUnitCamp(campNumber);
                refresh = IsAmountBetweenUpperLimitAndLowerLimit(amount, lowerLimit, upperLimit); 
                break;
            case RefreshNpcCheckType.Number:
                NpcNumber numberNumber = (NpcNumber)m_refreshTab.GetCheckParbyIndex(2);
                amount = BattleScene.Active.GetSurviveNpcAmountByNumber(numberNumber);
                refresh = IsAmountBetweenUpperLimitAndLowerLimit(amount, lowerLimit, upperLimit);
                break;
            case RefreshNpcCheckType.Type:
                amount = BattleScene.Active.GetSurviveNpcAmountByUnitType(m_refreshTab.GetCheckParbyIndex(2));
                refresh = IsAmountBetweenUpperLimitAndLowerLimit(amount, lowerLimit, upperLimit);
                break;
            default:
                break;
        }
        return refresh;
    }

    /// <summary>
    /// End parameter 0 is the threshold in every mode; the die-amount modes read the camp from
    /// parameter 1 and the number or unit type from parameter 2. Counts use &gt;=, so SpecifyRound
    /// with 3 ends right after the third round is counted.
    /// </summary>
    public bool CheckIsNeedEnd()
    {
        bool end = false;
        switch (m_endCheck)
        {
            case RefreshNpcEndCheck.SpecifyAmount:
                int amount = m_refreshTab.GetEndParbyIndex(0);
                if (m_hasRefreshNpcAmount >= amount)
                {
                    end = true;
                }
                break;
            case RefreshNpcEndCheck.SpecifyRound:
                int round = m_refreshTab.GetEndParbyIndex(0); 
                if (m_hasRefreshRoundCount >= round)
                {
                    end = true;
                }
                break;
            case RefreshNpcEndCheck.SpecifyUnitCampAndNumberDieAmount:
                int dieAmount = m_refreshTab.GetEndParbyIndex(0);
                int campNumber = m_refreshTab.GetEndParbyIndex(1);
                NpcNumber numberNumber = (NpcNumber)m_refreshTab.GetEndParbyIndex(2);
                int curCampDieAmount = BattleScene.Active.GetNpcDieAmountByUnityCampAndNumber(campNumber, numberNumber);
                if (curCampDieAmount >= dieAmount)
                {
                    end = true;
                }
                break;
            case RefreshNpcEndCheck.SpecifyUnitCampAndTypeDieAmount:
                int typeDieAmount = m_refreshTab.GetEndParbyIndex(0);
                int typeCampNumber = m_refreshTab.GetEndParbyIndex(1);
                Global.UnitType unitType = (Global.UnitType)m_refreshTab.GetEndParbyIndex(2);
                int curTypeCampDieAmount = BattleScene.Active.GetNpcDieAmountByUnityCampAndType(typeCampNumber, unitType);
                if (curTypeCampDieAmount >= typeDieAmount)
                {
                    end = true;
                }
                break;
            case RefreshNpcEndCheck.DurationOvertime:
                if (DurationTime >= m_refreshTab.GetEndParbyIndex(0))
                {
                    end = true;
                }
                break;
            default:
                break;
        }
        return end;
    }

    /// <summary>
    /// End mode closes as soon as State is End. EndAndCreateNpcAllDie also waits until none of this
    /// device's NPCs survive. The two die-amount modes close on the kill count alone, whatever the
    /// State. Those last three need an active battle scene, and unknown modes return false.
    /// </summary>
    public bool CheckIsNeedClose()
    {
        bool close = false;
        switch (m_closeCheck)
        {
            case RefreshNpcCloseCheck.End:
                if (State == RefreshDeviceState.End)
                {
                    close = true;
                }
                break;
            case RefreshNpcCloseCheck.EndAndCreateNpcAllDie:
                if (BattleScene.Active != null && State == RefreshDeviceState.End)
                {
                    int amount = BattleScene.Active.GetSurviveNpcAmountByRefreshDevice(this);
                    if (amount == 0)
                    {
                        close = true;
                    }
                }
                break;
            case RefreshNpcCloseCheck.SpecifyUnitCampAndNumberDieAmount:

                if (BattleScene.Active != null)
                {
                    int dieAmount = m_refreshTab.GetCloseParbyIndex(0);
                    int campNumber = m_refreshTab.GetCloseParbyIndex(1);
                    NpcNumber numberNumber = (NpcNumber)m_refreshTab.GetCloseParbyIndex(2);
                    int curCampDieAmountt = BattleScene.Active.GetNpcDieAmountByUnityCampAndNumber(campNumber, numberNumber);
                    if (curCampDieAmountt >= dieAmount)
                    {
                        close = true;
                    }
                }
                break;
            case RefreshNpcCloseCheck.SpecifyUnitCampAndTypeDieAmount:

                if (BattleScene.Active != null)
                {
                    int typeDieAmount = m_refreshTab.GetCloseParbyIndex(0);
                    int TypecampNumber = m_refreshTab.GetCloseParbyIndex(1);
                    Global.UnitType unitType = (Global.UnitType)m_refreshTab.GetCloseParbyIndex(2);
                    int curCampDieAmount = BattleScene.Active.GetNpcDieAmountByUnityCampAndType(TypecampNumber, unitType);
                    if (curCampDieAmount >= typeDieAmount)
                    {
                        close = true;
                    }
                }
                break;
            default:
                break;
        }
        return close;
    }

    public void End()
    {
        State = RefreshDeviceState.End;
    }

    public void Close()
    {
        // The manager's loops skip closed devices from then on.
        State = RefreshDeviceState.Close;
    }

    /// <summary>
    /// Reports the area event finished once. The flag is set only after AreaManager is told, so
    /// without an active AreaManager the check repeats on later calls. NRound and NSecond compare
    /// against EventFinishPar1, while End and Close follow State.
    /// </summary>
    public void CheckIsEventFinish()
    {
        if (hasSendEventFinish)
        {
            return;
        }
        bool isEventFinish = false;
        switch (m_eventFinishCheck)
        {
            case RefreshNpcEventFinishCheck.NRound:
                if (m_hasRefreshRoundCount >= m_refreshTab.EventFinishPar1)
                {
                    isEventFinish = true;
                }
                break;
            case RefreshNpcEventFinishCheck.NSecond:
                if (DurationTime >= m_refreshTab.EventFinishPar1)
                {
                    isEventFinish = true;
                }
                break;
            case RefreshNpcEventFinishCheck.End:
                if (State == RefreshDeviceState.End)
                {
                    isEventFinish = true;
                }
                break;
            case RefreshNpcEventFinishCheck.Close:
                if (State == RefreshDeviceState.Close)
                {
                    isEventFinish = true;
                }
                break;
            default:
                break;
        }
        if (isEventFinish && AreaManager.Active)
        {
            AreaManager.Active.FinishCurrentEventInArea();
            hasSendEventFinish = true;
        }
    }
}
