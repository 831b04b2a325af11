/*
 * Loads the player's data from pd.do as a chain of ten requests, each sent with the shared
 * NullData_ from GetnullData. Each chained reply handler stores its reply through the matching
 * PlayerData.SetPD_ method and only then sends the next request: PlayerData, GateData,
 * GateProgress, MaterialItemInfo, NormalItemInfo, InitiativeItemInfo, PasstiveItemInfo,
 * RandomReadyItem, FixedReadyItem, CharacterAttribute. The last reply initialises
 * DataTables.Active and loads the SelectChapterTest scene; a null reply at any step only logs, so
 * the chain stops there. SepcialGate, NewSkillItemMark, ShopItemCD, AlreadyBuyGift, AlreadyGetGift
 * and GateStarInfo stand outside the chain.
 */
using ProtoMsg;
using UnityEngine;

public class PlayerDataHundler
{
    /// <summary>
    /// One NullData_ instance shared by every request this class sends through GetnullData, so all
    /// chained requests pass the same object to SendHttp.
    /// </summary>
    private static ProtoMsg.NullData_ NullData_ = new ProtoMsg.NullData_();
    /// <summary>
    /// Endpoint shared by every PD_ opcode in this class.
    /// </summary>
    private static string url = "pd.do";

    /// <summary>
    /// 用于获取NullData_
    /// </summary>
    /// <returns></returns>
    public static ProtoMsg.NullData_ GetnullData()
    {
        // data is reset to 2 on each call, so a value left in the shared object by an earlier user
        // does not reach the next request.
        NullData_.data = 2;
        return NullData_;
    }

    #region PlayerData
    /// <summary>
    /// 发送_PlayerData
    /// </summary>
    public static void CG_Msg_PlayerData(ProtoMsg.NullData_ body)
    {
        Debug.Log("发送Opcode：-----PD_PlayerData-----请求数据");
        // Within this file no method calls this, so it is the chain's entry point.
        NetMgr.inst.SendHttp("PD_PlayerData", url, body);

    }

