/*
 * Sends gate and pre-battle ready-item requests through NetMgr.inst.SendHttp, each tagged with a
 * string opcode and posted to rd.do or gate.do, and handles the replies that come back under the
 * same opcodes. Every reply handler follows one pattern: a null reply is only logged, a nonzero
 * ResultInfo.resultCode shows ResultInfo.msg through UITips.SetFailInfo, and a zero code passes
 * the reply to the active screen object (UIReady, UIChooseLevel, Gate or UIBattle). The static
 * fightRecordid links the calls: GC_Msg_GotoGate records it, and the settlement and resurrection
 * requests copy it into their bodies, so a Gate_Goto reply must come first.
 */
using ProtoMsg;
using UnityEngine;

public class GateHundler
{
    /// <summary>
    /// Endpoint for the three ready-item opcodes (buy random, buy fixed, sell fixed); the gate
    /// opcodes use gateUrl below.
    /// </summary>
    private static string url = "rd.do";
    private static string gateUrl = "gate.do";

    /// <summary>
    /// Fight id issued by the server in the Gate_Goto reply; it keeps its default 0 until the first
    /// such reply and is replaced by each later one.
    /// </summary>
    private static int fightRecordid;

    #region 获取随机战前准备城
    /// <summary>
    /// 发送请求随机战前准备城
    /// </summary>
    public static void CG_Msg_RandomReadyItem(ProtoMsg.BuyReadySend body)
    {
        Debug.Log("发送Opcode：-----Rd_buyrandom-----请求数据");
        NetMgr.inst.SendHttp("Rd_buyrandom", url, body);

    }

