/*
 * Hand-written protobuf-net type model that reads one message type and writes many, without
 * building serializers by reflection at run time. Writing runs in two steps: GetKeyImpl turns a
 * runtime Type into an integer key through the knownTypes lookup, and Serialize switches on that
 * key, casts the boxed value to the matching message type and hands it to that type's Write
 * overload. Read for VersionData_ loops over field headers from a ProtoReader, creating the target
 * object only when it is first needed. The key a type maps to and the case that handles it must
 * agree, or a value is cast to the wrong type.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoMsg;
public sealed partial class ProtoMsgSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Deserializes a VersionData_ from the reader's current message. When obj is null a new
    /// instance is built; when an existing object is passed in, fields found in the stream
    /// overwrite its members and the same instance is returned, so data merges into what the caller
    /// already holds. Fields absent from the stream keep whatever value obj already had.
    /// </summary>
    private static ProtoMsg.VersionData_ Read(ProtoMsg.VersionData_ obj, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader advances to the next field and returns its field number, or zero or less
        // once the current message or group has no more fields, which ends the loop. Each pass
        // handles exactly one field, so repeated occurrences of the same field number simply
        // overwrite the earlier value.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Scratch variable shared by both string cases so each can read into it before
            // deciding whether to assign.
            global::System.String value;
            // Field 1 maps to user_id and field 2 to Data_Versions; those numbers must match the
            // ones the VersionData_ writer uses, or values land in the wrong member on a round
            // trip.
            switch (num)
            {
                case 1:
                    // Lazy creation: the object is only built when a field actually arrives. The
                    // same guard is repeated in every branch because any of them may be the first
                    // field read. NoteObject registers the new instance with the reader, which
                    // protobuf-net uses for its object tracking. The do/while(false) runs its body
                    // exactly once, so it is just the assignment.
                    if (obj == null)
                    {
                        var newObj = new ProtoMsg.VersionData_();
                        global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        do
                        {
                            obj = newObj;
                        } while (false);
                    }
                    // The string is read for field 1 whatever its content; the null test means
                    // user_id is only replaced when the reader yields a non-null string, otherwise
                    // a value already on a merged-into object is kept.
                    value = source.ReadString();
                    if (value != null)
                        obj.user_id = value;
                    break;

                // Field 2 follows the same pattern as field 1: create obj if this is the first
                // field seen, then read a string.
                case 2:
                    if (obj == null)
                    {
                        var newObj = new ProtoMsg.VersionData_();
                        global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        do
                        {
                            obj = newObj;
                        } while (false);
                    }
                    // Same non-null guard as for user_id, so an existing Data_Versions survives if
                    // the reader yields null.
                    value = source.ReadString();
                    if (value != null)
                        obj.Data_Versions = value;
                    break;

                // Any field number other than 1 or 2, for example a field added by a newer sender,
                // lands here instead of being an error.
                default:
                    if (obj == null)
                    {
                        var newObj = new ProtoMsg.VersionData_();
                        global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
                        do
                        {
                            obj = newObj;
                        } while (false);
                    }
                    // AppendExtensionData copies the unknown field's raw bytes into obj's
                    // extension storage, which lets them be written back out unchanged later. The
                    // call takes an IExtensible, so VersionData_ has to implement that interface
                    // for this line to compile; obj must exist first, which is why the
                    // lazy-creation guard precedes it.
                    source.AppendExtensionData(obj);
                    break;
            }
        }

        // Covers an empty message: if the loop never ran, for example on zero bytes of input where
        // the first ReadFieldHeader returns 0, obj is still null here. A default VersionData_ with
        // both strings unset is created and registered, so callers never receive null from this
        // method.
        if (obj == null)
        {
            var newObj = new ProtoMsg.VersionData_();
            global::ProtoBuf.ProtoReader.NoteObject(newObj, source);
            do
            {
                obj = newObj;
            } while (false);
        }

        // Either the caller's own instance, now updated, or the object created during reading.
        return obj;
    }

    /// <summary>
    /// Maps a runtime type to the integer key that Serialize switches on. The lookup uses the exact
    /// Type passed in; a type with no entry, such as a subclass of a message type, yields -1, which
    /// protobuf-net treats as a type this model does not handle. For a value to be written
    /// correctly, the key stored for each type must equal the Serialize case that casts to that
    /// same type, for example VersionData_ must map to 191.
    /// </summary>
    protected override int GetKeyImpl(System.Type type)
    {
        int result;
        // TryGetValue fills result only on a hit, so the -1 below is reached for every miss.
        if (knownTypes.TryGetValue(type, out result))
            return result;

        return -1;
    }

    /// <summary>
    /// Writes value to dest using the key from GetKeyImpl. Each case performs a direct cast, so a
    /// value whose type does not match its key throws InvalidCastException rather than writing bad
    /// data. A key outside the cases below matches nothing, and the method returns without writing
    /// anything.
    /// </summary>
    protected override void Serialize(int key, object value, global::ProtoBuf.ProtoWriter dest)
    {
        // Keys run consecutively from 0 to 191, one case per message type, 192 in all. The order
        // follows the type names, which is why families cluster: request and reply types first,
        // the Data_ wrappers from 11, other messages from 79, the T_ types from 123 and the last
        // two at the end.
        switch (key)
        {
            // Every case has the same shape: unbox to the concrete type, call its Write overload,
            // break. Adding a type means giving it a new case and the matching knownTypes entry
            // with the same number.
            case 0:
                Write((ProtoMsg.AlreadyBuyGift_)value, dest);
                break;

            case 1:
                Write((ProtoMsg.AlreadyGetGift_)value, dest);
                break;

            case 2:
                Write((ProtoMsg.BuyCharactersBack)value, dest);
                break;

            case 3:
                Write((ProtoMsg.BuyInitiativeSkillSlot_)value, dest);
                break;

            case 4:
                Write((ProtoMsg.BuyPasstiveSkillSlot_)value, dest);
                break;

            case 5:
                Write((ProtoMsg.BuyReadySend)value, dest);
                break;

            case 6:
                Write((ProtoMsg.CharacterAttribute_)value, dest);
                break;

            case 7:
                Write((ProtoMsg.CharacterAttributeBack_)value, dest);
                break;

            case 8:
                Write((ProtoMsg.CharacterAttributeYW_)value, dest);
                break;

            case 9:
                Write((ProtoMsg.CharactersInfoSend)value, dest);
                break;

            case 10:
                Write((ProtoMsg.CommodityCD_)value, dest);
                break;

            // Start of the Data_ family, keys 11 through 78, which sit between the request types
            // and the messages starting at 79.
            case 11:
                Write((ProtoMsg.Data_AIBack)value, dest);
                break;

            case 12:
                Write((ProtoMsg.Data_AIDataBack)value, dest);
                break;

            // Data_All at key 13 sits alphabetically inside the Data_ family even though its name
            // has no Back suffix like its neighbours.
            case 13:
                Write((ProtoMsg.Data_All)value, dest);
                break;

            case 14:
                Write((ProtoMsg.Data_AnimationEffectBack)value, dest);
                break;

            case 15:
                Write((ProtoMsg.Data_ArenaBack)value, dest);
                break;

            case 16:
                Write((ProtoMsg.Data_BufferBack)value, dest);
                break;

            case 17:
                Write((ProtoMsg.Data_CameraEffectBack)value, dest);
                break;

            case 18:
                Write((ProtoMsg.Data_ChapterBack)value, dest);
                break;

            case 19:
                Write((ProtoMsg.Data_DialogueBack)value, dest);
                break;

            case 20:
                Write((ProtoMsg.Data_DrawBack)value, dest);
                break;

            case 21:
                Write((ProtoMsg.Data_DropGroupBack)value, dest);
                break;

            case 22:
                Write((ProtoMsg.Data_DropSettingBack)value, dest);
                break;

            case 23:
                Write((ProtoMsg.Data_DynamicTextEffectBack)value, dest);
                break;

            case 24:
                Write((ProtoMsg.Data_EffectOperaterBack)value, dest);
                break;

            case 25:
                Write((ProtoMsg.Data_EffectSequenceBack)value, dest);
                break;

            case 26:
                Write((ProtoMsg.Data_ExchangeRateBack)value, dest);
                break;

            case 27:
                Write((ProtoMsg.Data_FogBack)value, dest);
                break;

            case 28:
                Write((ProtoMsg.Data_FogGroupBack)value, dest);
                break;

            case 29:
                Write((ProtoMsg.Data_FunctionResistBack)value, dest);
                break;

            case 30:
                Write((ProtoMsg.Data_GameConfigBack)value, dest);
                break;

            case 31:
                Write((ProtoMsg.Data_GateBack)value, dest);
                break;

            case 32:
                Write((ProtoMsg.Data_GiftBack)value, dest);
                break;

            case 33:
                Write((ProtoMsg.Data_HcExchangeRateBack)value, dest);
                break;

            case 34:
                Write((ProtoMsg.Data_IconBack)value, dest);
                break;

            case 35:
                Write((ProtoMsg.Data_ItemBack)value, dest);
                break;

            case 36:
                Write((ProtoMsg.Data_ItemBookBack)value, dest);
                break;

            case 37:
                Write((ProtoMsg.Data_ItemGroupBack)value, dest);
                break;

            case 38:
                Write((ProtoMsg.Data_LanguagesBack)value, dest);
                break;

            case 39:
                Write((ProtoMsg.Data_MaterialSetBack)value, dest);
                break;

            case 40:
                Write((ProtoMsg.Data_MissileBack)value, dest);
                break;

            // Data_musicBack keeps its lower-case name and still falls between Data_MissileBack
            // and Data_NpcSkillItemTemplateBack, so the ordering here does not put upper-case
            // letters first.
            case 41:
                Write((ProtoMsg.Data_musicBack)value, dest);
                break;

            case 42:
                Write((ProtoMsg.Data_NpcSkillItemTemplateBack)value, dest);
                break;

            case 43:
                Write((ProtoMsg.Data_NpcTeamBack)value, dest);
                break;

            case 44:
                Write((ProtoMsg.Data_NpcUnitAttributeBack)value, dest);
                break;

            case 45:
                Write((ProtoMsg.Data_PlayerUnitAttributeBack)value, dest);
                break;

            case 46:
                Write((ProtoMsg.Data_PowerLevelDataBack)value, dest);
                break;

            case 47:
                Write((ProtoMsg.Data_PowerUpBoxBack)value, dest);
                break;

            case 48:
                Write((ProtoMsg.Data_PrefabEffectChangeBack)value, dest);
                break;

            case 49:
                Write((ProtoMsg.Data_PrivilegeBack)value, dest);
                break;

            case 50:
                Write((ProtoMsg.Data_RandomNameBack)value, dest);
                break;

            case 51:
                Write((ProtoMsg.Data_RefreshDeviceBack)value, dest);
                break;

            case 52:
                Write((ProtoMsg.Data_RegionEventBack)value, dest);
                break;

            case 53:
                Write((ProtoMsg.Data_RegionEventListBack)value, dest);
                break;

            case 54:
                Write((ProtoMsg.Data_RegionEventSettingBack)value, dest);
                break;

            case 55:
                Write((ProtoMsg.Data_ResourcesProductionBack)value, dest);
                break;

            case 56:
                Write((ProtoMsg.Data_ResourcesSettingBack)value, dest);
                break;

            case 57:
                Write((ProtoMsg.Data_SceneEffectBack)value, dest);
                break;

            case 58:
                Write((ProtoMsg.Data_SensitiveWordBack)value, dest);
                break;

            case 59:
                Write((ProtoMsg.Data_ShopBack)value, dest);
                break;

            case 60:
                Write((ProtoMsg.Data_ShopItemBack)value, dest);
                break;

            case 61:
                Write((ProtoMsg.Data_SkillActionBack)value, dest);
                break;

            case 62:
                Write((ProtoMsg.Data_SkillBack)value, dest);
                break;

            case 63:
                Write((ProtoMsg.Data_SkillBehaviorBack)value, dest);
                break;

            case 64:
                Write((ProtoMsg.Data_SkillBehaviorLvUpBack)value, dest);
                break;

            case 65:
                Write((ProtoMsg.Data_SkillBehaviorParaBack)value, dest);
                break;

            case 66:
                Write((ProtoMsg.Data_SkillCommondBack)value, dest);
                break;

            case 67:
                Write((ProtoMsg.Data_SkillDampBack)value, dest);
                break;

            case 68:
                Write((ProtoMsg.Data_SkillDekaronBack)value, dest);
                break;

            case 69:
                Write((ProtoMsg.Data_SkillEventBack)value, dest);
                break;

            case 70:
                Write((ProtoMsg.Data_SkillShapeBack)value, dest);
                break;

            case 71:
                Write((ProtoMsg.Data_SpecialGateBack)value, dest);
                break;

            case 72:
                Write((ProtoMsg.Data_StoryBack)value, dest);
                break;

            case 73:
                Write((ProtoMsg.Data_UIRootBack)value, dest);
                break;

            case 74:
                Write((ProtoMsg.Data_UnitTemplateBack)value, dest);
                break;

            case 75:
                Write((ProtoMsg.Data_VipBack)value, dest);
                break;

            case 76:
                Write((ProtoMsg.Data_WeatherDefineBack)value, dest);
                break;

            case 77:
                Write((ProtoMsg.Data_WeatherGroupBack)value, dest);
                break;

            case 78:
                Write((ProtoMsg.Data_WeatherSequenceBack)value, dest);
                break;

            // Keys 79 through 122 cover the remaining message types between the Data_ and T_
            // families, in name order.
            case 79:
                Write((ProtoMsg.DrawItem_)value, dest);
                break;

            case 80:
                Write((ProtoMsg.DrawSend)value, dest);
                break;

            case 81:
                Write((ProtoMsg.FirstTest)value, dest);
                break;

            case 82:
                Write((ProtoMsg.FirstTestBack)value, dest);
                break;

            case 83:
                Write((ProtoMsg.FixedReadyItemBack_)value, dest);
                break;

            case 84:
                Write((ProtoMsg.GateData_)value, dest);
                break;

            case 85:
                Write((ProtoMsg.GateDataBack_)value, dest);
                break;

            case 86:
                Write((ProtoMsg.GateProgress_)value, dest);
                break;

            case 87:
                Write((ProtoMsg.GateProgressBack_)value, dest);
                break;

            case 88:
                Write((ProtoMsg.GateResurrectionSend_)value, dest);
                break;

            case 89:
                Write((ProtoMsg.GateSettlementSend_)value, dest);
                break;

            case 90:
                Write((ProtoMsg.GateStarInfo_)value, dest);
                break;

            case 91:
                Write((ProtoMsg.GetDrawAwardBack_)value, dest);
                break;

            case 92:
                Write((ProtoMsg.GetFixedReadyItemBack_)value, dest);
                break;

            case 93:
                Write((ProtoMsg.GetGateResurrectionBack_)value, dest);
                break;

            case 94:
                Write((ProtoMsg.GetGateSettlementBack_)value, dest);
                break;

            case 95:
                Write((ProtoMsg.GetGmCommondBack_)value, dest);
                break;

            case 96:
                Write((ProtoMsg.GetGotoGateBack_)value, dest);
                break;

            case 97:
                Write((ProtoMsg.GetRandomReadyItemBack_)value, dest);
                break;

            case 98:
                Write((ProtoMsg.GetSweepGateAwardBack_)value, dest);
                break;

            case 99:
                Write((ProtoMsg.GmCommondSend_)value, dest);
                break;

            case 100:
                Write((ProtoMsg.GotoGateSend_)value, dest);
                break;

            case 101:
                Write((ProtoMsg.InitiativeItemInfoBack_)value, dest);
                break;

            case 102:
                Write((ProtoMsg.ItemBookInfo_)value, dest);
                break;

            case 103:
                Write((ProtoMsg.ItemInfo_)value, dest);
                break;

            case 104:
                Write((ProtoMsg.MaterialItemInfoBack_)value, dest);
                break;

            case 105:
                Write((ProtoMsg.NewSkillItemMark_)value, dest);
                break;

            case 106:
                Write((ProtoMsg.NormalItemInfoBack_)value, dest);
                break;

            // NullData_ gets its own key like any other type; the switch needs an entry for a
            // message type even if it carries few or no fields.
            case 107:
                Write((ProtoMsg.NullData_)value, dest);
                break;

            case 108:
                Write((ProtoMsg.PasstiveItemInfoBack_)value, dest);
                break;

            case 109:
                Write((ProtoMsg.PlayerData_)value, dest);
                break;

            case 110:
                Write((ProtoMsg.PlayerDataBack_)value, dest);
                break;

            case 111:
                Write((ProtoMsg.RandomReadyItemBack_)value, dest);
                break;

            // Result at key 112 is a plain name with no suffix, placed alphabetically among the
            // request and reply types.
            case 112:
                Write((ProtoMsg.Result)value, dest);
                break;

            case 113:
                Write((ProtoMsg.SaveData_)value, dest);
                break;

            case 114:
                Write((ProtoMsg.SellReadySend)value, dest);
                break;

            case 115:
                Write((ProtoMsg.SepcialGate_)value, dest);
                break;

            case 116:
                Write((ProtoMsg.SepcialGateBack_)value, dest);
                break;

            case 117:
                Write((ProtoMsg.SetCharactersBattleBack)value, dest);
                break;

            case 118:
                Write((ProtoMsg.ShopItemCD_)value, dest);
                break;

            case 119:
                Write((ProtoMsg.SkillSend)value, dest);
                break;

            case 120:
                Write((ProtoMsg.SlotInfo_)value, dest);
                break;

            case 121:
                Write((ProtoMsg.SweepAward_)value, dest);
                break;

            case 122:
                Write((ProtoMsg.SweepGateSend_)value, dest);
                break;

            // Start of the T_ family, keys 123 through 189; most of its names pair with a Data_
            // type above with the Back suffix dropped, for example T_AI at 123 and Data_AIBack at
            // 11.
            case 123:
                Write((ProtoMsg.T_AI)value, dest);
                break;

            case 124:
                Write((ProtoMsg.T_AIData)value, dest);
                break;

            case 125:
                Write((ProtoMsg.T_AnimationEffect)value, dest);
                break;

            case 126:
                Write((ProtoMsg.T_Arena)value, dest);
                break;

            case 127:
                Write((ProtoMsg.T_Buffer)value, dest);
                break;

            case 128:
                Write((ProtoMsg.T_CameraEffect)value, dest);
                break;

            case 129:
                Write((ProtoMsg.T_Chapter)value, dest);
                break;

            case 130:
                Write((ProtoMsg.T_Dialogue)value, dest);
                break;

            case 131:
                Write((ProtoMsg.T_Draw)value, dest);
                break;

            case 132:
                Write((ProtoMsg.T_DropGroup)value, dest);
                break;

            case 133:
                Write((ProtoMsg.T_DropSetting)value, dest);
                break;

            case 134:
                Write((ProtoMsg.T_DynamicTextEffect)value, dest);
                break;

            case 135:
                Write((ProtoMsg.T_EffectOperater)value, dest);
                break;

            case 136:
                Write((ProtoMsg.T_EffectSequence)value, dest);
                break;

            case 137:
                Write((ProtoMsg.T_ExchangeRate)value, dest);
                break;

            case 138:
                Write((ProtoMsg.T_Fog)value, dest);
                break;

            case 139:
                Write((ProtoMsg.T_FogGroup)value, dest);
                break;

            case 140:
                Write((ProtoMsg.T_FunctionResist)value, dest);
                break;

            case 141:
                Write((ProtoMsg.T_GameConfig)value, dest);
                break;

            case 142:
                Write((ProtoMsg.T_Gate)value, dest);
                break;

            case 143:
                Write((ProtoMsg.T_Gift)value, dest);
                break;

            case 144:
                Write((ProtoMsg.T_HcExchangeRate)value, dest);
                break;

            case 145:
                Write((ProtoMsg.T_Icon)value, dest);
                break;

            case 146:
                Write((ProtoMsg.T_Item)value, dest);
                break;

            case 147:
                Write((ProtoMsg.T_ItemBook)value, dest);
                break;

            case 148:
                Write((ProtoMsg.T_ItemGroup)value, dest);
                break;

            case 149:
                Write((ProtoMsg.T_Languages)value, dest);
                break;

            case 150:
                Write((ProtoMsg.T_MaterialSet)value, dest);
                break;

            case 151:
                Write((ProtoMsg.T_Missile)value, dest);
                break;

            // T_music, like Data_musicBack, keeps its lower-case name and is placed between
            // T_Missile and T_NpcSkillItemTemplate.
            case 152:
                Write((ProtoMsg.T_music)value, dest);
                break;

            case 153:
                Write((ProtoMsg.T_NpcSkillItemTemplate)value, dest);
                break;

            case 154:
                Write((ProtoMsg.T_NpcTeam)value, dest);
                break;

            case 155:
                Write((ProtoMsg.T_NpcUnitAttribute)value, dest);
                break;

            case 156:
                Write((ProtoMsg.T_PlayerUnitAttribute)value, dest);
                break;

            case 157:
                Write((ProtoMsg.T_PowerLevelData)value, dest);
                break;

            case 158:
                Write((ProtoMsg.T_PowerUpBox)value, dest);
                break;

            case 159:
                Write((ProtoMsg.T_PrefabEffectChange)value, dest);
                break;

            case 160:
                Write((ProtoMsg.T_Privilege)value, dest);
                break;

            case 161:
                Write((ProtoMsg.T_RandomName)value, dest);
                break;

            case 162:
                Write((ProtoMsg.T_RefreshDevice)value, dest);
                break;

            case 163:
                Write((ProtoMsg.T_RegionEvent)value, dest);
                break;

            case 164:
                Write((ProtoMsg.T_RegionEventList)value, dest);
                break;

            case 165:
                Write((ProtoMsg.T_RegionEventSetting)value, dest);
                break;

            case 166:
                Write((ProtoMsg.T_ResourcesProduction)value, dest);
                break;

            case 167:
                Write((ProtoMsg.T_ResourcesSetting)value, dest);
                break;

            case 168:
                Write((ProtoMsg.T_SceneEffect)value, dest);
                break;

            case 169:
                Write((ProtoMsg.T_SensitiveWord)value, dest);
                break;

            case 170:
                Write((ProtoMsg.T_Shop)value, dest);
                break;

            case 171:
                Write((ProtoMsg.T_ShopItem)value, dest);
                break;

            // T_Skill at 172 comes before T_SkillAction at 173, a shorter name ahead of a longer
            // one sharing its prefix, whereas among the Data_ types Data_SkillActionBack at 61
            // precedes Data_SkillBack at 62 because their suffixes differ.
            case 172:
                Write((ProtoMsg.T_Skill)value, dest);
                break;

            case 173:
                Write((ProtoMsg.T_SkillAction)value, dest);
                break;

            case 174:
                Write((ProtoMsg.T_SkillBehavior)value, dest);
                break;

            case 175:
                Write((ProtoMsg.T_SkillBehaviorLvUp)value, dest);
                break;

            case 176:
                Write((ProtoMsg.T_SkillBehaviorPara)value, dest);
                break;

            case 177:
                Write((ProtoMsg.T_SkillCommond)value, dest);
                break;

            case 178:
                Write((ProtoMsg.T_SkillDamp)value, dest);
                break;

            case 179:
                Write((ProtoMsg.T_SkillDekaron)value, dest);
                break;

            case 180:
                Write((ProtoMsg.T_SkillEvent)value, dest);
                break;

            case 181:
                Write((ProtoMsg.T_SkillShape)value, dest);
                break;

            case 182:
                Write((ProtoMsg.T_SpecialGate)value, dest);
                break;

            case 183:
                Write((ProtoMsg.T_Story)value, dest);
                break;

            case 184:
                Write((ProtoMsg.T_UIRoot)value, dest);
                break;

            case 185:
                Write((ProtoMsg.T_UnitTemplate)value, dest);
                break;

            case 186:
                Write((ProtoMsg.T_Vip)value, dest);
                break;

            case 187:
                Write((ProtoMsg.T_WeatherDefine)value, dest);
                break;

            case 188:
                Write((ProtoMsg.T_WeatherGroup)value, dest);
                break;

            case 189:
                Write((ProtoMsg.T_WeatherSequence)value, dest);
                break;

            // TestGroup sorts after every T_ name, so it takes key 190 after T_WeatherSequence.
            case 190:
                Write((ProtoMsg.TestGroup)value, dest);
                break;

            // The only type whose Read method appears above; this case is the write side of that
            // pair and must emit user_id as field 1 and Data_Versions as field 2 to match it.
            case 191:
                Write((ProtoMsg.VersionData_)value, dest);
                break;
        }
    }
}
