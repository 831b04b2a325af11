/*
 * Converts a set of ProtoMsg message types to and from the protobuf wire format using
 * protobuf-net's ProtoReader and ProtoWriter. Each Write emits a type's known fields in ascending
 * field number, skipping zero integers, null or empty strings and null lists, then appends any
 * unknown fields kept from an earlier read. Each Read loops over field headers and dispatches on
 * the field number, creates the target object only when the first field arrives, and returns an
 * empty instance when no fields arrive. Nested messages and list elements are handled by calling
 * the matching Write or Read overload between a sub-item start and end, so the overloads call one
 * another through the partial class.
 */
using System.Collections.Generic;

public sealed partial class ProtoMsgSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads the repeated field 1, where each entry is a length-delimited T_WeatherSequence, and
    /// routes any other field number into the object's extension data. Passing null for obj makes
    /// the method create the instance; passing an existing one merges the incoming fields into it.
    /// </summary>
    private static ProtoMsg.Data_WeatherSequenceBack Read(ProtoMsg.Data_WeatherSequenceBack obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends the
        // loop; a positive value is the field number just read.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new ProtoMsg.Data_WeatherSequenceBack();
                // NoteObject registers the new instance with the reader as soon as it exists,
                // before any field is applied to it.
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                {
                    // An existing list on obj is reused, so reading into a prepopulated object
                    // appends to it rather than replacing it; otherwise a new list is started.
                    List<ProtoMsg.T_WeatherSequence> list = obj.table_WeatherSequence ?? new List<ProtoMsg.T_WeatherSequence>();
                    // The field number is captured so that the inner loop can recognise further
                    // elements of the same repeated field.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        // StartSubItem reads the element's length prefix and limits the reader to
                        // that many bytes, so the nested Read stops at the element's end;
                        // EndSubItem then returns the reader to the enclosing message.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested Read create a fresh element each time, and
                        // an element with no fields still yields an empty instance, not null.
                        ProtoMsg.T_WeatherSequence item = Read((ProtoMsg.T_WeatherSequence)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // After each add, TryReadFieldHeader consumes the next header only when it
                        // carries the same field number, so a run of adjacent elements is read in
                        // this loop; an element separated by another field re-enters this case
                        // through the outer loop.
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    // Unknown field numbers are stored as extension data on obj instead of being
                    // dropped, which is what lets a later Write emit them again through
                    // AppendExtensionData.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // Reached only when the input held no fields at all, as with a sub-message of length 0;
        // creating the instance here means callers never receive null.
        if (obj == null)
        {
            obj = new ProtoMsg.Data_WeatherSequenceBack();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes itemid as field 1 and count as field 2, both as varints. A zero value is left out, so
    /// an item with itemid 0 and count 5 encodes as just the header byte 0x10, which is (2 &lt;&lt;
    /// 3) | 0, followed by 0x05; a reader then leaves itemid at whatever a new instance starts
    /// with.
    /// </summary>
    private static void Write(ProtoMsg.DrawItem_ obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted; an instance of a derived class is rejected through
        // ThrowUnexpectedSubtype, because this method writes only the members declared here.
        if (obj.GetType() != typeof(ProtoMsg.DrawItem_))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.DrawItem_), obj.GetType());
        }
        int itemid = obj.itemid;
        if (itemid != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // Negative values are still written as varints, which under standard protobuf encoding
            // take ten bytes each.
            ProtoBuf.ProtoWriter.WriteInt32(itemid, writer);
        }
        int count = obj.count;
        if (count != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(count, writer);
        }
        // Appends fields that an earlier read kept as extension data, so unknown data survives a
        // read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Sets itemid and count from fields 1 and 2; if either field appears twice, the later value
    /// overwrites the earlier one.
    /// </summary>
    private static ProtoMsg.DrawItem_ Read(ProtoMsg.DrawItem_ obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new ProtoMsg.DrawItem_();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                    // ReadInt32 decodes the varint produced by WriteInt32, so a negative value
                    // written as ten bytes reads back as the same int.
                    obj.itemid = reader.ReadInt32();
                    break;
                case 2:
                    obj.count = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new ProtoMsg.DrawItem_();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes DrawType as field 1 only when it is non-zero, so a DrawSend with DrawType 0 and no
    /// extension data serializes to zero bytes.
    /// </summary>
    private static void Write(ProtoMsg.DrawSend obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(ProtoMsg.DrawSend))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.DrawSend), obj.GetType());
        }
        int drawType = obj.DrawType;
        if (drawType != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(drawType, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Field 1 fills DrawType; on empty input the returned DrawSend keeps the DrawType value a new
    /// instance starts with.
    /// </summary>
    private static ProtoMsg.DrawSend Read(ProtoMsg.DrawSend obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new ProtoMsg.DrawSend();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                    obj.DrawType = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new ProtoMsg.DrawSend();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes testInt1 as field 1, testStr2 as field 2, each TestGroup in group as field 3, then
    /// testStr4 and testStr5 as fields 4 and 5.
    /// </summary>
    private static void Write(ProtoMsg.FirstTest obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(ProtoMsg.FirstTest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.FirstTest), obj.GetType());
        }
        int testInt1 = obj.testInt1;
        if (testInt1 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(testInt1, writer);
        }
        string testStr2 = obj.testStr2;
        // Null and empty strings are both skipped, so after a round trip an empty testStr2 comes
        // back as whatever the fresh object holds, not necessarily an empty string.
        if (testStr2 != null && testStr2 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(testStr2, writer);
        }
        List<ProtoMsg.TestGroup> group = obj.group;
        // A null list and an empty list both produce no bytes for field 3, so the wire format
        // cannot tell them apart.
        if (group != null)
        {
            foreach (ProtoMsg.TestGroup item in group)
            {
                // Each element gets its own header with wire type String, protobuf's
                // length-delimited type, so a list of three groups writes the header byte 0x1A,
                // which is (3 << 3) | 2, three times, each followed by a length and the group's
                // encoded fields.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                // StartSubItem opens the length-prefixed block and EndSubItem completes its length
                // once the nested Write has run, so these three calls must stay in this order for
                // each element.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        string testStr4 = obj.testStr4;
        if (testStr4 != null && testStr4 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(testStr4, writer);
        }
        string testStr5 = obj.testStr5;
        if (testStr5 != null && testStr5 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(testStr5, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the five FirstTest fields by number. A string is assigned only when ReadString returns
    /// non-null, otherwise the previous value stays. TestGroup elements are added in the order they
    /// arrive.
    /// </summary>
    private static ProtoMsg.FirstTest Read(ProtoMsg.FirstTest obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new ProtoMsg.FirstTest();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // text is declared once here and shared by the three string cases.
            string text;
            switch (field)
            {
                case 1:
                    obj.testInt1 = reader.ReadInt32();
                    break;
                case 2:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        obj.testStr2 = text;
                    }
                    break;
                case 3:
                {
                    // Same repeated-read pattern as the weather sequence list, here on field 3
                    // with TestGroup elements.
                    List<ProtoMsg.TestGroup> list = obj.group ?? new List<ProtoMsg.TestGroup>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ProtoMsg.TestGroup item = Read((ProtoMsg.TestGroup)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 4:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        obj.testStr4 = text;
                    }
                    break;
                case 5:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        obj.testStr5 = text;
                    }
                    break;
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new ProtoMsg.FirstTest();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Uses the same kinds of member as FirstTest but numbers them differently: testStr3 takes
    /// field 3 and the group list moves to field 5, so FirstTest bytes and FirstTestBack bytes are
    /// not interchangeable even though the member names match.
    /// </summary>
    private static void Write(ProtoMsg.FirstTestBack obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(ProtoMsg.FirstTestBack))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.FirstTestBack), obj.GetType());
        }
        int testInt1 = obj.testInt1;
        if (testInt1 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(testInt1, writer);
        }
        string testStr2 = obj.testStr2;
        if (testStr2 != null && testStr2 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(testStr2, writer);
        }
        string testStr3 = obj.testStr3;
        if (testStr3 != null && testStr3 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(testStr3, writer);
        }
        string testStr4 = obj.testStr4;
        if (testStr4 != null && testStr4 != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(testStr4, writer);
        }
        List<ProtoMsg.TestGroup> group = obj.group;
        if (group != null)
        {
            foreach (ProtoMsg.TestGroup item in group)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Field numbers here follow the FirstTestBack writer, not the FirstTest one. A field-3 string
    /// read here lands in testStr3, whereas the FirstTest reader would try to parse the same bytes
    /// as a TestGroup.
    /// </summary>
    private static ProtoMsg.FirstTestBack Read(ProtoMsg.FirstTestBack obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new ProtoMsg.FirstTestBack();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            string text;
            switch (field)
            {
                case 1:
                    obj.testInt1 = reader.ReadInt32();
                    break;
                case 2:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        obj.testStr2 = text;
                    }
                    break;
                case 3:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        obj.testStr3 = text;
                    }
                    break;
                case 4:
                    text = reader.ReadString();
                    if (text != null)
                    {
                        obj.testStr4 = text;
                    }
                    break;
                case 5:
                {
                    // When obj already holds a group list, new elements are added after its
                    // existing entries.
                    List<ProtoMsg.TestGroup> list = obj.group ?? new List<ProtoMsg.TestGroup>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ProtoMsg.TestGroup item = Read((ProtoMsg.TestGroup)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new ProtoMsg.FirstTestBack();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes each ItemInfo_ in FixedReadyItem as a length-delimited field 1 and writes nothing
    /// else apart from extension data; ItemInfo_'s own fields are encoded by its Write overload.
    /// </summary>
    private static void Write(ProtoMsg.FixedReadyItemBack_ obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(ProtoMsg.FixedReadyItemBack_))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.FixedReadyItemBack_), obj.GetType());
        }
        List<ProtoMsg.ItemInfo_> items = obj.FixedReadyItem;
        if (items != null)
        {
            foreach (ProtoMsg.ItemInfo_ item in items)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Collects field-1 entries through the ItemInfo_ reader; a message with no entries returns an
    /// empty FixedReadyItemBack_.
    /// </summary>
    private static ProtoMsg.FixedReadyItemBack_ Read(ProtoMsg.FixedReadyItemBack_ obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new ProtoMsg.FixedReadyItemBack_();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                {
                    List<ProtoMsg.ItemInfo_> list = obj.FixedReadyItem ?? new List<ProtoMsg.ItemInfo_>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ProtoMsg.ItemInfo_ item = Read((ProtoMsg.ItemInfo_)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new ProtoMsg.FixedReadyItemBack_();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes chapterId through Status as fields 1 to 7, each as a varint and each skipped at zero.
    /// A gate with chapterId 2, Star 3 and every other member 0 therefore writes 0x08 0x02 then
    /// 0x28 0x03: header (1 &lt;&lt; 3) | 0 with value 2, and header (5 &lt;&lt; 3) | 0 with value
    /// 3.
    /// </summary>
    private static void Write(ProtoMsg.GateData_ obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(ProtoMsg.GateData_))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.GateData_), obj.GetType());
        }
        int chapterId = obj.chapterId;
        if (chapterId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(chapterId, writer);
        }
        int gateId = obj.gateId;
        if (gateId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(gateId, writer);
        }
        int difficulty = obj.Difficulty;
        if (difficulty != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(difficulty, writer);
        }
        int gateOrder = obj.GateOrder;
        if (gateOrder != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(gateOrder, writer);
        }
        int star = obj.Star;
        if (star != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(star, writer);
        }
        int appraise = obj.Appraise;
        if (appraise != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(appraise, writer);
        }
        int status = obj.Status;
        if (status != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(status, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Maps fields 1 to 7 back onto the same members; fields absent from the input, including ones
    /// left out for being zero, keep the values a new GateData_ starts with.
    /// </summary>
    private static ProtoMsg.GateData_ Read(ProtoMsg.GateData_ obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new ProtoMsg.GateData_();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                    obj.chapterId = reader.ReadInt32();
                    break;
                case 2:
                    obj.gateId = reader.ReadInt32();
                    break;
                case 3:
                    obj.Difficulty = reader.ReadInt32();
                    break;
                case 4:
                    obj.GateOrder = reader.ReadInt32();
                    break;
                case 5:
                    obj.Star = reader.ReadInt32();
                    break;
                case 6:
                    obj.Appraise = reader.ReadInt32();
                    break;
                case 7:
                    obj.Status = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new ProtoMsg.GateData_();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes each GateData_ in GateDataList as field 1, running the GateData_ writer inside a
    /// separate length-prefixed sub-item for each element.
    /// </summary>
    private static void Write(ProtoMsg.GateDataBack_ obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(ProtoMsg.GateDataBack_))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.GateDataBack_), obj.GetType());
        }
        List<ProtoMsg.GateData_> gates = obj.GateDataList;
        if (gates != null)
        {
            foreach (ProtoMsg.GateData_ item in gates)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Rebuilds the gate list from field-1 entries, each parsed by the GateData_ reader within its
    /// own length limit.
    /// </summary>
    private static ProtoMsg.GateDataBack_ Read(ProtoMsg.GateDataBack_ obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new ProtoMsg.GateDataBack_();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                {
                    List<ProtoMsg.GateData_> list = obj.GateDataList ?? new List<ProtoMsg.GateData_>();
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        ProtoMsg.GateData_ item = Read((ProtoMsg.GateData_)null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new ProtoMsg.GateDataBack_();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes Difficulty, ChapterId and GateOrder as fields 1, 2 and 3. GateData_ numbers these
    /// members differently, with chapterId as field 1 and Difficulty as field 3, so decoding one
    /// type's bytes with the other's reader puts the values in the wrong members.
    /// </summary>
    private static void Write(ProtoMsg.GateProgress_ obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(ProtoMsg.GateProgress_))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.GateProgress_), obj.GetType());
        }
        int difficulty = obj.Difficulty;
        if (difficulty != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(difficulty, writer);
        }
        int chapterId = obj.ChapterId;
        if (chapterId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(chapterId, writer);
        }
        int gateOrder = obj.GateOrder;
        if (gateOrder != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(gateOrder, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the three progress values by number. A GateProgress_ whose three values are all zero
    /// arrives as an empty sub-message, and the branch after the loop returns a new instance for
    /// it.
    /// </summary>
    private static ProtoMsg.GateProgress_ Read(ProtoMsg.GateProgress_ obj, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            if (obj == null)
            {
                obj = new ProtoMsg.GateProgress_();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            switch (field)
            {
                case 1:
                    obj.Difficulty = reader.ReadInt32();
                    break;
                case 2:
                    obj.ChapterId = reader.ReadInt32();
                    break;
                case 3:
                    obj.GateOrder = reader.ReadInt32();
                    break;
                default:
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null)
        {
            obj = new ProtoMsg.GateProgress_();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }

    /// <summary>
    /// Writes each GateProgress_ in GateProgressList as a length-delimited field 1. An entry whose
    /// three values are all zero still produces a header and a zero length byte, so the entry is
    /// not lost on the wire.
    /// </summary>
    private static void Write(ProtoMsg.GateProgressBack_ obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(ProtoMsg.GateProgressBack_))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.GateProgressBack_), obj.GetType());
        }
        List<ProtoMsg.GateProgress_> progress = obj.GateProgressList;
        if (progress != null)
        {
            foreach (ProtoMsg.GateProgress_ item in progress)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        // Extension data is written after the list, so unknown fields kept from an earlier read
        // always follow the known ones, wherever they first appeared.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
}
