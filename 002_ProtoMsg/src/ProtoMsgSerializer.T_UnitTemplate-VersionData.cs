/*
 * Converts several message types to and from the protobuf wire format by hand, using
 * protobuf-net's ProtoWriter and ProtoReader, as part of a serializer that derives from TypeModel.
 * Each Write method first rejects subclasses, then emits the known fields in ascending
 * field-number order and finally re-emits any extension data held on the object. Each Read method
 * loops over field headers until the reader reports none are left, creating the target object on
 * demand when the caller passes null and registering it with NoteObject. Repeated integer fields
 * are written unpacked, with one header per element, while the readers accept both the unpacked
 * and the packed forms. Unrecognised field numbers are kept as extension data, so a read followed
 * by a write can carry them through.
 */
using System;
using System.Collections.Generic;

  public sealed partial class ProtoMsgSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills a T_UnitTemplate from the reader's current message, reusing obj when one is given.
    /// Fields 1, 2 and 4 to 17 are strings, and field 3 is a repeated int. Any other field number
    /// goes to extension data. Every case ends with continue, so control returns to the header loop
    /// rather than leaving it.
    /// </summary>
    private static global::ProtoMsg.T_UnitTemplate Read(global::ProtoMsg.T_UnitTemplate obj, global::ProtoBuf.ProtoReader reader)
    { int num;
      // ReadFieldHeader returns the next field number, or zero once the message or sub-message
      // ends, so any value that is not positive stops the loop.
      while((num = reader.ReadFieldHeader()) > 0)
      { string str;
        switch(num)
        { case 1:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              // The new instance is registered with the reader before its fields are set, so that
              // the reader can link it to the current position in the stream.
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            // A field that appears more than once overwrites the earlier value, so the last one
            // wins: if field 1 arrives as "a" and then as "b", m_ID ends up as "b". A null result
            // leaves the existing value unchanged.
            if(str != null) obj.m_ID = str;
            continue;
          case 2:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_AttackRatio = str;
            continue;
          case 3:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            System.Collections.Generic.List<int> __BaseAttribute_list = obj.m_BaseAttribute;
            if(__BaseAttribute_list == null) __BaseAttribute_list = new System.Collections.Generic.List<int>();
            // Any wire type other than String means the unpacked form. Here ReadFieldHeader has
            // already consumed the first header, so the do loop reads one value before it checks
            // for further headers.
            if(reader.WireType != ProtoBuf.WireType.String)
            { int fieldNumber = reader.FieldNumber;
              // TryReadFieldHeader consumes the next header only when it carries the same field
              // number. For the input 3:5, 3:7, 4:"x", the list receives 5 and then 7, and the
              // header for field 4 is left for the outer loop.
              do { __BaseAttribute_list.Add(reader.ReadInt32()); }
              while(reader.TryReadFieldHeader(fieldNumber));
            }
            else
            { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              // HasSubValue stays true while bytes remain inside the packed block, so a block
              // encoding 1, 2 and 300 adds three ints in that order. An empty block adds nothing.
              while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) { __BaseAttribute_list.Add(reader.ReadInt32()); }
              // EndSubItem must receive the token from StartSubItem so the reader can leave the
              // block and continue with the enclosing message.
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            continue;
          case 4:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_BreakDefend = str;
            continue;
          case 5:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_CDReduction = str;
            continue;
          case 6:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_Crit = str;
            continue;
          case 7:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_CritDamage = str;
            continue;
          case 8:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_CritDamageReduce = str;
            continue;
          case 9:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_CritDodge = str;
            continue;
          case 10:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_Defend = str;
            continue;
          case 11:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_FreezeResistance = str;
            continue;
          case 12:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_HitFreeze = str;
            continue;
          case 13:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_HpRatio = str;
            continue;
          case 14:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_HpRecovery = str;
            continue;
          case 15:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_Sp = str;
            continue;
          case 16:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_SpGet = str;
            continue;
          case 17:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_SpRecovery = str;
            continue;
          // Reached by any field number that has no case above, including a number added to the
          // message by a newer schema.
          default:
            if(obj==null)
            { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            // The raw field is stored on obj as extension data instead of being discarded; the
            // matching Write method's AppendExtensionData call sends it out again after the known
            // fields. The break leaves only the switch, so the header loop keeps running.
            reader.AppendExtensionData(obj);
            break;
        }
      }
      // When the input has no fields and obj was null, a default instance is still created and
      // registered, so the method never returns null.
      if(obj==null)
      { global::ProtoMsg.T_UnitTemplate _newObj = new global::ProtoMsg.T_UnitTemplate();
        global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
        obj = _newObj;
      }
      return obj;
    }
    /// <summary>
    /// Writes a T_Vip: strings for fields 1, 2 and 4, and the repeated int m_Privilege as field 3.
    /// </summary>
    private static void Write(global::ProtoMsg.T_Vip obj, global::ProtoBuf.ProtoWriter writer)
    {
      // Only the exact runtime type T_Vip is accepted; a derived instance makes
      // ThrowUnexpectedSubtype raise an exception before anything is written.
      if(obj.GetType()!=typeof(global::ProtoMsg.T_Vip)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_Vip), obj.GetType());
      // Strings that are null or empty are both left out. Reading the message back therefore
      // leaves such a field at whatever value a new T_Vip gives it, so "" and null cannot be told
      // apart after a round trip.
      if(obj.m_ID != null)
      { if(obj.m_ID != "")
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(obj.m_ID, writer);
        }
      }
      if(obj.m_Level != null)
      { if(obj.m_Level != "")
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(obj.m_Level, writer);
        }
      }
      // A null list and an empty list both produce no output. A list such as [3, 5] produces two
      // separate field-3 entries, and the Read method's unpacked branch handles that form.
      if(obj.m_Privilege != null)
      { foreach(var item in obj.m_Privilege)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
          // Int32 is written as a plain varint, so a negative value takes the full ten bytes of
          // the sign-extended 64-bit form, while small non-negative values take one byte.
          ProtoBuf.ProtoWriter.WriteInt32(item, writer);
        }
      }
      if(obj.m_Time != null)
      { if(obj.m_Time != "")
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(obj.m_Time, writer);
        }
      }
      // Extension data from an earlier read is appended after all known fields, so unknown fields
      // come out last whatever their number.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a T_Vip using the same header loop as above: strings for fields 1, 2 and 4, a packed
    /// or unpacked int list for field 3, and extension data for any other number.
    /// </summary>
    private static global::ProtoMsg.T_Vip Read(global::ProtoMsg.T_Vip obj, global::ProtoBuf.ProtoReader reader)
    { int num;
      while((num = reader.ReadFieldHeader()) > 0)
      { string str;
        switch(num)
        { case 1:
            if(obj==null)
            { global::ProtoMsg.T_Vip _newObj = new global::ProtoMsg.T_Vip();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            // As with the other string fields, a repeated occurrence replaces the earlier value.
            if(str != null) obj.m_ID = str;
            continue;
          case 2:
            if(obj==null)
            { global::ProtoMsg.T_Vip _newObj = new global::ProtoMsg.T_Vip();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_Level = str;
            continue;
          case 3:
            if(obj==null)
            { global::ProtoMsg.T_Vip _newObj = new global::ProtoMsg.T_Vip();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            System.Collections.Generic.List<int> __Privilege_list = obj.m_Privilege;
            if(__Privilege_list == null) __Privilege_list = new System.Collections.Generic.List<int>();
            // The wire type of the header just read chooses the branch; a writer that packs the
            // list sends one length-delimited field 3 rather than one field 3 per element.
            if(reader.WireType != ProtoBuf.WireType.String)
            { int fieldNumber = reader.FieldNumber;
              // The first value belongs to the header that has already been consumed; later values
              // are read only while the next header is also field 3.
              do { __Privilege_list.Add(reader.ReadInt32()); }
              while(reader.TryReadFieldHeader(fieldNumber));
            }
            else
            { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              // Values are added in stream order until the packed block is used up.
              while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) { __Privilege_list.Add(reader.ReadInt32()); }
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            continue;
          case 4:
            if(obj==null)
            { global::ProtoMsg.T_Vip _newObj = new global::ProtoMsg.T_Vip();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_Time = str;
            continue;
          default:
            if(obj==null)
            { global::ProtoMsg.T_Vip _newObj = new global::ProtoMsg.T_Vip();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            // Field numbers above 4, or any other unlisted number, are kept as extension data
            // rather than being dropped.
            reader.AppendExtensionData(obj);
            break;
        }
      }
      // An empty message still produces a fresh, registered T_Vip.
      if(obj==null)
      { global::ProtoMsg.T_Vip _newObj = new global::ProtoMsg.T_Vip();
        global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
        obj = _newObj;
      }
      return obj;
    }
    /// <summary>
    /// Writes a T_WeatherDefine: eight string fields, numbered 1 to 8 in the order shown, each left
    /// out when it is null or empty.
    /// </summary>
    private static void Write(global::ProtoMsg.T_WeatherDefine obj, global::ProtoBuf.ProtoWriter writer)
    {
      // A subclass instance is rejected here before any bytes reach the writer.
      if(obj.GetType()!=typeof(global::ProtoMsg.T_WeatherDefine)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_WeatherDefine), obj.GetType());
      if(obj.m_ID != null)
      { if(obj.m_ID != "")
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(obj.m_ID, writer);
        }
      }
      if(obj.m_EffectPath != null)
      { if(obj.m_EffectPath != "")
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(obj.m_EffectPath, writer);
        }
      }
      // m_Px, m_Py and m_Pz, like the three fields that follow them, are written as strings; a
      // value of "" is left out just as null is.
      if(obj.m_Px != null)
      { if(obj.m_Px != "")
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(obj.m_Px, writer);
        }
      }
      if(obj.m_Py != null)
      { if(obj.m_Py != "")
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(obj.m_Py, writer);
        }
      }
      if(obj.m_Pz != null)
      { if(obj.m_Pz != "")
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(obj.m_Pz, writer);
        }
      }
      if(obj.m_Rx != null)
      { if(obj.m_Rx != "")
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(obj.m_Rx, writer);
        }
      }
      if(obj.m_Ry != null)
      { if(obj.m_Ry != "")
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(obj.m_Ry, writer);
        }
      }
      if(obj.m_Rz != null)
      { if(obj.m_Rz != "")
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(obj.m_Rz, writer);
        }
      }
      // Fields the reader did not recognise are emitted again after field 8.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a T_WeatherDefine. Each of fields 1 to 8 is read as a string, and any other field
    /// number is kept as extension data.
    /// </summary>
    private static global::ProtoMsg.T_WeatherDefine Read(global::ProtoMsg.T_WeatherDefine obj, global::ProtoBuf.ProtoReader reader)
    { int num;
      while((num = reader.ReadFieldHeader()) > 0)
      { string str;
        switch(num)
        { case 1:
            if(obj==null)
            { global::ProtoMsg.T_WeatherDefine _newObj = new global::ProtoMsg.T_WeatherDefine();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_ID = str;
            continue;
          case 2:
            if(obj==null)
            { global::ProtoMsg.T_WeatherDefine _newObj = new global::ProtoMsg.T_WeatherDefine();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_EffectPath = str;
            continue;
          case 3:
            if(obj==null)
            { global::ProtoMsg.T_WeatherDefine _newObj = new global::ProtoMsg.T_WeatherDefine();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            // Only a non-null string replaces the current value, so a field that never appears
            // keeps whatever obj already held.
            if(str != null) obj.m_Px = str;
            continue;
          case 4:
            if(obj==null)
            { global::ProtoMsg.T_WeatherDefine _newObj = new global::ProtoMsg.T_WeatherDefine();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_Py = str;
            continue;
          case 5:
            if(obj==null)
            { global::ProtoMsg.T_WeatherDefine _newObj = new global::ProtoMsg.T_WeatherDefine();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_Pz = str;
            continue;
          case 6:
            if(obj==null)
            { global::ProtoMsg.T_WeatherDefine _newObj = new global::ProtoMsg.T_WeatherDefine();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_Rx = str;
            continue;
          case 7:
            if(obj==null)
            { global::ProtoMsg.T_WeatherDefine _newObj = new global::ProtoMsg.T_WeatherDefine();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_Ry = str;
            continue;
          case 8:
            if(obj==null)
            { global::ProtoMsg.T_WeatherDefine _newObj = new global::ProtoMsg.T_WeatherDefine();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_Rz = str;
            continue;
          default:
            if(obj==null)
            { global::ProtoMsg.T_WeatherDefine _newObj = new global::ProtoMsg.T_WeatherDefine();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            reader.AppendExtensionData(obj);
            break;
        }
      }
      // With no fields in the input and a null obj, the caller still receives a new registered
      // instance.
      if(obj==null)
      { global::ProtoMsg.T_WeatherDefine _newObj = new global::ProtoMsg.T_WeatherDefine();
        global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
        obj = _newObj;
      }
      return obj;
    }
    /// <summary>
    /// Writes a T_WeatherGroup: m_GroupID as string field 1, then each m_SeqID element as its own
    /// Variant field 2.
    /// </summary>
    private static void Write(global::ProtoMsg.T_WeatherGroup obj, global::ProtoBuf.ProtoWriter writer)
    {
      // Writing a derived type raises an exception rather than silently dropping the subclass's
      // extra members.
      if(obj.GetType()!=typeof(global::ProtoMsg.T_WeatherGroup)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_WeatherGroup), obj.GetType());
      if(obj.m_GroupID != null)
      { if(obj.m_GroupID != "")
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(obj.m_GroupID, writer);
        }
      }
      // No field 2 is written for a null or empty list. A list of [10, 20] writes the header for
      // field 2 twice, once before each value.
      if(obj.m_SeqID != null)
      { foreach(var item in obj.m_SeqID)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(item, writer);
        }
      }
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a T_WeatherGroup: field 1 as a string and field 2 as an int list, packed or unpacked.
    /// </summary>
    private static global::ProtoMsg.T_WeatherGroup Read(global::ProtoMsg.T_WeatherGroup obj, global::ProtoBuf.ProtoReader reader)
    { int num;
      while((num = reader.ReadFieldHeader()) > 0)
      { string str;
        switch(num)
        { case 1:
            if(obj==null)
            { global::ProtoMsg.T_WeatherGroup _newObj = new global::ProtoMsg.T_WeatherGroup();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_GroupID = str;
            continue;
          case 2:
            if(obj==null)
            { global::ProtoMsg.T_WeatherGroup _newObj = new global::ProtoMsg.T_WeatherGroup();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            System.Collections.Generic.List<int> __SeqID_list = obj.m_SeqID;
            if(__SeqID_list == null) __SeqID_list = new System.Collections.Generic.List<int>();
            // The wire type decides between per-element headers and one length-delimited block of
            // varints.
            if(reader.WireType != ProtoBuf.WireType.String)
            { int fieldNumber = reader.FieldNumber;
              // Repeated field-2 entries are gathered here in a single pass; the first
              // non-matching header ends the do loop and is left for the outer switch.
              do { __SeqID_list.Add(reader.ReadInt32()); }
              while(reader.TryReadFieldHeader(fieldNumber));
            }
            else
            { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              // Each varint inside the packed block becomes one list element, in the order it
              // appears.
              while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) { __SeqID_list.Add(reader.ReadInt32()); }
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            continue;
          default:
            if(obj==null)
            { global::ProtoMsg.T_WeatherGroup _newObj = new global::ProtoMsg.T_WeatherGroup();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            // Unlisted field numbers are stored on obj as extension data.
            reader.AppendExtensionData(obj);
            break;
        }
      }
      if(obj==null)
      { global::ProtoMsg.T_WeatherGroup _newObj = new global::ProtoMsg.T_WeatherGroup();
        global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
        obj = _newObj;
      }
      return obj;
    }
    /// <summary>
    /// Writes a T_WeatherSequence: m_SeqID as string field 1, then the three int lists as fields 2,
    /// 3 and 4, each element with its own header.
    /// </summary>
    private static void Write(global::ProtoMsg.T_WeatherSequence obj, global::ProtoBuf.ProtoWriter writer)
    {
      // Only the exact type T_WeatherSequence is accepted.
      if(obj.GetType()!=typeof(global::ProtoMsg.T_WeatherSequence)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_WeatherSequence), obj.GetType());
      if(obj.m_SeqID != null)
      { if(obj.m_SeqID != "")
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(obj.m_SeqID, writer);
        }
      }
      // A null or empty m_CloseTimeMax writes nothing for field 2; the same holds for fields 3 and
      // 4 below.
      if(obj.m_CloseTimeMax != null)
      { foreach(var item in obj.m_CloseTimeMax)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(item, writer);
        }
      }
      if(obj.m_CloseTimeMin != null)
      { foreach(var item in obj.m_CloseTimeMin)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(item, writer);
        }
      }
      if(obj.m_Control != null)
      { foreach(var item in obj.m_Control)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(item, writer);
        }
      }
      // Extension data follows field 4, so unknown fields from an earlier read come out after all
      // known fields.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a T_WeatherSequence. Field 1 is a string, fields 2 to 4 are int lists that may each
    /// arrive packed or unpacked, and any other field number goes to extension data.
    /// </summary>
    private static global::ProtoMsg.T_WeatherSequence Read(global::ProtoMsg.T_WeatherSequence obj, global::ProtoBuf.ProtoReader reader)
    { int num;
      while((num = reader.ReadFieldHeader()) > 0)
      { string str;
        switch(num)
        { case 1:
            if(obj==null)
            { global::ProtoMsg.T_WeatherSequence _newObj = new global::ProtoMsg.T_WeatherSequence();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.m_SeqID = str;
            continue;
          case 2:
            if(obj==null)
            { global::ProtoMsg.T_WeatherSequence _newObj = new global::ProtoMsg.T_WeatherSequence();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            System.Collections.Generic.List<int> __CloseTimeMax_list = obj.m_CloseTimeMax;
            if(__CloseTimeMax_list == null) __CloseTimeMax_list = new System.Collections.Generic.List<int>();
            // An unpacked run of field 2 ends at the first header with a different number, for
            // example a field 3 entry, which the outer loop then handles.
            if(reader.WireType != ProtoBuf.WireType.String)
            { int fieldNumber = reader.FieldNumber;
              do { __CloseTimeMax_list.Add(reader.ReadInt32()); }
              while(reader.TryReadFieldHeader(fieldNumber));
            }
            else
            { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) { __CloseTimeMax_list.Add(reader.ReadInt32()); }
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            continue;
          case 3:
            if(obj==null)
            { global::ProtoMsg.T_WeatherSequence _newObj = new global::ProtoMsg.T_WeatherSequence();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            System.Collections.Generic.List<int> __CloseTimeMin_list = obj.m_CloseTimeMin;
            if(__CloseTimeMin_list == null) __CloseTimeMin_list = new System.Collections.Generic.List<int>();
            // Each list field chooses its branch separately, so field 2 can arrive unpacked in the
            // same message where field 3 arrives packed.
            if(reader.WireType != ProtoBuf.WireType.String)
            { int fieldNumber = reader.FieldNumber;
              do { __CloseTimeMin_list.Add(reader.ReadInt32()); }
              while(reader.TryReadFieldHeader(fieldNumber));
            }
            else
            { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) { __CloseTimeMin_list.Add(reader.ReadInt32()); }
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            continue;
          case 4:
            if(obj==null)
            { global::ProtoMsg.T_WeatherSequence _newObj = new global::ProtoMsg.T_WeatherSequence();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            System.Collections.Generic.List<int> __Control_list = obj.m_Control;
            if(__Control_list == null) __Control_list = new System.Collections.Generic.List<int>();
            // The same two branches apply to field 4; a packed block with no bytes adds no
            // elements.
            if(reader.WireType != ProtoBuf.WireType.String)
            { int fieldNumber = reader.FieldNumber;
              do { __Control_list.Add(reader.ReadInt32()); }
              while(reader.TryReadFieldHeader(fieldNumber));
            }
            else
            { ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) { __Control_list.Add(reader.ReadInt32()); }
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            continue;
          default:
            if(obj==null)
            { global::ProtoMsg.T_WeatherSequence _newObj = new global::ProtoMsg.T_WeatherSequence();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            reader.AppendExtensionData(obj);
            break;
        }
      }
      // An empty message still returns a new registered T_WeatherSequence.
      if(obj==null)
      { global::ProtoMsg.T_WeatherSequence _newObj = new global::ProtoMsg.T_WeatherSequence();
        global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
        obj = _newObj;
      }
      return obj;
    }
    /// <summary>
    /// Writes a TestGroup: testStr1 as string field 1 and testInt2 as Variant field 2.
    /// </summary>
    private static void Write(global::ProtoMsg.TestGroup obj, global::ProtoBuf.ProtoWriter writer)
    {
      // A derived instance makes ThrowUnexpectedSubtype raise an exception before output begins.
      if(obj.GetType()!=typeof(global::ProtoMsg.TestGroup)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.TestGroup), obj.GetType());
      if(obj.testStr1 != null)
      { if(obj.testStr1 != "")
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(obj.testStr1, writer);
        }
      }
      {
        int val = obj.testInt2;
        // Zero is treated as the default and is left out, so testInt2 = 0 writes no bytes for
        // field 2, while testInt2 = 5 writes a header followed by a one-byte varint.
        if(val != default(int))
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(val, writer);
        }
      }
      // Any unknown fields kept from an earlier read are appended after field 2.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a TestGroup. Field 1 is a string, field 2 is an int, and any other number goes to
    /// extension data.
    /// </summary>
    private static global::ProtoMsg.TestGroup Read(global::ProtoMsg.TestGroup obj, global::ProtoBuf.ProtoReader reader)
    { int num;
      while((num = reader.ReadFieldHeader()) > 0)
      { string str;
        switch(num)
        { case 1:
            if(obj==null)
            { global::ProtoMsg.TestGroup _newObj = new global::ProtoMsg.TestGroup();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            str = reader.ReadString();
            if(str != null) obj.testStr1 = str;
            continue;
          case 2:
            if(obj==null)
            { global::ProtoMsg.TestGroup _newObj = new global::ProtoMsg.TestGroup();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            // The int is assigned without any check, so a later occurrence of field 2 overwrites
            // an earlier one. If field 2 is absent, which is what a writer sends for zero,
            // testInt2 keeps its current value.
            var val = reader.ReadInt32();
            obj.testInt2 = val;
            continue;
          default:
            if(obj==null)
            { global::ProtoMsg.TestGroup _newObj = new global::ProtoMsg.TestGroup();
              global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
              obj = _newObj;
            }
            reader.AppendExtensionData(obj);
            break;
        }
      }
      // A message with no fields still yields a new registered TestGroup.
      if(obj==null)
      { global::ProtoMsg.TestGroup _newObj = new global::ProtoMsg.TestGroup();
        global::ProtoBuf.ProtoReader.NoteObject(_newObj, reader);
        obj = _newObj;
      }
      return obj;
    }
    /// <summary>
    /// Writes a VersionData_: user_id as string field 1 and Data_Versions as string field 2, each
    /// left out when null or empty.
    /// </summary>
    private static void Write(global::ProtoMsg.VersionData_ obj, global::ProtoBuf.ProtoWriter writer)
    {
      // Only the exact type VersionData_ passes; a subclass instance raises an exception.
      if(obj.GetType()!=typeof(global::ProtoMsg.VersionData_)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.VersionData_), obj.GetType());
      if(obj.user_id != null)
      { if(obj.user_id != "")
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(obj.user_id, writer);
        }
      }
      if(obj.Data_Versions != null)
      { if(obj.Data_Versions != "")
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
          ProtoBuf.ProtoWriter.WriteString(obj.Data_Versions, writer);
        }
      }
      // Extension data held on obj is written last, after field 2.
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
  }
