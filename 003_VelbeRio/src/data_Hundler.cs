/*
 * Loads the game's static data tables one at a time from the server, then asks for player data.
 * Each reply handler takes one typed table message, passes it to that table's GetData and sends
 * the next table's request through CG_MsgData. The strings in the handlers therefore fix the
 * order, from "Data_AI" through "Data_WeatherSequence". Every request body is the single shared
 * object from GetnullData, reset to data 2 before each use. A null reply is logged and ends the
 * chain, so later tables and the player-data request are never sent.
 */
using UnityEngine;
using ProtoMsg;
using VelbeRio.Table;

public class Data_Hundler : MonoBehaviour
{
    /// <summary>
    /// All requests from this class go to this one relative path; only the opcode passed to
    /// SendHttp tells them apart.
    /// </summary>
    private static string url = "data.do";
    /// <summary>
    /// One body object for the whole class, created once; every request body obtained through
    /// GetnullData is this same instance, not a new one.
    /// </summary>
    private static ProtoMsg.NullData_ NullData_ = new ProtoMsg.NullData_();
    /// <summary>
    /// Hands out the shared body after writing 2 into data, so a value left by any earlier user of
    /// the object is overwritten. For example, if code sets data to 0 on the returned object, the
    /// next GetnullData call returns that same object with data back at 2.
    /// </summary>
    public static ProtoMsg.NullData_ GetnullData()
    {
        NullData_.data = 2;
        return NullData_;
    }

