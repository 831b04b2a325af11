/*
 * Converts a set of message types to and from the protobuf binary format through protobuf-net's
 * reader and writer. Each Read method loops over field headers until the reader reports no more
 * fields. It creates and registers the target object the first time it is needed, copies known
 * fields by number and stores unrecognised fields as extension data. Each Write method rejects
 * subclasses, skips null or empty strings, writes each list element under its own header and then
 * appends stored extension data. Matching Read and Write methods must agree on field numbers and
 * wire types, or existing serialized data will no longer map back onto the same members.
 */
using System;
using ProtoBuf.Meta;
using ProtoBuf;
using ProtoMsg;
using System.Collections.Generic;
public sealed partial class ProtoMsgSerializer : TypeModel
{
    /// <summary>
    /// Fills a T_SkillEvent from the reader, or creates one when the caller passes null. Fields 1,
    /// 3 and 4 are strings and field 2 is a repeated int32 that may arrive packed or unpacked.
    /// Unknown field numbers are kept as extension data, so they can be written back out.
    /// </summary>
    private static ProtoMsg.T_SkillEvent Read(ProtoMsg.T_SkillEvent instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
        // Any positive value is a field number that selects one of the branches below.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // The object is created only when the first field arrives. NoteObject registers it
                // with the reader so references met later in the stream can resolve to this same
                // instance.
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_SkillEvent(), source);
                }
                string text;
                // A null result leaves the current value of m_ID untouched rather than overwriting
                // it.
                if ((text = source.ReadString()) != null)
                {
                    instance.m_ID = text;
                }
                continue;
            }
            if (num == 2)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_SkillEvent(), source);
                }
                List<int> m_Active = instance.m_Active;
                if (m_Active == null)
                {
                    m_Active = new List<int>();
                }
                // A length-delimited (String) wire type on a numeric field means packed encoding.
                // Any other wire type means one value per field header, which is handled in this
                // branch.
                if (source.WireType != ProtoBuf.WireType.String)
                {
                    // The field number is captured so the loop can keep consuming consecutive
                    // headers for the same field without returning to the outer dispatch.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // TryReadFieldHeader consumes the next header only when it carries the
                        // same field number. For example, three back-to-back field-2 entries are
                        // read in a single pass of this do/while, and a following field-3 header
                        // is left for the outer loop.
                        m_Active.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                // Packed form: one length prefix followed by the raw varints. For example, values
                // 5 and 300 arrive as key 0x12, length 0x03, then bytes 0x05 0xAC 0x02.
                SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                // HasSubValue reports whether bytes remain inside the packed block, and tells the
                // reader that each element is a varint.
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                {
                    m_Active.Add(source.ReadInt32());
                }
                // EndSubItem checks that the block was consumed exactly and returns the reader to
                // the enclosing message.
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                continue;
            }
            if (num == 3)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_SkillEvent(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance.m_Hit = text;
                }
                continue;
            }
            if (num == 4)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_SkillEvent(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance.m_SkillActive = text;
                }
                continue;
            }
            // Fields not numbered 1 to 4 are not discarded. They are stored on the instance so
            // that a later write can reproduce them.
            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_SkillEvent(), source);
            }
            source.AppendExtensionData(instance);
        }
        // A message with zero fields never enters the loop body, so the object is created here
        // instead. This way the caller receives a non-null T_SkillEvent even for empty input.
        if (instance == null)
        {
            ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_SkillEvent(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a T_SkillShape in field order 1 to 4, followed by any extension data captured on
    /// read.
    /// </summary>
    private static void Write(ProtoMsg.T_SkillShape instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived instance throws instead of being silently
        // written as its base type.
        if (instance.GetType() != typeof(ProtoMsg.T_SkillShape))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_SkillShape), instance.GetType());
        }
        string text;
        // Null and empty strings are both omitted. After a round trip, a reader therefore cannot
        // tell an empty m_ID from one that was never set.
        if ((text = instance.m_ID) != null && text != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        // Each float is written with its own header, which is the unpacked form. For example,
        // [1.5, 2.0] becomes two entries of key 0x15 (field 2, wire type 5) plus 4 bytes each, 10
        // bytes in total. A null list and an empty list both produce nothing.
        List<float> m_Par = instance.m_Par;
        if (m_Par != null)
        {
            foreach (float value in m_Par)
            {
                // Fixed32 floats always take 4 bytes regardless of value, and the matching Read
                // uses ReadSingle for this field.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
                ProtoBuf.ProtoWriter.WriteSingle(value, dest);
            }
        }
        List<float> m_Para = instance.m_Para;
        if (m_Para != null)
        {
            foreach (float value2 in m_Para)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
                ProtoBuf.ProtoWriter.WriteSingle(value2, dest);
            }
        }
        string text2;
        if ((text2 = instance.m_ShapeType) != null && text2 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text2, dest);
        }
        // Unknown fields stored when the object was read are written after the known fields, so a
        // read followed by a write keeps them.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Mirrors the T_SkillShape writer: string fields 1 and 4, and float lists in fields 2 and 3.
    /// Each list is accepted both unpacked, as produced by Write, and packed, as other protobuf
    /// writers may emit.
    /// </summary>
    private static ProtoMsg.T_SkillShape Read(ProtoMsg.T_SkillShape instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_SkillShape(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance.m_ID = text;
                }
                continue;
            }
            if (num == 2)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_SkillShape(), source);
                }
                List<float> m_Par = instance.m_Par;
                if (m_Par == null)
                {
                    m_Par = new List<float>();
                }
                // Non-string wire type: one Fixed32 float per header, read while the next header
                // repeats field 2.
                if (source.WireType != ProtoBuf.WireType.String)
                {
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        m_Par.Add(source.ReadSingle());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                // Inside a packed block each element is a 4-byte Fixed32. For example, a 12-byte
                // length prefix holds three floats.
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source))
                {
                    m_Par.Add(source.ReadSingle());
                }
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                continue;
            }
            if (num == 3)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_SkillShape(), source);
                }
                List<float> m_Para = instance.m_Para;
                if (m_Para == null)
                {
                    m_Para = new List<float>();
                }
                // Field 3 follows the same two-encoding rule as field 2, with a separate list.
                if (source.WireType != ProtoBuf.WireType.String)
                {
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        m_Para.Add(source.ReadSingle());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source))
                {
                    m_Para.Add(source.ReadSingle());
                }
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                continue;
            }
            if (num == 4)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_SkillShape(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance.m_ShapeType = text;
                }
                continue;
            }
            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_SkillShape(), source);
            }
            // Any other field number is kept as extension data.
            source.AppendExtensionData(instance);
        }
        // Ensures an empty message still yields an instance.
        if (instance == null)
        {
            ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_SkillShape(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a T_SpecialGate: string m_ID as field 1 and each m_Gate integer as its own field-2
    /// varint.
    /// </summary>
    private static void Write(ProtoMsg.T_SpecialGate instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(ProtoMsg.T_SpecialGate))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_SpecialGate), instance.GetType());
        }
        string text;
        if ((text = instance.m_ID) != null && text != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        List<int> m_Gate = instance.m_Gate;
        if (m_Gate != null)
        {
            // The explicit enumerator is disposed by the using block, and iterating the list this
            // way behaves the same as a foreach.
            using (List<int>.Enumerator enumerator = m_Gate.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    // Each element costs a key byte 0x10 plus its varint. For example, [5, 300]
                    // becomes 0x10 0x05 0x10 0xAC 0x02. A negative int32 written as a varint is
                    // sign-extended and always takes 10 bytes.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(current, dest);
                }
            }
        }
        // Re-emits extension data captured by Read, after the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads a T_SpecialGate: string field 1 and repeated int32 field 2 in packed or unpacked form.
    /// Other numbers go to extension data.
    /// </summary>
    private static ProtoMsg.T_SpecialGate Read(ProtoMsg.T_SpecialGate instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_SpecialGate(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance.m_ID = text;
                }
                continue;
            }
            if (num == 2)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_SpecialGate(), source);
                }
                List<int> m_Gate = instance.m_Gate;
                if (m_Gate == null)
                {
                    m_Gate = new List<int>();
                }
                // Unpacked run: varints are consumed while consecutive headers carry field 2.
                if (source.WireType != ProtoBuf.WireType.String)
                {
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        m_Gate.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                // Packed run: varints are read until the length-delimited block is exhausted.
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                {
                    m_Gate.Add(source.ReadInt32());
                }
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                continue;
            }
            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_SpecialGate(), source);
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_SpecialGate(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes the sixteen T_Story string members as fields 1 to 16, in that order. Each one is
    /// written only when it is non-null and non-empty, so an object with all strings empty
    /// serializes to just its extension data.
    /// </summary>
    private static void Write(ProtoMsg.T_Story instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(ProtoMsg.T_Story))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_Story), instance.GetType());
        }
        string text;
        // Field 1 header: key (1 << 3) | 2 = 0x0A, followed by the UTF-8 length and bytes.
        if ((text = instance._sheetID) != null && text != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        string text2;
        if ((text2 = instance._soundName) != null && text2 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text2, dest);
        }
        string text3;
        if ((text3 = instance._backGroundID) != null && text3 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text3, dest);
        }
        string text4;
        if ((text4 = instance._backGroundStayTime) != null && text4 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text4, dest);
        }
        string text5;
        if ((text5 = instance._pageID) != null && text5 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text5, dest);
        }
        string text6;
        if ((text6 = instance._nextpageID) != null && text6 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text6, dest);
        }
        string text7;
        if ((text7 = instance._imageID) != null && text7 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text7, dest);
        }
        string text8;
        if ((text8 = instance._pageSoundName) != null && text8 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text8, dest);
        }
        string text9;
        if ((text9 = instance._initPostion) != null && text9 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text9, dest);
        }
        string text10;
        if ((text10 = instance._endPostion) != null && text10 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text10, dest);
        }
        string text11;
        if ((text11 = instance._speedMove) != null && text11 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text11, dest);
        }
        string text12;
        if ((text12 = instance._initalpha) != null && text12 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text12, dest);
        }
        string text13;
        if ((text13 = instance._endalpha) != null && text13 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text13, dest);
        }
        string text14;
        if ((text14 = instance._speedAlpha) != null && text14 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text14, dest);
        }
        string text15;
        if ((text15 = instance._pageTextID) != null && text15 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text15, dest);
        }
        string text16;
        if ((text16 = instance._pageTime) != null && text16 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text16, dest);
        }
        // Extension data comes last, after field 16.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads T_Story string fields 1 to 16 into the matching members. Field numbers must stay in
    /// step with the Write method above, or values will land in the wrong members.
    /// </summary>
    private static ProtoMsg.T_Story Read(ProtoMsg.T_Story instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // Fields may arrive in any order. A field that repeats overwrites the earlier value, so
        // the last occurrence wins.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance._sheetID = text;
                }
                continue;
            }
            if (num == 2)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance._soundName = text;
                }
                continue;
            }
            if (num == 3)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance._backGroundID = text;
                }
                continue;
            }
            if (num == 4)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance._backGroundStayTime = text;
                }
                continue;
            }
            if (num == 5)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance._pageID = text;
                }
                continue;
            }
            if (num == 6)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance._nextpageID = text;
                }
                continue;
            }
            if (num == 7)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance._imageID = text;
                }
                continue;
            }
            if (num == 8)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance._pageSoundName = text;
                }
                continue;
            }
            if (num == 9)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance._initPostion = text;
                }
                continue;
            }
            if (num == 10)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance._endPostion = text;
                }
                continue;
            }
            if (num == 11)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance._speedMove = text;
                }
                continue;
            }
            if (num == 12)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance._initalpha = text;
                }
                continue;
            }
            if (num == 13)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance._endalpha = text;
                }
                continue;
            }
            if (num == 14)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance._speedAlpha = text;
                }
                continue;
            }
            if (num == 15)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance._pageTextID = text;
                }
                continue;
            }
            if (num == 16)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance._pageTime = text;
                }
                continue;
            }
            // Field numbers above 16, or 0-based gaps, end up here and are preserved as extension
            // data.
            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
            }
            source.AppendExtensionData(instance);
        }
        // A stream with no fields still produces an empty T_Story rather than null.
        if (instance == null)
        {
            ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_Story(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a T_UIRoot as two optional string fields, 1 and 2, followed by extension data.
    /// </summary>
    private static void Write(ProtoMsg.T_UIRoot instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(ProtoMsg.T_UIRoot))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_UIRoot), instance.GetType());
        }
        string text;
        if ((text = instance.m_ID) != null && text != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        string text2;
        if ((text2 = instance.m_UIRootPath) != null && text2 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text2, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads the two T_UIRoot strings by field number and keeps anything else as extension data.
    /// For an empty message it returns a new instance.
    /// </summary>
    private static ProtoMsg.T_UIRoot Read(ProtoMsg.T_UIRoot instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_UIRoot(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance.m_ID = text;
                }
                continue;
            }
            if (num == 2)
            {
                if (instance == null)
                {
                    ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_UIRoot(), source);
                }
                string text;
                if ((text = source.ReadString()) != null)
                {
                    instance.m_UIRootPath = text;
                }
                continue;
            }
            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_UIRoot(), source);
            }
            source.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            ProtoBuf.ProtoReader.NoteObject(instance = new ProtoMsg.T_UIRoot(), source);
        }
        return instance;
    }
    /// <summary>
    /// Writes a T_UnitTemplate with string fields 1, 2 and 4 to 17, a repeated int32 list as field
    /// 3, then extension data. Field numbers follow the order of the statements below, with the
    /// list placed between m_AttackRatio and m_BreakDefend.
    /// </summary>
    private static void Write(ProtoMsg.T_UnitTemplate instance, ProtoBuf.ProtoWriter dest)
    {
        // Derived types are rejected so that their extra members are never dropped silently.
        if (instance.GetType() != typeof(ProtoMsg.T_UnitTemplate))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_UnitTemplate), instance.GetType());
        }
        string text;
        if ((text = instance.m_ID) != null && text != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        string text2;
        if ((text2 = instance.m_AttackRatio) != null && text2 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text2, dest);
        }
        // m_BaseAttribute is written unpacked, one Variant header (key 0x18) per value. A null or
        // empty list writes nothing, so an empty list and a missing list look the same to a
        // reader.
        List<int> m_BaseAttribute = instance.m_BaseAttribute;
        if (m_BaseAttribute != null)
        {
            using (List<int>.Enumerator enumerator = m_BaseAttribute.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    int current = enumerator.Current;
                    // Values from 0 to 127 fit in one varint byte after the key. Negative values
                    // take 10 bytes each.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(current, dest);
                }
            }
        }
        string text3;
        // String fields resume at number 4 because field 3 is taken by the integer list above.
        if ((text3 = instance.m_BreakDefend) != null && text3 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text3, dest);
        }
        string text4;
        if ((text4 = instance.m_CDReduction) != null && text4 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text4, dest);
        }
        string text5;
        if ((text5 = instance.m_Crit) != null && text5 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text5, dest);
        }
        string text6;
        if ((text6 = instance.m_CritDamage) != null && text6 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text6, dest);
        }
        string text7;
        if ((text7 = instance.m_CritDamageReduce) != null && text7 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text7, dest);
        }
        string text8;
        if ((text8 = instance.m_CritDodge) != null && text8 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text8, dest);
        }
        string text9;
        if ((text9 = instance.m_Defend) != null && text9 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text9, dest);
        }
        string text10;
        if ((text10 = instance.m_FreezeResistance) != null && text10 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text10, dest);
        }
        string text11;
        if ((text11 = instance.m_HitFreeze) != null && text11 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text11, dest);
        }
        string text12;
        if ((text12 = instance.m_HpRatio) != null && text12 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text12, dest);
        }
        string text13;
        if ((text13 = instance.m_HpRecovery) != null && text13 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text13, dest);
        }
        string text14;
        if ((text14 = instance.m_Sp) != null && text14 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text14, dest);
        }
        string text15;
        if ((text15 = instance.m_SpGet) != null && text15 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text15, dest);
        }
        string text16;
        if ((text16 = instance.m_SpRecovery) != null && text16 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text16, dest);
        }
        // Unknown fields captured on a previous read are appended after field 17.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
}