    /// <summary>
    /// 获取_PlayerData返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_PlayerData(ProtoMsg.PlayerDataBack_ backdata)
    {
        if (backdata != null)
        {
            // Step 1 of 10: the reply is stored first and the GateData request follows, so data
            // arrives in PlayerData in chain order.
            PlayerData.SetPD_PlayerData(backdata);
            CG_Msg_GateData(GetnullData());

        }
        else
        {
            // A null reply ends the chain here; no later step is requested and this chain does not
            // load the scene.
            Debug.Log("Error:" + "PD_PlayerData" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }
    #endregion
    #region GateData
    /// <summary>
    /// 发送_GateData
    /// </summary>
    public static void CG_Msg_GateData(ProtoMsg.NullData_ body)
    {
        Debug.Log("发送Opcode：-----PD_GateData-----请求数据");
        NetMgr.inst.SendHttp("PD_GateData", url, body);

    }

    /// <summary>
    /// 获取_GateData返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_GateData(ProtoMsg.GateDataBack_ backdata)
    {
        if (backdata != null)
        {
            PlayerData.SetPD_GateData(backdata);
            // Step 2 of 10, moving on to GateProgress.
            CG_Msg_GateProgress(GetnullData());

        }
        else
        {
            Debug.Log("Error:" + "PD_GateData" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }
    #endregion
    #region GateProgress
    /// <summary>
    /// 发送_GateProgress
    /// </summary>
    public static void CG_Msg_GateProgress(ProtoMsg.NullData_ body)
    {
        Debug.Log("发送Opcode：-----PD_GateProgress-----请求数据");
        // Requested from GC_Msg_GateData; its reply continues the chain to MaterialItemInfo.
        NetMgr.inst.SendHttp("PD_GateProgress", url, body);

    }

    /// <summary>
    /// 获取_GateProgress返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_GateProgress(ProtoMsg.GateProgressBack_ backdata)
    {
        if (backdata != null)
        {
            PlayerData.SetPD_GateProgress(backdata);
            // Step 3 of 10; the chain skips SepcialGate and goes straight to MaterialItemInfo even
            // though SepcialGate sits next to it in this file.
            CG_Msg_MaterialItemInfo(GetnullData());

        }
        else
        {
            Debug.Log("Error:" + "PD_GateProgress" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }
    #endregion
    #region SepcialGate
    /// <summary>
    /// 发送_SepcialGate
    /// </summary>
    public static void CG_Msg_SepcialGate(ProtoMsg.NullData_ body)
    {
        Debug.Log("发送Opcode：-----PD_SepcialGate-----请求数据");
        // Not requested from any handler in this file, unlike the chained PD_ requests.
        NetMgr.inst.SendHttp("PD_SepcialGate", url, body);

    }

    /// <summary>
    /// 获取_SepcialGate返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_SepcialGate(ProtoMsg.SepcialGateBack_ backdata)
    {
        if (backdata != null)
        {
            // Outside the chain: the reply is stored but no further request follows.
            PlayerData.SetPD_SepcialGate(backdata);

        }
        else
        {
            Debug.Log("Error:" + "PD_SepcialGate" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }
    #endregion

    #region MaterialItemInfo
    /// <summary>
    /// 发送_MaterialItemInfo
    /// </summary>
    public static void CG_Msg_MaterialItemInfo(ProtoMsg.NullData_ body)
    {
        Debug.Log("发送Opcode：-----PD_MaterialItemInfo-----请求数据");
        NetMgr.inst.SendHttp("PD_MaterialItemInfo", url, body);

    }

    /// <summary>
    /// 获取_MaterialItemInfo返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_MaterialItemInfo(ProtoMsg.MaterialItemInfoBack_ backdata)
    {
        if (backdata != null)
        {
            PlayerData.SetPD_MaterialItemInfo(backdata);
            // Step 4 of 10, moving on to NormalItemInfo.
            CG_Msg_NormalItemInfo(GetnullData());
        }
        else
        {
            Debug.Log("Error:" + "PD_MaterialItemInfo" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }
    #endregion
    #region NormalItemInfo
    /// <summary>
    /// 发送_NormalItemInfo
    /// </summary>
    public static void CG_Msg_NormalItemInfo(ProtoMsg.NullData_ body)
    {
        Debug.Log("发送Opcode：-----PD_NormalItemInfo-----请求数据");
        NetMgr.inst.SendHttp("PD_NormalItemInfo", url, body);

    }

    /// <summary>
    /// 获取_NormalItemInfo返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_NormalItemInfo(ProtoMsg.NormalItemInfoBack_ backdata)
    {
        if (backdata != null)
        {
            PlayerData.SetPD_NormalItemInfo(backdata);
            // Step 5 of 10, moving on to InitiativeItemInfo.
            CG_Msg_InitiativeItemInfo(GetnullData());
        }
        else
        {
            Debug.Log("Error:" + "PD_NormalItemInfo" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }
    #endregion
    #region InitiativeItemInfo
    /// <summary>
    /// 发送_InitiativeItemInfo
    /// </summary>
    public static void CG_Msg_InitiativeItemInfo(ProtoMsg.NullData_ body)
    {
        Debug.Log("发送Opcode：-----PD_InitiativeItemInfo-----请求数据");
        NetMgr.inst.SendHttp("PD_InitiativeItemInfo", url, body);

    }

    /// <summary>
    /// 获取_InitiativeItemInfo返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_InitiativeItemInfo(ProtoMsg.InitiativeItemInfoBack_ backdata)
    {
        if (backdata != null)
        {
            PlayerData.SetPD_InitiativeItemInfo(backdata);
            // Step 6 of 10, moving on to PasstiveItemInfo.
            CG_Msg_PasstiveItemInfo(GetnullData());
        }
        else
        {
            Debug.Log("Error:" + "PD_InitiativeItemInfo" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }
    #endregion
    #region PasstiveItemInfo
    /// <summary>
    /// 发送_PasstiveItemInfo
    /// </summary>
    public static void CG_Msg_PasstiveItemInfo(ProtoMsg.NullData_ body)
    {
        Debug.Log("发送Opcode：-----PD_PasstiveItemInfo-----请求数据");
        NetMgr.inst.SendHttp("PD_PasstiveItemInfo", url, body);

    }

    /// <summary>
    /// 获取_PasstiveItemInfo返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_PasstiveItemInfo(ProtoMsg.PasstiveItemInfoBack_ backdata)
    {
        if (backdata != null)
        {
            PlayerData.SetPD_PasstiveItemInfo(backdata);
            // Step 7 of 10. This calls this class's own CG_Msg_RandomReadyItem, which sends
            // PD_RandomReadyItem to pd.do, not GateHundler's same-named method that sends
            // Rd_buyrandom to rd.do.
            CG_Msg_RandomReadyItem(GetnullData());
        }
        else
        {
            Debug.Log("Error:" + "PD_PasstiveItemInfo" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }


    #endregion

    #region NewSkillItemMark
    /// <summary>
    /// 发送_NewSkillItemMark
    /// </summary>
    public static void CG_Msg_NewSkillItemMark(ProtoMsg.NullData_ body)
    {
        Debug.Log("发送Opcode：-----PD_NewSkillItemMark-----请求数据");
        // Like PD_SepcialGate, no handler in this file sends this request.
        NetMgr.inst.SendHttp("PD_NewSkillItemMark", url, body);

    }

    /// <summary>
    /// 获取_NewSkillItemMark返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_NewSkillItemMark(ProtoMsg.NewSkillItemMark_ backdata)
    {
        if (backdata != null)
        {
            // Like SepcialGate, stored without requesting anything further.
            PlayerData.SetPD_NewSkillItemMark(backdata);
           
        }
        else
        {
            Debug.Log("Error:" + "PD_NewSkillItemMark" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }
    #endregion

    #region RandomReadyItem
    /// <summary>
    /// 发送_RandomReadyItem
    /// </summary>
    public static void CG_Msg_RandomReadyItem(ProtoMsg.NullData_ body)
    {
        Debug.Log("发送Opcode：-----PD_RandomReadyItem-----请求数据");
        // Sent from the PasstiveItemInfo reply handler in the chain, with the shared NullData_.
        NetMgr.inst.SendHttp("PD_RandomReadyItem", url, body);

    }

    /// <summary>
    /// 获取_RandomReadyItem返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_RandomReadyItem(ProtoMsg.RandomReadyItemBack_ backdata)
    {
        if (backdata != null)
        {
            PlayerData.SetPD_RandomReadyItem(backdata);
            // Step 8 of 10, moving on to FixedReadyItem.
            CG_Msg_FixedReadyItem(GetnullData());
        }
        else
        {
            Debug.Log("Error:" + "PD_RandomReadyItem" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }
    #endregion
    #region FixedReadyItem
    /// <summary>
    /// 发送_FixedReadyItem
    /// </summary>
    public static void CG_Msg_FixedReadyItem(ProtoMsg.NullData_ body)
    {
        Debug.Log("发送Opcode：-----PD_FixedReadyItem-----请求数据");
        NetMgr.inst.SendHttp("PD_FixedReadyItem", url, body);

    }

    /// <summary>
    /// 获取_FixedReadyItem返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_FixedReadyItem(ProtoMsg.FixedReadyItemBack_ backdata)
    {
        if (backdata != null)
        {
            PlayerData.SetPD_FixedReadyItem(backdata);
            // Step 9 of 10: the chain jumps past the GateStarInfo, ShopItemCD and gift sections to
            // CharacterAttribute, the last step.
            CG_Msg_CharacterAttribute(GetnullData());

        }
        else
        {
            Debug.Log("Error:" + "PD_FixedReadyItem" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }
    #endregion
    #region GateStarInfo
    /// <summary>
    /// 发送_GateStarInfo
    /// </summary>
    public static void CG_Msg_GateStarInfo(ProtoMsg.NullData_ body)
    {
        Debug.Log("发送Opcode：-----PD_GateStarInfo-----请求数据");
        // Not part of the chain: no handler here sends PD_GateStarInfo.
        NetMgr.inst.SendHttp("PD_GateStarInfo", url, body);

    }

    /// <summary>
    /// 获取_GateStarInfo返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_GateStarInfo(ProtoMsg.GateStarInfo_ backdata)
    {
        if (backdata != null)
        {
        }
        else
        {
            Debug.Log("Error:" + "PD_GateStarInfo" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }
    #endregion
    #region ShopItemCD
    /// <summary>
    /// 发送_ShopItemCD
    /// </summary>
    public static void CG_Msg_ShopItemCD(ProtoMsg.NullData_ body)
    {
        Debug.Log("发送Opcode：-----PD_ShopItemCD-----请求数据");
        // ShopItemCD, AlreadyBuyGift and AlreadyGetGift are sent by no handler here; each of their
        // replies only stores its data.
        NetMgr.inst.SendHttp("PD_ShopItemCD", url, body);

    }

    /// <summary>
    /// 获取_ShopItemCD返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_ShopItemCD(ProtoMsg.ShopItemCD_ backdata)
    {
        if (backdata != null)
        {
            PlayerData.SetPD_ShopItemCD(backdata);

        }
        else
        {
            Debug.Log("Error:" + "PD_ShopItemCD" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }
    #endregion

    #region AlreadyBuyGift
    /// <summary>
    /// 发送_AlreadyBuyGift
    /// </summary>
    public static void CG_Msg_AlreadyBuyGift(ProtoMsg.NullData_ body)
    {
        Debug.Log("发送Opcode：-----PD_AlreadyBuyGift-----请求数据");
        NetMgr.inst.SendHttp("PD_AlreadyBuyGift", url, body);

    }

    /// <summary>
    /// 获取_AlreadyBuyGift返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_AlreadyBuyGift(ProtoMsg.AlreadyBuyGift_ backdata)
    {
        if (backdata != null)
        {
            PlayerData.SetPD_AlreadyBuyGift(backdata);
        }
        else
        {
            Debug.Log("Error:" + "PD_AlreadyBuyGift" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }
    #endregion
    #region AlreadyGetGift
    /// <summary>
    /// 发送_AlreadyGetGift
    /// </summary>
    public static void CG_Msg_AlreadyGetGift(ProtoMsg.NullData_ body)
    {
        Debug.Log("发送Opcode：-----PD_AlreadyGetGift-----请求数据");
        NetMgr.inst.SendHttp("PD_AlreadyGetGift", url, body);

    }

    /// <summary>
    /// 获取_AlreadyGetGift返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_AlreadyGetGift(ProtoMsg.AlreadyGetGift_ backdata)
    {
        if (backdata != null)
        {
            PlayerData.SetPD_AlreadyGetGift(backdata);


        }
        else
        {
            Debug.Log("Error:" + "PD_AlreadyGetGift" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }
    #endregion



    #region CharacterAttribute
    /// <summary>
    /// 发送_CharacterAttribute
    /// </summary>
    public static void CG_Msg_CharacterAttribute(ProtoMsg.NullData_ body)
    {
        Debug.Log("发送Opcode：-----PD_CharacterAttribute-----请求数据");
        // Final request of the chain, sent from the FixedReadyItem reply handler.
        NetMgr.inst.SendHttp("PD_CharacterAttribute", url, body);

    }

    /// <summary>
    /// 获取_CharacterAttribute返回
    /// </summary>
    /// <param name="backdata"></param>
    public static void GC_Msg_CharacterAttribute(ProtoMsg.CharacterAttributeBack_ backdata)
    {
        if (backdata != null)
        {
            // Step 10 of 10, the end of the chain: once this last reply is stored, all ten chained
            // replies have been passed to PlayerData before DataTables.Active.Init runs.
            PlayerData.SetPD_CharacterAttribute(backdata);
            DataTables.Active.Init();
            Debug.Log("-------------------动态数据加载成功！正在初始化游戏---------------------------");
            // Loading the scene by name is the last action of the chain; it happens only after
            // every one of the ten replies was non-null.
            Application.LoadLevel("SelectChapterTest");
        }
        else
        {
            // As at every step, a null reply only logs, so neither DataTables initialisation nor
            // the scene load happens.
            Debug.Log("Error:" + "PD_CharacterAttribute" + "服务器获取数据为null！！！！！！！！！！！");
        }


    }
    #endregion

}
