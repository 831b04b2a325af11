/*
 * Hand-written protobuf-net serialization for three message types, living in the partial
 * TypeModel-derived serializer: T_Privilege and T_RandomName can be both written and read, and
 * T_RefreshDevice is written. Each Write method emits the fields in ascending field-number order,
 * skipping strings that are null or empty, then appends any stored extension data so unknown
 * fields survive a round trip. Each Read method loops over field headers, creating the target
 * object lazily, and keeps unrecognised fields as extension data. Read and Write must agree on
 * field numbers and wire types, so a change to one needs the same change in the other.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoMsg;

public sealed partial class ProtoMsgSerializer : TypeModel
{
    /// <summary>
    /// Serialises one T_Privilege into the current message of state, using fields 1 to 9. String
    /// fields use WireType.String and the integer list uses WireType.Variant.
    /// </summary>
    private static void Write(global::ProtoMsg.T_Privilege  obj, ProtoWriter state)
    {
        // Only the exact type is accepted; a derived instance is rejected before anything is
        // written, because these fields alone would not describe it.
        if (obj.GetType() != typeof(global::ProtoMsg.T_Privilege))
        {
            ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_Privilege), obj.GetType());
        }
        // Null and "" are treated alike and produce no bytes, so a reader cannot tell them apart.
        // For example, m_ID = "A" writes the header byte 0x0A ((1 << 3) | 2), the length 0x01,
        // then the character.
        if (obj.m_ID != null && obj.m_ID!= "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, state);
            ProtoWriter.WriteString(obj.m_ID, state);
        }
        if (obj.m_DisableDesc != null && obj.m_DisableDesc!= "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, state);
            ProtoWriter.WriteString(obj.m_DisableDesc, state);
        }
        if (obj.m_DisableIcon != null && obj.m_DisableIcon!= "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, state);
            ProtoWriter.WriteString(obj.m_DisableIcon, state);
        }
        if (obj.m_EffectIcon != null && obj.m_EffectIcon!= "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, state);
            ProtoWriter.WriteString(obj.m_EffectIcon, state);
        }
        if (obj.m_Level != null && obj.m_Level!= "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, state);
            ProtoWriter.WriteString(obj.m_Level, state);
        }
        // A null list writes nothing, and so does an empty one, because the loop body never runs.
        if (obj.m_Param != null)
        {
            List<int> list2 = obj.m_Param;
            // Each element gets its own header, so the list is written unpacked. For example, [3,
            // 5] becomes 0x30 0x03 0x30 0x05, where 0x30 is (6 << 3) | 0. A negative value takes
            // ten bytes as an int32 varint.
            foreach (int item in list2)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, state);
                ProtoWriter.WriteInt32(item, state);
            }
        }
        if (obj.m_Time != null && obj.m_Time!= "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, state);
            ProtoWriter.WriteString(obj.m_Time, state);
        }
        if (obj.m_Type != null && obj.m_Type!= "")
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, state);
            ProtoWriter.WriteString(obj.m_Type, state);
        }
        if (obj.m_Desc != null && obj.m_Desc!= "")
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, state);
            ProtoWriter.WriteString(obj.m_Desc, state);
        }
        // Written last, so fields that Read kept but did not recognise are re-emitted after the
        // known ones.
        ProtoWriter.AppendExtensionData(obj, state);
    }

    /// <summary>
    /// Fills obj, or a new T_Privilege if obj is null, from the fields of the current message, and
    /// returns that instance. When obj is passed in, fields absent from the stream keep their
    /// existing values.
    /// </summary>
    private static global::ProtoMsg.T_Privilege  Read(global::ProtoMsg.T_Privilege  obj, ProtoReader state)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the message, which ends the loop. Fields may
        // arrive in any order.
        while ((num = state.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // The object is created on the first field seen, and NoteObject registers it with
                // the reader before any of its data is read.
                if (obj == null)
                {
                    obj = new global::ProtoMsg.T_Privilege();
                    ProtoReader.NoteObject(obj, state);
                }
                string s = state.ReadString();
                // Only a non-null result overwrites the field. If field 1 appears twice, the later
                // value wins.
                if (s != null)
                {
                    obj.m_ID = s;
                }
            }
            else if (num == 2)
            {
                if (obj == null)
                {
                    obj = new global::ProtoMsg.T_Privilege();
                    ProtoReader.NoteObject(obj, state);
                }
                string s2 = state.ReadString();
                if (s2 != null)
                {
                    obj.m_DisableDesc = s2;
                }
            }
            else if (num == 3)
            {
                if (obj == null)
                {
                    obj = new global::ProtoMsg.T_Privilege();
                    ProtoReader.NoteObject(obj, state);
                }
                string s3 = state.ReadString();
                if (s3 != null)
                {
                    obj.m_DisableIcon= s3;
                }
            }
            else if (num == 4)
            {
                if (obj == null)
                {
                    obj = new global::ProtoMsg.T_Privilege();
                    ProtoReader.NoteObject(obj, state);
                }
                string s4 = state.ReadString();
                if (s4 != null)
                {
                    obj.m_EffectIcon = s4;
                }
            }
            else if (num == 5)
            {
                if (obj == null)
                {
                    obj = new global::ProtoMsg.T_Privilege();
                    ProtoReader.NoteObject(obj, state);
                }
                string s5 = state.ReadString();
                if (s5 != null)
                {
                    obj.m_Level = s5;
                }
            }
            else if (num == 6)
            {
                if (obj == null)
                {
                    obj = new global::ProtoMsg.T_Privilege();
                    ProtoReader.NoteObject(obj, state);
                }
                // Values are added to any existing list, so a field that is repeated, or split
                // across several runs, accumulates rather than replaces.
                List<int> list2 = obj.m_Param;
                if (list2 == null)
                {
                    list2 = new List<int>();
                }
                // Accepts both encodings of a repeated int. For the unpacked form, it reads one
                // value and then keeps going while the very next header has the same field number.
                // For example, 0x30 0x03 0x30 0x05 yields 3, then 5.
                if (state.WireType != WireType.String)
                {
                    int fieldNumber = state.FieldNumber;
                    do
                    {
                        list2.Add(state.ReadInt32());
                    }
                    while (state.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    // For the packed form, the length-delimited payload holds bare varints.
                    // StartSubItem and EndSubItem bound it, and HasSubValue stops at its end.
                    SubItemToken token3 = ProtoReader.StartSubItem(state);
                    while (ProtoReader.HasSubValue(WireType.Variant, state))
                    {
                        list2.Add(state.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token3, state);
                }
            }
            else if (num == 7)
            {
                if (obj == null)
                {
                    obj = new global::ProtoMsg.T_Privilege();
                    ProtoReader.NoteObject(obj, state);
                }
                string s6 = state.ReadString();
                if (s6 != null)
                {
                    obj.m_Time = s6;
                }
            }
            else if (num == 8)
            {
                if (obj == null)
                {
                    obj = new global::ProtoMsg.T_Privilege();
                    ProtoReader.NoteObject(obj, state);
                }
                string s7 = state.ReadString();
                if (s7 != null)
                {
                    obj.m_Type= s7;
                }
            }
            else if (num == 9)
            {
                if (obj == null)
                {
                    obj = new global::ProtoMsg.T_Privilege();
                    ProtoReader.NoteObject(obj, state);
                }
                string s8 = state.ReadString();
                if (s8 != null)
                {
                    obj.m_Desc = s8;
                }
            }
            else
            {
                // Any field number other than 1 to 9 still forces creation, so a message made only
                // of unknown fields returns an object that carries them.
                if (obj == null)
                {
                    obj = new global::ProtoMsg.T_Privilege();
                    ProtoReader.NoteObject(obj, state);
                }
                // The raw field is stored on obj as extension data instead of being discarded,
                // which is what lets Write re-emit it.
                state.AppendExtensionData(obj);
            }
        }
        // With an empty message and a null obj, an empty instance is still returned, so callers
        // never get null back.
        if (obj == null)
        {
            obj = new global::ProtoMsg.T_Privilege();
            ProtoReader.NoteObject(obj, state);
        }
        return obj;
    }

    /// <summary>
    /// Serialises one T_RandomName as five string fields, numbered 1 to 5, under the same
    /// skip-null-or-empty rule as the other writers.
    /// </summary>
    private static void Write(global::ProtoMsg.T_RandomName obj, ProtoWriter state)
    {
        // The same exact-type guard as for T_Privilege; subclasses throw rather than being written
        // partially.
        if (obj.GetType() != typeof(global::ProtoMsg.T_RandomName))
        {
            ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_RandomName), obj.GetType());
        }
        if (obj.m_ID != null&& obj.m_ID!= "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, state);
            ProtoWriter.WriteString(obj.m_ID, state);
        }
        if (obj.m_Postfix != null && obj.m_Postfix!= "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, state);
            ProtoWriter.WriteString(obj.m_Postfix, state);
        }
        if (obj.m_PostfixGAT != null && obj.m_PostfixGAT!= "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, state);
            ProtoWriter.WriteString(obj.m_PostfixGAT, state);
        }
        if (obj.m_Prefix != null && obj.m_Prefix!= "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, state);
            ProtoWriter.WriteString(obj.m_Prefix, state);
        }
        if (obj.m_PrefixGAT != null && obj.m_PrefixGAT!= "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, state);
            ProtoWriter.WriteString(obj.m_PrefixGAT, state);
        }
        // Appends unknown fields that were captured when the object was read.
        ProtoWriter.AppendExtensionData(obj, state);
    }

    /// <summary>
    /// Reads T_RandomName with the same pattern as T_Privilege: lazy creation, last occurrence wins
    /// for each string, and any field other than 1 to 5 goes to extension data.
    /// </summary>
    private static global::ProtoMsg.T_RandomName Read(global::ProtoMsg.T_RandomName obj, ProtoReader state)
    {
        int num;
        // A header of 0 marks the end of the message; an empty message skips the loop entirely.
        while ((num = state.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    obj = new global::ProtoMsg.T_RandomName();
                    ProtoReader.NoteObject(obj, state);
                }
                string s = state.ReadString();
                if (s != null)
                {
                    obj.m_ID = s;
                }
            }
            else if (num == 2)
            {
                if (obj == null)
                {
                    obj = new global::ProtoMsg.T_RandomName();
                    ProtoReader.NoteObject(obj, state);
                }
                string s2 = state.ReadString();
                if (s2 != null)
                {
                    obj.m_Postfix= s2;
                }
            }
            else if (num == 3)
            {
                if (obj == null)
                {
                    obj = new global::ProtoMsg.T_RandomName();
                    ProtoReader.NoteObject(obj, state);
                }
                // Field 3 is read into m_PostfixGAT, matching the number used for it by Write.
                string s3 = state.ReadString();
                if (s3 != null)
                {
                    obj.m_PostfixGAT= s3;
                }
            }
            else if (num == 4)
            {
                if (obj == null)
                {
                    obj = new global::ProtoMsg.T_RandomName();
                    ProtoReader.NoteObject(obj, state);
                }
                string s4 = state.ReadString();
                if (s4 != null)
                {
                    obj.m_Prefix = s4;
                }
            }
            else if (num == 5)
            {
                if (obj == null)
                {
                    obj = new global::ProtoMsg.T_RandomName();
                    ProtoReader.NoteObject(obj, state);
                }
                string s5 = state.ReadString();
                if (s5 != null)
                {
                    obj.m_PrefixGAT = s5;
                }
            }
            else
            {
                if (obj == null)
                {
                    obj = new global::ProtoMsg.T_RandomName();
                    ProtoReader.NoteObject(obj, state);
                }
                // Unknown fields here include numbers that may be known to other message types;
                // only 1 to 5 are interpreted.
                state.AppendExtensionData(obj);
            }
        }
        // An empty message still produces a registered, empty T_RandomName.
        if (obj == null)
        {
            obj = new global::ProtoMsg.T_RandomName();
            ProtoReader.NoteObject(obj, state);
        }
        return obj;
    }

    /// <summary>
    /// Serialises one T_RefreshDevice as fields 1 to 24. Four of them, 3, 6, 15 and 22, are
    /// unpacked int lists, and all the rest are strings, which are omitted when null or empty.
    /// </summary>
    private static void Write(global::ProtoMsg.T_RefreshDevice  obj, ProtoWriter state)
    {
        // Mismatched runtime types are refused before any bytes are written.
        if (obj.GetType() != typeof(global::ProtoMsg.T_RefreshDevice))
        {
            ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_RefreshDevice), obj.GetType());
        }
        if (obj.m_ID != null && obj.m_ID!= "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, state);
            ProtoWriter.WriteString(obj.m_ID, state);
        }
        if (obj.m_CheckCycle != null && obj.m_CheckCycle!= "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, state);
            ProtoWriter.WriteString(obj.m_CheckCycle, state);
        }
        // This list sits between string fields 2 and 4, so ascending field order holds on the
        // wire, with one field-3 header per element.
        if (obj.m_CheckPar != null)
        {
            List<int> list2 = obj.m_CheckPar;
            foreach (int item in list2)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, state);
                ProtoWriter.WriteInt32(item, state);
            }
        }
        if (obj.m_CheckType != null && obj.m_CheckType!= "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, state);
            ProtoWriter.WriteString(obj.m_CheckType, state);
        }
        if (obj.m_CloseCheck != null && obj.m_CloseCheck!= "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, state);
            ProtoWriter.WriteString(obj.m_CloseCheck, state);
        }
        // Field 6 repeats once per element. For example, [7] becomes 0x30 0x07, and a null or
        // empty list adds nothing.
        if (obj.m_ClosePar != null)
        {
            List<int> list4 = obj.m_ClosePar;
            foreach (int item2 in list4)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, state);
                ProtoWriter.WriteInt32(item2, state);
            }
        }
        if (obj.m_CreateCycleBottom != null && obj.m_CreateCycleBottom!= "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, state);
            ProtoWriter.WriteString(obj.m_CreateCycleBottom, state);
        }
        if (obj.m_CreateCycleUpper != null && obj.m_CreateCycleUpper!= "")
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, state);
            ProtoWriter.WriteString(obj.m_CreateCycleUpper, state);
        }
        if (obj.m_CreateEffect != null && obj.m_CreateEffect!= "")
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, state);
            ProtoWriter.WriteString(obj.m_CreateEffect, state);
        }
        if (obj.m_CreateEndPoint != null && obj.m_CreateEndPoint!= "")
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, state);
            ProtoWriter.WriteString(obj.m_CreateEndPoint, state);
        }
        if (obj.m_CreateMode != null && obj.m_CreateMode!= "")
        {
            ProtoWriter.WriteFieldHeader(11, WireType.String, state);
            ProtoWriter.WriteString(obj.m_CreateMode, state);
        }
        if (obj.m_CreateNumber != null && obj.m_CreateNumber!= "")
        {
            ProtoWriter.WriteFieldHeader(12, WireType.String, state);
            ProtoWriter.WriteString(obj.m_CreateNumber, state);
        }
        if (obj.m_CreateStartPoint != null && obj.m_CreateStartPoint!= "")
        {
            ProtoWriter.WriteFieldHeader(13, WireType.String, state);
            ProtoWriter.WriteString(obj.m_CreateStartPoint, state);
        }
        if (obj.m_EndCheck != null && obj.m_EndCheck!= "")
        {
            ProtoWriter.WriteFieldHeader(14, WireType.String, state);
            ProtoWriter.WriteString(obj.m_EndCheck, state);
        }
        // Lists 15 and 16 are written one after the other, and each element carries its own
        // header, so a reader can tell them apart by field number alone.
        if (obj.m_EndPar != null)
        {
            List<int> list6 = obj.m_EndPar;
            foreach (int item3 in list6)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, state);
                ProtoWriter.WriteInt32(item3, state);
            }
        }
        if (obj.m_EndPointPar != null)
        {
            List<int> list8 = obj.m_EndPointPar;
            foreach (int item4 in list8)
            {
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, state);
                ProtoWriter.WriteInt32(item4, state);
            }
        }
        if (obj.m_EventFinishCheck != null && obj.m_EventFinishCheck!= "")
        {
            ProtoWriter.WriteFieldHeader(17, WireType.String, state);
            ProtoWriter.WriteString(obj.m_EventFinishCheck, state);
        }
        if (obj.m_EventFinishPar1 != null && obj.m_EventFinishPar1!= "")
        {
            ProtoWriter.WriteFieldHeader(18, WireType.String, state);
            ProtoWriter.WriteString(obj.m_EventFinishPar1, state);
        }
        // The member name is used as it stands; field 19 is written only when the string is
        // non-empty.
        if (obj.m_FristRefreshNumber != null && obj.m_FristRefreshNumber!= "")
        {
            ProtoWriter.WriteFieldHeader(19, WireType.String, state);
            ProtoWriter.WriteString(obj.m_FristRefreshNumber, state);
        }
        if (obj.m_MoveType != null && obj.m_MoveType!= "")
        {
            ProtoWriter.WriteFieldHeader(20, WireType.String, state);
            ProtoWriter.WriteString(obj.m_MoveType, state);
        }
        if (obj.m_NormalRefreshNumber != null && obj.m_NormalRefreshNumber!= "")
        {
            ProtoWriter.WriteFieldHeader(21, WireType.String, state);
            ProtoWriter.WriteString(obj.m_NormalRefreshNumber, state);
        }
        // Field 22 is the last list, placed between string fields 21 and 23 to keep numbering
        // ascending.
        if (obj.m_StartPointPar != null)
        {
            List<int> list10 = obj.m_StartPointPar;
            foreach (int item5 in list10)
            {
                ProtoWriter.WriteFieldHeader(22, WireType.Variant, state);
                ProtoWriter.WriteInt32(item5, state);
            }
        }
        if (obj.m_UnitSortPar != null && obj.m_UnitSortPar!= "")
        {
            ProtoWriter.WriteFieldHeader(23, WireType.String, state);
            ProtoWriter.WriteString(obj.m_UnitSortPar, state);
        }
        if (obj.m_UnitSortType != null && obj.m_UnitSortType!= "")
        {
            ProtoWriter.WriteFieldHeader(24, WireType.String, state);
            ProtoWriter.WriteString(obj.m_UnitSortType, state);
        }
        // Extension data follows all of the known fields 1 to 24, the same as in the other two
        // writers.
        ProtoWriter.AppendExtensionData(obj, state);
    }

}
