/*
 * Serializes and deserializes four ProtoMsg table types, T_FogGroup, T_FunctionResist,
 * T_GameConfig and T_Gate, in protobuf wire format through protobuf-net's ProtoReader and
 * ProtoWriter. Each Read method loops over field headers and switches on the field number. It
 * creates the target object only when it first needs one, and it keeps unknown fields as extension
 * data. Each Write method rejects subclasses and emits fields in ascending field-number order. It
 * skips null or empty strings, writes list elements one header each, and ends with any kept
 * extension data, so unknown fields that were read survive a write.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using System;
using System.Collections.Generic;
public sealed partial class ProtoMsgSerializer : TypeModel {
    /// <summary>
    /// Decodes a T_FogGroup from the reader's current message, filling obj if the caller passes
    /// one. If obj is null, the object is created and registered with the reader by whichever
    /// branch runs first, or after the loop if no field arrives. Field 1 is a string, and field 2
    /// is a repeated int32 that may arrive packed or unpacked.
    /// </summary>
    private static ProtoMsg.T_FogGroup Read(ProtoMsg.T_FogGroup obj, ProtoBuf.ProtoReader reader) {
        int number;
        // ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
        // Fields may arrive in any order and may repeat, so each case is handled on its own.
        while ((number = reader.ReadFieldHeader()) > 0) {
            switch (number) {
                case 1: {
                    // The same create-and-NoteObject block sits in every case because the object
                    // must exist before any member is set. Registering it at creation lets the
                    // reader associate the instance with its position in the stream.
                    if ((object)obj == null) {
                        obj = new global::ProtoMsg.T_FogGroup();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // For a repeated scalar string field, the last occurrence wins. A null read
                    // leaves the existing value unchanged rather than clearing it.
                    var x = reader.ReadString();
                    if (x != null) obj.m_GroupID = x;
                    break;
                }
                case 2: {
                    if ((object)obj == null) {
                        obj = new global::ProtoMsg.T_FogGroup();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Begins with any list already on obj, so values read here come after existing
                    // elements instead of replacing them.
                    var x = obj.m_Fog;
                    if (x == null) x = new List<int>();
                    // Field 2 is accepted in both encodings. A non-String wire type means the
                    // unpacked form, where every element carries its own header, for example
                    // values 3 and 5 as header, 3, header, 5.
                    if (reader.WireType != global::ProtoBuf.WireType.String) {
                        // The current field number is saved so that TryReadFieldHeader consumes
                        // the following headers only while they repeat this same field. The first
                        // different header is left for the outer loop.
                        int num = reader.FieldNumber;
                        do {
                            x.Add(reader.ReadInt32());
                        } while (reader.TryReadFieldHeader(num));
                    } else {
                        // The packed form is one length-delimited block of varints. StartSubItem
                        // limits reading to that block, and HasSubValue stays true until its bytes
                        // are used up. For values 3 and 5 the block is two bytes long.
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            x.Add(reader.ReadInt32());
                        // EndSubItem must be called with the token from StartSubItem so that the
                        // reader returns to the enclosing message's bounds.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                }
                default:
                    if ((object)obj == null) {
                        obj = new global::ProtoMsg.T_FogGroup();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // An unrecognised field number is copied into obj's extension storage instead
                    // of being discarded. Write later re-emits it through
                    // ProtoWriter.AppendExtensionData.
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message, with no headers at all, still yields a new registered instance, so
        // callers never get null back.
        if ((object)obj == null) {
            obj = new global::ProtoMsg.T_FogGroup();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Encodes a T_FunctionResist as string fields 1 and 2. Only the exact type is accepted, and a
    /// subclass instance makes ThrowUnexpectedSubtype throw before anything is written.
    /// </summary>
    private static void Write(ProtoMsg.T_FunctionResist value, ProtoBuf.ProtoWriter writer) {
        if ((object)value.GetType() != typeof(ProtoMsg.T_FunctionResist))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_FunctionResist), value.GetType());
        var colValue = value.m_ID;
        // A field is written only when its value is non-null and non-empty. This means null and ""
        // look the same on the wire, and Read then leaves that member as the constructor set it.
        if (colValue != null) {
            if (string.Empty != colValue) {
                // Field 1 uses wire type String, which is length-delimited. WriteString emits the
                // length prefix and the string bytes after this header.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue, writer);
            }
        }
        var colValue2 = value.m_ResistID;
        if (colValue2 != null) {
            if (string.Empty != colValue2) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue2, writer);
            }
        }
        // Extension data goes after the known fields, so a message that was read and written again
        // keeps the unknown fields it arrived with.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Decodes a T_FunctionResist. It follows the same lazy-creation pattern as the T_FogGroup
    /// reader, and both known fields are scalar strings where the last occurrence wins.
    /// </summary>
    private static ProtoMsg.T_FunctionResist Read(ProtoMsg.T_FunctionResist obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if ((object)obj == null) {
                        obj = new global::ProtoMsg.T_FunctionResist();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    var x = reader.ReadString();
                    // A null result keeps the previous m_ID instead of clearing it.
                    if (x != null) obj.m_ID = x;
                    break;
                }
                case 2: {
                    if ((object)obj == null) {
                        obj = new global::ProtoMsg.T_FunctionResist();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    var x = reader.ReadString();
                    if (x != null) obj.m_ResistID = x;
                    break;
                }
                default:
                    // Unknown fields are kept here so the matching Write can re-emit them.
                    if ((object)obj == null) {
                        obj = new global::ProtoMsg.T_FunctionResist();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty input still produces a registered, default-constructed T_FunctionResist.
        if ((object)obj == null) {
            obj = new global::ProtoMsg.T_FunctionResist();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Encodes a T_GameConfig as string field 1 and repeated string field 2.
    /// </summary>
    private static void Write(ProtoMsg.T_GameConfig value, ProtoBuf.ProtoWriter writer) {
        if ((object)value.GetType() != typeof(ProtoMsg.T_GameConfig))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_GameConfig), value.GetType());
        var colValue = value.m_ID;
        if (colValue != null) {
            if (string.Empty != colValue) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue, writer);
            }
        }
        var colValue2 = value.m_Param;
        // A null list writes nothing. Otherwise each element gets its own field-2 header,
        // including empty strings, so a list of "a", "", "b" produces three field-2 entries in
        // that order.
        if (colValue2 != null) {
            var colIterVal = colValue2;
            var colIter = colIterVal;
            foreach (var item in colIter) {
                // Strings cannot use packed encoding, so each element is written as a separate
                // length-delimited entry under the same field number.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(item, writer);
            }
        }
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
    /// <summary>
    /// Decodes a T_GameConfig. Field 2 is read only in its unpacked form, since repeated strings
    /// always carry one header per element.
    /// </summary>
    private static ProtoMsg.T_GameConfig Read(ProtoMsg.T_GameConfig obj, ProtoBuf.ProtoReader reader) {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1: {
                    if ((object)obj == null) {
                        obj = new global::ProtoMsg.T_GameConfig();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    var x = reader.ReadString();
                    if (x != null) obj.m_ID = x;
                    break;
                }
                case 2: {
                    if ((object)obj == null) {
                        obj = new global::ProtoMsg.T_GameConfig();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    // Starts from any list already on obj so that elements read here come after
                    // existing ones.
                    var x = obj.m_Param;
                    if (x == null) x = new List<string>();
                    // The field number is saved so the do-while keeps reading while the next
                    // header is also field 2. The first header with another number is handed back
                    // to the outer loop.
                    int num2 = reader.FieldNumber;
                    do {
                        // The first element is read with no further header check because the outer
                        // loop has already consumed its header.
                        x.Add(reader.ReadString());
                    } while (reader.TryReadFieldHeader(num2));
                    break;
                }
                default:
                    // An unknown field number on T_GameConfig goes into extension storage and is
                    // re-emitted by the matching Write.
                    if ((object)obj == null) {
                        obj = new global::ProtoMsg.T_GameConfig();
                        global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
                    }
                    reader.AppendExtensionData(obj);
                    break;
            }
        }
        // An empty message still returns a registered, default-constructed T_GameConfig.
        if ((object)obj == null) {
            obj = new global::ProtoMsg.T_GameConfig();
            global::ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }
        return obj;
    }
    /// <summary>
    /// Encodes a T_Gate across fields 1 to 33 in ascending order. Six of them, fields 12, 14, 22,
    /// 23, 29 and 30, are int lists, and the rest are strings written only when non-null and
    /// non-empty. The type check allows only the exact class.
    /// </summary>
    private static void Write(ProtoMsg.T_Gate value, ProtoBuf.ProtoWriter writer) {
        if ((object)value.GetType() != typeof(ProtoMsg.T_Gate))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_Gate), value.GetType());
        var colValue = value.m_ID;
        if (colValue != null) {
            if (string.Empty != colValue) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue, writer);
            }
        }
        // Values that look numeric, such as probabilities and counts, are still held and written
        // as strings, so any parsing happens outside this serializer.
        var colValue2 = value.m_AdditionalDropProbability;
        if (colValue2 != null) {
            if (string.Empty != colValue2) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue2, writer);
            }
        }
        var colValue3 = value.m_AlwaysDropItem;
        if (colValue3 != null) {
            if (string.Empty != colValue3) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue3, writer);
            }
        }
        var colValue4 = value.m_AlwaysMaxNumber;
        if (colValue4 != null) {
            if (string.Empty != colValue4) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue4, writer);
            }
        }
        var colValue5 = value.m_AlwaysMinNumber;
        if (colValue5 != null) {
            if (string.Empty != colValue5) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue5, writer);
            }
        }
        var colValue6 = value.m_CoinDropRatio;
        if (colValue6 != null) {
            if (string.Empty != colValue6) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue6, writer);
            }
        }
        var colValue7 = value.m_DamageAppraise;
        if (colValue7 != null) {
            if (string.Empty != colValue7) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue7, writer);
            }
        }
        var colValue8 = value.m_DefaultNpcTeam;
        if (colValue8 != null) {
            if (string.Empty != colValue8) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue8, writer);
            }
        }
        var colValue9 = value.m_DefaultRegionEvent;
        if (colValue9 != null) {
            if (string.Empty != colValue9) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue9, writer);
            }
        }
        var colValue10 = value.m_DefenseAppraise;
        if (colValue10 != null) {
            if (string.Empty != colValue10) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue10, writer);
            }
        }
        var colValue11 = value.m_Description;
        if (colValue11 != null) {
            if (string.Empty != colValue11) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue11, writer);
            }
        }
        // A null m_DropItem writes nothing. An empty list also writes nothing, because the loop
        // never runs.
        var colValue12 = value.m_DropItem;
        if (colValue12 != null) {
            var colIterVal = colValue12;
            var colIter = colIterVal;
            foreach (var item in colIter) {
                // Each int is written unpacked as its own Variant field. Reader code for this
                // field has to accept one header per element. As with any int32 varint, a negative
                // value takes ten bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        var colValue13 = value.m_DropShow;
        if (colValue13 != null) {
            if (string.Empty != colValue13) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue13, writer);
            }
        }
        // m_DropWeight uses the same unpacked Variant layout as field 12. Element order is kept,
        // so the reader rebuilds the list in the same order as it was written.
        var colValue14 = value.m_DropWeight;
        if (colValue14 != null) {
            var colIterVal = colValue14;
            var colIter = colIterVal;
            foreach (var item in colIter) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        var colValue15 = value.m_ExpDropRatio;
        if (colValue15 != null) {
            if (string.Empty != colValue15) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue15, writer);
            }
        }
        var colValue16 = value.m_FinishChapterNpcTeam;
        if (colValue16 != null) {
            if (string.Empty != colValue16) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue16, writer);
            }
        }
        var colValue17 = value.m_FinishRegionEvent;
        if (colValue17 != null) {
            if (string.Empty != colValue17) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue17, writer);
            }
        }
        var colValue18 = value.m_FirstNpcTeam;
        if (colValue18 != null) {
            if (string.Empty != colValue18) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue18, writer);
            }
        }
        var colValue19 = value.m_FirstRegionEvent;
        if (colValue19 != null) {
            if (string.Empty != colValue19) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue19, writer);
            }
        }
        var colValue20 = value.m_HitAppraise;
        if (colValue20 != null) {
            if (string.Empty != colValue20) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue20, writer);
            }
        }
        var colValue21 = value.m_Icon;
        if (colValue21 != null) {
            if (string.Empty != colValue21) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue21, writer);
            }
        }
        // m_MaxNumber (field 22) and m_MinNumber (field 23) are written as two separate lists.
        // Nothing here checks that they have the same length.
        var colValue22 = value.m_MaxNumber;
        if (colValue22 != null) {
            var colIterVal = colValue22;
            var colIter = colIterVal;
            foreach (var item in colIter) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        var colValue23 = value.m_MinNumber;
        if (colValue23 != null) {
            var colIterVal = colValue23;
            var colIter = colIterVal;
            foreach (var item in colIter) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        var colValue24 = value.m_Name;
        if (colValue24 != null) {
            if (string.Empty != colValue24) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue24, writer);
            }
        }
        var colValue25 = value.m_NeedPowerPoint;
        if (colValue25 != null) {
            if (string.Empty != colValue25) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue25, writer);
            }
        }
        var colValue26 = value.m_PowerLevel;
        if (colValue26 != null) {
            if (string.Empty != colValue26) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue26, writer);
            }
        }
        var colValue27 = value.m_Sences;
        if (colValue27 != null) {
            if (string.Empty != colValue27) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue27, writer);
            }
        }
        var colValue28 = value.m_SencesSetting;
        if (colValue28 != null) {
            if (string.Empty != colValue28) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue28, writer);
            }
        }
        // Field 29 (m_StarPar) is written before field 30 (m_Star), which keeps the overall
        // ascending field order.
        var colValue29 = value.m_StarPar;
        if (colValue29 != null) {
            var colIterVal = colValue29;
            var colIter = colIterVal;
            foreach (var item in colIter) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        var colValue30 = value.m_Star;
        if (colValue30 != null) {
            var colIterVal = colValue30;
            var colIter = colIterVal;
            foreach (var item in colIter) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
            }
        }
        // The remaining three string fields, 31 to 33, use the same null-and-empty skip as the
        // earlier strings.
        var colValue31 = value.m_TimeAppraise;
        if (colValue31 != null) {
            if (string.Empty != colValue31) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue31, writer);
            }
        }
        var colValue32 = value.m_TimeLimit;
        if (colValue32 != null) {
            if (string.Empty != colValue32) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue32, writer);
            }
        }
        var colValue33 = value.m_Type;
        if (colValue33 != null) {
            if (string.Empty != colValue33) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(colValue33, writer);
            }
        }
        // Any unknown fields kept by a previous read of this T_Gate are appended after field 33.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
    }
}
