/*
 * Decodes and encodes records in the protobuf wire format using protobuf-net's ProtoReader and
 * ProtoWriter, as hand-written members of a TypeModel. Each Read method loops over field headers
 * and maps each field number to one member. It merges into the instance passed in, or into one it
 * creates when first needed, and keeps unknown fields as extension data. Each Write method emits
 * the members in ascending field number, skips null or empty strings, and then appends the stored
 * extension data. Write and Read for one type must agree on field numbers: 1 to 33 for T_Gate, 1
 * to 12 for T_Gift, 1 to 2 for T_HcExchangeRate and 1 to 3 for T_Icon.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoMsgSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads a T_Gate message until ReadFieldHeader returns 0, which happens at the end of the
    /// stream or at the limit of the enclosing sub-message. When obj is non-null, the fields read
    /// are merged into it. When obj is null, an instance is built when the first field arrives, or
    /// after the loop if there were none, so the result is never null.
    /// </summary>
    private static ProtoMsg.T_Gate Read(ProtoMsg.T_Gate obj, ProtoReader reader)
    {
        int num;
        // Each pass handles one field. ReadFieldHeader consumes the tag and records its wire type,
        // and the matching case must consume the value; otherwise the next header would be read
        // from the middle of that value.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            string str;
            switch (num)
            {
                // Every case repeats this lazy creation so that whichever field comes first builds
                // the object. NoteObject registers the new instance with the reader's object
                // tracking before any value is read into it.
                case 1:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // ReadString reads a length-prefixed value, and a non-null result overwrites
                    // the member. If a field number appears more than once, the last occurrence
                    // wins.
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_ID = str;
                    }
                    break;

                case 2:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_AdditionalDropProbability = str;
                    }
                    break;

                case 3:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_AlwaysDropItem = str;
                    }
                    break;

                case 4:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_AlwaysMaxNumber = str;
                    }
                    break;

                case 5:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_AlwaysMinNumber = str;
                    }
                    break;

                case 6:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_CoinDropRatio = str;
                    }
                    break;

                case 7:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_DamageAppraise = str;
                    }
                    break;

                case 8:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_DefaultNpcTeam = str;
                    }
                    break;

                case 9:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_DefaultRegionEvent = str;
                    }
                    break;

                case 10:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_DefenseAppraise = str;
                    }
                    break;

                case 11:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_Description = str;
                    }
                    break;

                // Field 12 is a repeated int32 list. It is accepted in either of the two encodings
                // that protobuf allows for repeated numeric fields.
                case 12:
                {
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // When the object already holds a list, the values are appended to it, so
                    // merging into an existing instance extends its earlier entries rather than
                    // replacing them.
                    List<int> list = obj.m_DropItem;
                    if (list == null)
                    {
                        list = new List<int>();
                    }
                    // Any wire type other than String means unpacked form, where each value
                    // carries its own header. Example: two tags (12, varint) carry 3 and 5.
                    // ReadInt32 takes 3, then TryReadFieldHeader(12) sees the next tag is also
                    // field 12, consumes it and returns true. ReadInt32 takes 5, and the next tag
                    // with a different number makes TryReadFieldHeader return false without
                    // consuming it.
                    if (reader.WireType != WireType.String)
                    {
                        int header = reader.FieldNumber;
                        do
                        {
                            list.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(header));
                    }
                    else
                    {
                        // Packed form is one length-delimited block of bare varints. StartSubItem
                        // limits reading to that length, and HasSubValue stays true until the
                        // limit is reached while setting the varint wire type for ReadInt32. For
                        // values 3 and 5, the block has length 2 with bytes 3 and 5, so the loop
                        // runs twice.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            list.Add(reader.ReadInt32());
                        }
                        // EndSubItem takes the token from the matching StartSubItem and returns
                        // the reader to the outer message's limit. It must run before the next
                        // field header is read.
                        ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                }
                case 13:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_DropShow = str;
                    }
                    break;

                // Field 14 is a repeated int32 list handled with the same packed and unpacked
                // paths as field 12.
                case 14:
                {
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    List<int> list2 = obj.m_DropWeight;
                    if (list2 == null)
                    {
                        list2 = new List<int>();
                    }
                    if (reader.WireType != WireType.String)
                    {
                        int num3 = reader.FieldNumber;
                        do
                        {
                            list2.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(num3));
                    }
                    else
                    {
                        SubItemToken token2 = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            list2.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token2, reader);
                    }
                    break;
                }
                case 15:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_ExpDropRatio = str;
                    }
                    break;

                // Field numbers from here on are partly written in hexadecimal: 0x10 is field 16
                // and 0x13 is 19, then 20 appears in decimal. The numbering continues without gaps
                // up to 0x21, which is 33.
                case 0x10:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_FinishChapterNpcTeam = str;
                    }
                    break;

                case 0x11:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_FinishRegionEvent = str;
                    }
                    break;

                case 0x12:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_FirstNpcTeam = str;
                    }
                    break;

                case 0x13:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_FirstRegionEvent = str;
                    }
                    break;

                case 20:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_HitAppraise = str;
                    }
                    break;

                case 0x15:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_Icon = str;
                    }
                    break;

                // Field 22 (0x16), and field 23 (0x17) below, are further repeated int32 lists,
                // each read in packed or unpacked form like field 12.
                case 0x16:
                {
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    List<int> list3 = obj.m_MaxNumber;
                    if (list3 == null)
                    {
                        list3 = new List<int>();
                    }
                    if (reader.WireType != WireType.String)
                    {
                        int num5 = reader.FieldNumber;
                        do
                        {
                            list3.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(num5));
                    }
                    else
                    {
                        SubItemToken token3 = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            list3.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token3, reader);
                    }
                    break;
                }
                case 0x17:
                {
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    List<int> list4 = obj.m_MinNumber;
                    if (list4 == null)
                    {
                        list4 = new List<int>();
                    }
                    if (reader.WireType != WireType.String)
                    {
                        int num7 = reader.FieldNumber;
                        do
                        {
                            list4.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(num7));
                    }
                    else
                    {
                        SubItemToken token4 = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            list4.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token4, reader);
                    }
                    break;
                }
                case 0x18:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_Name = str;
                    }
                    break;

                case 0x19:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_NeedPowerPoint = str;
                    }
                    break;

                case 0x1a:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_PowerLevel = str;
                    }
                    break;

                case 0x1b:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_Sences = str;
                    }
                    break;

                case 0x1c:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_SencesSetting = str;
                    }
                    break;

                // Field 29 (0x1d), and field 30 below, are the last repeated int32 lists in the
                // message and are read the same way.
                case 0x1d:
                {
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    List<int> list5 = obj.m_StarPar;
                    if (list5 == null)
                    {
                        list5 = new List<int>();
                    }
                    if (reader.WireType != WireType.String)
                    {
                        int num9 = reader.FieldNumber;
                        do
                        {
                            list5.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(num9));
                    }
                    else
                    {
                        SubItemToken token5 = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            list5.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token5, reader);
                    }
                    break;
                }
                case 30:
                {
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    List<int> list6 = obj.m_Star;
                    if (list6 == null)
                    {
                        list6 = new List<int>();
                    }
                    if (reader.WireType != WireType.String)
                    {
                        int num11 = reader.FieldNumber;
                        do
                        {
                            list6.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(num11));
                    }
                    else
                    {
                        SubItemToken token6 = ProtoReader.StartSubItem(reader);
                        while (ProtoReader.HasSubValue(WireType.Variant, reader))
                        {
                            list6.Add(reader.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token6, reader);
                    }
                    break;
                }
                case 0x1f:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_TimeAppraise = str;
                    }
                    break;

                case 0x20:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_TimeLimit = str;
                    }
                    break;

                case 0x21:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_Type = str;
                    }
                    break;

                // A field number outside 1 to 33 is not dropped. AppendExtensionData stores its
                // raw bytes on the object, which is why the object has to exist first, and
                // ProtoWriter.AppendExtensionData can later write them back out.
                default:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message, or a sub-message with no bytes, still yields a registered,
        // default-constructed instance rather than null.
        if (obj == null)
        {
            obj = new ProtoMsg.T_Gate();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes a T_Gift's fields 1 to 12 in ascending order. obj must be non-null, because GetType
    /// is called on it before anything is written.
    /// </summary>
    private static void Write(ProtoMsg.T_Gift obj, ProtoWriter writer)
    {
        ProtoMsg.T_Gift local = obj;
        // Only the exact type is accepted, since only T_Gift's own members are written here. An
        // instance of a derived class throws through ThrowUnexpectedSubtype.
        if (local.GetType() != typeof(ProtoMsg.T_Gift))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_Gift), local.GetType());
        }
        string str = local.m_ID;
        if (str != null)
        {
            // Both null and empty strings are left off the wire, as protobuf does for default
            // values. Reading such a message leaves the member at whatever value it held before
            // the read.
            if (str != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(str, writer);
            }
        }
        string str2 = local.m_Name;
        if (str2 != null)
        {
            if (str2 != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(str2, writer);
            }
        }
        string str3 = local.m_GiftContent;
        if (str3 != null)
        {
            if (str3 != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(str3, writer);
            }
        }
        string str4 = local.m_GiftNum;
        if (str4 != null)
        {
            if (str4 != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(str4, writer);
            }
        }
        string str5 = local.m_GiftBuyType;
        if (str5 != null)
        {
            if (str5 != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(str5, writer);
            }
        }
        string str6 = local.m_GiftPrice;
        if (str6 != null)
        {
            if (str6 != "")
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(str6, writer);
            }
        }
        string str7 = local.m_Art2D3D;
        if (str7 != null)
        {
            if (str7 != "")
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(str7, writer);
            }
        }
        string str8 = local.m_Art2D3DPath;
        if (str8 != null)
        {
            if (str8 != "")
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteString(str8, writer);
            }
        }
        string str9 = local.m_ArtPos;
        if (str9 != null)
        {
            if (str9 != "")
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                ProtoWriter.WriteString(str9, writer);
            }
        }
        // Field 10 is the last single string; fields 11 and 12 below are lists.
        string str10 = local.m_ArtScale;
        if (str10 != null)
        {
            if (str10 != "")
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                ProtoWriter.WriteString(str10, writer);
            }
        }
        // A repeated string is written as one header and value per element, in list order, with no
        // packing because packed encoding applies only to numeric types. For the list "a", "b" the
        // output is tag 11, "a", tag 11, "b". A null list writes nothing, and so does an empty
        // one.
        List<string> tags = local.m_Text;
        if (tags != null)
        {
            List<string> list2 = tags;
            foreach (string str11 in list2)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                ProtoWriter.WriteString(str11, writer);
            }
        }
        // The local is reused for m_TextPos, which is written as field 12 using the same
        // per-element rule.
        tags = local.m_TextPos;
        if (tags != null)
        {
            tags = local.m_TextPos;
            foreach (string str12 in tags)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                ProtoWriter.WriteString(str12, writer);
            }
        }
        // Extension data that Read captured for unknown field numbers is written after the known
        // fields, so unmapped fields survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(local, writer);
    }

    /// <summary>
    /// Reads a T_Gift using the same merge and lazy-creation rules as the T_Gate reader. Fields 1
    /// to 10 are strings, and fields 11 and 12 are string lists.
    /// </summary>
    private static ProtoMsg.T_Gift Read(ProtoMsg.T_Gift obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            string str;
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gift();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_ID = str;
                    }
                    break;

                case 2:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gift();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_Name = str;
                    }
                    break;

                case 3:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gift();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_GiftContent = str;
                    }
                    break;

                case 4:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gift();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_GiftNum = str;
                    }
                    break;

                case 5:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gift();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_GiftBuyType = str;
                    }
                    break;

                case 6:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gift();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_GiftPrice = str;
                    }
                    break;

                case 7:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gift();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_Art2D3D = str;
                    }
                    break;

                case 8:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gift();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_Art2D3DPath = str;
                    }
                    break;

                case 9:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gift();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_ArtPos = str;
                    }
                    break;

                case 10:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gift();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_ArtScale = str;
                    }
                    break;

                case 11:
                {
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gift();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    // When obj already has an m_Text list, each string read is appended to it
                    // rather than replacing it.
                    List<string> list = obj.m_Text;
                    if (list == null)
                    {
                        list = new List<string>();
                    }
                    // Strings have no packed form, so only the repeated-header encoding is
                    // handled, matching Write's per-element output. The loop keeps reading while
                    // TryReadFieldHeader finds another field 11 tag. If field 11 entries are split
                    // by other fields, this case runs once for each contiguous run.
                    int header = reader.FieldNumber;
                    do
                    {
                        list.Add(reader.ReadString());
                    }
                    while (reader.TryReadFieldHeader(header));
                    break;
                }
                case 12:
                {
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gift();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    List<string> list2 = obj.m_TextPos;
                    if (list2 == null)
                    {
                        list2 = new List<string>();
                    }
                    // m_TextPos, field 12, is read the same way, taking each consecutive tag-12
                    // entry in turn.
                    int num3 = reader.FieldNumber;
                    do
                    {
                        list2.Add(reader.ReadString());
                    }
                    while (reader.TryReadFieldHeader(num3));
                    break;
                }
                // Unknown field numbers are kept as extension data on the instance, so Write can
                // emit them again.
                default:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Gift();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // A message with no fields still returns a new registered instance.
        if (obj == null)
        {
            obj = new ProtoMsg.T_Gift();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes a T_HcExchangeRate: m_ID as field 1 and m_ExchangeRate as field 2, each only when
    /// non-null and non-empty, followed by any stored extension data.
    /// </summary>
    private static void Write(ProtoMsg.T_HcExchangeRate obj, ProtoWriter writer)
    {
        ProtoMsg.T_HcExchangeRate local = obj;
        // A derived type is rejected, because only this type's two members would be written.
        if (local.GetType() != typeof(ProtoMsg.T_HcExchangeRate))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_HcExchangeRate), local.GetType());
        }
        string str = local.m_ID;
        if (str != null)
        {
            if (str != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(str, writer);
            }
        }
        string str2 = local.m_ExchangeRate;
        if (str2 != null)
        {
            if (str2 != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(str2, writer);
            }
        }
        ProtoWriter.AppendExtensionData(local, writer);
    }

    /// <summary>
    /// Reads the two string fields of T_HcExchangeRate. Any other field number goes to extension
    /// data, and an empty message still returns a new instance.
    /// </summary>
    private static ProtoMsg.T_HcExchangeRate Read(ProtoMsg.T_HcExchangeRate obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            string str;
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_HcExchangeRate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_ID = str;
                    }
                    break;

                case 2:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_HcExchangeRate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_ExchangeRate = str;
                    }
                    break;

                default:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_HcExchangeRate();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new ProtoMsg.T_HcExchangeRate();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes a T_Icon's three string members as fields 1 to 3, then its extension data. The
    /// numbers must match the cases in the T_Icon Read below.
    /// </summary>
    private static void Write(ProtoMsg.T_Icon obj, ProtoWriter writer)
    {
        ProtoMsg.T_Icon local = obj;
        if (local.GetType() != typeof(ProtoMsg.T_Icon))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_Icon), local.GetType());
        }
        string str = local.m_ID;
        if (str != null)
        {
            if (str != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(str, writer);
            }
        }
        string str2 = local.m_IconPath;
        if (str2 != null)
        {
            if (str2 != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(str2, writer);
            }
        }
        // m_IconPathPath is field 3. Renumbering a member here without the same change in Read
        // would put its value into the wrong member or into extension data.
        string str3 = local.m_IconPathPath;
        if (str3 != null)
        {
            if (str3 != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(str3, writer);
            }
        }
        ProtoWriter.AppendExtensionData(local, writer);
    }

    /// <summary>
    /// Reads T_Icon fields 1 to 3 into its string members, merging into obj when it is given and
    /// creating an instance otherwise.
    /// </summary>
    private static ProtoMsg.T_Icon Read(ProtoMsg.T_Icon obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            string str;
            switch (num)
            {
                case 1:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Icon();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_ID = str;
                    }
                    break;

                case 2:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Icon();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_IconPath = str;
                    }
                    break;

                case 3:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Icon();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    str = reader.ReadString();
                    if (str != null)
                    {
                        obj.m_IconPathPath = str;
                    }
                    break;

                // Unmapped field numbers, such as a field 4, are kept as extension data and are
                // not discarded.
                default:
                    if (obj == null)
                    {
                        obj = new ProtoMsg.T_Icon();
                        ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message still produces a default instance, so callers never receive null.
        if (obj == null)
        {
            obj = new ProtoMsg.T_Icon();
            ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
}