    #region +数据
    //请求8张表
    public static void CG_MsgDataAll(ProtoMsg.NullData_ body)
    {
        // The opcode is logged before sending, so the log records the request even if SendHttp
        // throws afterwards.
        Debug.Log("发送Opcode：-----Data_All-----请求数据");
        NetMgr.inst.SendHttp("Data_All", url, body);
    }
    //收到服务器返回的8张表数据
    public static void GC_MsgDataAll(ProtoMsg.Data_All backdata)
    {
        // A null reply only produces a log line; this handler sends no follow-up request.
        if (backdata != null)
        {
        }
        else
            Debug.Log("Error:" + "Data_All".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }


    //开始请求细分数据


    //请求数据
    public static void CG_MsgData(string Opcode, ProtoMsg.NullData_ body)
    {
        // Every step of the table chain sends through here, so the log shows one line per opcode
        // in the order the chain requested them, which shows the step where loading stopped.
        Debug.Log("发送Opcode：-----" + Opcode + "-----请求数据");
        NetMgr.inst.SendHttp(Opcode, url, body);
    }
    //收到返回数据
    //Data_AI
    public static void GC_MsgData_AI(ProtoMsg.Data_AIBack testBack)
    {
        // A null reply skips both the table update and the next request, which ends the chain at
        // this step: every later table stays unloaded and player data is never requested.
        if (testBack != null)
        {
            // The table is filled before the next request goes out, so each handler further down
            // runs only after all earlier tables had GetData called; if GetData throws, the next
            // request is never sent.
            Tab_AI.Init.GetData(testBack);
            // This string chooses the next step, not the position of methods in the file. To
            // insert a table here, point this string at the new opcode and have the new handler
            // request "Data_AIData".
            CG_MsgData("Data_AIData", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_AI".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }
    //Data_AIData
    public static void GC_MsgData_AIData(ProtoMsg.Data_AIDataBack testBack)
    {
        if (testBack != null)
        {
            // Within this class, only the non-null branch of the Data_AI handler sends
            // "Data_AIData", so this step follows a successful first step.
            Tab_AIData.Init.GetData(testBack);
            CG_MsgData("Data_AnimationEffect", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_AIData".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }
    //Data_AnimationEffect
    public static void GC_MsgData_AnimationEffect(ProtoMsg.Data_AnimationEffectBack testBack)
    {
        if (testBack != null)
        {
            Tab_AnimationEffect.Init.GetData(testBack);
            // Trace so far: Data_AI, Data_AIData, Data_AnimationEffect, then this request for
            // Data_Arena. Each link exists only because the previous reply was non-null.
            CG_MsgData("Data_Arena", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_AnimationEffect".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_Arena
    public static void GC_MsgData_Arena(ProtoMsg.Data_ArenaBack testBack)
    {
        if (testBack != null)
        {
            // The typed reply, here Data_ArenaBack, is passed whole to GetData. This class reads
            // none of its fields, so what gets stored is decided by the table class.
            Tab_Arena.Init.GetData(testBack);
            CG_MsgData("Data_Buffer", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_Arena".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_Buffer
    public static void GC_MsgData_Buffer(ProtoMsg.Data_BufferBack testBack)
    {
        if (testBack != null)
        {
            Tab_Buffer.Init.GetData(testBack);
            CG_MsgData("Data_CameraEffect", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_Buffer".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_CameraEffect
    public static void GC_MsgData_CameraEffect(ProtoMsg.Data_CameraEffectBack testBack)
    {
        if (testBack != null)
        {
            Tab_CameraEffect.Init.GetData(testBack);
            CG_MsgData("Data_Chapter", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_CameraEffect".ToString() + "服务器获取数据为null！！！！！！！！！！！");

    }

    // Data_Chapter
    public static void GC_MsgData_Chapter(ProtoMsg.Data_ChapterBack testBack)
    {
        if (testBack != null)
        {
            Tab_Chapter.Init.GetData(testBack);
            CG_MsgData("Data_Dialogue", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_Chapter".ToString() + "服务器获取数据为null！！！！！！！！！！！");

    }

    // Data_Dialogue
    public static void GC_MsgData_Dialogue(ProtoMsg.Data_DialogueBack testBack)
    {
        if (testBack != null)
        {
            Tab_Dialogue.Init.GetData(testBack);
            CG_MsgData("Data_DropGroup", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_Dialogue".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_DropGroup
    public static void GC_MsgData_DropGroup(ProtoMsg.Data_DropGroupBack testBack)
    {
        if (testBack != null)
        {
            // The null-reply log text repeats the opcode name, so it can be matched against the
            // request line logged by CG_MsgData to see which reply came back empty.
            Tab_DropGroup.Init.GetData(testBack);
            CG_MsgData("Data_Draw", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_DropGroup".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_Draw
    public static void GC_MsgData_Draw(ProtoMsg.Data_DrawBack testBack)
    {
        if (testBack != null)
        {
            // The store class here is Table_Draw, with the longer prefix, unlike the Tab_ classes
            // most handlers use; a rename must follow the class as it is named.
            Table_Draw.Init.GetData(testBack);
            CG_MsgData("Data_DynamicTextEffect", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_Draw".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_DynamicTextEffect
    public static void GC_MsgData_DynamicTextEffect(ProtoMsg.Data_DynamicTextEffectBack testBack)
    {
        if (testBack != null)
        {
            Tab_DynamicTextEffect.Init.GetData(testBack);
            CG_MsgData("Data_EffectOperater", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_DynamicTextEffect".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_EffectOperater
    public static void GC_MsgData_EffectOperater(ProtoMsg.Data_EffectOperaterBack testBack)
    {
        if (testBack != null)
        {
            Tab_EffectOperater.Init.GetData(testBack);
            // If the log ends at the request line for "Data_EffectSequence", that reply either
            // came back null, which adds an error line, or never reached
            // GC_MsgData_EffectSequence.
            CG_MsgData("Data_EffectSequence", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_EffectOperater".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_EffectSequence
    public static void GC_MsgData_EffectSequence(ProtoMsg.Data_EffectSequenceBack testBack)
    {
        if (testBack != null)
        {
            Tab_EffectSequence.Init.GetData(testBack);
            CG_MsgData("Data_ExchangeRate", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_EffectSequence".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_ExchangeRate
    public static void GC_MsgData_ExchangeRate(ProtoMsg.Data_ExchangeRateBack testBack)
    {
        if (testBack != null)
        {
            Tab_ExchangeRate.Init.GetData(testBack);
            // If the Data_ExchangeRate reply is null, this request for Data_Fog is never made.
            // Tab_Fog, Tab_FogGroup and every table after them are then not filled by this chain.
            CG_MsgData("Data_Fog", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_ExchangeRate".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_Fog
    public static void GC_MsgData_Fog(ProtoMsg.Data_FogBack testBack)
    {
        if (testBack != null)
        {
            Tab_Fog.Init.GetData(testBack);
            // Fog and FogGroup load back to back; the group table is requested only after Tab_Fog
            // has received its data.
            CG_MsgData("Data_FogGroup", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_Fog".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_FogGroup
    public static void GC_MsgData_FogGroup(ProtoMsg.Data_FogGroupBack testBack)
    {
        if (testBack != null)
        {
            Tab_FogGroup.Init.GetData(testBack);
            CG_MsgData("Data_FunctionResist", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_FogGroup".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_FunctionResist
    public static void GC_MsgData_FunctionResist(ProtoMsg.Data_FunctionResistBack testBack)
    {
        if (testBack != null)
        {
            Tab_FunctionResist.Init.GetData(testBack);
            // Within one run, at most one table request from this chain is outstanding, because
            // each next request is sent only from the previous reply's handler.
            CG_MsgData("Data_GameConfig", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_FunctionResist".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_GameConfig
    public static void GC_MsgData_GameConfig(ProtoMsg.Data_GameConfigBack testBack)
    {
        if (testBack != null)
        {
            Tab_GameConfig.Init.GetData(testBack);
            CG_MsgData("Data_Gate", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_GameConfig".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_Gate
    public static void GC_MsgData_Gate(ProtoMsg.Data_GateBack testBack)
    {
        if (testBack != null)
        {
            Tab_Gate.Init.GetData(testBack);
            CG_MsgData("Data_Gift", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_Gate".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_Gift
    public static void GC_MsgData_Gift(ProtoMsg.Data_GiftBack testBack)
    {
        if (testBack != null)
        {
            // Another Table_ prefix: Table_Gift, not a Tab_ class, receives this reply.
            Table_Gift.Init.GetData(testBack);
            CG_MsgData("Data_Icon", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_Gift".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_Icon
    public static void GC_MsgData_Icon(ProtoMsg.Data_IconBack testBack)
    {
        if (testBack != null)
        {
            Tab_Icon.Init.GetData(testBack);
            CG_MsgData("Data_Item", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_Icon".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_Item
    public static void GC_MsgData_Item(ProtoMsg.Data_ItemBack testBack)
    {
        if (testBack != null)
        {
            Tab_Item.Init.GetData(testBack);
            CG_MsgData("Data_ItemBook", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_Item".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_ItemBook
    public static void GC_MsgData_ItemBook(ProtoMsg.Data_ItemBookBack testBack)
    {
        if (testBack != null)
        {
            Tab_ItemBook.Init.GetData(testBack);
            CG_MsgData("Data_ItemGroup", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_ItemBook".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_ItemGroup
    public static void GC_MsgData_ItemGroup(ProtoMsg.Data_ItemGroupBack testBack)
    {
        if (testBack != null)
        {
            Tab_ItemGroup.Init.GetData(testBack);
            CG_MsgData("Data_Languages", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_ItemGroup".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_Languages
    public static void GC_MsgData_Languages(ProtoMsg.Data_LanguagesBack testBack)
    {
        if (testBack != null)
        {
            Tab_Languages.Init.GetData(testBack);
            CG_MsgData("Data_MaterialSet", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_Languages".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_MaterialSet
    public static void GC_MsgData_MaterialSet(ProtoMsg.Data_MaterialSetBack testBack)
    {
        if (testBack != null)
        {
            Tab_MaterialSet.Init.GetData(testBack);
            CG_MsgData("Data_Missile", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_MaterialSet".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_Missile
    public static void GC_MsgData_MissileBack(ProtoMsg.Data_MissileBack testBack)
    {
        // This handler's name ends in Back, unlike its neighbours, while the opcode it follows and
        // its log text say Data_Missile; find it by its message type Data_MissileBack.
        if (testBack != null)
        {
            Tab_Missile.Init.GetData(testBack);
            CG_MsgData("Data_NpcSkillItemTemplate", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_Missile".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_NpcSkillItemTemplate
    public static void GC_MsgData_NpcSkillItemTemplate(ProtoMsg.Data_NpcSkillItemTemplateBack testBack)
    {
        if (testBack != null)
        {
            Tab_NpcSkillItemTemplate.Init.GetData(testBack);
            // From here through PlayerUnitAttribute the chain loads the unit and team tables in a
            // row. A null at any of them leaves the rest, and all later tables, unfilled by this
            // chain.
            CG_MsgData("Data_NpcTeam", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_NpcSkillItemTemplate".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_NpcTeam
    public static void GC_MsgData_NpcTeam(ProtoMsg.Data_NpcTeamBack testBack)
    {
        if (testBack != null)
        {
            Tab_NpcTeam.Init.GetData(testBack);
            CG_MsgData("Data_NpcUnitAttribute", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_NpcTeam".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_NpcUnitAttribute
    public static void GC_MsgData_NpcUnitAttribute(ProtoMsg.Data_NpcUnitAttributeBack testBack)
    {
        if (testBack != null)
        {
            Tab_NpcUnitAttribute.Init.GetData(testBack);
            CG_MsgData("Data_PlayerUnitAttribute", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_NpcUnitAttribute".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_PlayerUnitAttribute
    public static void GC_MsgData_PlayerUnitAttribute(ProtoMsg.Data_PlayerUnitAttributeBack testBack)
    {
        if (testBack != null)
        {
            Tab_PlayerUnitAttribute.Init.GetData(testBack);
            // PowerLevelData is requested only after both unit attribute tables are stored.
            CG_MsgData("Data_PowerLevelData", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_PlayerUnitAttribute".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_PowerLevelData
    public static void GC_MsgData_PowerLevelData(ProtoMsg.Data_PowerLevelDataBack testBack)
    {
        if (testBack != null)
        {
            Tab_PowerLevelData.Init.GetData(testBack);
            CG_MsgData("Data_PowerUpBox", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_PowerLevelData".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_PowerUpBox
    public static void GC_MsgData_PowerUpBox(ProtoMsg.Data_PowerUpBoxBack testBack)
    {
        if (testBack != null)
        {
            Tab_PowerUpBox.Init.GetData(testBack);
            // These opcode strings are not checked by the compiler; a misspelt one still compiles
            // and is sent as written.
            CG_MsgData("Data_PrefabEffectChange", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_PowerUpBox".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_PrefabEffectChange
    public static void GC_MsgData_PrefabEffectChange(ProtoMsg.Data_PrefabEffectChangeBack testBack)
    {
        if (testBack != null)
        {
            Tab_PrefabEffectChange.Init.GetData(testBack);
            CG_MsgData("Data_Privilege", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_PrefabEffectChange".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_Privilege
    public static void GC_MsgData_Privilege(ProtoMsg.Data_PrivilegeBack testBack)
    {
        if (testBack != null)
        {
            Tab_Privilege.Init.GetData(testBack);
            // The opcode string is "Data_music" with a lowercase m, the same spelling as the
            // Data_musicBack type, while the handler taking that type is named GC_MsgData_Music;
            // keep the string exactly as written.
            CG_MsgData("Data_music", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_Privilege".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_music
    public static void GC_MsgData_Music(ProtoMsg.Data_musicBack testBack)
    {
        if (testBack != null)
        {
            // Table_music is the store class for this reply, again with the Table_ prefix.
            Table_music.Init.GetData(testBack);
            CG_MsgData("Data_RefreshDevice", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_music".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_RefreshDevice
    public static void GC_MsgData_RefreshDevice(ProtoMsg.Data_RefreshDeviceBack testBack)
    {
        if (testBack != null)
        {
            Tab_RefreshDevice.Init.GetData(testBack);
            CG_MsgData("Data_RegionEvent", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_RefreshDevice".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_RegionEvent
    public static void GC_MsgData_RegionEvent(ProtoMsg.Data_RegionEventBack testBack)
    {
        if (testBack != null)
        {
            Tab_RegionEvent.Init.GetData(testBack);
            // RegionEvent, RegionEventList and RegionEventSetting are stored in that order, each
            // request sent from the handler of the one before.
            CG_MsgData("Data_RegionEventList", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_RegionEvent".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_RegionEventList
    public static void GC_MsgData_RegionEventList(ProtoMsg.Data_RegionEventListBack testBack)
    {
        if (testBack != null)
        {
            Tab_RegionEventList.Init.GetData(testBack);
            CG_MsgData("Data_RegionEventSetting", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_RegionEventList".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_RegionEventSetting
    public static void GC_MsgData_RegionEventSetting(ProtoMsg.Data_RegionEventSettingBack testBack)
    {
        if (testBack != null)
        {
            Tab_RegionEventSetting.Init.GetData(testBack);
            CG_MsgData("Data_ResourcesProduction", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_RegionEventSetting".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_ResourcesProduction
    public static void GC_MsgData_ResourcesProduction(ProtoMsg.Data_ResourcesProductionBack testBack)
    {
        if (testBack != null)
        {
            Tab_ResourcesProduction.Init.GetData(testBack);
            // GetnullData is evaluated at each call, so the body is reset to 2 right before each
            // send, even though it is the same object the previous step used.
            CG_MsgData("Data_ResourcesSetting", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_ResourcesProduction".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_ResourcesSetting
    public static void GC_MsgData_ResourcesSetting(ProtoMsg.Data_ResourcesSettingBack testBack)
    {
        if (testBack != null)
        {
            Tab_ResourcesSetting.Init.GetData(testBack);
            CG_MsgData("Data_SceneEffect", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_ResourcesSetting".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_SceneEffect
    public static void GC_MsgData_SceneEffect(ProtoMsg.Data_SceneEffectBack testBack)
    {
        if (testBack != null)
        {
            Tab_SceneEffect.Init.GetData(testBack);
            // SceneEffect ends this run of tables; Shop and ShopItem follow, then the skill tables
            // starting at Data_Skill.
            CG_MsgData("Data_Shop", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_SceneEffect".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_Shop
    public static void GC_MsgData_Shop(ProtoMsg.Data_ShopBack testBack)
    {
        if (testBack != null)
        {
            Tab_Shop.Init.GetData(testBack);
            CG_MsgData("Data_ShopItem", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_Shop".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_ShopItem
    public static void GC_MsgData_ShopItem(ProtoMsg.Data_ShopItemBack testBack)
    {
        if (testBack != null)
        {
            Tab_ShopItem.Init.GetData(testBack);
            CG_MsgData("Data_Skill", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_ShopItem".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_Skill
    public static void GC_MsgData_Skill(ProtoMsg.Data_SkillBack testBack)
    {
        if (testBack != null)
        {
            Tab_Skill.Init.GetData(testBack);
            CG_MsgData("Data_SkillAction", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_Skill".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_SkillAction
    public static void GC_MsgData_SkillAction(ProtoMsg.Data_SkillActionBack testBack)
    {
        if (testBack != null)
        {
            Tab_SkillAction.Init.GetData(testBack);
            CG_MsgData("Data_SkillBehavior", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_SkillAction".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_SkillBehavior
    public static void GC_MsgData_SkillBehavior(ProtoMsg.Data_SkillBehaviorBack testBack)
    {
        if (testBack != null)
        {
            Tab_SkillBehavior.Init.GetData(testBack);
            // To move a table elsewhere in the chain, change three strings: the one in its old
            // predecessor, the one in its new predecessor and its own.
            CG_MsgData("Data_SkillBehaviorLvUp", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_SkillBehavior".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_SkillBehaviorLvUp
    public static void GC_MsgData_SkillBehaviorLvUp(ProtoMsg.Data_SkillBehaviorLvUpBack testBack)
    {
        if (testBack != null)
        {
            Tab_SkillBehaviorLvUp.Init.GetData(testBack);
            CG_MsgData("Data_SkillBehaviorPara", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_SkillBehaviorLvUp".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_SkillBehaviorPara
    public static void GC_MsgData_SkillBehaviorPara(ProtoMsg.Data_SkillBehaviorParaBack testBack)
    {
        if (testBack != null)
        {
            Tab_SkillBehaviorPara.Init.GetData(testBack);
            // The opcode is spelt "Data_SkillCommond", as is the type Data_SkillCommondBack; the
            // string must keep that spelling.
            CG_MsgData("Data_SkillCommond", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_SkillBehaviorPara".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_SkillCommond
    public static void GC_MsgData_SkillCommond(ProtoMsg.Data_SkillCommondBack testBack)
    {
        if (testBack != null)
        {
            Tab_SkillCommond.Init.GetData(testBack);
            CG_MsgData("Data_SkillDamp", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_SkillCommond".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_SkillDamp
    public static void GC_MsgData_SkillDamp(ProtoMsg.Data_SkillDampBack testBack)
    {
        if (testBack != null)
        {
            Tab_SkillDamp.Init.GetData(testBack);
            CG_MsgData("Data_SkillDekaron", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_SkillDamp".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_SkillDekaron
    public static void GC_MsgData_SkillDekaron(ProtoMsg.Data_SkillDekaronBack testBack)
    {
        if (testBack != null)
        {
            Tab_SkillDekaron.Init.GetData(testBack);
            CG_MsgData("Data_SkillEvent", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_SkillDekaron".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_SkillEvent
    public static void GC_MsgData_SkillEvent(ProtoMsg.Data_SkillEventBack testBack)
    {
        if (testBack != null)
        {
            Tab_SkillEvent.Init.GetData(testBack);
            CG_MsgData("Data_SkillShape", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_SkillEvent".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_SkillShape
    public static void GC_MsgData_SkillShape(ProtoMsg.Data_SkillShapeBack testBack)
    {
        if (testBack != null)
        {
            Tab_SkillShape.Init.GetData(testBack);
            // After SkillShape the chain leaves the skill tables for SpecialGate, UIRoot,
            // UnitTemplate, Vip and the three weather tables, the last stretch before player data
            // is requested.
            CG_MsgData("Data_SpecialGate", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_SkillShape".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_SpecialGate
    public static void GC_MsgData_SpecialGate(ProtoMsg.Data_SpecialGateBack testBack)
    {
        if (testBack != null)
        {
            Tab_SpecialGate.Init.GetData(testBack);
            CG_MsgData("Data_UIRoot", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_SpecialGate".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_UIRoot
    public static void GC_MsgData_UIRoot(ProtoMsg.Data_UIRootBack testBack)
    {
        if (testBack != null)
        {
            Tab_UIRoot.Init.GetData(testBack);
            CG_MsgData("Data_UnitTemplate", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_UIRoot".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_UnitTemplate
    public static void GC_MsgData_UnitTemplate(ProtoMsg.Data_UnitTemplateBack testBack)
    {
        if (testBack != null)
        {
            Tab_UnitTemplate.Init.GetData(testBack);
            CG_MsgData("Data_Vip", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_UnitTemplate".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_Vip
    public static void GC_MsgData_Vip(ProtoMsg.Data_VipBack testBack)
    {
        if (testBack != null)
        {
            Tab_Vip.Init.GetData(testBack);
            CG_MsgData("Data_WeatherDefine", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_Vip".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_WeatherDefine
    public static void GC_MsgData_WeatherDefine(ProtoMsg.Data_WeatherDefineBack testBack)
    {
        if (testBack != null)
        {
            Tab_WeatherDefine.Init.GetData(testBack);
            // The weather tables load last, in the order Define, Group, Sequence, and only the
            // Sequence handler changes course.
            CG_MsgData("Data_WeatherGroup", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_WeatherDefine".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_WeatherGroup
    public static void GC_MsgData_WeatherGroup(ProtoMsg.Data_WeatherGroupBack testBack)
    {
        if (testBack != null)
        {
            Tab_WeatherGroup.Init.GetData(testBack);
            // This requests the last table; its handler, not this one, starts the player-data
            // load.
            CG_MsgData("Data_WeatherSequence", GetnullData());
        }
        else
            Debug.Log("Error:" + "Data_WeatherGroup".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    //Data_WeatherSequence
    public static void GC_MsgData_WeatherSequence(ProtoMsg.Data_WeatherSequenceBack testBack)
    {
        if (testBack != null)
        {
            // WeatherSequence is the last table; instead of another CG_MsgData call, this handler
            // starts the player-data load.
            Tab_WeatherSequence.Init.GetData(testBack);
            // The player-data request gets the same shared body, reset to data 2, as every table
            // request.
            PlayerDataHundler.CG_Msg_PlayerData(GetnullData());

            // Logged after the request call returns, so it marks that the player-data request was
            // issued, not that player data arrived; a null reply for this table leaves the line
            // unprinted.
            Debug.Log("-------------------静态数据加载成功！正在加载动态数据---------------------------");
        }
        else
            Debug.Log("Error:" + "Data_WeatherSequence".ToString() + "服务器获取数据为null！！！！！！！！！！！");
    }

    #endregion

    /// <summary>
    /// Sends the same player-data request as the end of the table chain, without loading any table.
    /// Calling it while the chain is running and reaches its end means two player-data requests are
    /// sent.
    /// </summary>
    public static void LoadDynamicPlayerData()
    {
        // The body comes from GetnullData, so this request also carries data 2 on the shared
        // object.
        PlayerDataHundler.CG_Msg_PlayerData(GetnullData());
    }
}
