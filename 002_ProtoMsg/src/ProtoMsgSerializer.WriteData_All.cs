/*
 * Serializes a Data_All instance into protocol buffer wire format through protobuf-net's
 * ProtoWriter. It is one member of a TypeModel subclass whose other Write overloads handle each
 * row type. The method first refuses any runtime subtype. It then walks 67 list members in a fixed
 * order and assigns them field numbers 1 through 67. Each element of a non-null list becomes its
 * own length-delimited field, built from a header, a sub-item opened with StartSubItem, the
 * element's contents from the matching Write overload, and EndSubItem to close it. Any extension
 * data the instance carries is appended last, after every numbered field.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoMsg;
using System;
using System.Collections.Generic;

public sealed partial class ProtoMsgSerializer : TypeModel
{
    /// <summary>
    /// Takes the message and a writer positioned where the message body belongs; nothing is
    /// returned, and all output goes through writer. A null obj is not tested for, so the GetType
    /// call below throws NullReferenceException before any byte is written.
    /// </summary>
    private static void Write(Data_All obj, ProtoWriter writer)
    {
        var inst = obj;
        // The test is exact type equality, not assignability, so an instance of any class derived
        // from Data_All is refused here before any of its fields reach the stream; only Data_All
        // itself passes.
        if(inst.GetType() != typeof(Data_All))
            TypeModel.ThrowUnexpectedSubtype(typeof(Data_All), inst.GetType());
        // Field 1, table_Ai. Each list member is read once into a local, so the null test and the
        // loop below work on one and the same list reference.
        List<T_AI> __table_ai;
        // A null list is skipped with no bytes written, and an empty list writes nothing either
        // because the loop body never runs, so on the wire null and empty look the same for every
        // one of these tables.
        if((__table_ai = inst.table_Ai) != null)
        {
            // __value is only a second name for the same list; no copy is taken, so the loop walks
            // the list's current contents.
            var __value = __table_ai;
            // Elements are written in list order. The list must not change while this loop runs,
            // because List<T>'s enumerator throws InvalidOperationException on the next step after
            // a modification.
            foreach(var __i in __value)
            {
                // Every element gets its own header because repeated message fields are never
                // packed. Field 1 with wire type String (2) gives tag (1 << 3) | 2 = 10, the
                // single byte 0x0A, so a table of three rows emits three separate field-1 entries.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem opens the length-delimited body, and the token marks where it began
                // so the matching EndSubItem can place the body's byte length in front of it.
                // Tokens must be closed in the reverse order of opening.
                SubItemToken __token_table_ai = ProtoWriter.StartSubItem(__i, writer);
                // Overload resolution on the static type T_AI picks the Write overload for that
                // row type, which writes the row's own fields inside the open sub-item.
                Write(__i, writer);
                // Closing with this element's own token completes its length prefix. For example,
                // a row whose fields take 5 bytes comes out as 0x0A 0x05 followed by those 5
                // bytes, 7 bytes in all; a body of 128 bytes or more needs a two-byte length
                // varint.
                ProtoWriter.EndSubItem(__token_table_ai, writer);
            }
        }

        // Field 2, table_AiData, tag 18 (0x12). It follows the same pattern as field 1: skip if
        // null, one entry per row.
        List<T_AIData> __table_aidata;
        if((__table_aidata = inst.table_AiData) != null)
        {
            var __value = __table_aidata;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken __token_table_aidata = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_aidata, writer);
            }
        }

        // Field 3, table_AnimationEffect, tag 26 (0x1A). The number in the header below is all
        // that ties this list to its slot on the wire, so renumbering it changes where earlier
        // encoded data lands when read back.
        List<T_AnimationEffect> __table_animationeffect;
        if((__table_animationeffect = inst.table_AnimationEffect) != null)
        {
            var __value = __table_animationeffect;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken __token_table_animationeffect = ProtoWriter.StartSubItem(__i, writer);
                // No try/finally surrounds the sub-item. If the row's Write throws, EndSubItem
                // below is never reached, which leaves this sub-item open and the stream holding a
                // partial message.
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_animationeffect, writer);
            }
        }

        // Field 4, table_Arena, tag 34 (0x22). The rows of each table stay contiguous in the
        // output because each list is finished before the next one starts.
        List<T_Arena> __table_arena;
        if((__table_arena = inst.table_Arena) != null)
        {
            var __value = __table_arena;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken __token_table_arena = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_arena, writer);
            }
        }

        // Field 5, table_Buffer, tag 42 (0x2A).
        List<T_Buffer> __table_buffer;
        if((__table_buffer = inst.table_Buffer) != null)
        {
            var __value = __table_buffer;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken __token_table_buffer = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_buffer, writer);
            }
        }

        // Field 6, table_CameraEffect, tag 50 (0x32).
        List<T_CameraEffect> __table_cameraeffect;
        if((__table_cameraeffect = inst.table_CameraEffect) != null)
        {
            var __value = __table_cameraeffect;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                SubItemToken __token_table_cameraeffect = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_cameraeffect, writer);
            }
        }

        // Field 7, table_Chapter, tag 58 (0x3A).
        List<T_Chapter> __table_chapter;
        if((__table_chapter = inst.table_Chapter) != null)
        {
            var __value = __table_chapter;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                SubItemToken __token_table_chapter = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_chapter, writer);
            }
        }

        // Field 8, table_Dialogue, tag 66 (0x42).
        List<T_Dialogue> __table_dialogue;
        if((__table_dialogue = inst.table_Dialogue) != null)
        {
            var __value = __table_dialogue;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                SubItemToken __token_table_dialogue = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_dialogue, writer);
            }
        }

        // Field 9, table_Draw, tag 74 (0x4A).
        List<T_Draw> __table_draw;
        if((__table_draw = inst.table_Draw) != null)
        {
            var __value = __table_draw;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                SubItemToken __token_table_draw = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_draw, writer);
            }
        }

        // Field 10, table_DropGroup, tag 82 (0x52).
        List<T_DropGroup> __table_dropgroup;
        if((__table_dropgroup = inst.table_DropGroup) != null)
        {
            var __value = __table_dropgroup;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                SubItemToken __token_table_dropgroup = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_dropgroup, writer);
            }
        }

        // Field 11, table_DropSetting, tag 90 (0x5A).
        List<T_DropSetting> __table_dropsetting;
        if((__table_dropsetting = inst.table_DropSetting) != null)
        {
            var __value = __table_dropsetting;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                SubItemToken __token_table_dropsetting = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_dropsetting, writer);
            }
        }

        // Field 12, table_DynamicTextEffect, tag 98 (0x62).
        List<T_DynamicTextEffect> __table_dynamictexteffect;
        if((__table_dynamictexteffect = inst.table_DynamicTextEffect) != null)
        {
            var __value = __table_dynamictexteffect;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                SubItemToken __token_table_dynamictexteffect = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_dynamictexteffect, writer);
            }
        }

        // Field 13, table_EffectOperater, tag 106 (0x6A).
        List<T_EffectOperater> __table_effectoperater;
        if((__table_effectoperater = inst.table_EffectOperater) != null)
        {
            var __value = __table_effectoperater;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                SubItemToken __token_table_effectoperater = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_effectoperater, writer);
            }
        }

        // Field 14, table_EffectSequence, tag 114 (0x72).
        List<T_EffectSequence> __table_effectsequence;
        if((__table_effectsequence = inst.table_EffectSequence) != null)
        {
            var __value = __table_effectsequence;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                SubItemToken __token_table_effectsequence = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_effectsequence, writer);
            }
        }

        // Field 15, table_ExchangeRate, tag 122 (0x7A). This is the last field whose tag fits in
        // one byte, since 15 * 8 + 2 = 122 is below 128.
        List<T_ExchangeRate> __table_exchangerate;
        if((__table_exchangerate = inst.table_ExchangeRate) != null)
        {
            var __value = __table_exchangerate;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
                SubItemToken __token_table_exchangerate = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_exchangerate, writer);
            }
        }

        // Field 16, table_Fog. Its tag (16 << 3) | 2 = 130 passes 127, so the varint takes two
        // bytes, 0x82 0x01, and every header from here through field 67 costs two bytes per row.
        List<T_Fog> __table_fog;
        if((__table_fog = inst.table_Fog) != null)
        {
            var __value = __table_fog;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                SubItemToken __token_table_fog = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_fog, writer);
            }
        }

        // Field 17, table_FogGroup, tag 138, written as 0x8A 0x01.
        List<T_FogGroup> __table_foggroup;
        if((__table_foggroup = inst.table_FogGroup) != null)
        {
            var __value = __table_foggroup;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
                SubItemToken __token_table_foggroup = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_foggroup, writer);
            }
        }

        // Field 18, table_FunctionResist, tag 146, written as 0x92 0x01.
        List<T_FunctionResist> __table_functionresist;
        if((__table_functionresist = inst.table_FunctionResist) != null)
        {
            var __value = __table_functionresist;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                SubItemToken __token_table_functionresist = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_functionresist, writer);
            }
        }

        // Field 19, table_GameConfig, tag 154, written as 0x9A 0x01.
        List<T_GameConfig> __table_gameconfig;
        if((__table_gameconfig = inst.table_GameConfig) != null)
        {
            var __value = __table_gameconfig;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                SubItemToken __token_table_gameconfig = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_gameconfig, writer);
            }
        }

        // Field 20, table_Gate, tag 162, written as 0xA2 0x01.
        List<T_Gate> __table_gate;
        if((__table_gate = inst.table_Gate) != null)
        {
            var __value = __table_gate;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
                SubItemToken __token_table_gate = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_gate, writer);
            }
        }

        // Field 21, table_Gift, tag 170, written as 0xAA 0x01.
        List<T_Gift> __table_gift;
        if((__table_gift = inst.table_Gift) != null)
        {
            var __value = __table_gift;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
                SubItemToken __token_table_gift = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_gift, writer);
            }
        }

        // Field 22, table_HcExchangeRate, tag 178, written as 0xB2 0x01.
        List<T_HcExchangeRate> __table_hcexchangerate;
        if((__table_hcexchangerate = inst.table_HcExchangeRate) != null)
        {
            var __value = __table_hcexchangerate;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
                SubItemToken __token_table_hcexchangerate = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_hcexchangerate, writer);
            }
        }

        // Field 23, table_Icon, tag 186, written as 0xBA 0x01.
        List<T_Icon> __table_icon;
        if((__table_icon = inst.table_Icon) != null)
        {
            var __value = __table_icon;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
                SubItemToken __token_table_icon = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_icon, writer);
            }
        }

        // Field 24, table_Item, tag 194, written as 0xC2 0x01.
        List<T_Item> __table_item;
        if((__table_item = inst.table_Item) != null)
        {
            var __value = __table_item;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
                SubItemToken __token_table_item = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_item, writer);
            }
        }

        // Field 25, table_ItemBook, tag 202, written as 0xCA 0x01.
        List<T_ItemBook> __table_itembook;
        if((__table_itembook = inst.table_ItemBook) != null)
        {
            var __value = __table_itembook;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
                SubItemToken __token_table_itembook = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_itembook, writer);
            }
        }

        // Field 26, table_ItemGroup, tag 210, written as 0xD2 0x01.
        List<T_ItemGroup> __table_itemgroup;
        if((__table_itemgroup = inst.table_ItemGroup) != null)
        {
            var __value = __table_itemgroup;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
                SubItemToken __token_table_itemgroup = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_itemgroup, writer);
            }
        }

        // Field 27, table_Languages, tag 218, written as 0xDA 0x01.
        List<T_Languages> __table_languages;
        if((__table_languages = inst.table_Languages) != null)
        {
            var __value = __table_languages;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
                SubItemToken __token_table_languages = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_languages, writer);
            }
        }

        // Field 28, table_MaterialSet, tag 226, written as 0xE2 0x01.
        List<T_MaterialSet> __table_materialset;
        if((__table_materialset = inst.table_MaterialSet) != null)
        {
            var __value = __table_materialset;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
                SubItemToken __token_table_materialset = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_materialset, writer);
            }
        }

        // Field 29, table_Missile, tag 234, written as 0xEA 0x01.
        List<T_Missile> __table_missile;
        if((__table_missile = inst.table_Missile) != null)
        {
            var __value = __table_missile;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
                SubItemToken __token_table_missile = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_missile, writer);
            }
        }

        // Field 30 reads the member table_music, spelled lower case, whose rows are T_music. Its
        // tag is 242, written as 0xF2 0x01.
        List<T_music> __table_music;
        if((__table_music = inst.table_music) != null)
        {
            var __value = __table_music;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
                SubItemToken __token_table_music = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_music, writer);
            }
        }

        // Field 31, table_NpcSkillItemTemplate, tag 250, written as 0xFA 0x01, the last tag whose
        // second byte is 0x01.
        List<T_NpcSkillItemTemplate> __table_npcskillitemtemplate;
        if((__table_npcskillitemtemplate = inst.table_NpcSkillItemTemplate) != null)
        {
            var __value = __table_npcskillitemtemplate;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
                SubItemToken __token_table_npcskillitemtemplate = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_npcskillitemtemplate, writer);
            }
        }

        // Field 32, table_NpcTeam, tag 258, written as 0x82 0x02. The second byte rises once every
        // 16 field numbers because the low four bits of the number sit in the first byte.
        List<T_NpcTeam> __table_npcteam;
        if((__table_npcteam = inst.table_NpcTeam) != null)
        {
            var __value = __table_npcteam;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
                SubItemToken __token_table_npcteam = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_npcteam, writer);
            }
        }

        // Field 33, table_NpcUnitAttribute, tag 266, written as 0x8A 0x02.
        List<T_NpcUnitAttribute> __table_npcunitattribute;
        if((__table_npcunitattribute = inst.table_NpcUnitAttribute) != null)
        {
            var __value = __table_npcunitattribute;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(33, WireType.String, writer);
                SubItemToken __token_table_npcunitattribute = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_npcunitattribute, writer);
            }
        }

        // Field 34, table_PlayerUnitAttribute, tag 274, written as 0x92 0x02.
        List<T_PlayerUnitAttribute> __table_playerunitattribute;
        if((__table_playerunitattribute = inst.table_PlayerUnitAttribute) != null)
        {
            var __value = __table_playerunitattribute;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(34, WireType.String, writer);
                SubItemToken __token_table_playerunitattribute = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_playerunitattribute, writer);
            }
        }

        // Field 35, table_PowerLevelData, tag 282, written as 0x9A 0x02.
        List<T_PowerLevelData> __table_powerleveldata;
        if((__table_powerleveldata = inst.table_PowerLevelData) != null)
        {
            var __value = __table_powerleveldata;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(35, WireType.String, writer);
                SubItemToken __token_table_powerleveldata = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_powerleveldata, writer);
            }
        }

        // Field 36, table_PowerUpBox, tag 290, written as 0xA2 0x02.
        List<T_PowerUpBox> __table_powerupbox;
        if((__table_powerupbox = inst.table_PowerUpBox) != null)
        {
            var __value = __table_powerupbox;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(36, WireType.String, writer);
                SubItemToken __token_table_powerupbox = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_powerupbox, writer);
            }
        }

        // Field 37, table_PrefabEffectChange, tag 298, written as 0xAA 0x02.
        List<T_PrefabEffectChange> __table_prefabeffectchange;
        if((__table_prefabeffectchange = inst.table_PrefabEffectChange) != null)
        {
            var __value = __table_prefabeffectchange;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(37, WireType.String, writer);
                SubItemToken __token_table_prefabeffectchange = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_prefabeffectchange, writer);
            }
        }

        // Field 38, table_Privilege, tag 306, written as 0xB2 0x02.
        List<T_Privilege> __table_privilege;
        if((__table_privilege = inst.table_Privilege) != null)
        {
            var __value = __table_privilege;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(38, WireType.String, writer);
                SubItemToken __token_table_privilege = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_privilege, writer);
            }
        }

        // Field 39, table_RandomName, tag 314, written as 0xBA 0x02.
        List<T_RandomName> __table_randomname;
        if((__table_randomname = inst.table_RandomName) != null)
        {
            var __value = __table_randomname;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(39, WireType.String, writer);
                SubItemToken __token_table_randomname = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_randomname, writer);
            }
        }

        // Field 40, table_RefreshDevice, tag 322, written as 0xC2 0x02.
        List<T_RefreshDevice> __table_refreshdevice;
        if((__table_refreshdevice = inst.table_RefreshDevice) != null)
        {
            var __value = __table_refreshdevice;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(40, WireType.String, writer);
                SubItemToken __token_table_refreshdevice = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_refreshdevice, writer);
            }
        }

        // Field 41, table_RegionEvent, tag 330, written as 0xCA 0x02.
        List<T_RegionEvent> __table_regionevent;
        if((__table_regionevent = inst.table_RegionEvent) != null)
        {
            var __value = __table_regionevent;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(41, WireType.String, writer);
                SubItemToken __token_table_regionevent = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_regionevent, writer);
            }
        }

        // Field 42, table_RegionEventList, tag 338, written as 0xD2 0x02.
        List<T_RegionEventList> __table_regioneventlist;
        if((__table_regioneventlist = inst.table_RegionEventList) != null)
        {
            var __value = __table_regioneventlist;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(42, WireType.String, writer);
                SubItemToken __token_table_regioneventlist = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_regioneventlist, writer);
            }
        }

        // Field 43, table_RegionEventSetting, tag 346, written as 0xDA 0x02.
        List<T_RegionEventSetting> __table_regioneventsetting;
        if((__table_regioneventsetting = inst.table_RegionEventSetting) != null)
        {
            var __value = __table_regioneventsetting;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(43, WireType.String, writer);
                SubItemToken __token_table_regioneventsetting = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_regioneventsetting, writer);
            }
        }

        // Field 44, table_ResourcesProduction, tag 354, written as 0xE2 0x02.
        List<T_ResourcesProduction> __table_resourcesproduction;
        if((__table_resourcesproduction = inst.table_ResourcesProduction) != null)
        {
            var __value = __table_resourcesproduction;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(44, WireType.String, writer);
                SubItemToken __token_table_resourcesproduction = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_resourcesproduction, writer);
            }
        }

        // Field 45, table_ResourcesSetting, tag 362, written as 0xEA 0x02.
        List<T_ResourcesSetting> __table_resourcessetting;
        if((__table_resourcessetting = inst.table_ResourcesSetting) != null)
        {
            var __value = __table_resourcessetting;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(45, WireType.String, writer);
                SubItemToken __token_table_resourcessetting = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_resourcessetting, writer);
            }
        }

        // Field 46, table_SceneEffect, tag 370, written as 0xF2 0x02.
        List<T_SceneEffect> __table_sceneeffect;
        if((__table_sceneeffect = inst.table_SceneEffect) != null)
        {
            var __value = __table_sceneeffect;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(46, WireType.String, writer);
                SubItemToken __token_table_sceneeffect = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_sceneeffect, writer);
            }
        }

        // Field 47, table_SensitiveWord, tag 378, written as 0xFA 0x02.
        List<T_SensitiveWord> __table_sensitiveword;
        if((__table_sensitiveword = inst.table_SensitiveWord) != null)
        {
            var __value = __table_sensitiveword;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(47, WireType.String, writer);
                SubItemToken __token_table_sensitiveword = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_sensitiveword, writer);
            }
        }

        // Field 48, table_Shop, tag 386, written as 0x82 0x03.
        List<T_Shop> __table_shop;
        if((__table_shop = inst.table_Shop) != null)
        {
            var __value = __table_shop;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(48, WireType.String, writer);
                SubItemToken __token_table_shop = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_shop, writer);
            }
        }

        // Field 49, table_ShopItem, tag 394, written as 0x8A 0x03.
        List<T_ShopItem> __table_shopitem;
        if((__table_shopitem = inst.table_ShopItem) != null)
        {
            var __value = __table_shopitem;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(49, WireType.String, writer);
                SubItemToken __token_table_shopitem = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_shopitem, writer);
            }
        }

        // Field 50, table_Skill, tag 402, written as 0x92 0x03.
        List<T_Skill> __table_skill;
        if((__table_skill = inst.table_Skill) != null)
        {
            var __value = __table_skill;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(50, WireType.String, writer);
                SubItemToken __token_table_skill = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_skill, writer);
            }
        }

        // Field 51, table_SkillAction, tag 410, written as 0x9A 0x03.
        List<T_SkillAction> __table_skillaction;
        if((__table_skillaction = inst.table_SkillAction) != null)
        {
            var __value = __table_skillaction;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(51, WireType.String, writer);
                SubItemToken __token_table_skillaction = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_skillaction, writer);
            }
        }

        // Field 52, table_SkillBehavior, tag 418, written as 0xA2 0x03.
        List<T_SkillBehavior> __table_skillbehavior;
        if((__table_skillbehavior = inst.table_SkillBehavior) != null)
        {
            var __value = __table_skillbehavior;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(52, WireType.String, writer);
                SubItemToken __token_table_skillbehavior = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_skillbehavior, writer);
            }
        }

        // Field 53, table_SkillBehaviorLvUp, tag 426, written as 0xAA 0x03.
        List<T_SkillBehaviorLvUp> __table_skillbehaviorlvup;
        if((__table_skillbehaviorlvup = inst.table_SkillBehaviorLvUp) != null)
        {
            var __value = __table_skillbehaviorlvup;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
                SubItemToken __token_table_skillbehaviorlvup = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_skillbehaviorlvup, writer);
            }
        }

        // Field 54, table_SkillBehaviorPara, tag 434, written as 0xB2 0x03.
        List<T_SkillBehaviorPara> __table_skillbehaviorpara;
        if((__table_skillbehaviorpara = inst.table_SkillBehaviorPara) != null)
        {
            var __value = __table_skillbehaviorpara;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(54, WireType.String, writer);
                SubItemToken __token_table_skillbehaviorpara = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_skillbehaviorpara, writer);
            }
        }

        // Field 55, table_SkillCommond, tag 442, written as 0xBA 0x03.
        List<T_SkillCommond> __table_skillcommond;
        if((__table_skillcommond = inst.table_SkillCommond) != null)
        {
            var __value = __table_skillcommond;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(55, WireType.String, writer);
                SubItemToken __token_table_skillcommond = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_skillcommond, writer);
            }
        }

        // Field 56, table_SkillDamp, tag 450, written as 0xC2 0x03.
        List<T_SkillDamp> __table_skilldamp;
        if((__table_skilldamp = inst.table_SkillDamp) != null)
        {
            var __value = __table_skilldamp;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(56, WireType.String, writer);
                SubItemToken __token_table_skilldamp = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_skilldamp, writer);
            }
        }

        // Field 57, table_SkillDekaron, tag 458, written as 0xCA 0x03.
        List<T_SkillDekaron> __table_skilldekaron;
        if((__table_skilldekaron = inst.table_SkillDekaron) != null)
        {
            var __value = __table_skilldekaron;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(57, WireType.String, writer);
                SubItemToken __token_table_skilldekaron = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_skilldekaron, writer);
            }
        }

        // Field 58, table_SkillEvent, tag 466, written as 0xD2 0x03.
        List<T_SkillEvent> __table_skillevent;
        if((__table_skillevent = inst.table_SkillEvent) != null)
        {
            var __value = __table_skillevent;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(58, WireType.String, writer);
                SubItemToken __token_table_skillevent = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_skillevent, writer);
            }
        }

        // Field 59, table_SkillShape, tag 474, written as 0xDA 0x03.
        List<T_SkillShape> __table_skillshape;
        if((__table_skillshape = inst.table_SkillShape) != null)
        {
            var __value = __table_skillshape;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(59, WireType.String, writer);
                SubItemToken __token_table_skillshape = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_skillshape, writer);
            }
        }

        // Field 60, table_SpecialGate, tag 482, written as 0xE2 0x03.
        List<T_SpecialGate> __table_specialgate;
        if((__table_specialgate = inst.table_SpecialGate) != null)
        {
            var __value = __table_specialgate;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(60, WireType.String, writer);
                SubItemToken __token_table_specialgate = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_specialgate, writer);
            }
        }

        // Field 61, table_Story, tag 490, written as 0xEA 0x03.
        List<T_Story> __table_story;
        if((__table_story = inst.table_Story) != null)
        {
            var __value = __table_story;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(61, WireType.String, writer);
                SubItemToken __token_table_story = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_story, writer);
            }
        }

        // Field 62, table_UIRoot, tag 498, written as 0xF2 0x03.
        List<T_UIRoot> __table_uiroot;
        if((__table_uiroot = inst.table_UIRoot) != null)
        {
            var __value = __table_uiroot;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(62, WireType.String, writer);
                SubItemToken __token_table_uiroot = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_uiroot, writer);
            }
        }

        // Field 63, table_UnitTemplate, tag 506, written as 0xFA 0x03.
        List<T_UnitTemplate> __table_unittemplate;
        if((__table_unittemplate = inst.table_UnitTemplate) != null)
        {
            var __value = __table_unittemplate;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(63, WireType.String, writer);
                SubItemToken __token_table_unittemplate = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_unittemplate, writer);
            }
        }

        // Field 64, table_Vip, tag 514, written as 0x82 0x04.
        List<T_Vip> __table_vip;
        if((__table_vip = inst.table_Vip) != null)
        {
            var __value = __table_vip;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(64, WireType.String, writer);
                SubItemToken __token_table_vip = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_vip, writer);
            }
        }

        // Field 65, table_WeatherDefine, tag 522, written as 0x8A 0x04.
        List<T_WeatherDefine> __table_weatherdefine;
        if((__table_weatherdefine = inst.table_WeatherDefine) != null)
        {
            var __value = __table_weatherdefine;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(65, WireType.String, writer);
                SubItemToken __token_table_weatherdefine = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_weatherdefine, writer);
            }
        }

        // Field 66, table_WeatherGroup, tag 530, written as 0x92 0x04.
        List<T_WeatherGroup> __table_weathergroup;
        if((__table_weathergroup = inst.table_WeatherGroup) != null)
        {
            var __value = __table_weathergroup;
            foreach(var __i in __value)
            {
                ProtoWriter.WriteFieldHeader(66, WireType.String, writer);
                SubItemToken __token_table_weathergroup = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_weathergroup, writer);
            }
        }

        // Field 67, table_WeatherSequence, the highest number here. Its tag is (67 << 3) | 2 =
        // 538, written as 0x9A 0x04; two-byte tags cover field numbers up to 2047, so the header
        // size stays the same through this table.
        List<T_WeatherSequence> __table_weathersequence;
        if((__table_weathersequence = inst.table_WeatherSequence) != null)
        {
            var __value = __table_weathersequence;
            foreach(var __i in __value)
            {
                // As in every block, the header is written before StartSubItem, so the tag comes
                // ahead of the length prefix and body for each row.
                ProtoWriter.WriteFieldHeader(67, WireType.String, writer);
                SubItemToken __token_table_weathersequence = ProtoWriter.StartSubItem(__i, writer);
                Write(__i, writer);
                ProtoWriter.EndSubItem(__token_table_weathersequence, writer);
            }
        }
        // Appends the instance's extension data, if it holds any, after field 67. This line is
        // reached even when every list is null, so an all-null Data_All can still put bytes on the
        // stream from here alone.
        ProtoWriter.AppendExtensionData(inst, writer);
    }

}
