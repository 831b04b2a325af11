/*
 * Converts four message types (T_PlayerUnitAttribute, T_PowerLevelData, T_PowerUpBox and
 * T_PrefabEffectChange) to and from the protobuf wire format, using protobuf-net's ProtoWriter and
 * ProtoReader inside a TypeModel subclass. Each type has a Write that emits its populated fields
 * in ascending field-number order and then appends any retained unknown-field data. Each type also
 * has a Read that loops over field headers, creates the object the first time it needs it, and
 * dispatches on the field number. Null or empty strings are left out, and int lists are written
 * unpacked, but Read accepts both packed and unpacked int lists. Fields Read does not recognise
 * are kept as extension data, which Write puts back on the wire, so they survive a read-then-write
 * round trip.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class ProtoMsgSerializer : TypeModel
{
    /// <summary>
    /// Writes one T_PlayerUnitAttribute as a flat run of fields numbered 1 to 11, with no length
    /// prefix of its own; the caller owns the writer and any enclosing sub-item. Field numbers and
    /// wire types here must stay in step with the matching Read below, or the data will not decode
    /// back into the same members.
    /// </summary>
    private static void Write(global::ProtoMsg.T_PlayerUnitAttribute obj, global::ProtoBuf.ProtoWriter writer)
    {
        // The type must match exactly. A derived type's extra members have no field numbers in
        // this method, so an instance of one is rejected rather than written with data missing.
        if (obj.GetType() != typeof(global::ProtoMsg.T_PlayerUnitAttribute))
        {
            ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_PlayerUnitAttribute), obj.GetType());
        }
        // Null and "" both take the empty case, so neither puts any bytes on the wire. On reading,
        // that member is never assigned and keeps whatever the constructor set. The same
        // null-or-empty rule applies to every string member in this file.
        switch((obj.m_ID ?? ""))
        {
            case "":
                break;
            default:
            {
                // WireType.String means length-delimited: the header is followed by the UTF-8 byte
                // count and then the bytes, which is what WriteString produces.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_ID, writer);
                break;
            }
        }
        // Field 2 follows the same skip-if-empty rule. Because fields go out in number order, a
        // reader that handles any order still gets them sorted.
        switch((obj.m_ActorPrefab ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_ActorPrefab, writer);
                break;
            }
        }
        // A null list writes nothing, and so does an empty list, since the loop never runs. Both
        // read back as a member the Read loop never touches.
        if(obj.m_BaseSkillItem != null)
        {
            System.Collections.Generic.List<int> __value1 = obj.m_BaseSkillItem;
            // The struct enumerator from List<int> avoids boxing. The finally block disposes it
            // even when a write throws partway through the list.
            System.Collections.Generic.List<int>.Enumerator __enum1 = __value1.GetEnumerator();
            try
            {
                while(__enum1.MoveNext())
                {
                    // Each element gets its own header, which is the unpacked layout. For example,
                    // [5, 7] goes out as header 3 / varint 5, then header 3 / varint 7. A negative
                    // value is sign-extended by WriteInt32 and takes ten bytes as a varint.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(__enum1.Current, writer);
                }
            }
            finally
            {
                __enum1.Dispose();
            }
        }
        // Field 4 is skipped when null or empty, like the other string members.
        switch((obj.m_PassiveSkillBook ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_PassiveSkillBook, writer);
                break;
            }
        }
        // Field 5 takes a header only when the string has content.
        switch((obj.m_Portrait ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_Portrait, writer);
                break;
            }
        }
        // Field 6 follows the same rule as the other strings.
        switch((obj.m_UniqueSkillBook ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_UniqueSkillBook, writer);
                break;
            }
        }
        // Field 7 is written only when non-empty.
        switch((obj.m_UnitTemplate ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_UnitTemplate, writer);
                break;
            }
        }
        // Field 8 is sent as text; this method does not validate or interpret what it holds.
        switch((obj.m_BuyingStatus ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_BuyingStatus, writer);
                break;
            }
        }
        // Field 9 is also plain text on the wire.
        switch((obj.m_ExpenditureType ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_ExpenditureType, writer);
                break;
            }
        }
        // The price is held and sent as a string, not a Variant, so no integer range or encoding
        // applies to it here.
        switch((obj.m_Price ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_Price, writer);
                break;
            }
        }
        // Field 11 is the last numbered field for this type. Adding a member means adding a new
        // number both here and in Read.
        switch((obj.m_Portrait_S ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_Portrait_S, writer);
                break;
            }
        }
        // Unknown fields captured by an earlier Read are appended after the known ones. They are
        // therefore re-emitted even though this method has no member for them.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Rebuilds a T_PlayerUnitAttribute from the reader's current message. obj may be null, in
    /// which case an instance is created on demand. When obj is given, its members are overwritten
    /// or appended to, not cleared first. The return value is the instance that holds the data and
    /// is never null.
    /// </summary>
    private static global::ProtoMsg.T_PlayerUnitAttribute Read(global::ProtoMsg.T_PlayerUnitAttribute obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 or less at the end of the message or sub-item, which ends the
        // loop. Fields may arrive in any order and any number of times.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // Each case handles one field number. A string field that appears more than once ends
            // with the last value read.
            switch (num)
            {
                case 1:
                {
                    // The instance is created only when a field actually arrives. This lets a
                    // caller pass null, and each case repeats the check because any field may come
                    // first.
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PlayerUnitAttribute ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PlayerUnitAttribute();
                        // Registers the new instance with the reader before any of its fields are
                        // filled in. This matches the order the library expects when it tracks
                        // objects it has read.
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // ReadString consumes the length-delimited payload for field 1 whether or not
                    // the value is then stored.
                    string __read_string_value = reader.ReadString();
                    // The value is stored only when non-null, so a null result leaves the existing
                    // member untouched.
                    if(__read_string_value != null)
                    {
                        obj.m_ID = __read_string_value;
                    }
                    break;
                }
                // Field 2 is read as a length-delimited string and stored in the same way.
                case 2:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PlayerUnitAttribute ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PlayerUnitAttribute();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_ActorPrefab = __read_string_value;
                    }
                    break;
                }
                // Field 3 is the repeated int list. This one case has to handle both encodings a
                // writer may choose.
                case 3:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PlayerUnitAttribute ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PlayerUnitAttribute();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Works on the object's current list, or on a new list when the member is
                    // null. Values are appended, so an instance passed in with existing entries
                    // keeps them and gains the new ones.
                    System.Collections.Generic.List<int> __read_repeated_value1 = obj.m_BaseSkillItem;
                    if(__read_repeated_value1 == null)
                    {
                        __read_repeated_value1 = new System.Collections.Generic.List<int>();
                    }
                    // A String wire type on an int field means the packed form: one header, a byte
                    // length, then the varints back to back. Any other wire type means one value
                    // per header.
                    if(reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        // StartSubItem limits reading to the packed block's length, and the
                        // returned token is needed to close that limit.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue is true while bytes remain inside the block. For example, a
                        // 2-byte block holding varints 5 and 7 yields two Adds, and the loop then
                        // stops.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            __read_repeated_value1.Add(reader.ReadInt32());
                        }
                        // EndSubItem checks that the block was fully consumed and restores the
                        // outer message's bounds. Without it, the next ReadFieldHeader would start
                        // in the wrong place.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // In the unpacked form the first value's header has already been consumed.
                        // TryReadFieldHeader then takes the next header only if it carries the
                        // same number. For example, 3/5, 3/7, 4/"x" yields 5 and 7, and field 4 is
                        // left for the outer loop.
                        int field = reader.FieldNumber;
                        do
                        {
                            __read_repeated_value1.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(field));
                    }
                    break;
                }
                // Field 4 is a single string; a repeated occurrence replaces the earlier value.
                case 4:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PlayerUnitAttribute ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PlayerUnitAttribute();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_PassiveSkillBook = __read_string_value;
                    }
                    break;
                }
                // Field 5 is handled like the other single strings.
                case 5:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PlayerUnitAttribute ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PlayerUnitAttribute();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_Portrait = __read_string_value;
                    }
                    break;
                }
                // Field 6 uses the same create-then-read pattern.
                case 6:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PlayerUnitAttribute ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PlayerUnitAttribute();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_UniqueSkillBook = __read_string_value;
                    }
                    break;
                }
                // Field 7 is read as text.
                case 7:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PlayerUnitAttribute ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PlayerUnitAttribute();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_UnitTemplate = __read_string_value;
                    }
                    break;
                }
                // Field 8 is stored as read, without interpretation.
                case 8:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PlayerUnitAttribute ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PlayerUnitAttribute();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_BuyingStatus = __read_string_value;
                    }
                    break;
                }
                // Field 9 is stored as read.
                case 9:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PlayerUnitAttribute ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PlayerUnitAttribute();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_ExpenditureType = __read_string_value;
                    }
                    break;
                }
                // Field 10 stays a string; no numeric parse happens in this method.
                case 10:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PlayerUnitAttribute ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PlayerUnitAttribute();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_Price = __read_string_value;
                    }
                    break;
                }
                // Field 11 is the last known field number for this type.
                case 11:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PlayerUnitAttribute ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PlayerUnitAttribute();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_Portrait_S = __read_string_value;
                    }
                    break;
                }
                // Any other field number is unknown to this type. It still creates the instance,
                // so a message holding only unknown fields returns an object and not null.
                default:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PlayerUnitAttribute ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PlayerUnitAttribute();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Copies the raw field into the object's extension data. The bytes are
                    // consumed without being interpreted, and the matching Write appends them back
                    // out.
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // Reached when no field header was read at all, for example for a zero-length message. An
        // empty instance is returned rather than null.
        if(obj == null)
        {
            global::ProtoMsg.T_PlayerUnitAttribute ___instance_of_newObj;
            ___instance_of_newObj = new global::ProtoMsg.T_PlayerUnitAttribute();
            global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
            obj = ___instance_of_newObj;
        }
        // Returns either the caller's instance or the one created above. Callers must use this
        // return value, because a null argument cannot be updated in place.
        return obj;
    }

    /// <summary>
    /// Writes one T_PowerLevelData: three strings as fields 1 to 3, then two int lists as fields 4
    /// and 5. Read below must use the same numbers.
    /// </summary>
    private static void Write(global::ProtoMsg.T_PowerLevelData obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Subtypes are rejected for the same reason as in the other Write methods: this field list
        // has no place for their extra members.
        if (obj.GetType() != typeof(global::ProtoMsg.T_PowerLevelData))
        {
            ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_PowerLevelData), obj.GetType());
        }
        // The ID goes out as field 1 only when it is non-empty.
        switch((obj.m_ID ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_ID, writer);
                break;
            }
        }
        // The bar count is a string on the wire, so no numeric check happens here.
        switch((obj.m_HpBarCount ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_HpBarCount, writer);
                break;
            }
        }
        // The level-up cost is also sent as text, as field 3.
        switch((obj.m_PlayerLvUpCost ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_PlayerLvUpCost, writer);
                break;
            }
        }
        // All of field 4's entries are written before any of field 5's, so the two lists appear as
        // separate runs. Read restores each into its own member by field number.
        if(obj.m_UnitAttack != null)
        {
            System.Collections.Generic.List<int> __value1 = obj.m_UnitAttack;
            System.Collections.Generic.List<int>.Enumerator __enum1 = __value1.GetEnumerator();
            try
            {
                while(__enum1.MoveNext())
                {
                    // Unpacked, one header per value. A list of n values costs n header bytes on
                    // top of the varints.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(__enum1.Current, writer);
                }
            }
            finally
            {
                __enum1.Dispose();
            }
        }
        // Field 5 goes out only after the whole field 4 list. An empty or null list adds no bytes.
        if(obj.m_UnitHp != null)
        {
            System.Collections.Generic.List<int> __value1 = obj.m_UnitHp;
            System.Collections.Generic.List<int>.Enumerator __enum1 = __value1.GetEnumerator();
            try
            {
                while(__enum1.MoveNext())
                {
                    // Each HP entry is written as its own Variant field 5.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(__enum1.Current, writer);
                }
            }
            finally
            {
                __enum1.Dispose();
            }
        }
        // Unknown fields retained from an earlier Read are re-emitted at the end, after the known
        // fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Rebuilds a T_PowerLevelData. The null-handling and append behaviour match the other Read
    /// methods, and the result is never null.
    /// </summary>
    private static global::ProtoMsg.T_PowerLevelData Read(global::ProtoMsg.T_PowerLevelData obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        // The loop runs until the reader reports no further header within the current message.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PowerLevelData ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PowerLevelData();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // The ID is stored only when ReadString gives a non-null value.
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_ID = __read_string_value;
                    }
                    break;
                }
                case 2:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PowerLevelData ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PowerLevelData();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Field 2 is read as text into the bar-count member.
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_HpBarCount = __read_string_value;
                    }
                    break;
                }
                case 3:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PowerLevelData ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PowerLevelData();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Field 3 is read as text into the cost member.
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_PlayerLvUpCost = __read_string_value;
                    }
                    break;
                }
                case 4:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PowerLevelData ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PowerLevelData();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Entries for field 4 go into the current list or a new one. Incoming values
                    // are appended after existing ones, not put in their place.
                    System.Collections.Generic.List<int> __read_repeated_value1 = obj.m_UnitAttack;
                    if(__read_repeated_value1 == null)
                    {
                        __read_repeated_value1 = new System.Collections.Generic.List<int>();
                    }
                    // Accepts the packed form even though Write never emits it, so data from a
                    // writer that packs still decodes.
                    if(reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            __read_repeated_value1.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // Unpacked path: consecutive field 4 headers are consumed in this one
                        // pass. If field 4 entries are split by another field, the case runs again
                        // and keeps appending.
                        int field = reader.FieldNumber;
                        do
                        {
                            __read_repeated_value1.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(field));
                    }
                    break;
                }
                case 5:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PowerLevelData ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PowerLevelData();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Field 5 has its own list, handled the same way as field 4.
                    System.Collections.Generic.List<int> __read_repeated_value1 = obj.m_UnitHp;
                    if(__read_repeated_value1 == null)
                    {
                        __read_repeated_value1 = new System.Collections.Generic.List<int>();
                    }
                    if(reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        // Packed field 5 values are bounded by the sub-item's length; they are
                        // read until HasSubValue reports the block is exhausted.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            __read_repeated_value1.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // TryReadFieldHeader(5) stops at the first header with a different number,
                        // leaving it for the outer loop.
                        int field = reader.FieldNumber;
                        do
                        {
                            __read_repeated_value1.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(field));
                    }
                    break;
                }
                default:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PowerLevelData ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PowerLevelData();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Unknown field numbers are preserved as extension data instead of being
                    // discarded.
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // A message with no fields still yields a fresh, registered instance.
        if(obj == null)
        {
            global::ProtoMsg.T_PowerLevelData ___instance_of_newObj;
            ___instance_of_newObj = new global::ProtoMsg.T_PowerLevelData();
            global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
            obj = ___instance_of_newObj;
        }
        return obj;
    }

    /// <summary>
    /// Writes one T_PowerUpBox in field order 1 to 6, with string and int-list fields interleaved
    /// by number rather than grouped by kind.
    /// </summary>
    private static void Write(global::ProtoMsg.T_PowerUpBox obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::ProtoMsg.T_PowerUpBox))
        {
            ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_PowerUpBox), obj.GetType());
        }
        // Field 1 is omitted when null or empty.
        switch((obj.m_ID ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_ID, writer);
                break;
            }
        }
        // Field 2 comes out as one Variant entry per weight. A list of [10, 0, 3] writes three
        // entries, because zero elements are not skipped; only null or empty lists are.
        if(obj.m_DropWeight != null)
        {
            System.Collections.Generic.List<int> __value1 = obj.m_DropWeight;
            System.Collections.Generic.List<int>.Enumerator __enum1 = __value1.GetEnumerator();
            try
            {
                while(__enum1.MoveNext())
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(__enum1.Current, writer);
                }
            }
            finally
            {
                __enum1.Dispose();
            }
        }
        // This member is a string on the wire as field 3, and is skipped when empty.
        switch((obj.m_LifePoint ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_LifePoint, writer);
                break;
            }
        }
        // Field 4's list is written unpacked, one header per entry.
        if(obj.m_PowerUpEffect != null)
        {
            System.Collections.Generic.List<int> __value1 = obj.m_PowerUpEffect;
            System.Collections.Generic.List<int>.Enumerator __enum1 = __value1.GetEnumerator();
            try
            {
                while(__enum1.MoveNext())
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(__enum1.Current, writer);
                }
            }
            finally
            {
                __enum1.Dispose();
            }
        }
        // Field 5 is written only when it has content.
        switch((obj.m_Prefab ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_Prefab, writer);
                break;
            }
        }
        // Field 6 is the last list; its entries follow every earlier field.
        if(obj.m_Skill != null)
        {
            System.Collections.Generic.List<int> __value1 = obj.m_Skill;
            System.Collections.Generic.List<int>.Enumerator __enum1 = __value1.GetEnumerator();
            try
            {
                while(__enum1.MoveNext())
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(__enum1.Current, writer);
                }
            }
            finally
            {
                __enum1.Dispose();
            }
        }
        // Retained unknown fields come last, after field 6.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Rebuilds a T_PowerUpBox. Three fields are int lists and three are strings. The lists append
    /// to existing content, and each string keeps the last value read.
    /// </summary>
    private static global::ProtoMsg.T_PowerUpBox Read(global::ProtoMsg.T_PowerUpBox obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PowerUpBox ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PowerUpBox();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_ID = __read_string_value;
                    }
                    break;
                }
                case 2:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PowerUpBox ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PowerUpBox();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Field 2's current list, or a new one when the member is null, receives the
                    // decoded weights in wire order.
                    System.Collections.Generic.List<int> __read_repeated_value1 = obj.m_DropWeight;
                    if(__read_repeated_value1 == null)
                    {
                        __read_repeated_value1 = new System.Collections.Generic.List<int>();
                    }
                    // Packed encoding is detected from the wire type of the header just read.
                    if(reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            __read_repeated_value1.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // For unpacked data, each further field 2 header directly after this one
                        // is consumed, and the read continues without going back to the outer
                        // switch.
                        int field = reader.FieldNumber;
                        do
                        {
                            __read_repeated_value1.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(field));
                    }
                    break;
                }
                case 3:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PowerUpBox ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PowerUpBox();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Field 3 is read as a string and stored only when non-null.
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_LifePoint = __read_string_value;
                    }
                    break;
                }
                case 4:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PowerUpBox ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PowerUpBox();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Field 4's list is read in the same way as field 2.
                    System.Collections.Generic.List<int> __read_repeated_value1 = obj.m_PowerUpEffect;
                    if(__read_repeated_value1 == null)
                    {
                        __read_repeated_value1 = new System.Collections.Generic.List<int>();
                    }
                    if(reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            __read_repeated_value1.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // Consecutive field 4 headers are read here; when the field number
                        // changes, control goes back to the outer loop.
                        int field = reader.FieldNumber;
                        do
                        {
                            __read_repeated_value1.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(field));
                    }
                    break;
                }
                case 5:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PowerUpBox ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PowerUpBox();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Field 5 is a single string; a repeat overwrites the earlier value.
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_Prefab = __read_string_value;
                    }
                    break;
                }
                case 6:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PowerUpBox ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PowerUpBox();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Field 6 fills its own list, using both the packed and unpacked paths.
                    System.Collections.Generic.List<int> __read_repeated_value1 = obj.m_Skill;
                    if(__read_repeated_value1 == null)
                    {
                        __read_repeated_value1 = new System.Collections.Generic.List<int>();
                    }
                    if(reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            __read_repeated_value1.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // A run of field 6 entries is drained in this loop.
                        int field = reader.FieldNumber;
                        do
                        {
                            __read_repeated_value1.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(field));
                    }
                    break;
                }
                default:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PowerUpBox ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PowerUpBox();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Unknown fields are kept on the instance so Write can emit them again.
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // Guarantees a non-null result when the message had no fields.
        if(obj == null)
        {
            global::ProtoMsg.T_PowerUpBox ___instance_of_newObj;
            ___instance_of_newObj = new global::ProtoMsg.T_PowerUpBox();
            global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
            obj = ___instance_of_newObj;
        }
        return obj;
    }

    /// <summary>
    /// Writes one T_PrefabEffectChange. It is the only type here with a list of strings (field 2)
    /// as well as int lists (fields 5 and 6).
    /// </summary>
    private static void Write(global::ProtoMsg.T_PrefabEffectChange obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(global::ProtoMsg.T_PrefabEffectChange))
        {
            ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_PrefabEffectChange), obj.GetType());
        }
        // The ID is field 1, skipped when null or empty.
        switch((obj.m_ID ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_ID, writer);
                break;
            }
        }
        // Unlike single string members, list elements are not filtered. Every element, including
        // an empty string, gets its own field 2 entry, so list positions are kept on the wire.
        if(obj.m_CheckPrefab != null)
        {
            System.Collections.Generic.List<string> __value1 = obj.m_CheckPrefab;
            System.Collections.Generic.List<string>.Enumerator __enum1 = __value1.GetEnumerator();
            try
            {
                while(__enum1.MoveNext())
                {
                    // Strings have no packed form, so each element always takes its own
                    // length-delimited header.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.ProtoWriter.WriteString(__enum1.Current, writer);
                }
            }
            finally
            {
                __enum1.Dispose();
            }
        }
        // Field 3 is written only when non-empty.
        switch((obj.m_DefaultEffectBossHero ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_DefaultEffectBossHero, writer);
                break;
            }
        }
        // Field 4 follows the same rule.
        switch((obj.m_DefaultEffectNormal ?? ""))
        {
            case "":
                break;
            default:
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(obj.m_DefaultEffectNormal, writer);
                break;
            }
        }
        // Field 5's ints are written unpacked, one header each.
        if(obj.m_EffectBossHero != null)
        {
            System.Collections.Generic.List<int> __value1 = obj.m_EffectBossHero;
            System.Collections.Generic.List<int>.Enumerator __enum1 = __value1.GetEnumerator();
            try
            {
                while(__enum1.MoveNext())
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(__enum1.Current, writer);
                }
            }
            finally
            {
                __enum1.Dispose();
            }
        }
        // Field 6's list follows field 5's, as its own run of Variant entries.
        if(obj.m_EffectNormalc != null)
        {
            System.Collections.Generic.List<int> __value1 = obj.m_EffectNormalc;
            System.Collections.Generic.List<int>.Enumerator __enum1 = __value1.GetEnumerator();
            try
            {
                while(__enum1.MoveNext())
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(__enum1.Current, writer);
                }
            }
            finally
            {
                __enum1.Dispose();
            }
        }
        // Unknown fields from an earlier Read are written back last.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Rebuilds a T_PrefabEffectChange. It differs from the other Read methods only in field 2,
    /// where a string list is read without a packed branch.
    /// </summary>
    private static global::ProtoMsg.T_PrefabEffectChange Read(global::ProtoMsg.T_PrefabEffectChange obj, global::ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PrefabEffectChange ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PrefabEffectChange();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_ID = __read_string_value;
                    }
                    break;
                }
                case 2:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PrefabEffectChange ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PrefabEffectChange();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Field 2's strings go into the current list or a new one, appended after any
                    // existing entries.
                    System.Collections.Generic.List<string> __read_repeated_value1 = obj.m_CheckPrefab;
                    if(__read_repeated_value1 == null)
                    {
                        __read_repeated_value1 = new System.Collections.Generic.List<string>();
                    }
                    // Because strings cannot be packed, only the repeated-header loop is used. For
                    // example, 2/"a", 2/"b", 3/"c" adds "a" and "b", and field 3 is left for the
                    // outer loop.
                    int field = reader.FieldNumber;
                    do
                    {
                        // Each ReadString result is added as read, without the null check the
                        // single-string cases apply.
                        __read_repeated_value1.Add(reader.ReadString());
                    }
                    while (reader.TryReadFieldHeader(field));
                    break;
                }
                case 3:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PrefabEffectChange ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PrefabEffectChange();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Field 3 is stored only when ReadString returns non-null.
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_DefaultEffectBossHero = __read_string_value;
                    }
                    break;
                }
                case 4:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PrefabEffectChange ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PrefabEffectChange();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Field 4 works the same way, and a repeat overwrites.
                    string __read_string_value = reader.ReadString();
                    if(__read_string_value != null)
                    {
                        obj.m_DefaultEffectNormal = __read_string_value;
                    }
                    break;
                }
                case 5:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PrefabEffectChange ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PrefabEffectChange();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Field 5's int list is filled through the same packed-or-unpacked logic as
                    // the other int lists.
                    System.Collections.Generic.List<int> __read_repeated_value1 = obj.m_EffectBossHero;
                    if(__read_repeated_value1 == null)
                    {
                        __read_repeated_value1 = new System.Collections.Generic.List<int>();
                    }
                    // The String wire type here means a packed block of varints, not text.
                    if(reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            __read_repeated_value1.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // Unpacked field 5 entries that follow one another are read in this single
                        // pass.
                        int field = reader.FieldNumber;
                        do
                        {
                            __read_repeated_value1.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(field));
                    }
                    break;
                }
                case 6:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PrefabEffectChange ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PrefabEffectChange();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Field 6 has its own list and is read the same way as field 5.
                    System.Collections.Generic.List<int> __read_repeated_value1 = obj.m_EffectNormalc;
                    if(__read_repeated_value1 == null)
                    {
                        __read_repeated_value1 = new System.Collections.Generic.List<int>();
                    }
                    if(reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                        {
                            __read_repeated_value1.Add(reader.ReadInt32());
                        }
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // The loop stops at the first header whose number is not 6.
                        int field = reader.FieldNumber;
                        do
                        {
                            __read_repeated_value1.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(field));
                    }
                    break;
                }
                default:
                {
                    if(obj == null)
                    {
                        global::ProtoMsg.T_PrefabEffectChange ___instance_of_newObj;
                        ___instance_of_newObj = new global::ProtoMsg.T_PrefabEffectChange();
                        global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
                        obj = ___instance_of_newObj;
                    }
                    // Field numbers above 6, or any other number not listed, are kept as extension
                    // data.
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // When no field arrived, an empty registered instance is created so the method never
        // returns null.
        if(obj == null)
        {
            global::ProtoMsg.T_PrefabEffectChange ___instance_of_newObj;
            ___instance_of_newObj = new global::ProtoMsg.T_PrefabEffectChange();
            global::ProtoBuf.ProtoReader.NoteObject(___instance_of_newObj, reader);
            obj = ___instance_of_newObj;
        }
        // Callers that passed null get the new instance here and must use this return value.
        return obj;
    }
}
