/*
 * Routes each incoming network reply to the code that handles it, choosing by the reply's command
 * name. AnalyticalMsg receives the command string and a MemoryStream that holds the message body.
 * It picks the message type that belongs to that command, decodes the body with the serializer
 * held by NetMgr.inst, and passes the object to one static method on a handler class. The handler
 * classes cover heartbeat, save data, design tables, player data, characters, GM commands, draws
 * and gate flow. The class keeps no state of its own, and a command it does not know is reported
 * to NetTestMgr.inst instead of being decoded.
 */
using ProtoBuf;
using ProtoMsg;

/// <summary>
/// A static dispatcher with no fields. Each call reads NetMgr.inst.serializer at the moment a
/// message arrives, so NetMgr.inst and its serializer must exist before the first call, and
/// NetTestMgr.inst must exist before an unknown command arrives. To support a new command, add a
/// case here that names the message type and the handler method. Nothing else in this class needs
/// to change.
/// </summary>
public class MsgMgr
{
    #region 翻译网络数据
    /// <summary>
    /// 翻译网络数据
    /// </summary>
    /// <param name="cmd"></param>
    /// <param name="memStream"></param>
    public static void AnalyticalMsg(string cmd, System.IO.MemoryStream memStream)
    {
        // String switch cases match exactly and case-sensitively, so "Upload" would not reach the
        // "upload" case. A null cmd matches no label and falls to default. The stream is read as
        // it is and is neither rewound nor disposed here, so the caller keeps ownership of it and
        // must position it at the start of the body. All case sections share one local-variable
        // scope, which is why each local below has its own name (nd, ndd, nddd, nd1 and so on).
        switch (cmd)
        {
            /****************************测试数据****************************/
            case "FirstTest":
                // The decode pattern used by every case: the typeof argument picks the type to
                // build, the second argument passes no existing object, and the "as" cast gives
                // null instead of throwing if the result is some other type. This method has no
                // try/catch, so a body that cannot be decoded throws out of AnalyticalMsg to its
                // caller, and the handler is not called.
                FirstTestBack firstTestBack = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(FirstTestBack)) as FirstTestBack;
                // The handler gets whatever the decode produced and may receive null. Any checks
                // on the content are left to the handler.
                MsgTestHundler.GC_MsgTest(firstTestBack);
                break;

            /****************************心跳****************************/
            case "Connect":
                // Connect, Heartbeat and Offline all decode the body as NullData_, the type also
                // used for replies that only confirm an action. Each command still has its own
                // handler. The body is decoded before the handler runs, so a bad body throws here.
                NullData_ nd = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(NullData_)) as NullData_;
                HeartHundler.GC_Connect(nd);
                break;
            // This case is named ndd only because nd is already declared in the shared switch
            // scope. Reusing nd would not compile.
            case "Heartbeat":
                NullData_ ndd = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(NullData_)) as NullData_;
                HeartHundler.GC_Heartbeat(ndd);
                break;
            // The same shared-scope rule applies, giving the name nddd.
            case "Offline":
                NullData_ nddd = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(NullData_)) as NullData_;
                HeartHundler.GC_Offline(nddd);
                break;
            /****************************保存存档****************************/
            case "upload":
                // "upload" and "uploadforce" both decode NullData_ but call different methods:
                // GC_MsgSaveData here and GC_MsgSaveDataFroce below. The command name alone
                // decides which runs.
                NullData_ nd1 = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(NullData_)) as NullData_;
                MsgSaveDataHundler.GC_MsgSaveData(nd1);
                break;
            // Among the save-data commands, only "getrecord" decodes a SaveData_ body. That object
            // is what GC_MsgGetData receives.
            case "getrecord":
                SaveData_ saveData_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(SaveData_)) as SaveData_;
                MsgSaveDataHundler.GC_MsgGetData(saveData_);
                break;
            // This decodes the same NullData_ type as "upload"; it is kept apart so that
            // MsgSaveDataHundler can treat the forced path differently.
            case "uploadforce":
                NullData_ nd2 = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(NullData_)) as NullData_;
                MsgSaveDataHundler.GC_MsgSaveDataFroce(nd2);
                break;
            // "getversion" decodes a VersionData_ body and hands it to GC_MsgGetVersions on the
            // same save-data handler.
            case "getversion":
                VersionData_ versionData_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(VersionData_)) as VersionData_;
                MsgSaveDataHundler.GC_MsgGetVersions(versionData_);
                break;
            /****************************策划数据****************************/

            //单个协议
            case "Data_All":
                // "Data_All" decodes one Data_All object that goes to GC_MsgDataAll. The cases
                // after it each decode a single table type.
                Data_All data_All = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_All)) as Data_All;
                Data_Hundler.GC_MsgDataAll(data_All);
                break;
            //单个协议
            case "Data_AI":;
                // Each design-table case follows one pattern. The command Data_X decodes
                // Data_XBack and calls Data_Hundler.GC_MsgData_X. For example, "Data_Fog" decodes
                // Data_FogBack and calls GC_MsgData_Fog. The stray semicolon after each of these
                // labels is an empty statement and changes nothing.
                Data_AIBack data_AI = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_AIBack)) as Data_AIBack;
                Data_Hundler.GC_MsgData_AI(data_AI);
                break;
            //单个协议
            case "Data_AIData":;
                Data_AIDataBack data_AIData = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_AIDataBack)) as Data_AIDataBack;
                Data_Hundler.GC_MsgData_AIData(data_AIData);
                break;
            //单个协议
            case "Data_AnimationEffect":;
                // Effect-related tables (animation, camera, text, operator, sequence) each have
                // their own command, type and handler method. Nothing here combines them.
                Data_AnimationEffectBack data_AnimationEffect = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_AnimationEffectBack)) as Data_AnimationEffectBack;
                Data_Hundler.GC_MsgData_AnimationEffect(data_AnimationEffect);
                break;
            //单个协议
            case "Data_Arena":;
                Data_ArenaBack data_Arena = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_ArenaBack)) as Data_ArenaBack;
                Data_Hundler.GC_MsgData_Arena(data_Arena);
                break;
            //单个协议
            case "Data_Buffer":;
                Data_BufferBack data_Buffer = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_BufferBack)) as Data_BufferBack;
                Data_Hundler.GC_MsgData_Buffer(data_Buffer);
                break;
            //单个协议
            case "Data_CameraEffect":;
                Data_CameraEffectBack data_CameraEffect = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_CameraEffectBack)) as Data_CameraEffectBack;
                Data_Hundler.GC_MsgData_CameraEffect(data_CameraEffect);
                break;
            //单个协议
            case "Data_Chapter":;
                Data_ChapterBack data_Chapter = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_ChapterBack)) as Data_ChapterBack;
                Data_Hundler.GC_MsgData_Chapter(data_Chapter);
                break;
            //单个协议
            case "Data_Dialogue":;
                Data_DialogueBack data_Dialogue = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_DialogueBack)) as Data_DialogueBack;
                Data_Hundler.GC_MsgData_Dialogue(data_Dialogue);
                break;
            //单个协议
            case "Data_Draw":;
                // "Data_Draw" carries the draw table. It differs from the "DrawRequest" command
                // further down, which returns a draw result to MsgDrawHundler.
                Data_DrawBack data_Draw = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_DrawBack)) as Data_DrawBack;
                Data_Hundler.GC_MsgData_Draw(data_Draw);
                break;
            //单个协议
            case "Data_DropGroup":;
                Data_DropGroupBack data_DropGroup = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_DropGroupBack)) as Data_DropGroupBack;
                Data_Hundler.GC_MsgData_DropGroup(data_DropGroup);
                break;
            //单个协议
            case "Data_DynamicTextEffect":;
                Data_DynamicTextEffectBack data_DynamicTextEffect = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_DynamicTextEffectBack)) as Data_DynamicTextEffectBack;
                Data_Hundler.GC_MsgData_DynamicTextEffect(data_DynamicTextEffect);
                break;
            //单个协议
            case "Data_EffectOperater":;
                Data_EffectOperaterBack data_EffectOperater = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_EffectOperaterBack)) as Data_EffectOperaterBack;
                Data_Hundler.GC_MsgData_EffectOperater(data_EffectOperater);
                break;
            //单个协议
            case "Data_EffectSequence":;
                Data_EffectSequenceBack data_EffectSequence = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_EffectSequenceBack)) as Data_EffectSequenceBack;
                Data_Hundler.GC_MsgData_EffectSequence(data_EffectSequence);
                break;
            //单个协议
            case "Data_ExchangeRate":;
                Data_ExchangeRateBack data_ExchangeRate = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_ExchangeRateBack)) as Data_ExchangeRateBack;
                Data_Hundler.GC_MsgData_ExchangeRate(data_ExchangeRate);
                break;
            //单个协议
            case "Data_Fog":;
                Data_FogBack data_Fog = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_FogBack)) as Data_FogBack;
                Data_Hundler.GC_MsgData_Fog(data_Fog);
                break;
            //单个协议
            case "Data_FogGroup":;
                Data_FogGroupBack data_FogGroup = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_FogGroupBack)) as Data_FogGroupBack;
                Data_Hundler.GC_MsgData_FogGroup(data_FogGroup);
                break;
            //单个协议
            case "Data_FunctionResist":;
                Data_FunctionResistBack data_FunctionResist = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_FunctionResistBack)) as Data_FunctionResistBack;
                Data_Hundler.GC_MsgData_FunctionResist(data_FunctionResist);
                break;
            //单个协议
            case "Data_GameConfig":;
                // "Data_GameConfig" follows the same pattern, decoding Data_GameConfigBack and
                // calling GC_MsgData_GameConfig.
                Data_GameConfigBack data_GameConfig = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_GameConfigBack)) as Data_GameConfigBack;
                Data_Hundler.GC_MsgData_GameConfig(data_GameConfig);
                break;
            //单个协议
            case "Data_Gate":;
                Data_GateBack data_Gate = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_GateBack)) as Data_GateBack;
                Data_Hundler.GC_MsgData_Gate(data_Gate);
                break;
            //单个协议
            case "Data_Gift":;
                Data_GiftBack data_Gift = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_GiftBack)) as Data_GiftBack;
                Data_Hundler.GC_MsgData_Gift(data_Gift);
                break;
            //单个协议
            case "Data_Icon":;
                Data_IconBack data_Icon = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_IconBack)) as Data_IconBack;
                Data_Hundler.GC_MsgData_Icon(data_Icon);
                break;
            //单个协议
            case "Data_Item":;
                // "Data_Item", "Data_ItemBook" and "Data_ItemGroup" are separate commands. A
                // sender must use the exact full name, because a string switch does not match on a
                // prefix.
                Data_ItemBack data_Item = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_ItemBack)) as Data_ItemBack;
                Data_Hundler.GC_MsgData_Item(data_Item);
                break;
            //单个协议
            case "Data_ItemBook":;
                Data_ItemBookBack data_ItemBook = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_ItemBookBack)) as Data_ItemBookBack;
                Data_Hundler.GC_MsgData_ItemBook(data_ItemBook);
                break;
            //单个协议
            case "Data_ItemGroup":;
                Data_ItemGroupBack data_ItemGroup = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_ItemGroupBack)) as Data_ItemGroupBack;
                Data_Hundler.GC_MsgData_ItemGroup(data_ItemGroup);
                break;
            //单个协议
            case "Data_Languages":;
                Data_LanguagesBack data_Languages = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_LanguagesBack)) as Data_LanguagesBack;
                Data_Hundler.GC_MsgData_Languages(data_Languages);
                break;
            //单个协议
            case "Data_MaterialSet":;
                Data_MaterialSetBack data_MaterialSet = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_MaterialSetBack)) as Data_MaterialSetBack;
                Data_Hundler.GC_MsgData_MaterialSet(data_MaterialSet);
                break;
            //单个协议
            case "Data_Missile":;
                // This case breaks the naming pattern: the handler is GC_MsgData_MissileBack
                // rather than GC_MsgData_Missile, so a search for the usual form will not find it.
                Data_MissileBack data_Missile = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_MissileBack)) as Data_MissileBack;
                Data_Hundler.GC_MsgData_MissileBack(data_Missile);
                break;
            //单个协议
            case "Data_music":;
                // The label "Data_music" has a lowercase m, while its handler is GC_MsgData_Music.
                // A sender that spells it "Data_Music" would fall to default.
                Data_musicBack data_music = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_musicBack)) as Data_musicBack;
                Data_Hundler.GC_MsgData_Music(data_music);
                break;
            //单个协议
            case "Data_NpcSkillItemTemplate":;
                Data_NpcSkillItemTemplateBack data_NpcSkillItemTemplate = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_NpcSkillItemTemplateBack)) as Data_NpcSkillItemTemplateBack;
                Data_Hundler.GC_MsgData_NpcSkillItemTemplate(data_NpcSkillItemTemplate);
                break;
            //单个协议
            case "Data_NpcTeam":;
                Data_NpcTeamBack data_NpcTeam = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_NpcTeamBack)) as Data_NpcTeamBack;
                Data_Hundler.GC_MsgData_NpcTeam(data_NpcTeam);
                break;
            //单个协议
            case "Data_NpcUnitAttribute":;
                Data_NpcUnitAttributeBack data_NpcUnitAttribute = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_NpcUnitAttributeBack)) as Data_NpcUnitAttributeBack;
                Data_Hundler.GC_MsgData_NpcUnitAttribute(data_NpcUnitAttribute);
                break;
            //单个协议
            case "Data_PlayerUnitAttribute":;
                Data_PlayerUnitAttributeBack data_PlayerUnitAttribute = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_PlayerUnitAttributeBack)) as Data_PlayerUnitAttributeBack;
                Data_Hundler.GC_MsgData_PlayerUnitAttribute(data_PlayerUnitAttribute);
                break;
            //单个协议
            case "Data_PowerLevelData":;
                Data_PowerLevelDataBack data_PowerLevelData = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_PowerLevelDataBack)) as Data_PowerLevelDataBack;
                Data_Hundler.GC_MsgData_PowerLevelData(data_PowerLevelData);
                break;
            //单个协议
            case "Data_PowerUpBox":;
                Data_PowerUpBoxBack data_PowerUpBox = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_PowerUpBoxBack)) as Data_PowerUpBoxBack;
                Data_Hundler.GC_MsgData_PowerUpBox(data_PowerUpBox);
                break;
            //单个协议
            case "Data_PrefabEffectChange":;
                Data_PrefabEffectChangeBack data_PrefabEffectChange = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_PrefabEffectChangeBack)) as Data_PrefabEffectChangeBack;
                Data_Hundler.GC_MsgData_PrefabEffectChange(data_PrefabEffectChange);
                break;
            //单个协议
            case "Data_Privilege":;
                Data_PrivilegeBack data_Privilege = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_PrivilegeBack)) as Data_PrivilegeBack;
                Data_Hundler.GC_MsgData_Privilege(data_Privilege);
                break;
            //单个协议
            case "Data_RefreshDevice":;
                Data_RefreshDeviceBack data_RefreshDevice = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_RefreshDeviceBack)) as Data_RefreshDeviceBack;
                Data_Hundler.GC_MsgData_RefreshDevice(data_RefreshDevice);
                break;
            //单个协议
            case "Data_RegionEvent":;
                Data_RegionEventBack data_RegionEvent = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_RegionEventBack)) as Data_RegionEventBack;
                Data_Hundler.GC_MsgData_RegionEvent(data_RegionEvent);
                break;
            //单个协议
            case "Data_RegionEventList":;
                // "Data_RegionEvent", "Data_RegionEventList" and "Data_RegionEventSetting" each
                // decode their own Back type, even though the names overlap.
                Data_RegionEventListBack data_RegionEventList = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_RegionEventListBack)) as Data_RegionEventListBack;
                Data_Hundler.GC_MsgData_RegionEventList(data_RegionEventList);
                break;
            //单个协议
            case "Data_RegionEventSetting":;
                Data_RegionEventSettingBack data_RegionEventSetting = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_RegionEventSettingBack)) as Data_RegionEventSettingBack;
                Data_Hundler.GC_MsgData_RegionEventSetting(data_RegionEventSetting);
                break;
            //单个协议
            case "Data_ResourcesProduction":;
                Data_ResourcesProductionBack data_ResourcesProduction = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_ResourcesProductionBack)) as Data_ResourcesProductionBack;
                Data_Hundler.GC_MsgData_ResourcesProduction(data_ResourcesProduction);
                break;
            //单个协议
            case "Data_ResourcesSetting":;
                Data_ResourcesSettingBack data_ResourcesSetting = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_ResourcesSettingBack)) as Data_ResourcesSettingBack;
                Data_Hundler.GC_MsgData_ResourcesSetting(data_ResourcesSetting);
                break;
            //单个协议
            case "Data_SceneEffect":;
                Data_SceneEffectBack data_SceneEffect = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_SceneEffectBack)) as Data_SceneEffectBack;
                Data_Hundler.GC_MsgData_SceneEffect(data_SceneEffect);
                break;
            //单个协议
            case "Data_Shop":;
                Data_ShopBack data_Shop = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_ShopBack)) as Data_ShopBack;
                Data_Hundler.GC_MsgData_Shop(data_Shop);
                break;
            //单个协议
            case "Data_ShopItem":;
                Data_ShopItemBack data_ShopItem = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_ShopItemBack)) as Data_ShopItemBack;
                Data_Hundler.GC_MsgData_ShopItem(data_ShopItem);
                break;
            //单个协议
            case "Data_Skill":;
                Data_SkillBack data_Skill = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_SkillBack)) as Data_SkillBack;
                Data_Hundler.GC_MsgData_Skill(data_Skill);
                break;
            //单个协议
            case "Data_SkillAction":;
                Data_SkillActionBack data_SkillAction = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_SkillActionBack)) as Data_SkillActionBack;
                Data_Hundler.GC_MsgData_SkillAction(data_SkillAction);
                break;
            //单个协议
            case "Data_SkillBehavior":;
                // "Data_SkillBehavior", "Data_SkillBehaviorLvUp" and "Data_SkillBehaviorPara" are
                // distinct labels with distinct types and handlers. The spelling "Commond" in the
                // next group is used by both the label and the type, so it must stay the same on
                // both sides.
                Data_SkillBehaviorBack data_SkillBehavior = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_SkillBehaviorBack)) as Data_SkillBehaviorBack;
                Data_Hundler.GC_MsgData_SkillBehavior(data_SkillBehavior);
                break;
            //单个协议
            case "Data_SkillBehaviorLvUp":;
                Data_SkillBehaviorLvUpBack data_SkillBehaviorLvUp = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_SkillBehaviorLvUpBack)) as Data_SkillBehaviorLvUpBack;
                Data_Hundler.GC_MsgData_SkillBehaviorLvUp(data_SkillBehaviorLvUp);
                break;
            //单个协议
            case "Data_SkillBehaviorPara":;
                Data_SkillBehaviorParaBack data_SkillBehaviorPara = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_SkillBehaviorParaBack)) as Data_SkillBehaviorParaBack;
                Data_Hundler.GC_MsgData_SkillBehaviorPara(data_SkillBehaviorPara);
                break;
            //单个协议
            case "Data_SkillCommond":;
                Data_SkillCommondBack data_SkillCommond = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_SkillCommondBack)) as Data_SkillCommondBack;
                Data_Hundler.GC_MsgData_SkillCommond(data_SkillCommond);
                break;
            //单个协议
            case "Data_SkillDamp":;
                Data_SkillDampBack data_SkillDamp = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_SkillDampBack)) as Data_SkillDampBack;
                Data_Hundler.GC_MsgData_SkillDamp(data_SkillDamp);
                break;
            //单个协议
            case "Data_SkillDekaron":;
                Data_SkillDekaronBack data_SkillDekaron = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_SkillDekaronBack)) as Data_SkillDekaronBack;
                Data_Hundler.GC_MsgData_SkillDekaron(data_SkillDekaron);
                break;
            //单个协议
            case "Data_SkillEvent":;
                Data_SkillEventBack data_SkillEvent = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_SkillEventBack)) as Data_SkillEventBack;
                Data_Hundler.GC_MsgData_SkillEvent(data_SkillEvent);
                break;
            //单个协议
            case "Data_SkillShape":;
                Data_SkillShapeBack data_SkillShape = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_SkillShapeBack)) as Data_SkillShapeBack;
                Data_Hundler.GC_MsgData_SkillShape(data_SkillShape);
                break;
            //单个协议
            case "Data_SpecialGate":;
                // The spelling "SpecialGate" here differs from the "PD_SepcialGate" player-data
                // case below. Each label must match the command the sender uses exactly.
                Data_SpecialGateBack data_SpecialGate = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_SpecialGateBack)) as Data_SpecialGateBack;
                Data_Hundler.GC_MsgData_SpecialGate(data_SpecialGate);
                break;
            //单个协议
            case "Data_UIRoot":;
                Data_UIRootBack data_UIRoot = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_UIRootBack)) as Data_UIRootBack;
                Data_Hundler.GC_MsgData_UIRoot(data_UIRoot);
                break;
            //单个协议
            case "Data_UnitTemplate":;
                Data_UnitTemplateBack data_UnitTemplate = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_UnitTemplateBack)) as Data_UnitTemplateBack;
                Data_Hundler.GC_MsgData_UnitTemplate(data_UnitTemplate);
                break;
            //单个协议
            case "Data_Vip":;
                Data_VipBack data_Vip = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_VipBack)) as Data_VipBack;
                Data_Hundler.GC_MsgData_Vip(data_Vip);
                break;
            //单个协议
            case "Data_WeatherDefine":;
                Data_WeatherDefineBack data_WeatherDefine = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_WeatherDefineBack)) as Data_WeatherDefineBack;
                Data_Hundler.GC_MsgData_WeatherDefine(data_WeatherDefine);
                break;
            //单个协议
            case "Data_WeatherGroup":;
                Data_WeatherGroupBack data_WeatherGroup = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_WeatherGroupBack)) as Data_WeatherGroupBack;
                Data_Hundler.GC_MsgData_WeatherGroup(data_WeatherGroup);
                break;
            //单个协议
            case "Data_WeatherSequence":;
                Data_WeatherSequenceBack data_WeatherSequence = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(Data_WeatherSequenceBack)) as Data_WeatherSequenceBack;
                Data_Hundler.GC_MsgData_WeatherSequence(data_WeatherSequence);
                break;
            /****************************玩家数据****************************/
            //单个协议
            case "PD_PlayerData":
                // Player-data commands carry a "PD_" prefix and all go to PlayerDataHundler. The
                // local here has the same name as its type, which C# allows, and the next line
                // uses it as the variable.
                PlayerDataBack_ PlayerDataBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(PlayerDataBack_)) as PlayerDataBack_;
                PlayerDataHundler.GC_Msg_PlayerData(PlayerDataBack_);
                break;
            //单个协议
            case "PD_GateData":
                GateDataBack_ GateDataBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(GateDataBack_)) as GateDataBack_;
                PlayerDataHundler.GC_Msg_GateData(GateDataBack_);
                break;
            //单个协议
            case "PD_GateProgress":
                GateProgressBack_ GateProgressBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(GateProgressBack_)) as GateProgressBack_;
                PlayerDataHundler.GC_Msg_GateProgress(GateProgressBack_);
                break;
            //单个协议
            case "PD_SepcialGate":
                // The label, type and handler all use the spelling "Sepcial". Renaming one of them
                // means changing the sender and the message type as well, or the command will
                // reach default.
                SepcialGateBack_ SepcialGateBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(SepcialGateBack_)) as SepcialGateBack_;
                PlayerDataHundler.GC_Msg_SepcialGate(SepcialGateBack_);
                break;


            //单个协议
            case "PD_MaterialItemInfo":
                MaterialItemInfoBack_ MaterialItemInfoBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(MaterialItemInfoBack_)) as MaterialItemInfoBack_;
                PlayerDataHundler.GC_Msg_MaterialItemInfo(MaterialItemInfoBack_);
                break;
            //单个协议
            case "PD_NormalItemInfo":
                NormalItemInfoBack_ NormalItemInfoBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(NormalItemInfoBack_)) as NormalItemInfoBack_;
                PlayerDataHundler.GC_Msg_NormalItemInfo(NormalItemInfoBack_);
                break;
            //单个协议
            case "PD_InitiativeItemInfo":
                InitiativeItemInfoBack_ InitiativeItemInfoBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(InitiativeItemInfoBack_)) as InitiativeItemInfoBack_;
                PlayerDataHundler.GC_Msg_InitiativeItemInfo(InitiativeItemInfoBack_);
                break;
            //单个协议
            case "PD_PasstiveItemInfo":
                // "Passtive" is spelled the same way in the label, type and handler name, so all
                // three must stay in step.
                PasstiveItemInfoBack_ PasstiveItemInfoBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(PasstiveItemInfoBack_)) as PasstiveItemInfoBack_;
                PlayerDataHundler.GC_Msg_PasstiveItemInfo(PasstiveItemInfoBack_);
                break;
            //单个协议
            case "PD_NewSkillItemMark":
                // NewSkillItemMark_, like GateStarInfo_, ShopItemCD_, AlreadyBuyGift_ and
                // AlreadyGetGift_ below, has no "Back" in its type name. The type is still chosen
                // only by the typeof argument.
                NewSkillItemMark_ NewSkillItemMark_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(NewSkillItemMark_)) as NewSkillItemMark_;
                PlayerDataHundler.GC_Msg_NewSkillItemMark(NewSkillItemMark_);
                break;
            //单个协议
            case "PD_RandomReadyItem":
                RandomReadyItemBack_ RandomReadyItemBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(RandomReadyItemBack_)) as RandomReadyItemBack_;
                PlayerDataHundler.GC_Msg_RandomReadyItem(RandomReadyItemBack_);
                break;
            //单个协议
            case "PD_FixedReadyItem":
                FixedReadyItemBack_ FixedReadyItemBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(FixedReadyItemBack_)) as FixedReadyItemBack_;
                PlayerDataHundler.GC_Msg_FixedReadyItem(FixedReadyItemBack_);
                break;
            //单个协议
            case "PD_GateStarInfo":
                GateStarInfo_ GateStarInfo_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(GateStarInfo_)) as GateStarInfo_;
                PlayerDataHundler.GC_Msg_GateStarInfo(GateStarInfo_);
                break;
            //单个协议
            case "PD_ShopItemCD":
                ShopItemCD_ ShopItemCD_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(ShopItemCD_)) as ShopItemCD_;
                PlayerDataHundler.GC_Msg_ShopItemCD(ShopItemCD_);
                break;
            //单个协议
            case "PD_AlreadyBuyGift":
                // Bought and claimed gifts arrive as two separate commands with two types and
                // handlers. Nothing here merges them.
                AlreadyBuyGift_ AlreadyBuyGift_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(AlreadyBuyGift_)) as AlreadyBuyGift_;
                PlayerDataHundler.GC_Msg_AlreadyBuyGift(AlreadyBuyGift_);
                break;
            //单个协议
            case "PD_AlreadyGetGift":
                AlreadyGetGift_ AlreadyGetGift_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(AlreadyGetGift_)) as AlreadyGetGift_;
                PlayerDataHundler.GC_Msg_AlreadyGetGift(AlreadyGetGift_);
                break;
            //单个协议
            case "PD_CharacterAttribute":
                // "PD_CharacterAttribute" is the last player-data case and goes to
                // GC_Msg_CharacterAttribute.
                CharacterAttributeBack_ CharacterAttributeBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(CharacterAttributeBack_)) as CharacterAttributeBack_;
                PlayerDataHundler.GC_Msg_CharacterAttribute(CharacterAttributeBack_);
                break;
            /****************************角色****************************/

            case "BuyCharacters":
                // Both character commands return only NullData_, so CharactersHundler learns which
                // action finished from the method that is called, not from the body. Their locals
                // are named nd3 and nd4 because of the shared switch scope.
                NullData_ nd3 = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(NullData_)) as NullData_;
                CharactersHundler.GC_BuyCharacters(nd3);
                break;
            case "SetDebutCharacters":
                NullData_ nd4 = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(NullData_)) as NullData_;
                CharactersHundler.GC_SetDebutCharacters(nd4);
                break;
            /****************************Gm指令****************************/
            case "GM_GmCommond":
                // The GM command reply decodes GetGmCommondBack_ and goes to GmCommondHundler.
                GetGmCommondBack_ GetGmCommondBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(GetGmCommondBack_)) as GetGmCommondBack_;
                GmCommondHundler.GC_Msg_GmCommond(GetGmCommondBack_);
                break;
            /****************************抽奖****************************/
            case "DrawRequest":
                // "DrawRequest" returns the draw result as GetDrawAwardBack_ and hands it to
                // MsgDrawHundler.GC_Msg_Draw.
                GetDrawAwardBack_ GetDrawAwardBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(GetDrawAwardBack_)) as GetDrawAwardBack_;
                MsgDrawHundler.GC_Msg_Draw(GetDrawAwardBack_);
                break;
            /****************************关卡流程操作****************************/
            //购买随机
            case "Rd_buyrandom":
                // Buying a random ready item decodes GetRandomReadyItemBack_ and goes to
                // GateHundler, not PlayerDataHundler. The "PD_RandomReadyItem" case above handles
                // the separate player-data push.
                GetRandomReadyItemBack_ GetRandomReadyItemBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(GetRandomReadyItemBack_)) as GetRandomReadyItemBack_;
                GateHundler.GC_Msg_RandomReadyItem(GetRandomReadyItemBack_);
                break;
            //购买固定
            case "Rd_buyfixed":
                // Buying and selling fixed ready items share one body type,
                // GetFixedReadyItemBack_. The command decides whether GC_Msg_FixedReadyItem or
                // GC_Msg_SellFixedReadyItem runs.
                GetFixedReadyItemBack_ GetFixedReadyItemBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(GetFixedReadyItemBack_)) as GetFixedReadyItemBack_;
                GateHundler.GC_Msg_FixedReadyItem(GetFixedReadyItemBack_);
                break;
            //售卖固定
            case "Rd_sellfixed":
                // The local is named GetFixedReadyItemBack_2 because GetFixedReadyItemBack_ is
                // already declared in the shared switch scope by the previous case.
                GetFixedReadyItemBack_ GetFixedReadyItemBack_2 = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(GetFixedReadyItemBack_)) as GetFixedReadyItemBack_;
                GateHundler.GC_Msg_SellFixedReadyItem(GetFixedReadyItemBack_2);
                break;
            /****************************战场****************************/

            case "Gate_Sweep":
                // The gate-flow replies (sweep, goto, settlement, resurrection) each decode their
                // own type, and all of them call a method on GateHundler.
                GetSweepGateAwardBack_ GetSweepGateAwardBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(GetSweepGateAwardBack_)) as GetSweepGateAwardBack_;
                GateHundler.GC_Msg_Sweep(GetSweepGateAwardBack_);
                break;
            // "Gate_Goto" decodes GetGotoGateBack_ and passes it to GC_Msg_GotoGate.
            case "Gate_Goto": //关卡开始
                GetGotoGateBack_ GetGotoGateBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(GetGotoGateBack_)) as GetGotoGateBack_;
                GateHundler.GC_Msg_GotoGate(GetGotoGateBack_);
                break;
            // "Gate_Settlement" decodes GetGateSettlementBack_ and passes it to
            // GC_Msg_GateSettlement.
            case "Gate_Settlement": //关卡结算
                GetGateSettlementBack_ GetGateSettlementBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(GetGateSettlementBack_)) as GetGateSettlementBack_;
                GateHundler.GC_Msg_GateSettlement(GetGateSettlementBack_);
                break;
            // "Gate_Resurrection" decodes GetGateResurrectionBack_ and passes it to
            // GC_Msg_GateResurrection.
            case "Gate_Resurrection": //关卡复活
                GetGateResurrectionBack_ GetGateResurrectionBack_ = NetMgr.inst.serializer.Deserialize(memStream, null, typeof(GetGateResurrectionBack_)) as GetGateResurrectionBack_;
                GateHundler.GC_Msg_GateResurrection(GetGateResurrectionBack_);
                break;
            // Unknown commands, including a null cmd, are not decoded at all, so the stream is
            // left unread. A null cmd joins the text as an empty string.
            default:
                // The message reads "this protocol has no handling: " followed by the command. It
                // is sent to NetTestMgr.inst.ReceiveMsg, which is the only feedback when a sender
                // and this switch disagree on a name.
                NetTestMgr.inst.ReceiveMsg("没有对这个协议进行处理： " + cmd);
                break;
        }
    }
}
    #endregion
