/*
 * Serializes and deserializes several ProtoMsg message types with protobuf-net, using a
 * hand-written Write and Read pair per type inside the partial ProtoMsgSerializer type model. Each
 * Write checks the exact runtime type, emits the populated fields in ascending field-number order,
 * then appends any unknown fields that were kept from an earlier read. Each Read loops over field
 * headers until the message ends, creates the target instance when the first field arrives, and
 * sends unrecognised field numbers into extension data so they can be written back out. Field
 * numbers are hard-coded literals, so the case labels in each Read must match the numbers used in
 * the matching Write. Repeated fields are always written unpacked, but Read accepts them both
 * packed and unpacked.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using System;
using ProtoBuf;
using System.Collections.Generic;

public sealed partial class ProtoMsgSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills a T_DropSetting from the reader's current message and returns it. If the caller passes
    /// null, an instance is created at the first field, or after the loop if the message has no
    /// fields. As a result, the method never returns null. Fields 1 to 4 are strings, and field 5
    /// is a repeated int.
    /// </summary>
    private static ProtoMsg.T_DropSetting Read(ProtoMsg.T_DropSetting object_instance, ProtoBuf.ProtoReader source) {
        int num;
        // ReadFieldHeader returns the next field number, or zero when the message or stream ends,
        // and that ends the loop. Fields may arrive in any order and may repeat. A repeated scalar
        // field overwrites the earlier value, so the last occurrence wins.
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    // Creates the instance on demand, only once the first field arrives.
                    // NoteObject registers the new object with the reader, which protobuf-net
                    // needs for its reference tracking. The same guard is repeated in every case
                    // because any field number can come first.
                    if (((object)(object_instance)) == null) { ProtoMsg.T_DropSetting tmp = new ProtoMsg.T_DropSetting(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_1 = source.ReadString();
                    // The null check means a null from ReadString cannot overwrite a value already
                    // held by the instance.
                    if (tmp_object_field_1 != (null)) { object_instance.m_ID = tmp_object_field_1; }
                    continue;
                }
                case 2: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_DropSetting tmp = new ProtoMsg.T_DropSetting(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_3 = source.ReadString();
                    if (tmp_object_field_3 != (null)) { object_instance.m_CoefficientIS = tmp_object_field_3; }
                    continue;
                }
                case 3: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_DropSetting tmp = new ProtoMsg.T_DropSetting(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_5 = source.ReadString();
                    if (tmp_object_field_5 != (null)) { object_instance.m_CoefficientP = tmp_object_field_5; }
                    continue;
                }
                case 4: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_DropSetting tmp = new ProtoMsg.T_DropSetting(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_7 = source.ReadString();
                    if (tmp_object_field_7 != (null)) { object_instance.m_CoefficientRS = tmp_object_field_7; }
                    continue;
                }
                case 5: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_DropSetting tmp_obj = new ProtoMsg.T_DropSetting(); ProtoBuf.ProtoReader.NoteObject(tmp_obj, source); object_instance = tmp_obj; }
                    // Values are appended to the list already held in m_Node, so a field-5 run
                    // that appears more than once in the stream keeps adding elements rather than
                    // replacing them. A fresh list is used only when m_Node is null.
                    System.Collections.Generic.List<int> tmp_field_list = object_instance.m_Node;
                    if (tmp_field_list == null) { tmp_field_list = new System.Collections.Generic.List<int>(); }
                    // A length-delimited wire type on a repeated int field means the sender used
                    // packed encoding. In that encoding, a single length prefix is followed by
                    // back-to-back varints, with no per-element headers.
                    if (source.WireType == ProtoBuf.WireType.String) {
                        // StartSubItem limits reading to the packed block's length. The
                        // HasSubValue loop on the next line then reads varints until that block is
                        // used up. For example, a 3-byte block holding the varints 1, 2 and 3
                        // yields three ints.
                        ProtoBuf.SubItemToken tmp_packed_token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) tmp_field_list.Add(source.ReadInt32());
                        // EndSubItem must be paired with the token from StartSubItem. It closes
                        // the length limit so that reading resumes with the next field header of
                        // the enclosing message.
                        ProtoBuf.ProtoReader.EndSubItem(tmp_packed_token, source);
                    }
                    else {
                        // This is the unpacked form, where each element carries its own field-5
                        // header. The field number is saved so that consecutive repeats can be
                        // consumed in one pass.
                        int tmp_field_header = source.FieldNumber;
                        // The first value is read under the header already consumed by the loop.
                        // TryReadFieldHeader then consumes the next header only if it has the same
                        // number. For example, headers 5,5,5,2 yield three ints, and field 2 is
                        // left for the outer switch.
                        do { tmp_field_list.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(tmp_field_header));
                    }
                    continue;
                }
                // Any field number not listed above is stored as extension data on the instance
                // rather than skipped. This lets a later Write of the same object emit it again
                // unchanged.
                default: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_DropSetting tmp = new ProtoMsg.T_DropSetting(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    source.AppendExtensionData(object_instance);
                    continue;
                }
            }
        }
        // This covers a message with no fields at all, for example a zero-length sub-message. An
        // empty object is still created and registered rather than returning null.
        if (object_instance == null) { ProtoMsg.T_DropSetting tmp = new ProtoMsg.T_DropSetting(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
        return object_instance;
    }
    /// <summary>
    /// Writes a T_DynamicTextEffect as five optional string fields, numbered 1 to 5. Read for this
    /// type uses the same numbers. A field is emitted only when its string is neither null nor
    /// empty.
    /// </summary>
    private static void Write(ProtoMsg.T_DynamicTextEffect object_instance, ProtoBuf.ProtoWriter dest) {
        // Only the exact type is allowed. A subclass instance makes ThrowUnexpectedSubtype throw
        // before any bytes are written, because this model defines no inheritance for the type.
        if ((object)(object_instance.GetType()) != typeof(ProtoMsg.T_DynamicTextEffect)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_DynamicTextEffect), object_instance.GetType());
        }
        string tmp_object_field_1 = object_instance.m_ID;
        if (tmp_object_field_1 != null) {
            // Empty strings are treated like null and omitted, so "" takes no bytes on the wire.
            // After a round trip, such a member is left at whatever value the reading instance
            // already had.
            if (tmp_object_field_1 == "") {}
            else {
                // The header carries field number 1 and the length-delimited wire type.
                // WriteString then writes the length prefix and the UTF-8 bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_1, dest);
            }
        }
        string tmp_object_field_3 = object_instance.m_EnemyEffectPath;
        if (tmp_object_field_3 != null) {
            if (tmp_object_field_3 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_3, dest);
            }
        }
        string tmp_object_field_5 = object_instance.m_LanguageId;
        if (tmp_object_field_5 != null) {
            if (tmp_object_field_5 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_5, dest);
            }
        }
        string tmp_object_field_7 = object_instance.m_MyselfEffectPath;
        if (tmp_object_field_7 != null) {
            if (tmp_object_field_7 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_7, dest);
            }
        }
        string tmp_object_field_9 = object_instance.m_Type;
        if (tmp_object_field_9 != null) {
            if (tmp_object_field_9 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_9, dest);
            }
        }
        // Writes back any unknown fields that were captured by the default branch of a previous
        // Read on this object. They come after all the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(object_instance, dest);
    }
    /// <summary>
    /// Reads a T_DynamicTextEffect. The structure is the same as the T_DropSetting reader, but all
    /// five fields are scalar strings, so each case is a single ReadString followed by an
    /// assignment when the result is not null.
    /// </summary>
    private static ProtoMsg.T_DynamicTextEffect Read(ProtoMsg.T_DynamicTextEffect object_instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                // Case labels 1 to 5 correspond to the field headers written by the
                // T_DynamicTextEffect Write above. Changing a number on one side only would route
                // that value into extension data on the other side.
                case 1: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_DynamicTextEffect tmp = new ProtoMsg.T_DynamicTextEffect(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_1 = source.ReadString();
                    if (tmp_object_field_1 != (null)) { object_instance.m_ID = tmp_object_field_1; }
                    continue;
                }
                case 2: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_DynamicTextEffect tmp = new ProtoMsg.T_DynamicTextEffect(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_3 = source.ReadString();
                    if (tmp_object_field_3 != (null)) { object_instance.m_EnemyEffectPath = tmp_object_field_3; }
                    continue;
                }
                case 3: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_DynamicTextEffect tmp = new ProtoMsg.T_DynamicTextEffect(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_5 = source.ReadString();
                    if (tmp_object_field_5 != (null)) { object_instance.m_LanguageId = tmp_object_field_5; }
                    continue;
                }
                case 4: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_DynamicTextEffect tmp = new ProtoMsg.T_DynamicTextEffect(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_7 = source.ReadString();
                    if (tmp_object_field_7 != (null)) { object_instance.m_MyselfEffectPath = tmp_object_field_7; }
                    continue;
                }
                case 5: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_DynamicTextEffect tmp = new ProtoMsg.T_DynamicTextEffect(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_9 = source.ReadString();
                    if (tmp_object_field_9 != (null)) { object_instance.m_Type = tmp_object_field_9; }
                    continue;
                }
                default: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_DynamicTextEffect tmp = new ProtoMsg.T_DynamicTextEffect(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    source.AppendExtensionData(object_instance);
                    continue;
                }
            }
        }
        // When the message is empty, a new instance with no fields set is still returned and
        // registered with the reader.
        if (object_instance == null) { ProtoMsg.T_DynamicTextEffect tmp = new ProtoMsg.T_DynamicTextEffect(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
        return object_instance;
    }
    /// <summary>
    /// Writes a T_EffectOperater using two optional string fields (1 and 2) and a repeated string
    /// field (3). Each list element is written with its own field-3 header.
    /// </summary>
    private static void Write(ProtoMsg.T_EffectOperater object_instance, ProtoBuf.ProtoWriter dest) {
        if ((object)(object_instance.GetType()) != typeof(ProtoMsg.T_EffectOperater)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_EffectOperater), object_instance.GetType());
        }
        string tmp_object_field_1 = object_instance.m_ID;
        if (tmp_object_field_1 != null) {
            if (tmp_object_field_1 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_1, dest);
            }
        }
        string tmp_object_field_3 = object_instance.m_OperaterId;
        if (tmp_object_field_3 != null) {
            if (tmp_object_field_3 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_3, dest);
            }
        }
        // Unlike the scalar string fields, list elements are not filtered. An empty string element
        // is still written as a field-3 header with a zero length, which keeps the element count
        // and positions intact.
        List<string> tmp_field_list_1 = object_instance.m_Param;
        if (tmp_field_list_1 != null) {
            foreach (string var in tmp_field_list_1) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(var, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(object_instance, dest);
    }
    /// <summary>
    /// Reads a T_EffectOperater. Fields 1 and 2 are scalar strings, and field 3 collects repeated
    /// strings. Unknown numbers go to extension data.
    /// </summary>
    private static ProtoMsg.T_EffectOperater Read(ProtoMsg.T_EffectOperater object_instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_EffectOperater tmp = new ProtoMsg.T_EffectOperater(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_1 = source.ReadString();
                    if (tmp_object_field_1 != (null)) { object_instance.m_ID = tmp_object_field_1; }
                    continue;
                }
                case 2: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_EffectOperater tmp = new ProtoMsg.T_EffectOperater(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_3 = source.ReadString();
                    if (tmp_object_field_3 != (null)) { object_instance.m_OperaterId = tmp_object_field_3; }
                    continue;
                }
                // Strings cannot use packed encoding, so this case has no length-delimited branch.
                // It only gathers consecutive field-3 entries.
                case 3: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_EffectOperater tmp_obj = new ProtoMsg.T_EffectOperater(); ProtoBuf.ProtoReader.NoteObject(tmp_obj, source); object_instance = tmp_obj; }
                    List<string> tmp_field_list = object_instance.m_Param;
                    if (tmp_field_list == null) { tmp_field_list = new System.Collections.Generic.List<string>(); }
                    // For example, headers 3,3,1 yield two strings in the list, and the field-1
                    // header is left for the outer loop to handle.
                    int tmp_field_header = source.FieldNumber;
                    do { tmp_field_list.Add(source.ReadString()); } while (source.TryReadFieldHeader(tmp_field_header));
                    continue;
                }
                default: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_EffectOperater tmp = new ProtoMsg.T_EffectOperater(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    source.AppendExtensionData(object_instance);
                    continue;
                }
            }
        }
        if (object_instance == null) { ProtoMsg.T_EffectOperater tmp = new ProtoMsg.T_EffectOperater(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
        return object_instance;
    }
    /// <summary>
    /// Writes a T_EffectSequence as an optional string id (field 1) and four repeated numeric
    /// fields (2 to 5). Each element is written unpacked with its own header, so an empty or null
    /// list produces no bytes.
    /// </summary>
    private static void Write(ProtoMsg.T_EffectSequence object_instance, ProtoBuf.ProtoWriter dest) {
        if ((object)(object_instance.GetType()) != typeof(ProtoMsg.T_EffectSequence)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_EffectSequence), object_instance.GetType());
        }
        string tmp_object_field_1 = object_instance.m_ID;
        if (tmp_object_field_1 != null) {
            if (tmp_object_field_1 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_1, dest);
            }
        }
        // Each float is written as Fixed32, meaning a header plus exactly four little-endian
        // bytes. A list of 3 delays therefore takes three headers and 12 value bytes.
        List<float> tmp_field_list_1 = object_instance.m_DelayTime;
        if (tmp_field_list_1 != null) {
            foreach (float var in tmp_field_list_1) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
                ProtoBuf.ProtoWriter.WriteSingle(var, dest);
            }
        }
        // Ints are written as varints. Negative values use the full 10-byte varint form that
        // protobuf uses for int32, so small non-negative ids take the least space.
        List<int> tmp_field_list_3 = object_instance.m_EffectId;
        if (tmp_field_list_3 != null) {
            foreach (int var in tmp_field_list_3) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(var, dest);
            }
        }
        List<int> tmp_field_list_5 = object_instance.m_OperaterID;
        if (tmp_field_list_5 != null) {
            foreach (int var in tmp_field_list_5) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(var, dest);
            }
        }
        List<int> tmp_field_list_7 = object_instance.m_TragetIndex;
        if (tmp_field_list_7 != null) {
            foreach (int var in tmp_field_list_7) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(var, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(object_instance, dest);
    }
    /// <summary>
    /// Reads a T_EffectSequence. Field 1 is a string, and fields 2 to 5 are repeated numeric
    /// fields. Each repeated field accepts both the packed and the unpacked encoding, even though
    /// Write above only produces the unpacked form.
    /// </summary>
    private static ProtoMsg.T_EffectSequence Read(ProtoMsg.T_EffectSequence object_instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_EffectSequence tmp = new ProtoMsg.T_EffectSequence(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_1 = source.ReadString();
                    if (tmp_object_field_1 != (null)) { object_instance.m_ID = tmp_object_field_1; }
                    continue;
                }
                case 2: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_EffectSequence tmp = new ProtoMsg.T_EffectSequence(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    List<float> tmp_field_list = object_instance.m_DelayTime;
                    if (tmp_field_list == null) { tmp_field_list = new System.Collections.Generic.List<float>(); }
                    // A length-delimited header on the float field means packed data. HasSubValue
                    // with Fixed32 reads 4-byte units until the block ends, so a 12-byte block
                    // yields three floats.
                    if (source.WireType == ProtoBuf.WireType.String) {
                        ProtoBuf.SubItemToken tmp_packed_token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Fixed32, source)) tmp_field_list.Add(source.ReadSingle());
                        ProtoBuf.ProtoReader.EndSubItem(tmp_packed_token, source);
                    }
                    else {
                        int tmp_field_header = source.FieldNumber;
                        // In the unpacked form, each delay has its own field-2 header.
                        // TryReadFieldHeader keeps reading while the next header is also field 2.
                        do { tmp_field_list.Add(source.ReadSingle()); } while (source.TryReadFieldHeader(tmp_field_header));
                    }
                    continue;
                }
                case 3: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_EffectSequence tmp = new ProtoMsg.T_EffectSequence(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    // Fields 3, 4 and 5 follow the same packed-or-unpacked pattern as field 5 of
                    // T_DropSetting. Each one appends to the list currently held by its own
                    // member, or to a new list when that member is null.
                    List<int> tmp_field_list_1 = object_instance.m_EffectId;
                    if (tmp_field_list_1 == null) { tmp_field_list_1 = new System.Collections.Generic.List<int>(); }
                    if (source.WireType == ProtoBuf.WireType.String) {
                        ProtoBuf.SubItemToken tmp_packed_token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) tmp_field_list_1.Add(source.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(tmp_packed_token, source);
                    }
                    else {
                        int tmp_field_header = source.FieldNumber;
                        do { tmp_field_list_1.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(tmp_field_header));
                    }
                    continue;
                }
                case 4: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_EffectSequence tmp = new ProtoMsg.T_EffectSequence(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    List<int> tmp_field_list_3 = object_instance.m_OperaterID;
                    if (tmp_field_list_3 == null) { tmp_field_list_3 = new System.Collections.Generic.List<int>(); }
                    if (source.WireType == ProtoBuf.WireType.String) {
                        ProtoBuf.SubItemToken tmp_packed_token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) tmp_field_list_3.Add(source.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(tmp_packed_token, source);
                    }
                    else {
                        int tmp_field_header = source.FieldNumber;
                        do { tmp_field_list_3.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(tmp_field_header));
                    }
                    continue;
                }
                case 5: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_EffectSequence tmp = new ProtoMsg.T_EffectSequence(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    List<int> tmp_field_list_5 = object_instance.m_TragetIndex;
                    if (tmp_field_list_5 == null) { tmp_field_list_5 = new System.Collections.Generic.List<int>(); }
                    if (source.WireType == ProtoBuf.WireType.String) {
                        ProtoBuf.SubItemToken tmp_packed_token = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) tmp_field_list_5.Add(source.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(tmp_packed_token, source);
                    }
                    else {
                        int tmp_field_header = source.FieldNumber;
                        do { tmp_field_list_5.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(tmp_field_header));
                    }
                    continue;
                }
                default: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_EffectSequence tmp = new ProtoMsg.T_EffectSequence(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    source.AppendExtensionData(object_instance);
                    continue;
                }
            }
        }
        if (object_instance == null) { ProtoMsg.T_EffectSequence tmp = new ProtoMsg.T_EffectSequence(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
        return object_instance;
    }
    /// <summary>
    /// Writes a T_ExchangeRate as six optional string fields numbered 1 to 6. Values are kept as
    /// text here, and no numeric conversion happens in this code.
    /// </summary>
    private static void Write(ProtoMsg.T_ExchangeRate object_instance, ProtoBuf.ProtoWriter dest) {
        if ((object)(object_instance.GetType()) != typeof(ProtoMsg.T_ExchangeRate)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_ExchangeRate), object_instance.GetType());
        }
        // Field 1 is the id. Like every scalar string in this file, it is skipped when null or
        // empty.
        string tmp_object_field_1 = object_instance.m_ID;
        if (tmp_object_field_1 != null) {
            if (tmp_object_field_1 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_1, dest);
            }
        }
        string tmp_object_field_3 = object_instance.m_AddNum;
        if (tmp_object_field_3 != null) {
            if (tmp_object_field_3 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_3, dest);
            }
        }
        string tmp_object_field_5 = object_instance.m_CHA;
        if (tmp_object_field_5 != null) {
            if (tmp_object_field_5 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_5, dest);
            }
        }
        string tmp_object_field_7 = object_instance.m_CHU;
        if (tmp_object_field_7 != null) {
            if (tmp_object_field_7 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_7, dest);
            }
        }
        string tmp_object_field_9 = object_instance.m_CMCC;
        if (tmp_object_field_9 != null) {
            if (tmp_object_field_9 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_9, dest);
            }
        }
        string tmp_object_field_11 = object_instance.m_Price;
        if (tmp_object_field_11 != null) {
            if (tmp_object_field_11 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_11, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(object_instance, dest);
    }
    /// <summary>
    /// Reads a T_ExchangeRate. Each of the six string fields is assigned only when ReadString
    /// returns a non-null value. A repeated field number overwrites the earlier value.
    /// </summary>
    private static ProtoMsg.T_ExchangeRate Read(ProtoMsg.T_ExchangeRate object_instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_ExchangeRate tmp = new ProtoMsg.T_ExchangeRate(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_1 = source.ReadString();
                    if (tmp_object_field_1 != (null)) { object_instance.m_ID = tmp_object_field_1; }
                    continue;
                }
                case 2: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_ExchangeRate tmp = new ProtoMsg.T_ExchangeRate(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_3 = source.ReadString();
                    if (tmp_object_field_3 != (null)) { object_instance.m_AddNum = tmp_object_field_3; }
                    continue;
                }
                case 3: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_ExchangeRate tmp = new ProtoMsg.T_ExchangeRate(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_5 = source.ReadString();
                    if (tmp_object_field_5 != (null)) { object_instance.m_CHA = tmp_object_field_5; }
                    continue;
                }
                case 4: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_ExchangeRate tmp = new ProtoMsg.T_ExchangeRate(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_7 = source.ReadString();
                    if (tmp_object_field_7 != (null)) { object_instance.m_CHU = tmp_object_field_7; }
                    continue;
                }
                case 5: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_ExchangeRate tmp = new ProtoMsg.T_ExchangeRate(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_9 = source.ReadString();
                    if (tmp_object_field_9 != (null)) { object_instance.m_CMCC = tmp_object_field_9; }
                    continue;
                }
                // Field 6 is the last known field for this type. A higher number falls to the
                // default branch and is kept as extension data.
                case 6: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_ExchangeRate tmp = new ProtoMsg.T_ExchangeRate(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_11 = source.ReadString();
                    if (tmp_object_field_11 != (null)) { object_instance.m_Price = tmp_object_field_11; }
                    continue;
                }
                default: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_ExchangeRate tmp = new ProtoMsg.T_ExchangeRate(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    source.AppendExtensionData(object_instance);
                    continue;
                }
            }
        }
        // An empty message still yields a new, registered T_ExchangeRate.
        if (object_instance == null) { ProtoMsg.T_ExchangeRate tmp = new ProtoMsg.T_ExchangeRate(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
        return object_instance;
    }
    /// <summary>
    /// Writes a T_Fog as eight optional string fields. Field 1 is the id, and fields 2 to 8 follow
    /// the member order shown, starting with the blue colour channel as field 2 and ending with the
    /// linear start as field 8.
    /// </summary>
    private static void Write(ProtoMsg.T_Fog object_instance, ProtoBuf.ProtoWriter dest) {
        if ((object)(object_instance.GetType()) != typeof(ProtoMsg.T_Fog)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_Fog), object_instance.GetType());
        }
        string tmp_object_field_1 = object_instance.m_ID;
        if (tmp_object_field_1 != null) {
            if (tmp_object_field_1 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_1, dest);
            }
        }
        // The colour channels are numbered B=2, G=3, R=4. This is the reverse of RGB order, so any
        // other encoder of this message must use these exact numbers.
        string tmp_object_field_3 = object_instance.m_FogColorB;
        if (tmp_object_field_3 != null) {
            if (tmp_object_field_3 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_3, dest);
            }
        }
        string tmp_object_field_5 = object_instance.m_FogColorG;
        if (tmp_object_field_5 != null) {
            if (tmp_object_field_5 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_5, dest);
            }
        }
        string tmp_object_field_7 = object_instance.m_FogColorR;
        if (tmp_object_field_7 != null) {
            if (tmp_object_field_7 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_7, dest);
            }
        }
        string tmp_object_field_9 = object_instance.m_FogDensity;
        if (tmp_object_field_9 != null) {
            if (tmp_object_field_9 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_9, dest);
            }
        }
        string tmp_object_field_11 = object_instance.m_FogMode;
        if (tmp_object_field_11 != null) {
            if (tmp_object_field_11 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_11, dest);
            }
        }
        // The linear end is field 7 and the linear start is field 8, so end is written before
        // start on the wire.
        string tmp_object_field_13 = object_instance.m_LinearFogEnd;
        if (tmp_object_field_13 != null) {
            if (tmp_object_field_13 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_13, dest);
            }
        }
        string tmp_object_field_15 = object_instance.m_LinearFogStart;
        if (tmp_object_field_15 != null) {
            if (tmp_object_field_15 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_15, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(object_instance, dest);
    }
    /// <summary>
    /// Reads a T_Fog field by field. Each case mirrors a field number from the Write above, and
    /// values that are not null are copied into the matching string member.
    /// </summary>
    private static ProtoMsg.T_Fog Read(ProtoMsg.T_Fog object_instance, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_Fog tmp = new ProtoMsg.T_Fog(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_1 = source.ReadString();
                    if (tmp_object_field_1 != (null)) { object_instance.m_ID = tmp_object_field_1; }
                    continue;
                }
                case 2: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_Fog tmp = new ProtoMsg.T_Fog(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_3 = source.ReadString();
                    if (tmp_object_field_3 != (null)) { object_instance.m_FogColorB = tmp_object_field_3; }
                    continue;
                }
                case 3: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_Fog tmp = new ProtoMsg.T_Fog(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_5 = source.ReadString();
                    if (tmp_object_field_5 != (null)) { object_instance.m_FogColorG = tmp_object_field_5; }
                    continue;
                }
                // Field 4 maps to the red channel, which matches the B=2, G=3, R=4 numbering used
                // by Write.
                case 4: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_Fog tmp = new ProtoMsg.T_Fog(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_7 = source.ReadString();
                    if (tmp_object_field_7 != (null)) { object_instance.m_FogColorR = tmp_object_field_7; }
                    continue;
                }
                case 5: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_Fog tmp = new ProtoMsg.T_Fog(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_9 = source.ReadString();
                    if (tmp_object_field_9 != (null)) { object_instance.m_FogDensity = tmp_object_field_9; }
                    continue;
                }
                case 6: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_Fog tmp = new ProtoMsg.T_Fog(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_11 = source.ReadString();
                    if (tmp_object_field_11 != (null)) { object_instance.m_FogMode = tmp_object_field_11; }
                    continue;
                }
                case 7: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_Fog tmp = new ProtoMsg.T_Fog(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_13 = source.ReadString();
                    if (tmp_object_field_13 != (null)) { object_instance.m_LinearFogEnd = tmp_object_field_13; }
                    continue;
                }
                case 8: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_Fog tmp = new ProtoMsg.T_Fog(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    string tmp_object_field_15 = source.ReadString();
                    if (tmp_object_field_15 != (null)) { object_instance.m_LinearFogStart = tmp_object_field_15; }
                    continue;
                }
                default: {
                    if (((object)(object_instance)) == null) { ProtoMsg.T_Fog tmp = new ProtoMsg.T_Fog(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
                    source.AppendExtensionData(object_instance);
                    continue;
                }
            }
        }
        // A T_Fog message with no fields still produces a new, registered instance.
        if (object_instance == null) { ProtoMsg.T_Fog tmp = new ProtoMsg.T_Fog(); ProtoBuf.ProtoReader.NoteObject(tmp, source); object_instance = tmp; }
        return object_instance;
    }
    /// <summary>
    /// Writes a T_FogGroup with its id in m_GroupID as field 1, followed by repeated int field 2.
    /// There is no m_ID member here, unlike the other types in this file.
    /// </summary>
    private static void Write(ProtoMsg.T_FogGroup object_instance, ProtoBuf.ProtoWriter dest) {
        if ((object)(object_instance.GetType()) != typeof(ProtoMsg.T_FogGroup)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_FogGroup), object_instance.GetType());
        }
        string tmp_object_field_1 = object_instance.m_GroupID;
        if (tmp_object_field_1 != null) {
            if (tmp_object_field_1 == "") {}
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(tmp_object_field_1, dest);
            }
        }
        // Each int is written unpacked with its own field-2 varint header. For example, the list
        // [3, 7] becomes header, 3, header, 7, which is four bytes in total.
        List<int> tmp_field_list_1 = object_instance.m_Fog;
        if (tmp_field_list_1 != null) {
            foreach (int var in tmp_field_list_1) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(var, dest);
            }
        }
        // Unknown fields that were kept on this object are emitted last, after the list elements.
        ProtoBuf.ProtoWriter.AppendExtensionData(object_instance, dest);
    }
}
#endregion
#pragma warning restore 1591, 0612
