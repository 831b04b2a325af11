/*
 * On start, decides whether to run the first-gate tutorial and makes sure one GameLogic instance
 * exists. When ClientMgr disables tutorials, it marks DebugController to skip them, selects the
 * first gate of chapter 1 and gives a zero-gold player starting currency; otherwise it clears that
 * mark. Unless tutorials are skipped or already complete, EnterFirstGateAndBeginTeach starts the
 * tutorial and selects the same gate. It then requests the gate from the server or seeds currency
 * offline, and loads the gate scene.
 */
using UnityEngine;
using System.Collections.Generic;
using VelbeRio.Table;
using DG.Tweening;
using ProtoMsg;


public class SelectChapterTest : MonoBehaviour
{
    public GameObject gameLogicPrefab;
    GameObject storyObjClone;

    /// <summary>
    /// Static, so the GameLogic prefab is instantiated once even if this component starts again.
    /// </summary>
    static GameLogic gameLogicInst = null;

    // Use this for initialization
    void Start()
    {
        EnterTeach();
    }

    void EnterTeach()
    {
        if (ClientMgr.IsCloseTeach)
        {
            // The notTeach flag keeps this setup from repeating.
            if (!DebugController.Inst.notTeach)
            {
                DebugController.Inst.notTeach = true;
                List<int> listGateID = new List<int>();
                int chapterId = 1;
                Tab_Chapter chapterTab = TableManager.GetChapterByID(chapterId);
                // Gate ids of 0 or below are skipped; listGateID[0] throws if the chapter has no
                // positive gate id.
                for (int i = 0; i < chapterTab.GetNormalGateCount(); i++)
                {
                    int curGateId = chapterTab.GetNormalGatebyIndex(i);
                    if (curGateId > 0)
                    {
                        listGateID.Add(curGateId);
                    }
                }
                PlayerData.Inst.playerGate.SetSelectGateData(chapterId, 0, listGateID[0], 0);
                // Starting currency goes only to a player with no gold and is saved at once;
                // IsMuchMoney adds large extra amounts.
                if (PlayerData.Inst.Gold == 0)
                {
                    PlayerData.Inst.AddGold(100);
                    PlayerData.Inst.AddHC(10);
                    if (ClientMgr.IsMuchMoney)
                    {
                        PlayerData.Inst.AddGold(9999999);
                        PlayerData.Inst.AddHC(999999);
                    }
                    PlayerData.Inst.SavePlayerData();
                }
            }
        }
        else
        {
            DebugController.Inst.notTeach = false;
        }


        if (PlayerData.Inst.playerTeach.IsNotCompleteFirstGateTeach() && !DebugController.Inst.notTeach && !PlayerData.Inst.playerTeach.IsFinish())
        {
            EnterFirstGateAndBeginTeach();
        }
        else
        {
            GlobalFunction.GetUIManager().SetUIActive(6, false, true);
        }

        if (gameLogicInst == null)
        {
            GameObject go = (GameObject)Instantiate(gameLogicPrefab);

            gameLogicInst = go.GetComponent<GameLogic>();
        }
    }



    void EnterFirstGateAndBeginTeach()
    {
        UIChooseLevel.SetUIBackType(Global.BackUIType.MainUI);

        List<int> listGateID = new List<int>();
        int chapterId = 1;
        Tab_Chapter chapterTab = TableManager.GetChapterByID(chapterId);
        for (int i = 0; i < chapterTab.GetNormalGateCount(); i++)
        {
            int curGateId = chapterTab.GetNormalGatebyIndex(i);
            if (curGateId > 0)
            {
                listGateID.Add(curGateId);
            }
        }
        PlayerData.Inst.playerTeach.StartTeach();
        PlayerData.Inst.playerGate.SetSelectGateData(chapterId, 0, listGateID[0], 0);
        // Offline, currency is seeded locally; online, the chosen gate's chapter, order and
        // difficulty are sent to the server.
        if (!ClientMgr.useNet)
        {
            if (PlayerData.Inst.Gold == 0)
            {
                PlayerData.Inst.AddGold(100);
                PlayerData.Inst.AddHC(10);
                if (ClientMgr.IsMuchMoney)
                {
                    PlayerData.Inst.AddGold(9999999);
                    PlayerData.Inst.AddHC(999999);
                }
                PlayerData.Inst.SavePlayerData();
            }
        }
        else
        {
            GotoGateSend_ gateInfo = new GotoGateSend_();
            gateInfo.chapterId = PlayerData.Inst.playerGate.CurrentChapterId;
            gateInfo.gateId = PlayerData.Inst.playerGate.CurrentGateOrderInDifficulty;
            gateInfo.Difficulty = (int)PlayerData.Inst.playerGate.CurrentDifficulty;

            // The reply goes to UIReady.Active, so the UI roots must exist before the request.
            GlobalFunction.GetUIManager();
            GateHundler.CG_Msg_GotoGate(gateInfo);
        }



        GlobalFunction.LoadCurrentGateScene();
    }
}
