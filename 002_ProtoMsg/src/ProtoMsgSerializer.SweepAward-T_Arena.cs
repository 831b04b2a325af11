/*
 * Converts several message types to and from the protobuf wire format through paired static Write
 * and Read methods on a partial TypeModel. Each Write first rejects any subclass of its exact
 * type. It then emits fields in ascending field-number order, skipping fields at their default
 * (zero for ints, null or empty for strings), and finally appends any stored unknown fields. Each
 * Read loops over field headers until none are left, creates the target object on the first field
 * it meets, assigns known fields and keeps unknown ones as extension data. A nested message is
 * read by bracketing a call to another Read overload between StartSubItem and EndSubItem, which
 * keeps the reader's position and message boundaries in step.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoMsgSerializer : TypeModel
{
    /// <summary>
    /// Builds or fills a SweepAward_ from the reader. Field 1 is a repeated nested DrawItem_
    /// message, and fields 2 and 3 are varint int32 values. The instance argument may be null, and
    /// the object is created lazily on the first header, so an instance passed by the caller is
    /// filled in place rather than replaced.
    /// </summary>
    private static global::ProtoMsg.SweepAward_ Read(global::ProtoMsg.SweepAward_ instance, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader yields the next field number, or zero or less once the current message
        // or sub-item has no more fields, which ends the loop. For example, the bytes 0x10 0x05
        // give field 2 (0x10 >> 3) carrying the varint value 5.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // Every matched case ends in continue, so only field numbers with no case fall through
            // to the extension-data code below the switch.
            switch (num)
            {
                case 1:
                    // Creation waits until a field is actually seen. Each case repeats this check
                    // because any field may be the first one in the stream.
                    if (instance == null)
                    {
                        global::ProtoMsg.SweepAward_ sweepAward_;
                        // NoteObject registers the new object with the reader before its fields
                        // are read, so the reader can track the object for references while it is
                        // still being built.
                        ProtoReader.NoteObject(sweepAward_ = new global::ProtoMsg.SweepAward_(), reader);
                        instance = sweepAward_;
                    }
                    // Reads into whatever list the instance already holds, so repeated entries are
                    // added after existing ones instead of replacing them. When the property
                    // returns null, a new list is made here.
                    List<global::ProtoMsg.DrawItem_> sweepItemList = instance.SweepItemList;
                    if (sweepItemList == null)
                    {
                        sweepItemList = new List<global::ProtoMsg.DrawItem_>();
                    }
                    // The current field number is saved so the loop below can keep consuming
                    // entries for as long as the next header repeats that same number.
                    int field = reader.FieldNumber;
                    // Repeated fields arrive as separate header-value pairs. TryReadFieldHeader
                    // consumes the next header only when it matches the saved number, so three
                    // consecutive field-1 entries are read in one pass, and any different header
                    // is left for the outer loop.
                    do
                    {
                        List<global::ProtoMsg.DrawItem_> list = sweepItemList;
                        // StartSubItem reads the length prefix of the nested message and limits
                        // the reader to it. The returned token must be handed back to EndSubItem
                        // for the same nesting level, or the reader's limits get out of step.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Casting null selects the DrawItem_ overload of Read, and each entry
                        // starts without an existing object to fill.
                        global::ProtoMsg.DrawItem_ item = Read((global::ProtoMsg.DrawItem_)null, reader);
                        // EndSubItem closes the nested message and restores the outer message's
                        // limit before the next header is read.
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(field));
                    continue;
                case 2:
                    if (instance == null)
                    {
                        global::ProtoMsg.SweepAward_ sweepAward_2;
                        ProtoReader.NoteObject(sweepAward_2 = new global::ProtoMsg.SweepAward_(), reader);
                        instance = sweepAward_2;
                    }
                    // Field 2 is a varint that ReadInt32 decodes straight into addExp. If the
                    // field appears twice, the later value overwrites the earlier one.
                    int num2 = (instance.addExp = reader.ReadInt32());
                    continue;
                case 3:
                    if (instance == null)
                    {
                        global::ProtoMsg.SweepAward_ sweepAward_3;
                        ProtoReader.NoteObject(sweepAward_3 = new global::ProtoMsg.SweepAward_(), reader);
                        instance = sweepAward_3;
                    }
                    // Field 3 follows the same single-value varint path into addGold.
                    int num3 = (instance.addGold = reader.ReadInt32());
                    continue;
            }
            // Reached only for field numbers with no case, such as a field 4 sent by a peer that
            // knows more fields. The instance must exist before the field can be stored on it.
            if (instance == null)
            {
                global::ProtoMsg.SweepAward_ sweepAward_4;
                ProtoReader.NoteObject(sweepAward_4 = new global::ProtoMsg.SweepAward_(), reader);
                instance = sweepAward_4;
            }
            // AppendExtensionData reads the unknown field's value and keeps it with the instance,
            // so the value can be written back out later instead of being dropped.
            reader.AppendExtensionData(instance);
        }
        // A message with no fields at all, such as a zero-length sub-item, never enters the loop.
        // This ensures the caller still gets an empty object rather than null.
        if (instance == null)
        {
            global::ProtoMsg.SweepAward_ sweepAward_5;
            ProtoReader.NoteObject(sweepAward_5 = new global::ProtoMsg.SweepAward_(), reader);
            instance = sweepAward_5;
        }
        return instance;
    }

    /// <summary>
    /// Writes a SweepGateSend_ as up to four varint int32 fields numbered 1 to 4, followed by any
    /// extension data kept from an earlier Read.
    /// </summary>
    private static void Write(global::ProtoMsg.SweepGateSend_ instance, ProtoWriter writer)
    {
        // The check is for the exact type, not assignability. A subclass instance throws here
        // instead of being written without its extra members.
        if (instance.GetType() != typeof(global::ProtoMsg.SweepGateSend_))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.SweepGateSend_), instance.GetType());
        }
        int num = instance.sweepType;
        // Zero is the default and is omitted entirely. Reading such a message back leaves the
        // field at whatever value the new object starts with.
        if (num != 0)
        {
            // The header is the field number shifted left three bits plus the wire type, with
            // Variant being 0. For field 1 that is the single byte 0x08, and a sweepType of 3 then
            // adds the byte 0x03.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        int num2 = instance.chapterId;
        if (num2 != 0)
        {
            // With chapterId 12 and gateId 0, this field is written as 0x10 0x0C and field 3 below
            // is skipped, so the message carries only the non-zero values.
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num2, writer);
        }
        int num3 = instance.gateId;
        if (num3 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num3, writer);
        }
        int num4 = instance.Difficulty;
        if (num4 != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            // WriteInt32 writes a negative Difficulty as a ten-byte varint, because negatives are
            // sign-extended to 64 bits. The test above excludes only zero, so negative values are
            // still sent.
            ProtoWriter.WriteInt32(num4, writer);
        }
        // Extension data is appended after all known fields, so unknown fields kept from Read are
        // re-emitted at the end of the message.
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a SweepGateSend_ field by field, and a caller-supplied instance is filled in place.
    /// Fields may arrive in any order because each header is matched independently.
    /// </summary>
    private static global::ProtoMsg.SweepGateSend_ Read(global::ProtoMsg.SweepGateSend_ instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if (instance == null)
                    {
                        global::ProtoMsg.SweepGateSend_ sweepGateSend_;
                        ProtoReader.NoteObject(sweepGateSend_ = new global::ProtoMsg.SweepGateSend_(), reader);
                        instance = sweepGateSend_;
                    }
                    // A repeated field 1 overwrites sweepType each time, so the last value in the
                    // stream wins.
                    int num3 = (instance.sweepType = reader.ReadInt32());
                    continue;
                case 2:
                    if (instance == null)
                    {
                        global::ProtoMsg.SweepGateSend_ sweepGateSend_3;
                        ProtoReader.NoteObject(sweepGateSend_3 = new global::ProtoMsg.SweepGateSend_(), reader);
                        instance = sweepGateSend_3;
                    }
                    int num4 = (instance.chapterId = reader.ReadInt32());
                    continue;
                case 3:
                    if (instance == null)
                    {
                        global::ProtoMsg.SweepGateSend_ sweepGateSend_5;
                        ProtoReader.NoteObject(sweepGateSend_5 = new global::ProtoMsg.SweepGateSend_(), reader);
                        instance = sweepGateSend_5;
                    }
                    int num5 = (instance.gateId = reader.ReadInt32());
                    continue;
                case 4:
                    if (instance == null)
                    {
                        global::ProtoMsg.SweepGateSend_ sweepGateSend_7;
                        ProtoReader.NoteObject(sweepGateSend_7 = new global::ProtoMsg.SweepGateSend_(), reader);
                        instance = sweepGateSend_7;
                    }
                    // Field 4 is the last known number. Any header of 5 or higher falls past the
                    // switch into extension data.
                    int num6 = (instance.Difficulty = reader.ReadInt32());
                    continue;
            }
            if (instance == null)
            {
                global::ProtoMsg.SweepGateSend_ sweepGateSend_9;
                ProtoReader.NoteObject(sweepGateSend_9 = new global::ProtoMsg.SweepGateSend_(), reader);
                instance = sweepGateSend_9;
            }
            reader.AppendExtensionData(instance);
        }
        // An empty payload still yields a new SweepGateSend_, whose fields keep their initial
        // values.
        if (instance == null)
        {
            global::ProtoMsg.SweepGateSend_ sweepGateSend_10;
            ProtoReader.NoteObject(sweepGateSend_10 = new global::ProtoMsg.SweepGateSend_(), reader);
            instance = sweepGateSend_10;
        }
        return instance;
    }

    /// <summary>
    /// Writes a T_AI as two length-delimited string fields: m_ID as field 1 and m_AIPrefabPath as
    /// field 2.
    /// </summary>
    private static void Write(global::ProtoMsg.T_AI instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::ProtoMsg.T_AI))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_AI), instance.GetType());
        }
        string text = instance.m_ID;
        // Both null and the empty string are skipped, so the two cannot be told apart after a
        // round trip. The reader sees no field and keeps the initial value.
        if (text != null && text != "")
        {
            // WireType.String is wire type 2, so the header for field 1 is 0x0A. The string
            // follows as a varint byte length and its UTF-8 bytes, so "ab" becomes 0x0A 0x02 0x61
            // 0x62.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        string text2 = instance.m_AIPrefabPath;
        if (text2 != null && text2 != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text2, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a T_AI. The two known fields are strings, and any other field number is kept as
    /// extension data on the instance.
    /// </summary>
    private static global::ProtoMsg.T_AI Read(global::ProtoMsg.T_AI instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AI t_AI;
                        ProtoReader.NoteObject(t_AI = new global::ProtoMsg.T_AI(), reader);
                        instance = t_AI;
                    }
                    // ReadString consumes the length prefix and that many bytes. Only a non-null
                    // result replaces m_ID, so any earlier value is otherwise left as it was.
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        instance.m_ID = text;
                    }
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AI t_AI2;
                        ProtoReader.NoteObject(t_AI2 = new global::ProtoMsg.T_AI(), reader);
                        instance = t_AI2;
                    }
                    string text2 = reader.ReadString();
                    if (text2 != null)
                    {
                        instance.m_AIPrefabPath = text2;
                    }
                    continue;
                }
            }
            // Any field number other than 1 or 2 still forces the instance to exist, so the field
            // has somewhere to be stored.
            if (instance == null)
            {
                global::ProtoMsg.T_AI t_AI3;
                ProtoReader.NoteObject(t_AI3 = new global::ProtoMsg.T_AI(), reader);
                instance = t_AI3;
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            global::ProtoMsg.T_AI t_AI4;
            ProtoReader.NoteObject(t_AI4 = new global::ProtoMsg.T_AI(), reader);
            instance = t_AI4;
        }
        return instance;
    }

    /// <summary>
    /// Writes a T_AIData as ten optional string fields numbered 1 to 10 in this order. Every member
    /// here is typed as a string, so each value travels as length-delimited text, not as a varint.
    /// </summary>
    private static void Write(global::ProtoMsg.T_AIData instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::ProtoMsg.T_AIData))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_AIData), instance.GetType());
        }
        string text = instance.m_ID;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        string text2 = instance.m_Angle;
        if (text2 != null && text2 != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text2, writer);
        }
        string text3 = instance.m_ControlAngle;
        if (text3 != null && text3 != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(text3, writer);
        }
        string text4 = instance.m_ControlAssumeTarget;
        if (text4 != null && text4 != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(text4, writer);
        }
        string text5 = instance.m_ControlRadius;
        if (text5 != null && text5 != "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(text5, writer);
        }
        string text6 = instance.m_MaxDistance;
        if (text6 != null && text6 != "")
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(text6, writer);
        }
        string text7 = instance.m_MinDistance;
        if (text7 != null && text7 != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(text7, writer);
        }
        string text8 = instance.m_PrimaryTarget;
        if (text8 != null && text8 != "")
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(text8, writer);
        }
        string text9 = instance.m_TacticalType;
        if (text9 != null && text9 != "")
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(text9, writer);
        }
        string text10 = instance.m_TacticalTypePara;
        if (text10 != null && text10 != "")
        {
            // Field 10 gives the header (10 << 3) | 2 = 82, which is still a single byte. Field
            // numbers up to 15 keep a one-byte header, and higher ones would need two bytes.
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteString(text10, writer);
        }
        // Unknown fields gathered by Read are written after field 10, so a message passed through
        // unchanged keeps them.
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a T_AIData by dispatching each header to one of ten string cases. If a field number
    /// repeats, the later string overwrites the earlier one, so the last occurrence is kept.
    /// </summary>
    private static global::ProtoMsg.T_AIData Read(global::ProtoMsg.T_AIData instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AIData t_AIData;
                        ProtoReader.NoteObject(t_AIData = new global::ProtoMsg.T_AIData(), reader);
                        instance = t_AIData;
                    }
                    // The value is assigned only when it is not null. An empty string from the
                    // stream is assigned as it is, even though Write never emits one.
                    string text2 = reader.ReadString();
                    if (text2 != null)
                    {
                        instance.m_ID = text2;
                    }
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AIData t_AIData3;
                        ProtoReader.NoteObject(t_AIData3 = new global::ProtoMsg.T_AIData(), reader);
                        instance = t_AIData3;
                    }
                    string text4 = reader.ReadString();
                    if (text4 != null)
                    {
                        instance.m_Angle = text4;
                    }
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AIData t_AIData5;
                        ProtoReader.NoteObject(t_AIData5 = new global::ProtoMsg.T_AIData(), reader);
                        instance = t_AIData5;
                    }
                    string text6 = reader.ReadString();
                    if (text6 != null)
                    {
                        instance.m_ControlAngle = text6;
                    }
                    continue;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AIData t_AIData7;
                        ProtoReader.NoteObject(t_AIData7 = new global::ProtoMsg.T_AIData(), reader);
                        instance = t_AIData7;
                    }
                    string text8 = reader.ReadString();
                    if (text8 != null)
                    {
                        instance.m_ControlAssumeTarget = text8;
                    }
                    continue;
                }
                // The case bodies differ only in the member they assign. The number on each case
                // must match the number Write uses for the same member, or values land in the
                // wrong member after a round trip.
                case 5:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AIData t_AIData9;
                        ProtoReader.NoteObject(t_AIData9 = new global::ProtoMsg.T_AIData(), reader);
                        instance = t_AIData9;
                    }
                    string text10 = reader.ReadString();
                    if (text10 != null)
                    {
                        instance.m_ControlRadius = text10;
                    }
                    continue;
                }
                case 6:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AIData t_AIData11;
                        ProtoReader.NoteObject(t_AIData11 = new global::ProtoMsg.T_AIData(), reader);
                        instance = t_AIData11;
                    }
                    string text12 = reader.ReadString();
                    if (text12 != null)
                    {
                        instance.m_MaxDistance = text12;
                    }
                    continue;
                }
                case 7:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AIData t_AIData13;
                        ProtoReader.NoteObject(t_AIData13 = new global::ProtoMsg.T_AIData(), reader);
                        instance = t_AIData13;
                    }
                    string text14 = reader.ReadString();
                    if (text14 != null)
                    {
                        instance.m_MinDistance = text14;
                    }
                    continue;
                }
                case 8:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AIData t_AIData15;
                        ProtoReader.NoteObject(t_AIData15 = new global::ProtoMsg.T_AIData(), reader);
                        instance = t_AIData15;
                    }
                    string text16 = reader.ReadString();
                    if (text16 != null)
                    {
                        instance.m_PrimaryTarget = text16;
                    }
                    continue;
                }
                case 9:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AIData t_AIData17;
                        ProtoReader.NoteObject(t_AIData17 = new global::ProtoMsg.T_AIData(), reader);
                        instance = t_AIData17;
                    }
                    string text18 = reader.ReadString();
                    if (text18 != null)
                    {
                        instance.m_TacticalType = text18;
                    }
                    continue;
                }
                case 10:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AIData t_AIData19;
                        ProtoReader.NoteObject(t_AIData19 = new global::ProtoMsg.T_AIData(), reader);
                        instance = t_AIData19;
                    }
                    string text20 = reader.ReadString();
                    if (text20 != null)
                    {
                        instance.m_TacticalTypePara = text20;
                    }
                    continue;
                }
            }
            // Only field numbers outside 1 to 10 reach this point.
            if (instance == null)
            {
                global::ProtoMsg.T_AIData t_AIData21;
                ProtoReader.NoteObject(t_AIData21 = new global::ProtoMsg.T_AIData(), reader);
                instance = t_AIData21;
            }
            reader.AppendExtensionData(instance);
        }
        // With no fields in the input, the loop body never runs, so an empty T_AIData is created
        // here.
        if (instance == null)
        {
            global::ProtoMsg.T_AIData t_AIData22;
            ProtoReader.NoteObject(t_AIData22 = new global::ProtoMsg.T_AIData(), reader);
            instance = t_AIData22;
        }
        return instance;
    }

    /// <summary>
    /// Writes a T_AnimationEffect as eight optional string fields numbered 1 to 8, then its
    /// extension data. The exact-type check comes first, so a subclass throws before anything is
    /// written.
    /// </summary>
    private static void Write(global::ProtoMsg.T_AnimationEffect instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::ProtoMsg.T_AnimationEffect))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_AnimationEffect), instance.GetType());
        }
        string text = instance.m_ID;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        string text2 = instance.m_CameraEffect;
        if (text2 != null && text2 != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text2, writer);
        }
        string text3 = instance.m_DirectionMode;
        if (text3 != null && text3 != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(text3, writer);
        }
        string text4 = instance.m_EffectPath;
        if (text4 != null && text4 != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(text4, writer);
        }
        string text5 = instance.m_FollowMode;
        if (text5 != null && text5 != "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(text5, writer);
        }
        string text6 = instance.m_NodeName;
        if (text6 != null && text6 != "")
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(text6, writer);
        }
        string text7 = instance.m_PrefabCheck;
        if (text7 != null && text7 != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(text7, writer);
        }
        // Field 8 is the last known number for this type, and Read sends 9 and above to extension
        // data.
        string text8 = instance.m_Rate;
        if (text8 != null && text8 != "")
        {
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(text8, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a T_AnimationEffect, mapping cases 1 to 8 to the same members that Write uses for
    /// those numbers.
    /// </summary>
    private static global::ProtoMsg.T_AnimationEffect Read(global::ProtoMsg.T_AnimationEffect instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AnimationEffect t_AnimationEffect;
                        ProtoReader.NoteObject(t_AnimationEffect = new global::ProtoMsg.T_AnimationEffect(), reader);
                        instance = t_AnimationEffect;
                    }
                    string text2 = reader.ReadString();
                    if (text2 != null)
                    {
                        instance.m_ID = text2;
                    }
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AnimationEffect t_AnimationEffect3;
                        ProtoReader.NoteObject(t_AnimationEffect3 = new global::ProtoMsg.T_AnimationEffect(), reader);
                        instance = t_AnimationEffect3;
                    }
                    string text4 = reader.ReadString();
                    if (text4 != null)
                    {
                        instance.m_CameraEffect = text4;
                    }
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AnimationEffect t_AnimationEffect5;
                        ProtoReader.NoteObject(t_AnimationEffect5 = new global::ProtoMsg.T_AnimationEffect(), reader);
                        instance = t_AnimationEffect5;
                    }
                    string text6 = reader.ReadString();
                    if (text6 != null)
                    {
                        instance.m_DirectionMode = text6;
                    }
                    continue;
                }
                case 4:
                {
                    // The instance is created inside whichever case runs first. A message whose
                    // first field is 4 therefore still yields one object, which later fields fill.
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AnimationEffect t_AnimationEffect7;
                        ProtoReader.NoteObject(t_AnimationEffect7 = new global::ProtoMsg.T_AnimationEffect(), reader);
                        instance = t_AnimationEffect7;
                    }
                    string text8 = reader.ReadString();
                    if (text8 != null)
                    {
                        instance.m_EffectPath = text8;
                    }
                    continue;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AnimationEffect t_AnimationEffect9;
                        ProtoReader.NoteObject(t_AnimationEffect9 = new global::ProtoMsg.T_AnimationEffect(), reader);
                        instance = t_AnimationEffect9;
                    }
                    string text10 = reader.ReadString();
                    if (text10 != null)
                    {
                        instance.m_FollowMode = text10;
                    }
                    continue;
                }
                case 6:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AnimationEffect t_AnimationEffect11;
                        ProtoReader.NoteObject(t_AnimationEffect11 = new global::ProtoMsg.T_AnimationEffect(), reader);
                        instance = t_AnimationEffect11;
                    }
                    string text12 = reader.ReadString();
                    if (text12 != null)
                    {
                        instance.m_NodeName = text12;
                    }
                    continue;
                }
                case 7:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AnimationEffect t_AnimationEffect13;
                        ProtoReader.NoteObject(t_AnimationEffect13 = new global::ProtoMsg.T_AnimationEffect(), reader);
                        instance = t_AnimationEffect13;
                    }
                    string text14 = reader.ReadString();
                    if (text14 != null)
                    {
                        instance.m_PrefabCheck = text14;
                    }
                    continue;
                }
                case 8:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_AnimationEffect t_AnimationEffect15;
                        ProtoReader.NoteObject(t_AnimationEffect15 = new global::ProtoMsg.T_AnimationEffect(), reader);
                        instance = t_AnimationEffect15;
                    }
                    string text16 = reader.ReadString();
                    if (text16 != null)
                    {
                        instance.m_Rate = text16;
                    }
                    continue;
                }
            }
            // Unknown field numbers keep their raw data on the instance through
            // AppendExtensionData.
            if (instance == null)
            {
                global::ProtoMsg.T_AnimationEffect t_AnimationEffect17;
                ProtoReader.NoteObject(t_AnimationEffect17 = new global::ProtoMsg.T_AnimationEffect(), reader);
                instance = t_AnimationEffect17;
            }
            reader.AppendExtensionData(instance);
        }
        if (instance == null)
        {
            global::ProtoMsg.T_AnimationEffect t_AnimationEffect18;
            ProtoReader.NoteObject(t_AnimationEffect18 = new global::ProtoMsg.T_AnimationEffect(), reader);
            instance = t_AnimationEffect18;
        }
        return instance;
    }

    /// <summary>
    /// Writes a T_Arena as six optional string fields. The two ranking limits are strings as well,
    /// so they are sent as text, not as varints.
    /// </summary>
    private static void Write(global::ProtoMsg.T_Arena instance, ProtoWriter writer)
    {
        if (instance.GetType() != typeof(global::ProtoMsg.T_Arena))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_Arena), instance.GetType());
        }
        string text = instance.m_ID;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(text, writer);
        }
        string text2 = instance.m_PackageDescription;
        if (text2 != null && text2 != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(text2, writer);
        }
        string text3 = instance.m_PackageID;
        if (text3 != null && text3 != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(text3, writer);
        }
        string text4 = instance.m_PackageName;
        if (text4 != null && text4 != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(text4, writer);
        }
        // Fields 5 and 6 are independent, and either is omitted when null or empty. Read then
        // leaves that limit at its initial value.
        string text5 = instance.m_RankingLowerLimit;
        if (text5 != null && text5 != "")
        {
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(text5, writer);
        }
        string text6 = instance.m_RankingUpperLimit;
        if (text6 != null && text6 != "")
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(text6, writer);
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }

    /// <summary>
    /// Reads a T_Arena with cases 1 to 6, each assigning one string member. The field numbers here
    /// must stay equal to those in Write for the object to round-trip.
    /// </summary>
    private static global::ProtoMsg.T_Arena Read(global::ProtoMsg.T_Arena instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_Arena t_Arena;
                        ProtoReader.NoteObject(t_Arena = new global::ProtoMsg.T_Arena(), reader);
                        instance = t_Arena;
                    }
                    // A caller-supplied instance is filled in place, so members absent from the
                    // stream keep the caller's values instead of being reset.
                    string text = reader.ReadString();
                    if (text != null)
                    {
                        instance.m_ID = text;
                    }
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_Arena t_Arena3;
                        ProtoReader.NoteObject(t_Arena3 = new global::ProtoMsg.T_Arena(), reader);
                        instance = t_Arena3;
                    }
                    string text2 = reader.ReadString();
                    if (text2 != null)
                    {
                        instance.m_PackageDescription = text2;
                    }
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_Arena t_Arena5;
                        ProtoReader.NoteObject(t_Arena5 = new global::ProtoMsg.T_Arena(), reader);
                        instance = t_Arena5;
                    }
                    string text3 = reader.ReadString();
                    if (text3 != null)
                    {
                        instance.m_PackageID = text3;
                    }
                    continue;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_Arena t_Arena7;
                        ProtoReader.NoteObject(t_Arena7 = new global::ProtoMsg.T_Arena(), reader);
                        instance = t_Arena7;
                    }
                    string text4 = reader.ReadString();
                    if (text4 != null)
                    {
                        instance.m_PackageName = text4;
                    }
                    continue;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_Arena t_Arena9;
                        ProtoReader.NoteObject(t_Arena9 = new global::ProtoMsg.T_Arena(), reader);
                        instance = t_Arena9;
                    }
                    string text5 = reader.ReadString();
                    if (text5 != null)
                    {
                        instance.m_RankingLowerLimit = text5;
                    }
                    continue;
                }
                case 6:
                {
                    if (instance == null)
                    {
                        global::ProtoMsg.T_Arena t_Arena11;
                        ProtoReader.NoteObject(t_Arena11 = new global::ProtoMsg.T_Arena(), reader);
                        instance = t_Arena11;
                    }
                    string text6 = reader.ReadString();
                    if (text6 != null)
                    {
                        instance.m_RankingUpperLimit = text6;
                    }
                    continue;
                }
            }
            if (instance == null)
            {
                global::ProtoMsg.T_Arena t_Arena12;
                ProtoReader.NoteObject(t_Arena12 = new global::ProtoMsg.T_Arena(), reader);
                instance = t_Arena12;
            }
            // Fields 7 and above end here and are stored as extension data.
            reader.AppendExtensionData(instance);
        }
        // Returns a new T_Arena for an empty message, so this method never returns null.
        if (instance == null)
        {
            global::ProtoMsg.T_Arena t_Arena13;
            ProtoReader.NoteObject(t_Arena13 = new global::ProtoMsg.T_Arena(), reader);
            instance = t_Arena13;
        }
        return instance;
    }
}
