public sealed partial class ProtoMsgSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Maps a Type to an int. Because it is static readonly, one dictionary reference is shared by
    /// the whole class and cannot be reassigned after type initialization.
    /// </summary>
    private static readonly global::System.Collections.Generic.Dictionary<global::System.Type, int> knownTypes;

    /// <summary>
    /// Writes the gift list as repeated field 1, one varint per element, each with its own header
    /// (unpacked form). A null or empty list writes no bytes for the field. For example, [3, 300]
    /// becomes 08 03 08 AC 02: tag 0x08 is field 1 with wire type 0, 3 fits in one byte, and 300
    /// needs two varint bytes.
    /// </summary>
    private static void Write(global::ProtoMsg.AlreadyBuyGift_ obj, global::ProtoBuf.ProtoWriter writer) {
        // The type match is exact, so a subclass instance throws instead of being written with
        // this layout and silently dropping its extra members.
        if (((object)obj).GetType() != typeof(global::ProtoMsg.AlreadyBuyGift_)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.AlreadyBuyGift_), ((object)obj).GetType()); }
        global::System.Collections.Generic.List<int> list = obj.AlreadyBuyGiftList;
        if (list != null) {
            // Iterates the enumerator directly rather than with foreach. The finally block still
            // disposes it if a write throws partway through the list.
            global::System.Collections.Generic.List<int>.Enumerator en = list.GetEnumerator();
            try {
                while (en.MoveNext()) {
                    int item = en.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            } finally {
                global::System.IDisposable disp = en as global::System.IDisposable;
                if (disp != null) { disp.Dispose(); }
            }
        }
        // Writes out any unknown fields that Read stored through AppendExtensionData. A message
        // read and written again therefore keeps fields this model has no case for. The cast
        // requires the message type to implement IExtensible.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Merges the stream into obj when one is passed, or creates the instance on first need.
    /// ReadFieldHeader returns 0 at the end of the message or the current sub-item, which ends the
    /// loop. Fields can arrive in any order, and unknown numbers go to the default case.
    /// </summary>
    private static global::ProtoMsg.AlreadyBuyGift_ Read(global::ProtoMsg.AlreadyBuyGift_ obj, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber)
        {
        case 1:
            {
                // The instance is created lazily inside each case. NoteObject registers it with
                // the reader before any of its contents are read.
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.AlreadyBuyGift_(), reader); }
                // Values are added to the list already on the object, so reading into a populated
                // message appends to it rather than replacing it.
                global::System.Collections.Generic.List<int> list = obj.AlreadyBuyGiftList;
                
                if (list == null) {
                    list = new global::System.Collections.Generic.List<int>();
                }
                // Accepts both encodings of a repeated int. With a varint wire type each value has
                // its own header. With length-delimited (String) wire type the values are packed.
                // For example, 0A 03 03 AC 02 is field 1, length 3, holding 3 and 300.
                if (reader.WireType != global::ProtoBuf.WireType.String) {
                    int listField = reader.FieldNumber;
                    // The outer loop has already consumed the first header, so do-while reads that
                    // value first. TryReadFieldHeader then consumes the next header only if it is
                    // the same field number. Otherwise it leaves that header for the outer loop.
                    do {
                        list.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(listField));
                } else {
                    // StartSubItem bounds reading to the length prefix. HasSubValue stays true
                    // until those bytes are used up, and EndSubItem checks that the sub-item ended
                    // exactly where its length said.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                        list.Add(reader.ReadInt32());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                break;
            }
        default:
            {
                // An unrecognised field number is not an error. Its raw bytes are stored on the
                // object as extension data, so Write can emit them again later.
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.AlreadyBuyGift_(), reader); }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
         } }
        // An empty input never enters a case, so the instance is created here. The method
        // therefore never returns null.
        if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.AlreadyBuyGift_(), reader); }
        return obj;
    }
    /// <summary>
    /// Same encoding as the AlreadyBuyGift_ writer, applied to AlreadyGetGiftList as repeated int
    /// field 1 in unpacked form. A null list contributes nothing.
    /// </summary>
    private static void Write(global::ProtoMsg.AlreadyGetGift_ obj, global::ProtoBuf.ProtoWriter writer) {
        // Exact type check, so subclasses throw rather than being written with this layout.
        if (((object)obj).GetType() != typeof(global::ProtoMsg.AlreadyGetGift_)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.AlreadyGetGift_), ((object)obj).GetType()); }
        global::System.Collections.Generic.List<int> list = obj.AlreadyGetGiftList;
        if (list != null) {
            global::System.Collections.Generic.List<int>.Enumerator en = list.GetEnumerator();
            try {
                while (en.MoveNext()) {
                    int item = en.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            } finally {
                global::System.IDisposable disp = en as global::System.IDisposable;
                if (disp != null) { disp.Dispose(); }
            }
        }
        // Re-emits unknown fields captured during Read, so they survive a read-write round trip.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Mirrors the AlreadyBuyGift_ reader: it merges into obj or creates it, reads field 1 in
    /// packed or unpacked form, and keeps unknown fields.
    /// </summary>
    private static global::ProtoMsg.AlreadyGetGift_ Read(global::ProtoMsg.AlreadyGetGift_ obj, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber)
        {
        case 1:
            {
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.AlreadyGetGift_(), reader); }
                // Elements are appended to the existing list, so repeated reads into one object
                // accumulate values.
                global::System.Collections.Generic.List<int> list = obj.AlreadyGetGiftList;
                
                if (list == null) {
                    list = new global::System.Collections.Generic.List<int>();
                }
                // Non-String wire type means one varint per header. String wire type means a
                // packed run bounded by a length prefix.
                if (reader.WireType != global::ProtoBuf.WireType.String) {
                    int listField = reader.FieldNumber;
                    // Keeps reading while the next header is also field 1. A different field
                    // number stops the loop without consuming that header.
                    do {
                        list.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(listField));
                } else {
                    // Reads varints until the packed length is exhausted. EndSubItem then verifies
                    // the boundary.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                        list.Add(reader.ReadInt32());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                break;
            }
        default:
            {
                // Unknown field numbers are kept as extension data rather than rejected.
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.AlreadyGetGift_(), reader); }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
         } }
        // Guarantees a non-null result even when the stream held no fields.
        if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.AlreadyGetGift_(), reader); }
        return obj;
    }
    /// <summary>
    /// Writes three fields: field 1 is the YesOrNo Result, field 2 is the ChangeData player data,
    /// and field 3 is one entry per character. Each nested message is length-delimited, and a null
    /// one is omitted entirely.
    /// </summary>
    private static void Write(global::ProtoMsg.BuyCharactersBack obj, global::ProtoBuf.ProtoWriter writer) {
        // Exact type check, so subclasses throw.
        if (((object)obj).GetType() != typeof(global::ProtoMsg.BuyCharactersBack)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.BuyCharactersBack), ((object)obj).GetType()); }
        global::ProtoMsg.Result result = obj.YesOrNo;
        if (result != null) {
            // The header is written before StartSubItem, and the overload chosen for Result writes
            // the body. EndSubItem then completes the length prefix for the bytes written between
            // the two calls.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken resultToken = global::ProtoBuf.ProtoWriter.StartSubItem(result, writer);
            // Overload resolution on the static type Result selects the matching Write method in
            // this class.
            Write(result, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(resultToken, writer);
        }
        global::ProtoMsg.PlayerData_ changeData = obj.ChangeData;
        if (changeData != null) {
            // Same header, StartSubItem, Write, EndSubItem sequence as field 1, used for the
            // PlayerData_ message under field 2.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken dataToken = global::ProtoBuf.ProtoWriter.StartSubItem(changeData, writer);
            Write(changeData, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(dataToken, writer);
        }
        // Each character becomes its own field-3 entry with its own length prefix. Messages cannot
        // be packed, so a list of three characters produces three field-3 records.
        global::System.Collections.Generic.List<global::ProtoMsg.CharacterAttributeYW_> characters = obj.HasCharacters;
        if (characters != null) {
            global::System.Collections.Generic.List<global::ProtoMsg.CharacterAttributeYW_>.Enumerator en = characters.GetEnumerator();
            try {
                while (en.MoveNext()) {
                    global::ProtoMsg.CharacterAttributeYW_ character = en.Current;
                    // Each element gets its own field-3 header. A reader rebuilds the list by
                    // seeing the same field number repeatedly.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken itemToken = global::ProtoBuf.ProtoWriter.StartSubItem(character, writer);
                    Write(character, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(itemToken, writer);
                }
            } finally {
                global::System.IDisposable disp = en as global::System.IDisposable;
                if (disp != null) { disp.Dispose(); }
            }
        }
        // Re-emits unknown fields captured during Read.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads the nested messages and the character list into obj, creating it if needed.
    /// </summary>
    private static global::ProtoMsg.BuyCharactersBack Read(global::ProtoMsg.BuyCharactersBack obj, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber)
        {
        case 1:
            {
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.BuyCharactersBack(), reader); }
                // The current YesOrNo is passed into Read. A Result that is already set is
                // therefore merged with the incoming fields instead of being replaced.
                global::ProtoMsg.Result existing = obj.YesOrNo;
                // StartSubItem limits the nested Read to this field's length. Without it, the
                // inner loop would run on into the outer message's remaining fields.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::ProtoMsg.Result read = Read(existing, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                global::ProtoMsg.Result result = read;

                // Only a non-null result is stored, so an existing value is never cleared here.
                if (result != null) {
                    obj.YesOrNo = result;
                }
                break;
            }
        case 2:
            {
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.BuyCharactersBack(), reader); }
                // As with field 1, existing ChangeData is merged into rather than replaced.
                global::ProtoMsg.PlayerData_ existing = obj.ChangeData;
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::ProtoMsg.PlayerData_ read = Read(existing, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                global::ProtoMsg.PlayerData_ changeData = read;

                // Assigns only a non-null result, which leaves an existing value in place
                // otherwise.
                if (changeData != null) {
                    obj.ChangeData = changeData;
                }
                break;
            }
        case 3:
            {
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.BuyCharactersBack(), reader); }
                // New characters are appended after any already in the list.
                global::System.Collections.Generic.List<global::ProtoMsg.CharacterAttributeYW_> list = obj.HasCharacters;
                
                if (list == null) {
                    list = new global::System.Collections.Generic.List<global::ProtoMsg.CharacterAttributeYW_>();
                }
                // Remembers field 3 so the loop keeps going only while the following headers are
                // also field 3.
                int listField = reader.FieldNumber;
                do {
                    // Each character has its own length prefix, so StartSubItem and EndSubItem
                    // wrap every single element.
                    global::System.Collections.Generic.List<global::ProtoMsg.CharacterAttributeYW_> target = list;global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // A null starting instance makes each element a fresh object. Repeated entries
                    // are therefore appended separately and never merged into one another.
                    global::ProtoMsg.CharacterAttributeYW_ none = null;
                    global::ProtoMsg.CharacterAttributeYW_ item = Read(none, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(listField));
                break;
            }
        default:
            {
                // Unknown fields are stored as extension data.
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.BuyCharactersBack(), reader); }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
         } }
        // An empty message still returns a new instance rather than null.
        if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.BuyCharactersBack(), reader); }
        return obj;
    }
    /// <summary>
    /// Writes BuyInitiativeSkillSlotList as unpacked repeated int field 1, one header per value. A
    /// null list writes nothing.
    /// </summary>
    private static void Write(global::ProtoMsg.BuyInitiativeSkillSlot_ obj, global::ProtoBuf.ProtoWriter writer) {
        // Exact type check, so subclasses throw.
        if (((object)obj).GetType() != typeof(global::ProtoMsg.BuyInitiativeSkillSlot_)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.BuyInitiativeSkillSlot_), ((object)obj).GetType()); }
        global::System.Collections.Generic.List<int> list = obj.BuyInitiativeSkillSlotList;
        if (list != null) {
            global::System.Collections.Generic.List<int>.Enumerator en = list.GetEnumerator();
            try {
                while (en.MoveNext()) {
                    int item = en.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            } finally {
                global::System.IDisposable disp = en as global::System.IDisposable;
                if (disp != null) { disp.Dispose(); }
            }
        }
        // Appends unknown fields captured on read.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads field 1 as a repeated int into the existing or lazily created object. It handles
    /// packed and unpacked input the same way as the gift readers.
    /// </summary>
    private static global::ProtoMsg.BuyInitiativeSkillSlot_ Read(global::ProtoMsg.BuyInitiativeSkillSlot_ obj, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber)
        {
        case 1:
            {
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.BuyInitiativeSkillSlot_(), reader); }
                // Values are appended to the existing list.
                global::System.Collections.Generic.List<int> list = obj.BuyInitiativeSkillSlotList;
                
                if (list == null) {
                    list = new global::System.Collections.Generic.List<int>();
                }
                // Non-String wire type means repeated headers, one value each. String wire type
                // means a packed block.
                if (reader.WireType != global::ProtoBuf.WireType.String) {
                    int listField = reader.FieldNumber;
                    // Keeps consuming values while the next header is field 1 again.
                    do {
                        list.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(listField));
                } else {
                    // Reads varints until the packed length is used up.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                        list.Add(reader.ReadInt32());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                break;
            }
        default:
            {
                // Unrecognised fields become extension data.
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.BuyInitiativeSkillSlot_(), reader); }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
         } }
        // Guarantees a non-null result for empty input.
        if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.BuyInitiativeSkillSlot_(), reader); }
        return obj;
    }
    /// <summary>
    /// Same encoding as the initiative-slot writer, for BuyPasstiveSkillSlotList under field 1.
    /// </summary>
    private static void Write(global::ProtoMsg.BuyPasstiveSkillSlot_ obj, global::ProtoBuf.ProtoWriter writer) {
        // Exact type check, so subclasses throw.
        if (((object)obj).GetType() != typeof(global::ProtoMsg.BuyPasstiveSkillSlot_)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.BuyPasstiveSkillSlot_), ((object)obj).GetType()); }
        global::System.Collections.Generic.List<int> list = obj.BuyPasstiveSkillSlotList;
        if (list != null) {
            global::System.Collections.Generic.List<int>.Enumerator en = list.GetEnumerator();
            try {
                while (en.MoveNext()) {
                    int item = en.Current;
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            } finally {
                global::System.IDisposable disp = en as global::System.IDisposable;
                if (disp != null) { disp.Dispose(); }
            }
        }
        // Appends unknown fields captured on read.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Mirrors the initiative-slot reader for BuyPasstiveSkillSlotList.
    /// </summary>
    private static global::ProtoMsg.BuyPasstiveSkillSlot_ Read(global::ProtoMsg.BuyPasstiveSkillSlot_ obj, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber)
        {
        case 1:
            {
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.BuyPasstiveSkillSlot_(), reader); }
                // Values are appended to any list already on the object.
                global::System.Collections.Generic.List<int> list = obj.BuyPasstiveSkillSlotList;
                
                if (list == null) {
                    list = new global::System.Collections.Generic.List<int>();
                }
                // Handles both unpacked and packed input for field 1.
                if (reader.WireType != global::ProtoBuf.WireType.String) {
                    int listField = reader.FieldNumber;
                    // Loops while the following header repeats field 1.
                    do {
                        list.Add(reader.ReadInt32());
                    } while (reader.TryReadFieldHeader(listField));
                } else {
                    // Packed form: reads until the length prefix is exhausted.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader)) {
                        list.Add(reader.ReadInt32());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                }
                break;
            }
        default:
            {
                // Unknown fields are kept as extension data.
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.BuyPasstiveSkillSlot_(), reader); }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
         } }
        // Returns a new instance when the stream held no fields.
        if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.BuyPasstiveSkillSlot_(), reader); }
        return obj;
    }
    /// <summary>
    /// Writes the single int itemid as field 1. A value of 0 is skipped, so a reader cannot tell 0
    /// from absent. A negative id is written as a ten-byte varint under the standard int32
    /// encoding.
    /// </summary>
    private static void Write(global::ProtoMsg.BuyReadySend obj, global::ProtoBuf.ProtoWriter writer) {
        // Exact type check, so subclasses throw.
        if (((object)obj).GetType() != typeof(global::ProtoMsg.BuyReadySend)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.BuyReadySend), ((object)obj).GetType()); }
        int itemId = obj.itemid;
        if (itemId != 0) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(itemId, writer);
        }
        // Appends unknown fields captured on read.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads field 1 into itemid. If the field appears more than once, the last value wins.
    /// </summary>
    private static global::ProtoMsg.BuyReadySend Read(global::ProtoMsg.BuyReadySend obj, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber)
        {
        case 1:
            {
                // Created lazily. If field 1 never appears, itemid keeps whatever value the object
                // already held.
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.BuyReadySend(), reader); }
                int itemId = reader.ReadInt32();

                // Assigned without a check, so an explicitly encoded 0 does overwrite an existing
                // id.
                obj.itemid = itemId;
                break;
            }
        default:
            {
                // Unknown fields are kept as extension data.
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.BuyReadySend(), reader); }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
         } }
        // Returns a non-null instance even for empty input.
        if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.BuyReadySend(), reader); }
        return obj;
    }
    /// <summary>
    /// Writes ten string members as fields 1 to 10 in ascending order, each length-delimited UTF-8.
    /// Null and empty strings are both skipped, so a round trip cannot preserve the difference
    /// between them. For example, id "7" is written as 0A 01 37.
    /// </summary>
    private static void Write(global::ProtoMsg.CharacterAttribute_ obj, global::ProtoBuf.ProtoWriter writer) {
        // Exact type check, so subclasses throw.
        if (((object)obj).GetType() != typeof(global::ProtoMsg.CharacterAttribute_)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.CharacterAttribute_), ((object)obj).GetType()); }
        string id = obj.id;
        // Both null and "" are treated as absent and produce no bytes.
        if (id != null && id != "") {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(id, writer);
        }
        string level = obj.Level;
        if (level != null && level != "") {
            // Field 2 follows the same rule: written only when non-empty.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(level, writer);
        }
        string exp = obj.Exp;
        if (exp != null && exp != "") {
            // Field 3 is skipped when null or empty.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(exp, writer);
        }
        string isBuy = obj.isbuy;
        if (isBuy != null && isBuy != "") {
            // Field 4 is skipped when null or empty.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(isBuy, writer);
        }
        string passiveSkill = obj.EquPassiveSkill;
        if (passiveSkill != null && passiveSkill != "") {
            // Field 5 is skipped when null or empty.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(passiveSkill, writer);
        }
        string initiativeSkill = obj.EquInitiativeSkill;
        if (initiativeSkill != null && initiativeSkill != "") {
            // Field 6 is skipped when null or empty.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(initiativeSkill, writer);
        }
        string unlockInfo = obj.InitiativeSkillUnlockInfo;
        if (unlockInfo != null && unlockInfo != "") {
            // Field 7 is skipped when null or empty.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(unlockInfo, writer);
        }
        string attributePlus = obj.SkillAttributePlus;
        if (attributePlus != null && attributePlus != "") {
            // Field 8 is skipped when null or empty.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(attributePlus, writer);
        }
        string initiativeSlot = obj.buyInitiativeSlot;
        if (initiativeSlot != null && initiativeSlot != "") {
            // Field 9 is skipped when null or empty.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(initiativeSlot, writer);
        }
        string passiveSlot = obj.buyPasstiveSlot;
        if (passiveSlot != null && passiveSlot != "") {
            // Field 10 is skipped when null or empty.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(passiveSlot, writer);
        }
        // Appends unknown fields captured on read after the ten known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads any subset of fields 1 to 10 in any order. A field the stream omits keeps its current
    /// value on obj, and a repeated field number overwrites the earlier value.
    /// </summary>
    private static global::ProtoMsg.CharacterAttribute_ Read(global::ProtoMsg.CharacterAttribute_ obj, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber)
        {
        case 1:
            {
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.CharacterAttribute_(), reader); }
                // Each case reads one length-delimited string and stores it only if it is
                // non-null.
                string value = reader.ReadString();

                if (value != null) {
                    obj.id = value;
                }
                break;
            }
        case 2:
            {
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.CharacterAttribute_(), reader); }
                // Field 2 uses the same read-and-assign rule as field 1.
                string value = reader.ReadString();

                if (value != null) {
                    obj.Level = value;
                }
                break;
            }
        case 3:
            {
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.CharacterAttribute_(), reader); }
                // Field 3 is read into Exp under the same non-null rule.
                string value = reader.ReadString();

                if (value != null) {
                    obj.Exp = value;
                }
                break;
            }
        case 4:
            {
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.CharacterAttribute_(), reader); }
                // Field 4 is read into isbuy.
                string value = reader.ReadString();

                if (value != null) {
                    obj.isbuy = value;
                }
                break;
            }
        case 5:
            {
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.CharacterAttribute_(), reader); }
                // Field 5 is read into EquPassiveSkill.
                string value = reader.ReadString();

                if (value != null) {
                    obj.EquPassiveSkill = value;
                }
                break;
            }
        case 6:
            {
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.CharacterAttribute_(), reader); }
                // Field 6 is read into EquInitiativeSkill.
                string value = reader.ReadString();

                if (value != null) {
                    obj.EquInitiativeSkill = value;
                }
                break;
            }
        case 7:
            {
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.CharacterAttribute_(), reader); }
                // Field 7 is read into InitiativeSkillUnlockInfo.
                string value = reader.ReadString();

                if (value != null) {
                    obj.InitiativeSkillUnlockInfo = value;
                }
                break;
            }
        case 8:
            {
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.CharacterAttribute_(), reader); }
                // Field 8 is read into SkillAttributePlus.
                string value = reader.ReadString();

                if (value != null) {
                    obj.SkillAttributePlus = value;
                }
                break;
            }
        case 9:
            {
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.CharacterAttribute_(), reader); }
                // Field 9 is read into buyInitiativeSlot.
                string value = reader.ReadString();

                if (value != null) {
                    obj.buyInitiativeSlot = value;
                }
                break;
            }
        case 10:
            {
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.CharacterAttribute_(), reader); }
                // Field 10 is read into buyPasstiveSlot.
                string value = reader.ReadString();

                if (value != null) {
                    obj.buyPasstiveSlot = value;
                }
                break;
            }
        default:
            {
                // Field numbers above 10, or any other unknown number, are stored as extension
                // data.
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.CharacterAttribute_(), reader); }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
         } }
        // Returns a new instance when no field was present.
        if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.CharacterAttribute_(), reader); }
        return obj;
    }
    /// <summary>
    /// Writes CharacterAttributeList as repeated field 1. Each element is a separate
    /// length-delimited sub-message produced by the overload for its type.
    /// </summary>
    private static void Write(global::ProtoMsg.CharacterAttributeBack_ obj, global::ProtoBuf.ProtoWriter writer) {
        // Exact type check, so subclasses throw.
        if (((object)obj).GetType() != typeof(global::ProtoMsg.CharacterAttributeBack_)) { global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.CharacterAttributeBack_), ((object)obj).GetType()); }
        global::System.Collections.Generic.List<global::ProtoMsg.CharacterAttributeYW_> list = obj.CharacterAttributeList;
        if (list != null) {
            global::System.Collections.Generic.List<global::ProtoMsg.CharacterAttributeYW_>.Enumerator en = list.GetEnumerator();
            try {
                while (en.MoveNext()) {
                    global::ProtoMsg.CharacterAttributeYW_ item = en.Current;
                    // One header and one length prefix are written per element. The reader uses
                    // the repeated field number to rebuild the list.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            } finally {
                global::System.IDisposable disp = en as global::System.IDisposable;
                if (disp != null) { disp.Dispose(); }
            }
        }
        // Appends unknown fields captured on read.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, writer);
    }
    /// <summary>
    /// Reads repeated field 1 into the character list, creating obj if needed.
    /// </summary>
    private static global::ProtoMsg.CharacterAttributeBack_ Read(global::ProtoMsg.CharacterAttributeBack_ obj, global::ProtoBuf.ProtoReader reader) {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0) { switch (fieldNumber)
        {
        case 1:
            {
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.CharacterAttributeBack_(), reader); }
                // New elements are appended after any already present.
                global::System.Collections.Generic.List<global::ProtoMsg.CharacterAttributeYW_> list = obj.CharacterAttributeList;
                
                if (list == null) {
                    list = new global::System.Collections.Generic.List<global::ProtoMsg.CharacterAttributeYW_>();
                }
                // Remembers the field number so consecutive field-1 entries are read in one pass.
                int listField = reader.FieldNumber;
                do {
                    // Each element's bytes are bounded by its own length prefix through
                    // StartSubItem and EndSubItem.
                    global::System.Collections.Generic.List<global::ProtoMsg.CharacterAttributeYW_> target = list;global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Each element starts from null, so the reader builds a fresh object for every
                    // entry.
                    global::ProtoMsg.CharacterAttributeYW_ none = null;
                    global::ProtoMsg.CharacterAttributeYW_ item = Read(none, reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    target.Add(item);
                } while (reader.TryReadFieldHeader(listField));
                break;
            }
        default:
            {
                // Unknown fields are kept as extension data.
                if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.CharacterAttributeBack_(), reader); }
                reader.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
                break;
            }
         } }
        // Returns a non-null instance for empty input.
        if (obj == null) { global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.CharacterAttributeBack_(), reader); }
        return obj;
    }

}
