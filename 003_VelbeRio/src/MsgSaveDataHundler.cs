/*
 * Exchanges saved player data with master.do through four opcodes. upload and uploadforce both
 * return early on a null body and stamp user_id before sending; only the forced upload's reply
 * acts, stopping TimeManager timing and loading the SelectChapterTest scene. getrecord passes a
 * non-null reply to GameDataManager, and getversion compares the server's version with the
 * client's to choose between an update prompt and the same scene.
 */
using ProtoMsg;
using UnityEngine;

public class MsgSaveDataHundler
{
    private static string url = "master.do";

    #region 上传玩家数据


    public static void CG_MsgSaveData(ProtoMsg.SaveData_ body)
    {
        
        if (body == null)
            return;
        // Set from NetMgr.userId, replacing any caller value.
        body.user_id = NetMgr.userId;
        NetMgr.inst.SendHttp("upload", url, body);
    }

    /// <summary>
    /// 服务器被动回应
    /// </summary>
    /// <param name="nullData"></param>
    public static void GC_MsgSaveData(ProtoMsg.NullData_ nullData)
    {
        Debug.Log("向服务器上传数据成功!!");

    }



    #endregion

    #region  向服务器强制上传数据


    public static void CG_MsgSaveDataFroce(ProtoMsg.SaveData_ body)
    {
        
        if (body == null)
            return;
        body.user_id = NetMgr.userId;
        NetMgr.inst.SendHttp("uploadforce", url, body);
    }

    /// <summary>
    /// 服务器被动回应
    /// </summary>
    /// <param name="nullData"></param>
    public static void GC_MsgSaveDataFroce(ProtoMsg.NullData_ nullData)
    {
        TimeManager.Active.OverTiming();
        Debug.Log("向服务器强制上传数据成功!!");
        Application.LoadLevel("SelectChapterTest");
    }


    #endregion

    #region  向服务器下载数据

    /// <summary>
    /// 请求一个用户的数据
    /// </summary>
    public static void CG_MsgGetData(ProtoMsg.NullData_ body)
    {
     
        NetMgr.inst.SendHttp("getrecord", url, body);
    }


    /// <summary>
    /// 从服务器下载数据
    /// </summary>
    /// <param name="serversData"></param>
    public static void GC_MsgGetData(ProtoMsg.SaveData_ serversData)
    {
       
        // A null reply is ignored without a log line.
        if (serversData != null)
        {
            GameDataManager.GetInstance().SetGameDataByServersData(serversData);

        }
    }


    public static void CG_MsgGetVersions(ProtoMsg.NullData_ body)
    {
      
        NetMgr.inst.SendHttp("getversion", url, body);
    }

    /// <summary>
    /// 从服务器获取玩家的版本信息
    /// </summary>
    /// <param name="versionData"></param>
    public static void GC_MsgGetVersions(ProtoMsg.VersionData_ versionData)
    {
        //服务器数据对象是否成功返回
        if (versionData != null)
        {
            TimeManager.Active.OverTiming();
            // int.Parse throws on a version string that is not an integer. The comparison below
            // uses whole numbers: server 5 against client 4 opens the update tips, while 4 against
            // 4 or 3 loads the scene.
            GameDataManager.GetInstance().VersionServers = int.Parse(versionData.Data_Versions);
            GameDataManager gm = GameDataManager.GetInstance();
            //判断服务器版本是否高于客户端版本
            if (gm.VersionServers > gm.VersionsClient)
            {
                UI_VersionUpdateTips.Active.ChangeShowTipsByType(TipsType.VersionUpdate);
            }
            else
            {
                Application.LoadLevel("SelectChapterTest");
            }

        }

    }

    #endregion

}
