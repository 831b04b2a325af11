/*
 * Turns a numeric type key plus an optional existing object into a deserialized message by
 * choosing the strongly typed Read overload for that key. The class extends protobuf-net's
 * TypeModel, and the base model calls this override whenever it needs a registered type read from
 * a ProtoReader. This override is the single place where the integer key picks the concrete type.
 * Keys 0 to 191 form one table with one case per type. Each key must match the key the model uses
 * for that type, because protobuf-net passes that same number back here. Keys outside the table
 * give null instead of an exception.
 */
using ProtoMsg;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoMsgSerializer : TypeModel {
    /// <summary>
    /// Takes no arguments and does no setup, so an instance is ready for Deserialize as soon as it
    /// exists. All type dispatch is fixed in the switch below rather than built at run time.
    /// </summary>
    public ProtoMsgSerializer() {
    }

    /// <summary>
    /// protobuf-net passes the key of the type to read, value as an existing instance to read into
    /// or null for a new one, and source as the reader over the bytes. The cast in each case gives
    /// value its concrete type, so overload resolution picks the matching Read at compile time. The
    /// result is whatever that Read returns, typed as object. If the runtime type of value does not
    /// fit the key's type, the cast throws InvalidCastException before Read is called.
    /// </summary>
    protected override object Deserialize(int key, object value, ProtoReader source) {
        // Each key has exactly one case, and the numbers run from 0 to 191 with no gaps or
        // repeats. A repeated case label would not compile, but a skipped or swapped number would
        // quietly send a message to the Read for a different type.
        switch(key) {
            // Worked case: key 0 casts value to AlreadyBuyGift_, so the call binds to the Read
            // overload taking that type rather than any other. Every case below follows this same
            // one-line pattern and differs only in key and type.
            case 0: return Read((global::ProtoMsg.AlreadyBuyGift_)value, source);
            case 1: return Read((global::ProtoMsg.AlreadyGetGift_)value, source);
            case 2: return Read((global::ProtoMsg.BuyCharactersBack)value, source);
            case 3: return Read((global::ProtoMsg.BuyInitiativeSkillSlot_)value, source);
            case 4: return Read((global::ProtoMsg.BuyPasstiveSkillSlot_)value, source);
            case 5: return Read((global::ProtoMsg.BuyReadySend)value, source);
            case 6: return Read((global::ProtoMsg.CharacterAttribute_)value, source);
            case 7: return Read((global::ProtoMsg.CharacterAttributeBack_)value, source);
            case 8: return Read((global::ProtoMsg.CharacterAttributeYW_)value, source);
            case 9: return Read((global::ProtoMsg.CharactersInfoSend)value, source);
            case 10: return Read((global::ProtoMsg.CommodityCD_)value, source);
            // Keys 11 to 78 hold the Data_ types, and all but one of them end in Back. Each Data_
            // type except Data_All has a T_ type with the same base name in keys 123 to 189,
            // giving 67 pairs in all.
            case 11: return Read((global::ProtoMsg.Data_AIBack)value, source);
            case 12: return Read((global::ProtoMsg.Data_AIDataBack)value, source);
            // Data_All at 13 is the only Data_ type here without a Back suffix and without a T_
            // partner. Because it sits inside the Data_ range, the gap between the keys of a pair
            // differs before and after it, as traced at key 123.
            case 13: return Read((global::ProtoMsg.Data_All)value, source);
            case 14: return Read((global::ProtoMsg.Data_AnimationEffectBack)value, source);
            case 15: return Read((global::ProtoMsg.Data_ArenaBack)value, source);
            case 16: return Read((global::ProtoMsg.Data_BufferBack)value, source);
            case 17: return Read((global::ProtoMsg.Data_CameraEffectBack)value, source);
            case 18: return Read((global::ProtoMsg.Data_ChapterBack)value, source);
            case 19: return Read((global::ProtoMsg.Data_DialogueBack)value, source);
            case 20: return Read((global::ProtoMsg.Data_DrawBack)value, source);
            case 21: return Read((global::ProtoMsg.Data_DropGroupBack)value, source);
            case 22: return Read((global::ProtoMsg.Data_DropSettingBack)value, source);
            case 23: return Read((global::ProtoMsg.Data_DynamicTextEffectBack)value, source);
            case 24: return Read((global::ProtoMsg.Data_EffectOperaterBack)value, source);
            case 25: return Read((global::ProtoMsg.Data_EffectSequenceBack)value, source);
            case 26: return Read((global::ProtoMsg.Data_ExchangeRateBack)value, source);
            case 27: return Read((global::ProtoMsg.Data_FogBack)value, source);
            case 28: return Read((global::ProtoMsg.Data_FogGroupBack)value, source);
            case 29: return Read((global::ProtoMsg.Data_FunctionResistBack)value, source);
            case 30: return Read((global::ProtoMsg.Data_GameConfigBack)value, source);
            case 31: return Read((global::ProtoMsg.Data_GateBack)value, source);
            case 32: return Read((global::ProtoMsg.Data_GiftBack)value, source);
            case 33: return Read((global::ProtoMsg.Data_HcExchangeRateBack)value, source);
            case 34: return Read((global::ProtoMsg.Data_IconBack)value, source);
            case 35: return Read((global::ProtoMsg.Data_ItemBack)value, source);
            case 36: return Read((global::ProtoMsg.Data_ItemBookBack)value, source);
            case 37: return Read((global::ProtoMsg.Data_ItemGroupBack)value, source);
            case 38: return Read((global::ProtoMsg.Data_LanguagesBack)value, source);
            case 39: return Read((global::ProtoMsg.Data_MaterialSetBack)value, source);
            case 40: return Read((global::ProtoMsg.Data_MissileBack)value, source);
            // Data_musicBack keeps its lower-case name and sits at 41, between Data_MissileBack
            // and Data_NpcSkillItemTemplateBack, just as T_music sits at 152. A type's key is
            // whatever its case states, and nothing in this method works it out from the spelling.
            case 41: return Read((global::ProtoMsg.Data_musicBack)value, source);
            case 42: return Read((global::ProtoMsg.Data_NpcSkillItemTemplateBack)value, source);
            case 43: return Read((global::ProtoMsg.Data_NpcTeamBack)value, source);
            case 44: return Read((global::ProtoMsg.Data_NpcUnitAttributeBack)value, source);
            case 45: return Read((global::ProtoMsg.Data_PlayerUnitAttributeBack)value, source);
            case 46: return Read((global::ProtoMsg.Data_PowerLevelDataBack)value, source);
            case 47: return Read((global::ProtoMsg.Data_PowerUpBoxBack)value, source);
            case 48: return Read((global::ProtoMsg.Data_PrefabEffectChangeBack)value, source);
            case 49: return Read((global::ProtoMsg.Data_PrivilegeBack)value, source);
            case 50: return Read((global::ProtoMsg.Data_RandomNameBack)value, source);
            case 51: return Read((global::ProtoMsg.Data_RefreshDeviceBack)value, source);
            case 52: return Read((global::ProtoMsg.Data_RegionEventBack)value, source);
            case 53: return Read((global::ProtoMsg.Data_RegionEventListBack)value, source);
            case 54: return Read((global::ProtoMsg.Data_RegionEventSettingBack)value, source);
            case 55: return Read((global::ProtoMsg.Data_ResourcesProductionBack)value, source);
            case 56: return Read((global::ProtoMsg.Data_ResourcesSettingBack)value, source);
            case 57: return Read((global::ProtoMsg.Data_SceneEffectBack)value, source);
            case 58: return Read((global::ProtoMsg.Data_SensitiveWordBack)value, source);
            case 59: return Read((global::ProtoMsg.Data_ShopBack)value, source);
            case 60: return Read((global::ProtoMsg.Data_ShopItemBack)value, source);
            case 61: return Read((global::ProtoMsg.Data_SkillActionBack)value, source);
            case 62: return Read((global::ProtoMsg.Data_SkillBack)value, source);
            case 63: return Read((global::ProtoMsg.Data_SkillBehaviorBack)value, source);
            case 64: return Read((global::ProtoMsg.Data_SkillBehaviorLvUpBack)value, source);
            case 65: return Read((global::ProtoMsg.Data_SkillBehaviorParaBack)value, source);
            case 66: return Read((global::ProtoMsg.Data_SkillCommondBack)value, source);
            case 67: return Read((global::ProtoMsg.Data_SkillDampBack)value, source);
            case 68: return Read((global::ProtoMsg.Data_SkillDekaronBack)value, source);
            case 69: return Read((global::ProtoMsg.Data_SkillEventBack)value, source);
            case 70: return Read((global::ProtoMsg.Data_SkillShapeBack)value, source);
            case 71: return Read((global::ProtoMsg.Data_SpecialGateBack)value, source);
            case 72: return Read((global::ProtoMsg.Data_StoryBack)value, source);
            case 73: return Read((global::ProtoMsg.Data_UIRootBack)value, source);
            case 74: return Read((global::ProtoMsg.Data_UnitTemplateBack)value, source);
            case 75: return Read((global::ProtoMsg.Data_VipBack)value, source);
            case 76: return Read((global::ProtoMsg.Data_WeatherDefineBack)value, source);
            case 77: return Read((global::ProtoMsg.Data_WeatherGroupBack)value, source);
            case 78: return Read((global::ProtoMsg.Data_WeatherSequenceBack)value, source);
            case 79: return Read((global::ProtoMsg.DrawItem_)value, source);
            case 80: return Read((global::ProtoMsg.DrawSend)value, source);
            // FirstTest at 81 and FirstTestBack at 82 have separate keys and separate casts. A
            // type and its Back counterpart are therefore read through different overloads and
            // never share a case.
            case 81: return Read((global::ProtoMsg.FirstTest)value, source);
            case 82: return Read((global::ProtoMsg.FirstTestBack)value, source);
            case 83: return Read((global::ProtoMsg.FixedReadyItemBack_)value, source);
            case 84: return Read((global::ProtoMsg.GateData_)value, source);
            case 85: return Read((global::ProtoMsg.GateDataBack_)value, source);
            case 86: return Read((global::ProtoMsg.GateProgress_)value, source);
            case 87: return Read((global::ProtoMsg.GateProgressBack_)value, source);
            case 88: return Read((global::ProtoMsg.GateResurrectionSend_)value, source);
            case 89: return Read((global::ProtoMsg.GateSettlementSend_)value, source);
            case 90: return Read((global::ProtoMsg.GateStarInfo_)value, source);
            case 91: return Read((global::ProtoMsg.GetDrawAwardBack_)value, source);
            case 92: return Read((global::ProtoMsg.GetFixedReadyItemBack_)value, source);
            case 93: return Read((global::ProtoMsg.GetGateResurrectionBack_)value, source);
            case 94: return Read((global::ProtoMsg.GetGateSettlementBack_)value, source);
            case 95: return Read((global::ProtoMsg.GetGmCommondBack_)value, source);
            case 96: return Read((global::ProtoMsg.GetGotoGateBack_)value, source);
            case 97: return Read((global::ProtoMsg.GetRandomReadyItemBack_)value, source);
            case 98: return Read((global::ProtoMsg.GetSweepGateAwardBack_)value, source);
            case 99: return Read((global::ProtoMsg.GmCommondSend_)value, source);
            case 100: return Read((global::ProtoMsg.GotoGateSend_)value, source);
            case 101: return Read((global::ProtoMsg.InitiativeItemInfoBack_)value, source);
            case 102: return Read((global::ProtoMsg.ItemBookInfo_)value, source);
            case 103: return Read((global::ProtoMsg.ItemInfo_)value, source);
            case 104: return Read((global::ProtoMsg.MaterialItemInfoBack_)value, source);
            case 105: return Read((global::ProtoMsg.NewSkillItemMark_)value, source);
            case 106: return Read((global::ProtoMsg.NormalItemInfoBack_)value, source);
            // NullData_ at 107 is read like any other type, through the Read overload for its own
            // type. Its name gets no special handling in this method.
            case 107: return Read((global::ProtoMsg.NullData_)value, source);
            case 108: return Read((global::ProtoMsg.PasstiveItemInfoBack_)value, source);
            case 109: return Read((global::ProtoMsg.PlayerData_)value, source);
            case 110: return Read((global::ProtoMsg.PlayerDataBack_)value, source);
            case 111: return Read((global::ProtoMsg.RandomReadyItemBack_)value, source);
            // Types ending in Send, Back or an underscore, and plain names such as Result at 112,
            // share one key space with no separate range per kind. Result sits between
            // RandomReadyItemBack_ at 111 and SaveData_ at 113.
            case 112: return Read((global::ProtoMsg.Result)value, source);
            case 113: return Read((global::ProtoMsg.SaveData_)value, source);
            case 114: return Read((global::ProtoMsg.SellReadySend)value, source);
            case 115: return Read((global::ProtoMsg.SepcialGate_)value, source);
            case 116: return Read((global::ProtoMsg.SepcialGateBack_)value, source);
            case 117: return Read((global::ProtoMsg.SetCharactersBattleBack)value, source);
            case 118: return Read((global::ProtoMsg.ShopItemCD_)value, source);
            case 119: return Read((global::ProtoMsg.SkillSend)value, source);
            case 120: return Read((global::ProtoMsg.SlotInfo_)value, source);
            case 121: return Read((global::ProtoMsg.SweepAward_)value, source);
            case 122: return Read((global::ProtoMsg.SweepGateSend_)value, source);
            // The keys of a pair are not a fixed distance apart. T_AI at 123 is 112 above
            // Data_AIBack at 11. T_AnimationEffect at 125 is 111 above Data_AnimationEffectBack at
            // 14. T_Skill at 172 is 110 above Data_SkillBack at 62, while T_SkillAction at 173 is
            // 112 above Data_SkillActionBack at 61. Code that maps one type of a pair to the other
            // cannot simply add a constant to the key.
            case 123: return Read((global::ProtoMsg.T_AI)value, source);
            case 124: return Read((global::ProtoMsg.T_AIData)value, source);
            case 125: return Read((global::ProtoMsg.T_AnimationEffect)value, source);
            case 126: return Read((global::ProtoMsg.T_Arena)value, source);
            case 127: return Read((global::ProtoMsg.T_Buffer)value, source);
            case 128: return Read((global::ProtoMsg.T_CameraEffect)value, source);
            case 129: return Read((global::ProtoMsg.T_Chapter)value, source);
            case 130: return Read((global::ProtoMsg.T_Dialogue)value, source);
            case 131: return Read((global::ProtoMsg.T_Draw)value, source);
            case 132: return Read((global::ProtoMsg.T_DropGroup)value, source);
            case 133: return Read((global::ProtoMsg.T_DropSetting)value, source);
            case 134: return Read((global::ProtoMsg.T_DynamicTextEffect)value, source);
            case 135: return Read((global::ProtoMsg.T_EffectOperater)value, source);
            case 136: return Read((global::ProtoMsg.T_EffectSequence)value, source);
            case 137: return Read((global::ProtoMsg.T_ExchangeRate)value, source);
            case 138: return Read((global::ProtoMsg.T_Fog)value, source);
            case 139: return Read((global::ProtoMsg.T_FogGroup)value, source);
            case 140: return Read((global::ProtoMsg.T_FunctionResist)value, source);
            case 141: return Read((global::ProtoMsg.T_GameConfig)value, source);
            case 142: return Read((global::ProtoMsg.T_Gate)value, source);
            case 143: return Read((global::ProtoMsg.T_Gift)value, source);
            case 144: return Read((global::ProtoMsg.T_HcExchangeRate)value, source);
            case 145: return Read((global::ProtoMsg.T_Icon)value, source);
            case 146: return Read((global::ProtoMsg.T_Item)value, source);
            case 147: return Read((global::ProtoMsg.T_ItemBook)value, source);
            case 148: return Read((global::ProtoMsg.T_ItemGroup)value, source);
            case 149: return Read((global::ProtoMsg.T_Languages)value, source);
            case 150: return Read((global::ProtoMsg.T_MaterialSet)value, source);
            case 151: return Read((global::ProtoMsg.T_Missile)value, source);
            case 152: return Read((global::ProtoMsg.T_music)value, source);
            case 153: return Read((global::ProtoMsg.T_NpcSkillItemTemplate)value, source);
            case 154: return Read((global::ProtoMsg.T_NpcTeam)value, source);
            case 155: return Read((global::ProtoMsg.T_NpcUnitAttribute)value, source);
            case 156: return Read((global::ProtoMsg.T_PlayerUnitAttribute)value, source);
            case 157: return Read((global::ProtoMsg.T_PowerLevelData)value, source);
            case 158: return Read((global::ProtoMsg.T_PowerUpBox)value, source);
            case 159: return Read((global::ProtoMsg.T_PrefabEffectChange)value, source);
            case 160: return Read((global::ProtoMsg.T_Privilege)value, source);
            case 161: return Read((global::ProtoMsg.T_RandomName)value, source);
            case 162: return Read((global::ProtoMsg.T_RefreshDevice)value, source);
            case 163: return Read((global::ProtoMsg.T_RegionEvent)value, source);
            case 164: return Read((global::ProtoMsg.T_RegionEventList)value, source);
            case 165: return Read((global::ProtoMsg.T_RegionEventSetting)value, source);
            case 166: return Read((global::ProtoMsg.T_ResourcesProduction)value, source);
            case 167: return Read((global::ProtoMsg.T_ResourcesSetting)value, source);
            case 168: return Read((global::ProtoMsg.T_SceneEffect)value, source);
            case 169: return Read((global::ProtoMsg.T_SensitiveWord)value, source);
            case 170: return Read((global::ProtoMsg.T_Shop)value, source);
            case 171: return Read((global::ProtoMsg.T_ShopItem)value, source);
            // T_Skill at 172 comes before T_SkillAction at 173. In the Data_ range,
            // Data_SkillActionBack at 61 comes before Data_SkillBack at 62. The two families are
            // therefore not listed in matching order, and each key has to be read from its own
            // case.
            case 172: return Read((global::ProtoMsg.T_Skill)value, source);
            case 173: return Read((global::ProtoMsg.T_SkillAction)value, source);
            case 174: return Read((global::ProtoMsg.T_SkillBehavior)value, source);
            case 175: return Read((global::ProtoMsg.T_SkillBehaviorLvUp)value, source);
            case 176: return Read((global::ProtoMsg.T_SkillBehaviorPara)value, source);
            case 177: return Read((global::ProtoMsg.T_SkillCommond)value, source);
            case 178: return Read((global::ProtoMsg.T_SkillDamp)value, source);
            case 179: return Read((global::ProtoMsg.T_SkillDekaron)value, source);
            case 180: return Read((global::ProtoMsg.T_SkillEvent)value, source);
            case 181: return Read((global::ProtoMsg.T_SkillShape)value, source);
            case 182: return Read((global::ProtoMsg.T_SpecialGate)value, source);
            case 183: return Read((global::ProtoMsg.T_Story)value, source);
            case 184: return Read((global::ProtoMsg.T_UIRoot)value, source);
            case 185: return Read((global::ProtoMsg.T_UnitTemplate)value, source);
            case 186: return Read((global::ProtoMsg.T_Vip)value, source);
            case 187: return Read((global::ProtoMsg.T_WeatherDefine)value, source);
            case 188: return Read((global::ProtoMsg.T_WeatherGroup)value, source);
            case 189: return Read((global::ProtoMsg.T_WeatherSequence)value, source);
            // TestGroup at 190 and VersionData_ at 191 end the table. A type given key 192 needs
            // its own case here, or Deserialize returns null for it.
            case 190: return Read((global::ProtoMsg.TestGroup)value, source);
            case 191: return Read((global::ProtoMsg.VersionData_)value, source);
            // Any key without a case falls here, including negative numbers and numbers from 192
            // up. The method returns null without calling anything on source, so no bytes are
            // consumed here, and the caller gets a null result rather than an exception.
            default:
                return null;
        }
    }
}
