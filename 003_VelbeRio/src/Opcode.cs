/*
 * Lists the string command names used as request and data-table identifiers. Every member is a
 * public const String, so the compiler copies each value into the code that uses it, and a changed
 * value only takes effect once that code is rebuilt. When one of these is passed as nOpCode to
 * HttpMgr.request, the exact string, case included, becomes the cmd header and part of the MD5
 * signature. Editing a value therefore changes both what the server receives and the signature it
 * must compute.
 */
using System;

public class Opcode
{ 
    /// <summary>
    /// Its value matches its identifier, as with most members here.
    /// </summary>
    public const String FirstTest = "FirstTest";   //测试
     
    /// <summary>
    /// These four use lowercase values that differ from their identifiers, so the string sent is
    /// upload, getrecord, uploadforce or getversion rather than the member name.
    /// </summary>
    public const String SaveData = "upload";   //存储game数据
    public const String GetData = "getrecord";    //获取数据
    public const String SaveDataForce = "uploadforce";     //强制存储game数据
    public const String GetVersions = "getversion";     //获取模型版本信息

    //增加的通讯协议
    public const String Connect = "Connect";                               //建立连接
    /// <summary>
    /// Inside Opcode the name Heartbeat means this constant; elsewhere it is written
    /// Opcode.Heartbeat to stay apart from the Heartbeat component.
    /// </summary>
    public const String Heartbeat = "Heartbeat";                            //心跳    
    public const String Offline = "Offline";                                //下线
    
    
    /// <summary>
    /// From here through Data_WeatherSequence, each Data_ value repeats its identifier exactly,
    /// including spellings such as Data_SkillCommond and Data_EffectOperater. Data_All is the one
    /// entry without a table description.
    /// </summary>
    public const String Data_All = "Data_All";
    public const String Data_AI = "Data_AI";                             //策划数据 行为链
    public const String Data_AIData = "Data_AIData";                             //策划数据 图
    public const String Data_AnimationEffect = "Data_AnimationEffect";             //策划数据 动画
    public const String Data_Arena = "Data_Arena";                       //策划数据 竞技场
    public const String Data_Buffer = "Data_Buffer";                      //策划数据 Buff
    public const String Data_CameraEffect = "Data_CameraEffect";               //策划数据 摄像机
    public const String Data_Chapter = "Data_Chapter";                      //策划数据 章
    public const String Data_Dialogue = "Data_Dialogue";                     //策划数据 对白游戏
    public const String Data_Draw = "Data_Draw";                        //策划数据 卡组抽取
    public const String Data_DropGroup = "Data_DropGroup";                    //策划数据 掉落组
    public const String Data_DropSetting = "Data_DropSetting";                  //策划数据 掉落配置
    public const String Data_DynamicTextEffect = "Data_DynamicTextEffect";         //策划数据 2DUI
    public const String Data_EffectOperater = "Data_EffectOperater";             //策划数据 特效操作器
    public const String Data_EffectSequence = "Data_EffectSequence";             //策划数据 特效配方
    public const String Data_ExchangeRate = "Data_ExchangeRate";                //策划数据 销售价格
    public const String Data_Fog = "Data_Fog";                         //策划数据 雾
    public const String Data_FogGroup = "Data_FogGroup";                    //策划数据 雾集合
    public const String Data_FunctionResist = "Data_FunctionResist";             //策划数据 功能解锁条件
    public const String Data_GameConfig = "Data_GameConfig";                   //策划数据 游戏参数
    public const String Data_Gate = "Data_Gate";                        //策划数据 关卡
    public const String Data_Gift = "Data_Gift";                        //策划数据 礼包
    public const String Data_HcExchangeRate = "Data_HcExchangeRate";             //策划数据 礼包充值汇率
    public const String Data_Icon = "Data_Icon";                        //策划数据 ICON
    public const String Data_Item = "Data_Item";                        //策划数据 物品
    public const String Data_ItemBook = "Data_ItemBook";                    //策划数据 物品图鉴
    public const String Data_ItemGroup = "Data_ItemGroup";                   //策划数据 物品组
    public const String Data_Languages = "Data_Languages";                   //策划数据 文字库
    public const String Data_MaterialSet = "Data_MaterialSet";                //策划数据 材料集
    public const String Data_Missile = "Data_Missile";                     //策划数据 子弹
    /// <summary>
    /// Data_music keeps a lowercase m in both identifier and value; string matching is
    /// case-sensitive, so it is not the same as Data_Music.
    /// </summary>
    public const String Data_music = "Data_music";                       //策划数据 音乐
    public const String Data_NpcSkillItemTemplate = "Data_NpcSkillItemTemplate";     //策划数据 sinpc技能物品包
    public const String Data_NpcTeam = "Data_NpcTeam";                     //策划数据 NPC编队
    public const String Data_NpcUnitAttribute = "Data_NpcUnitAttribute";           //策划数据 NPC单位属性
    public const String Data_PlayerUnitAttribute = "Data_PlayerUnitAttribute";       //策划数据 player单位属性
    public const String Data_PowerLevelData = "Data_PowerLevelData";             //策划数据 动力等级表
    public const String Data_PowerUpBox = "Data_PowerUpBox";                   //策划数据 随机掉落
    public const String Data_PrefabEffectChange = "Data_PrefabEffectChange";        //策划数据 预制替换
    public const String Data_Privilege = "Data_Privilege";                    //策划数据 VIP特权
    public const String Data_RandomName = "Data_RandomName";                    //策划数据 名称记录
    public const String Data_RefreshDevice = "Data_RefreshDevice";               //策划数据 物品刷新商店
    public const String Data_RegionEvent = "Data_RegionEvent";                  //策划数据 组及区域
    public const String Data_RegionEventList = "Data_RegionEventList";             //策划数据 区域组
    public const String Data_RegionEventSetting = "Data_RegionEventSetting";          //策划数据 区域行为
    public const String Data_ResourcesProduction = "Data_ResourcesProduction";        //策划数据 经济活动
    public const String Data_ResourcesSetting = "Data_ResourcesSetting";           //策划数据 经济来源
    public const String Data_SceneEffect = "Data_SceneEffect";                  //策划数据 环境特效
    public const String Data_SensitiveWord = "Data_SensitiveWord";                //策划数据 非法词库
    public const String Data_Shop = "Data_Shop";                        //策划数据 商店
    public const String Data_ShopItem = "Data_ShopItem";                      //策划数据 商店物品
    public const String Data_Skill = "Data_Skill";                       //策划数据 动作组
    public const String Data_SkillAction = "Data_SkillAction";                 //策划数据 动作
    public const String Data_SkillBehavior = "Data_SkillBehavior";                //策划数据 技能行为
    public const String Data_SkillBehaviorLvUp = "Data_SkillBehaviorLvUp";           //策划数据 行为升级内容
    public const String Data_SkillBehaviorPara = "Data_SkillBehaviorPara";           //策划数据 技能行为参数
    public const String Data_SkillCommond = "Data_SkillCommond";                //策划数据 动作指令
    public const String Data_SkillDamp = "Data_SkillDamp";                    //策划数据 机制
    public const String Data_SkillDekaron = "Data_SkillDekaron";                 //策划数据 超杀技
    public const String Data_SkillEvent = "Data_SkillEvent";                   //策划数据 技能反应行为
    public const String Data_SkillShape = "Data_SkillShape";                   //策划数据 判定框
    public const String Data_SpecialGate = "Data_SpecialGate";                  //策划数据 特殊关卡
    public const String Data_Story = "Data_Story";                       //策划数据 剧情
    public const String Data_UIRoot = "Data_UIRoot";                      //策划数据 UI根节点
    public const String Data_UnitTemplate = "Data_UnitTemplate";                 //策划数据 动作和单位类别配置
    public const String Data_Vip = "Data_Vip";                         //策划数据 VIP
    public const String Data_WeatherDefine = "Data_WeatherDefine";               //策划数据 天气特效条件
    public const String Data_WeatherGroup = "Data_WeatherGroup";                //策划数据 天气特效组
    public const String Data_WeatherSequence = "Data_WeatherSequence";             //策划数据 天气特效
    
    
    /// <summary>
    /// The PD_ group also repeats identifiers as values, including PD_SepcialGate and
    /// PD_PasstiveItemInfo. Their spellings are part of the sent string, so correcting one changes
    /// what goes out.
    /// </summary>
    public const String PD_PlayerData = "PD_PlayerData";                               //玩家数据
    public const String PD_GateData = "PD_GateData";                                    //关卡当前数据
    public const String PD_GateProgress = "PD_GateProgress";                             //关卡进度
    public const String PD_SepcialGate = "PD_SepcialGate";                              //特殊关卡 
    public const String PD_MaterialItemInfo = "PD_MaterialItemInfo";                         //材料数据 
    public const String PD_NormalItemInfo = "PD_NormalItemInfo";                            //普通物品数据
    public const String PD_InitiativeItemInfo = "PD_InitiativeItemInfo";                        //主动物品数据
    public const String PD_PasstiveItemInfo = "PD_PasstiveItemInfo";                          //被动物品数据
    public const String PD_NewSkillItemMark = "PD_NewSkillItemMark";                          //新技能符卡齐全奖励标记
    public const String PD_RandomReadyItem = "PD_RandomReadyItem";                           //随机商店刷新商品
    public const String PD_FixedReadyItem = "PD_FixedReadyItem";                             //固定商店商品
    public const String PD_GateStarInfo = "PD_GateStarInfo";                               //关卡起信息
    public const String PD_ShopItemCD = "PD_ShopItemCD";                               //商品cd
    public const String PD_AlreadyBuyGift = "PD_AlreadyBuyGift";                         //已购买礼包
    public const String PD_AlreadyGetGift = "PD_AlreadyGetGift";                          //已防领礼包
    public const String PD_CharacterAttribute = "PD_CharacterAttribute"; 