    /// <summary>
    /// 随机战前准备城返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_RandomReadyItem(ProtoMsg.GetRandomReadyItemBack_ backdata)
    {
        if (backdata != null)
        {
            // Zero means success; any other code shows the server's message and skips the screen
            // callback, so the screen is not updated.
            if (backdata.ResultInfo.resultCode != 0)
            {
                UITips.SetFailInfo(backdata.ResultInfo.msg);
            }
            else
            {

                UIReady.Active.RandomReadyItemCallBack(backdata);
            }

        }
        else
        {
            // A null reply reaches neither the tip nor the callback; it only writes this log line.
            Debug.Log("Error:" + "Rd_buyrandom" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }
    #endregion

    #region 获取固定战前准备城
    /// <summary>
    /// 发送请求固定战前准备城
    /// </summary>
    public static void CG_Msg_FixedReadyItem(ProtoMsg.BuyReadySend body)
    {
        Debug.Log("发送Opcode：-----Rd_buyfixed-----请求数据");
        NetMgr.inst.SendHttp("Rd_buyfixed", url, body);

    }

    /// <summary>
    /// 固定战前准备城返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_FixedReadyItem(ProtoMsg.GetFixedReadyItemBack_ backdata)
    {
        if (backdata != null)
        {
            if (backdata.ResultInfo.resultCode != 0)
            {
                UITips.SetFailInfo(backdata.ResultInfo.msg);
            }
            else
            {
                UIReady.Active.FixedReadyItemCallBack(backdata);
            }

        }
        else
        {
            Debug.Log("Error:" + "Rd_buyfixed" + "服务器获取数据为null！！！！！！！！！！！");
        }

    }
    #endregion


    #region 出售战前准备城物品
    /// <summary>
    /// 发送出售战前准备城物品
    /// </summary>
    public static void CG_Msg_SellFixedReadyItem(ProtoMsg.SellReadySend body)
    {
        Debug.Log("发送Opcode：-----Rd_sellfixed-----请求数据");
        NetMgr.inst.SendHttp("Rd_sellfixed", url, body);

    }

    /// <summary>
    /// 出售战前准备城物品
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_SellFixedReadyItem(ProtoMsg.GetFixedReadyItemBack_ backdata)
    {
        if (backdata != null)
        {
            if (backdata.ResultInfo.resultCode != 0)
            {
                UITips.SetFailInfo(backdata.ResultInfo.msg);
            }
            else
            {
                // Sell replies reuse the GetFixedReadyItemBack_ type of fixed-item buying but are
                // routed to the sell callback.
                UIReady.Active.SellFixedReadyItemCallBack(backdata);
            }

        }
        else
        {
            Debug.Log("Error:" + "Rd_sellfixed" + "服务器获取数据为null！！！！！！！！！！！");
        }

    }
    #endregion

    #region 关卡扫荡
    /// <summary>
    /// 发送扫荡请求
    /// </summary>
    public static void CG_Msg_Sweep(ProtoMsg.SweepGateSend_ body)
    {
        Debug.Log("发送Opcode：-----Gate_Sweep-----请求数据");
        //chapterId 当前章节ID
        //gateId 当前关卡顺序号（从1开始）
        body.chapterId = PlayerData.Inst.playerGate.CurrentChapterId;
        // These assignments overwrite whatever the caller put in the body, so a sweep always
        // targets the chapter, gate order and difficulty currently held in
        // PlayerData.Inst.playerGate; Difficulty is sent as the enum's int value.
        body.gateId = PlayerData.Inst.playerGate.CurrentGateOrderInDifficulty;
        body.Difficulty = (int)PlayerData.Inst.playerGate.CurrentDifficulty;
        NetMgr.inst.SendHttp("Gate_Sweep", gateUrl, body);
    }

    /// <summary>
    /// 获得扫荡请求返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_Sweep(ProtoMsg.GetSweepGateAwardBack_ backdata)
    {
        if (backdata != null)
        {
            if (backdata.ResultInfo.resultCode != 0)
            {
                UITips.SetFailInfo(backdata.ResultInfo.msg);
            }
            else
            {
                // Sweep success goes to the level-selection screen, unlike the ready-item and goto
                // replies, which go to UIReady.
                UIChooseLevel.Active.SweepAwayCallBack(backdata);
            }

        }
        else
        {
            Debug.Log("Error:" + "Gate_Sweep" + "服务器获取数据为null！！！！！！！！！！！");
        }

    }
    #endregion
    #region 发送战斗
    /// <summary>
    /// 发送请求战斗
    /// </summary>
    public static void CG_Msg_GotoGate(ProtoMsg.GotoGateSend_ body)
    {
        Debug.Log("发送Opcode：-----Gate_Goto-----请求数据");
        NetMgr.inst.SendHttp("Gate_Goto", gateUrl, body);

    }

    /// <summary>
    /// 请求战斗
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_GotoGate(ProtoMsg.GetGotoGateBack_ backdata)
    {
        if (backdata != null)
        {
            // Stored before resultCode is checked, so a failed reply also replaces the id that
            // settlement and resurrection will send.
            fightRecordid = backdata.fightRecordid;
            if (backdata.ResultInfo.resultCode != 0)
            {

                UITips.SetFailInfo(backdata.ResultInfo.msg);
            }
            else
            {
                UIReady.Active.GotoGateCallbacke(backdata);
            }

        }
        else
        {
            Debug.Log("Error:" + "Gate_Goto" + "服务器获取数据为null！！！！！！！！！！！");
        }

    }
    #endregion


    #region 发送战斗结算信息
    /// <summary>
    /// 发送战斗结算信息
    /// </summary>
    public static void CG_Msg_GateSettlement(ProtoMsg.GateSettlementSend_ body)
    {
        Debug.Log("发送Opcode：-----Gate_Settlement-----请求数据");
        // Overwrites any id in the caller's body with the one from the last Gate_Goto reply, or 0
        // if none has arrived yet.
        body.fightRecordid = fightRecordid;
        NetMgr.inst.SendHttp("Gate_Settlement", gateUrl, body);
    }

    /// <summary>
    /// 获得战斗结算信息
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_GateSettlement(ProtoMsg.GetGateSettlementBack_ backdata)
    {
        if (backdata != null)
        {
            if (backdata.ResultInfo.resultCode != 0)
            {
                UITips.SetFailInfo(backdata.ResultInfo.msg);
            }
            else
            {
                Gate.Active.GateSettlementCallBack(backdata);
            }

        }
        else
        {
            Debug.Log("Error:" + "Gate_Settlement" + "服务器获取数据为null！！！！！！！！！！！");
        }

    }
    #endregion

    #region 发送复活信息
    /// <summary>
    /// 发送复活
    /// </summary>
    public static void CG_Msg_GateResurrection(ProtoMsg.GateResurrectionSend_ body)
    {
        Debug.Log("发送Opcode：-----Gate_Resurrection-----请求数据");
        // Same stored id as settlement, so a resurrection and a later settlement in one fight send
        // matching ids.
        body.fightRecordid = fightRecordid;
        NetMgr.inst.SendHttp("Gate_Resurrection", gateUrl, body);
    }

    /// <summary>
    /// 复活服务器回调
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_GateResurrection(ProtoMsg.GetGateResurrectionBack_ backdata)
    {
        if (backdata != null)
        {
            if (backdata.ResultInfo.resultCode != 0)
            {
                UITips.SetFailInfo(backdata.ResultInfo.msg);
            }
            else
            {
                UIBattle.Active.ResurrectionCallBack(backdata);
            }

        }
        else
        {
            Debug.Log("Error:" + "Gate_Resurrection" + "服务器获取数据为null！！！！！！！！！！！");
        }

    }
    #endregion
}
