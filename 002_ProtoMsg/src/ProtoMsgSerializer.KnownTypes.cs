public sealed partial class ProtoMsgSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// The static constructor fills knownTypes before any other member of ProtoMsgSerializer can
    /// read it. The runtime runs it once, on first use of the type, and makes other threads wait
    /// until it finishes. If any Add here throws, the type stays unusable and every later access
    /// raises TypeInitializationException, so one bad entry in this table breaks every use of the
    /// serializer, not just the use of that message.
    /// </summary>
    static ProtoMsgSerializer()
    {
        // The capacity of 192 equals the number of Add calls below, so the dictionary is sized
        // once and does not grow while it is filled. If entries are added or removed, keep the two
        // in step. A mismatch changes no lookup result; the dictionary just resizes (more entries)
        // or carries unused slots (fewer).
        knownTypes = new global::System.Collections.Generic.Dictionary<global::System.Type, int>(192);
        // Each entry maps a message type to its position in the list, counting from 0 with no
        // gaps, so the values run from 0 to 191. The types are sorted by name without regard to
        // case, and the numbers follow that order. Dictionary.Add throws ArgumentException for a
        // type listed twice, but nothing checks the numbers, so a repeated or skipped value would
        // go unnoticed. Adding a type in its sorted place means renumbering every entry after it.
        knownTypes.Add(typeof(global::ProtoMsg.AlreadyBuyGift_), 0);
        knownTypes.Add(typeof(global::ProtoMsg.AlreadyGetGift_), 1);
        knownTypes.Add(typeof(global::ProtoMsg.BuyCharactersBack), 2);
        knownTypes.Add(typeof(global::ProtoMsg.BuyInitiativeSkillSlot_), 3);
        knownTypes.Add(typeof(global::ProtoMsg.BuyPasstiveSkillSlot_), 4);
        knownTypes.Add(typeof(global::ProtoMsg.BuyReadySend), 5);
        knownTypes.Add(typeof(global::ProtoMsg.CharacterAttribute_), 6);
        knownTypes.Add(typeof(global::ProtoMsg.CharacterAttributeBack_), 7);
        knownTypes.Add(typeof(global::ProtoMsg.CharacterAttributeYW_), 8);
        knownTypes.Add(typeof(global::ProtoMsg.CharactersInfoSend), 9);
        knownTypes.Add(typeof(global::ProtoMsg.CommodityCD_), 10);
        // Keys are matched by exact Type equality with the default comparer. A class derived from
        // one of these types therefore finds no entry of its own; only the listed types resolve to
        // a number.
        knownTypes.Add(typeof(global::ProtoMsg.Data_AIBack), 11);
        knownTypes.Add(typeof(global::ProtoMsg.Data_AIDataBack), 12);
        // Data_All is the one name between 11 and 78 whose stem has no T_ namesake between 123 and
        // 189. Each of the other 67 Data_…Back names shares its stem with one T_ type.
        knownTypes.Add(typeof(global::ProtoMsg.Data_All), 13);
        // Because Data_All sits at 13, the gap between a Data_…Back number and its T_ namesake is
        // not fixed. Data_AIBack is 11 and T_AI is 123, a difference of 112.
        // Data_AnimationEffectBack is 14 and T_AnimationEffect is 125, a difference of 111.
        // Neither number can be derived from the other by a constant offset.
        knownTypes.Add(typeof(global::ProtoMsg.Data_AnimationEffectBack), 14);
        knownTypes.Add(typeof(global::ProtoMsg.Data_ArenaBack), 15);
        knownTypes.Add(typeof(global::ProtoMsg.Data_BufferBack), 16);
        knownTypes.Add(typeof(global::ProtoMsg.Data_CameraEffectBack), 17);
        knownTypes.Add(typeof(global::ProtoMsg.Data_ChapterBack), 18);
        knownTypes.Add(typeof(global::ProtoMsg.Data_DialogueBack), 19);
        knownTypes.Add(typeof(global::ProtoMsg.Data_DrawBack), 20);
        knownTypes.Add(typeof(global::ProtoMsg.Data_DropGroupBack), 21);
        knownTypes.Add(typeof(global::ProtoMsg.Data_DropSettingBack), 22);
        knownTypes.Add(typeof(global::ProtoMsg.Data_DynamicTextEffectBack), 23);
        knownTypes.Add(typeof(global::ProtoMsg.Data_EffectOperaterBack), 24);
        knownTypes.Add(typeof(global::ProtoMsg.Data_EffectSequenceBack), 25);
        knownTypes.Add(typeof(global::ProtoMsg.Data_ExchangeRateBack), 26);
        knownTypes.Add(typeof(global::ProtoMsg.Data_FogBack), 27);
        knownTypes.Add(typeof(global::ProtoMsg.Data_FogGroupBack), 28);
        knownTypes.Add(typeof(global::ProtoMsg.Data_FunctionResistBack), 29);
        knownTypes.Add(typeof(global::ProtoMsg.Data_GameConfigBack), 30);
        knownTypes.Add(typeof(global::ProtoMsg.Data_GateBack), 31);
        knownTypes.Add(typeof(global::ProtoMsg.Data_GiftBack), 32);
        knownTypes.Add(typeof(global::ProtoMsg.Data_HcExchangeRateBack), 33);
        knownTypes.Add(typeof(global::ProtoMsg.Data_IconBack), 34);
        knownTypes.Add(typeof(global::ProtoMsg.Data_ItemBack), 35);
        knownTypes.Add(typeof(global::ProtoMsg.Data_ItemBookBack), 36);
        knownTypes.Add(typeof(global::ProtoMsg.Data_ItemGroupBack), 37);
        knownTypes.Add(typeof(global::ProtoMsg.Data_LanguagesBack), 38);
        knownTypes.Add(typeof(global::ProtoMsg.Data_MaterialSetBack), 39);
        knownTypes.Add(typeof(global::ProtoMsg.Data_MissileBack), 40);
        // The sort ignores case. Data_musicBack, whose stem is lowercase, lands between
        // Data_MissileBack (40) and Data_NpcSkillItemTemplateBack (42) and takes 41. A
        // case-sensitive ordinal sort would instead have placed it after every Data_ name with an
        // uppercase stem.
        knownTypes.Add(typeof(global::ProtoMsg.Data_musicBack), 41);
        knownTypes.Add(typeof(global::ProtoMsg.Data_NpcSkillItemTemplateBack), 42);
        knownTypes.Add(typeof(global::ProtoMsg.Data_NpcTeamBack), 43);
        knownTypes.Add(typeof(global::ProtoMsg.Data_NpcUnitAttributeBack), 44);
        knownTypes.Add(typeof(global::ProtoMsg.Data_PlayerUnitAttributeBack), 45);
        knownTypes.Add(typeof(global::ProtoMsg.Data_PowerLevelDataBack), 46);
        knownTypes.Add(typeof(global::ProtoMsg.Data_PowerUpBoxBack), 47);
        knownTypes.Add(typeof(global::ProtoMsg.Data_PrefabEffectChangeBack), 48);
        knownTypes.Add(typeof(global::ProtoMsg.Data_PrivilegeBack), 49);
        knownTypes.Add(typeof(global::ProtoMsg.Data_RandomNameBack), 50);
        knownTypes.Add(typeof(global::ProtoMsg.Data_RefreshDeviceBack), 51);
        knownTypes.Add(typeof(global::ProtoMsg.Data_RegionEventBack), 52);
        knownTypes.Add(typeof(global::ProtoMsg.Data_RegionEventListBack), 53);
        knownTypes.Add(typeof(global::ProtoMsg.Data_RegionEventSettingBack), 54);
        knownTypes.Add(typeof(global::ProtoMsg.Data_ResourcesProductionBack), 55);
        knownTypes.Add(typeof(global::ProtoMsg.Data_ResourcesSettingBack), 56);
        knownTypes.Add(typeof(global::ProtoMsg.Data_SceneEffectBack), 57);
        knownTypes.Add(typeof(global::ProtoMsg.Data_SensitiveWordBack), 58);
        knownTypes.Add(typeof(global::ProtoMsg.Data_ShopBack), 59);
        knownTypes.Add(typeof(global::ProtoMsg.Data_ShopItemBack), 60);
        knownTypes.Add(typeof(global::ProtoMsg.Data_SkillActionBack), 61);
        // Data_SkillActionBack (61) comes before Data_SkillBack (62) because the full names are
        // compared and "A" sorts before "B". T_Skill (172) comes before T_SkillAction (173)
        // because a name sorts ahead of any longer name it prefixes. The relative order of a
        // stem's Data_ and T_ entries can therefore differ.
        knownTypes.Add(typeof(global::ProtoMsg.Data_SkillBack), 62);
        knownTypes.Add(typeof(global::ProtoMsg.Data_SkillBehaviorBack), 63);
        knownTypes.Add(typeof(global::ProtoMsg.Data_SkillBehaviorLvUpBack), 64);
        knownTypes.Add(typeof(global::ProtoMsg.Data_SkillBehaviorParaBack), 65);
        knownTypes.Add(typeof(global::ProtoMsg.Data_SkillCommondBack), 66);
        knownTypes.Add(typeof(global::ProtoMsg.Data_SkillDampBack), 67);
        knownTypes.Add(typeof(global::ProtoMsg.Data_SkillDekaronBack), 68);
        knownTypes.Add(typeof(global::ProtoMsg.Data_SkillEventBack), 69);
        knownTypes.Add(typeof(global::ProtoMsg.Data_SkillShapeBack), 70);
        knownTypes.Add(typeof(global::ProtoMsg.Data_SpecialGateBack), 71);
        knownTypes.Add(typeof(global::ProtoMsg.Data_StoryBack), 72);
        knownTypes.Add(typeof(global::ProtoMsg.Data_UIRootBack), 73);
        knownTypes.Add(typeof(global::ProtoMsg.Data_UnitTemplateBack), 74);
        knownTypes.Add(typeof(global::ProtoMsg.Data_VipBack), 75);
        knownTypes.Add(typeof(global::ProtoMsg.Data_WeatherDefineBack), 76);
        knownTypes.Add(typeof(global::ProtoMsg.Data_WeatherGroupBack), 77);
        knownTypes.Add(typeof(global::ProtoMsg.Data_WeatherSequenceBack), 78);
        knownTypes.Add(typeof(global::ProtoMsg.DrawItem_), 79);
        knownTypes.Add(typeof(global::ProtoMsg.DrawSend), 80);
        // FirstTest and FirstTestBack, like the names ending in Send or Back, are plain entries.
        // The table records only one number per type, with no link between types whose names look
        // related.
        knownTypes.Add(typeof(global::ProtoMsg.FirstTest), 81);
        knownTypes.Add(typeof(global::ProtoMsg.FirstTestBack), 82);
        knownTypes.Add(typeof(global::ProtoMsg.FixedReadyItemBack_), 83);
        knownTypes.Add(typeof(global::ProtoMsg.GateData_), 84);
        knownTypes.Add(typeof(global::ProtoMsg.GateDataBack_), 85);
        knownTypes.Add(typeof(global::ProtoMsg.GateProgress_), 86);
        knownTypes.Add(typeof(global::ProtoMsg.GateProgressBack_), 87);
        knownTypes.Add(typeof(global::ProtoMsg.GateResurrectionSend_), 88);
        knownTypes.Add(typeof(global::ProtoMsg.GateSettlementSend_), 89);
        knownTypes.Add(typeof(global::ProtoMsg.GateStarInfo_), 90);
        knownTypes.Add(typeof(global::ProtoMsg.GetDrawAwardBack_), 91);
        knownTypes.Add(typeof(global::ProtoMsg.GetFixedReadyItemBack_), 92);
        knownTypes.Add(typeof(global::ProtoMsg.GetGateResurrectionBack_), 93);
        knownTypes.Add(typeof(global::ProtoMsg.GetGateSettlementBack_), 94);
        knownTypes.Add(typeof(global::ProtoMsg.GetGmCommondBack_), 95);
        knownTypes.Add(typeof(global::ProtoMsg.GetGotoGateBack_), 96);
        knownTypes.Add(typeof(global::ProtoMsg.GetRandomReadyItemBack_), 97);
        knownTypes.Add(typeof(global::ProtoMsg.GetSweepGateAwardBack_), 98);
        knownTypes.Add(typeof(global::ProtoMsg.GmCommondSend_), 99);
        knownTypes.Add(typeof(global::ProtoMsg.GotoGateSend_), 100);
        knownTypes.Add(typeof(global::ProtoMsg.InitiativeItemInfoBack_), 101);
        knownTypes.Add(typeof(global::ProtoMsg.ItemBookInfo_), 102);
        knownTypes.Add(typeof(global::ProtoMsg.ItemInfo_), 103);
        knownTypes.Add(typeof(global::ProtoMsg.MaterialItemInfoBack_), 104);
        knownTypes.Add(typeof(global::ProtoMsg.NewSkillItemMark_), 105);
        knownTypes.Add(typeof(global::ProtoMsg.NormalItemInfoBack_), 106);
        knownTypes.Add(typeof(global::ProtoMsg.NullData_), 107);
        knownTypes.Add(typeof(global::ProtoMsg.PasstiveItemInfoBack_), 108);
        knownTypes.Add(typeof(global::ProtoMsg.PlayerData_), 109);
        knownTypes.Add(typeof(global::ProtoMsg.PlayerDataBack_), 110);
        knownTypes.Add(typeof(global::ProtoMsg.RandomReadyItemBack_), 111);
        knownTypes.Add(typeof(global::ProtoMsg.Result), 112);
        knownTypes.Add(typeof(global::ProtoMsg.SaveData_), 113);
        knownTypes.Add(typeof(global::ProtoMsg.SellReadySend), 114);
        // Names decide position exactly as they are spelled. SepcialGate_ at 115 sorts before
        // SetCharactersBattleBack at 117 because "p" precedes "t". Renaming a type moves its
        // sorted place even though the number written here does not move with it.
        knownTypes.Add(typeof(global::ProtoMsg.SepcialGate_), 115);
        knownTypes.Add(typeof(global::ProtoMsg.SepcialGateBack_), 116);
        knownTypes.Add(typeof(global::ProtoMsg.SetCharactersBattleBack), 117);
        knownTypes.Add(typeof(global::ProtoMsg.ShopItemCD_), 118);
        knownTypes.Add(typeof(global::ProtoMsg.SkillSend), 119);
        knownTypes.Add(typeof(global::ProtoMsg.SlotInfo_), 120);
        knownTypes.Add(typeof(global::ProtoMsg.SweepAward_), 121);
        knownTypes.Add(typeof(global::ProtoMsg.SweepGateSend_), 122);
        // T_AI opens the T_ block at 123, right after SweepGateSend_ (122), because "T" sorts
        // after "S". The block then runs unbroken to T_WeatherSequence at 189.
        knownTypes.Add(typeof(global::ProtoMsg.T_AI), 123);
        knownTypes.Add(typeof(global::ProtoMsg.T_AIData), 124);
        knownTypes.Add(typeof(global::ProtoMsg.T_AnimationEffect), 125);
        knownTypes.Add(typeof(global::ProtoMsg.T_Arena), 126);
        knownTypes.Add(typeof(global::ProtoMsg.T_Buffer), 127);
        knownTypes.Add(typeof(global::ProtoMsg.T_CameraEffect), 128);
        knownTypes.Add(typeof(global::ProtoMsg.T_Chapter), 129);
        knownTypes.Add(typeof(global::ProtoMsg.T_Dialogue), 130);
        knownTypes.Add(typeof(global::ProtoMsg.T_Draw), 131);
        knownTypes.Add(typeof(global::ProtoMsg.T_DropGroup), 132);
        knownTypes.Add(typeof(global::ProtoMsg.T_DropSetting), 133);
        knownTypes.Add(typeof(global::ProtoMsg.T_DynamicTextEffect), 134);
        knownTypes.Add(typeof(global::ProtoMsg.T_EffectOperater), 135);
        knownTypes.Add(typeof(global::ProtoMsg.T_EffectSequence), 136);
        knownTypes.Add(typeof(global::ProtoMsg.T_ExchangeRate), 137);
        knownTypes.Add(typeof(global::ProtoMsg.T_Fog), 138);
        knownTypes.Add(typeof(global::ProtoMsg.T_FogGroup), 139);
        knownTypes.Add(typeof(global::ProtoMsg.T_FunctionResist), 140);
        knownTypes.Add(typeof(global::ProtoMsg.T_GameConfig), 141);
        knownTypes.Add(typeof(global::ProtoMsg.T_Gate), 142);
        knownTypes.Add(typeof(global::ProtoMsg.T_Gift), 143);
        knownTypes.Add(typeof(global::ProtoMsg.T_HcExchangeRate), 144);
        knownTypes.Add(typeof(global::ProtoMsg.T_Icon), 145);
        knownTypes.Add(typeof(global::ProtoMsg.T_Item), 146);
        knownTypes.Add(typeof(global::ProtoMsg.T_ItemBook), 147);
        knownTypes.Add(typeof(global::ProtoMsg.T_ItemGroup), 148);
        knownTypes.Add(typeof(global::ProtoMsg.T_Languages), 149);
        knownTypes.Add(typeof(global::ProtoMsg.T_MaterialSet), 150);
        knownTypes.Add(typeof(global::ProtoMsg.T_Missile), 151);
        knownTypes.Add(typeof(global::ProtoMsg.T_music), 152);
        knownTypes.Add(typeof(global::ProtoMsg.T_NpcSkillItemTemplate), 153);
        knownTypes.Add(typeof(global::ProtoMsg.T_NpcTeam), 154);
        knownTypes.Add(typeof(global::ProtoMsg.T_NpcUnitAttribute), 155);
        knownTypes.Add(typeof(global::ProtoMsg.T_PlayerUnitAttribute), 156);
        knownTypes.Add(typeof(global::ProtoMsg.T_PowerLevelData), 157);
        knownTypes.Add(typeof(global::ProtoMsg.T_PowerUpBox), 158);
        knownTypes.Add(typeof(global::ProtoMsg.T_PrefabEffectChange), 159);
        knownTypes.Add(typeof(global::ProtoMsg.T_Privilege), 160);
        knownTypes.Add(typeof(global::ProtoMsg.T_RandomName), 161);
        knownTypes.Add(typeof(global::ProtoMsg.T_RefreshDevice), 162);
        knownTypes.Add(typeof(global::ProtoMsg.T_RegionEvent), 163);
        knownTypes.Add(typeof(global::ProtoMsg.T_RegionEventList), 164);
        knownTypes.Add(typeof(global::ProtoMsg.T_RegionEventSetting), 165);
        knownTypes.Add(typeof(global::ProtoMsg.T_ResourcesProduction), 166);
        knownTypes.Add(typeof(global::ProtoMsg.T_ResourcesSetting), 167);
        knownTypes.Add(typeof(global::ProtoMsg.T_SceneEffect), 168);
        knownTypes.Add(typeof(global::ProtoMsg.T_SensitiveWord), 169);
        knownTypes.Add(typeof(global::ProtoMsg.T_Shop), 170);
        knownTypes.Add(typeof(global::ProtoMsg.T_ShopItem), 171);
        knownTypes.Add(typeof(global::ProtoMsg.T_Skill), 172);
        knownTypes.Add(typeof(global::ProtoMsg.T_SkillAction), 173);
        knownTypes.Add(typeof(global::ProtoMsg.T_SkillBehavior), 174);
        knownTypes.Add(typeof(global::ProtoMsg.T_SkillBehaviorLvUp), 175);
        knownTypes.Add(typeof(global::ProtoMsg.T_SkillBehaviorPara), 176);
        knownTypes.Add(typeof(global::ProtoMsg.T_SkillCommond), 177);
        knownTypes.Add(typeof(global::ProtoMsg.T_SkillDamp), 178);
        knownTypes.Add(typeof(global::ProtoMsg.T_SkillDekaron), 179);
        knownTypes.Add(typeof(global::ProtoMsg.T_SkillEvent), 180);
        knownTypes.Add(typeof(global::ProtoMsg.T_SkillShape), 181);
        knownTypes.Add(typeof(global::ProtoMsg.T_SpecialGate), 182);
        knownTypes.Add(typeof(global::ProtoMsg.T_Story), 183);
        knownTypes.Add(typeof(global::ProtoMsg.T_UIRoot), 184);
        knownTypes.Add(typeof(global::ProtoMsg.T_UnitTemplate), 185);
        knownTypes.Add(typeof(global::ProtoMsg.T_Vip), 186);
        knownTypes.Add(typeof(global::ProtoMsg.T_WeatherDefine), 187);
        knownTypes.Add(typeof(global::ProtoMsg.T_WeatherGroup), 188);
        knownTypes.Add(typeof(global::ProtoMsg.T_WeatherSequence), 189);
        knownTypes.Add(typeof(global::ProtoMsg.TestGroup), 190);
        // VersionData_ takes 191, the last value, which is one less than both the entry count and
        // the capacity given above. A new type whose name sorts after VersionData_ can simply be
        // appended with 192, raising the capacity to 193, without renumbering any earlier entry.
        knownTypes.Add(typeof(global::ProtoMsg.VersionData_), 191);
    }
}