    /// <summary>
    /// BuyCharacters and SetDebutCharacters belong to no prefix group; their values repeat their
    /// identifiers.
    /// </summary>
    public const String BuyCharacters = "BuyCharacters";
    public const String SetDebutCharacters = "SetDebutCharacters";
    
    
    
    
    /// <summary>
    /// GM_GmCommond keeps its spelling in the value as well.
    /// </summary>
    public const String GM_GmCommond = "GM_GmCommond";
    public const String DrawRequest = "DrawRequest";
    
    
    /// <summary>
    /// The Rd_ values keep a lowercase action word after the prefix, and matching is exact, so a
    /// different case would be a different command.
    /// </summary>
    public const String Rd_buyrandom = "Rd_buyrandom";
    public const String Rd_buyfixed = "Rd_buyfixed";
    public const String Rd_sellfixed = "Rd_sellfixed";
    
    
    
    /// <summary>
    /// The Gate_ values repeat their identifiers; only Settlement and Resurrection carry
    /// descriptions.
    /// </summary>
    public const String Gate_Sweep = "Gate_Sweep";
    public const String Gate_Goto = "Gate_Goto";
    public const String Gate_Settlement = "Gate_Settlement";    //请求结算
    public const String Gate_Resurrection = "Gate_Resurrection";      //请求复活
    
    
    
}
