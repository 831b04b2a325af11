/*
 * Encodes and decodes several gate and draw-award messages to and from the protobuf wire format,
 * as part of a protobuf-net TypeModel. Each Write overload emits a message's known fields in
 * ascending field-number order, skipping zero numbers, empty strings and null references, and then
 * appends any preserved unknown fields. Each Read overload loops over field headers, creates its
 * target only when needed, and dispatches on the field number. Nested messages and repeated
 * entries are framed with StartSubItem/EndSubItem and handed to the Write or Read overload for
 * their element type, so the static type picks the codec. A Read given an existing instance merges
 * into it instead of replacing it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using  ProtoBuf.Meta;
using ProtoMsg;
public sealed partial class ProtoMsgSerializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Decodes a GateProgressBack_ whose only known field is 1, a repeated GateProgress_ message;
  /// every other field number goes to extension data. Passing null lets the method create the
  /// instance, while passing an instance merges the decoded fields into it.
  /// </summary>
  private static ProtoMsg.GateProgressBack_ Read(ProtoMsg.GateProgressBack_ _o, ProtoBuf.ProtoReader source) {
    int num;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
    // loop.
    while ((num = source.ReadFieldHeader() ) > 0) {
      if (1 == num) {
        // The instance is created on the first field rather than up front, so a caller-supplied
        // instance is kept and only one object is built; NoteObject registers the new object with
        // the reader.
        if (null == _o) {
          _o = new ProtoMsg.GateProgressBack_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        var __dataList = _o.GateProgressList;
        // When the property holds no list, a fresh local list is used as the accumulator for this
        // run of entries.
        if (null == __dataList) __dataList = new System.Collections.Generic.List<ProtoMsg.GateProgress_>();
        // The field number is captured so the do-while keeps consuming consecutive entries with
        // the same number. For example, three back-to-back field-1 entries are read in one pass,
        // while a field-1 entry that comes after some other field re-enters this branch through
        // the outer loop.
        int field = source.FieldNumber;
        do {
          // Each entry is length-delimited: StartSubItem limits the reader to that entry, Read
          // with a null target builds a new GateProgress_, and EndSubItem returns the reader to
          // the enclosing message.
          var __item = ProtoBuf.ProtoReader.StartSubItem(source); var __subitem = Read(
            (ProtoMsg.GateProgress_)null, source);
          ProtoBuf.ProtoReader.EndSubItem(__item, source);
          __dataList.Add(__subitem);
        } while (source.TryReadFieldHeader(field));
        continue;
      }
      else {
        if (null == _o) {
          _o = new ProtoMsg.GateProgressBack_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        // Unknown field numbers are kept as extension data on the instance, so a later Write can
        // emit them again through AppendExtensionData.
        source.AppendExtensionData(_o);
      }
    }
    // Empty input has no fields, so the loop never runs; when no instance was passed, a fresh
    // default GateProgressBack_ is still returned rather than null.
    if (null == _o) {
      _o = new ProtoMsg.GateProgressBack_();
      ProtoBuf.ProtoReader.NoteObject(_o, source);
    }
    return _o;
  }

  /// <summary>
  /// Encodes a GateResurrectionSend_ as four optional int32 varint fields numbered 1 to 4, followed
  /// by any stored extension data.
  /// </summary>
  private static void Write(ProtoMsg.GateResurrectionSend_ _o, ProtoBuf.ProtoWriter dest) {
    // Only the exact type is accepted, because a subclass could carry fields this writer does not
    // know; ThrowUnexpectedSubtype raises instead of writing a partial message. _o must not be
    // null, since GetType is called on it.
    if (_o.GetType() != typeof(ProtoMsg.GateResurrectionSend_)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.GateResurrectionSend_), _o.GetType());
    int num;

    // A zero value is left out entirely, so a reader sees no field and leaves the member as it
    // was. For example, chapterId 3 writes the header byte 0x08 (field 1 << 3 | wire type 0) and
    // then 0x03, and chapterId 0 writes nothing. A negative int32 becomes a ten-byte varint
    // because it is sign-extended.
    if (0 != (num = _o.chapterId)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }

    if (0 != (num = _o.gateId)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }

    if (0 != (num = _o.Difficulty)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }

    if (0 != (num = _o.fightRecordid)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }

    // Unknown fields captured by Read are re-emitted last, after all known fields.
    ProtoBuf.ProtoWriter.AppendExtensionData(_o, dest);
  }

  /// <summary>
  /// Decodes a GateResurrectionSend_ by matching field numbers 1 to 4 to chapterId, gateId,
  /// Difficulty and fightRecordid. If a number repeats, each occurrence overwrites the previous
  /// one, so the last occurrence wins.
  /// </summary>
  private static ProtoMsg.GateResurrectionSend_ Read(ProtoMsg.GateResurrectionSend_ _o, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader() ) > 0) {
      if (1 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateResurrectionSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        _o.chapterId = source.ReadInt32();
        continue;
      }
      else if (2 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateResurrectionSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        _o.gateId = source.ReadInt32();
        continue;
      }
      else if (3 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateResurrectionSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        _o.Difficulty = source.ReadInt32();
        continue;
      }
      else if (4 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateResurrectionSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        _o.fightRecordid = source.ReadInt32();
        continue;
      }
      else {
        if (null == _o) {
          _o = new ProtoMsg.GateResurrectionSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        source.AppendExtensionData(_o);
      }
    }
    if (null == _o) {
      _o = new ProtoMsg.GateResurrectionSend_();
      ProtoBuf.ProtoReader.NoteObject(_o, source);
    }
    return _o;
  }

  /// <summary>
  /// Encodes a GateSettlementSend_ with thirteen known fields: int32 values as varints, the three
  /// appraise floats as Fixed32, and killBossTimeDiff as a repeated int32 written with one header
  /// per entry (unpacked).
  /// </summary>
  private static void Write(ProtoMsg.GateSettlementSend_ _o, ProtoBuf.ProtoWriter dest) {
    if (_o.GetType() != typeof(ProtoMsg.GateSettlementSend_)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.GateSettlementSend_), _o.GetType());
    int num;

    if (0 != (num = _o.chapterId)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }

    if (0 != (num = _o.gateId)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }

    if (0 != (num = _o.Difficulty)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }

    var timeAppraise = _o.timeAppraise;
    // The float test compares numerically, so both 0.0 and -0.0 are skipped, while NaN is not
    // equal to 0 and is written. Fixed32 stores the IEEE single as four little-endian bytes after
    // the header 0x25 (field 4 << 3 | wire type 5).
    if (0 != timeAppraise) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed32, dest);
      ProtoBuf.ProtoWriter.WriteSingle(timeAppraise, dest);
    }

    var damageAppraise = _o.damageAppraise;
    if (0 != damageAppraise) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Fixed32, dest);
      ProtoBuf.ProtoWriter.WriteSingle(damageAppraise, dest);
    }

    var hurtAppraise = _o.hurtAppraise;
    if (0 != hurtAppraise) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Fixed32, dest);
      ProtoBuf.ProtoWriter.WriteSingle(hurtAppraise, dest);
    }

    if (0 != (num = _o.comboAppraise)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }

    if (0 != (num = _o.dieCount)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }

    var _colore = _o.killBossTimeDiff;
    // A null list writes nothing, and every element, including zero, gets its own header. For
    // example, [5, 0] writes 0x48 0x05 0x48 0x00.
    if (null != _colore) foreach (var timeDiff in _colore) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(timeDiff, dest);
    }

    if (0 != (num = _o.maxCombo)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }

    if (0 != (num = _o.successState)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }

    if (0 != (num = _o.isNoHurtPassGate)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }

    if (0 != (num = _o.fightRecordid)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }

    ProtoBuf.ProtoWriter.AppendExtensionData(_o, dest);
  }

  /// <summary>
  /// Decodes a GateSettlementSend_ field by field. Scalars overwrite earlier values, while field 9
  /// accumulates into a list and accepts both the unpacked and the packed encoding.
  /// </summary>
  private static ProtoMsg.GateSettlementSend_ Read(ProtoMsg.GateSettlementSend_ _o, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader() ) > 0) {
      if (1 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateSettlementSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        _o.chapterId = source.ReadInt32();
        continue;
      }
      else if (2 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateSettlementSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        _o.gateId = source.ReadInt32();
        continue;
      }
      else if (3 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateSettlementSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        _o.Difficulty = source.ReadInt32();
        continue;
      }
      else if (4 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateSettlementSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        // ReadSingle pairs with the Fixed32 encoding that Write uses for fields 4 to 6.
        _o.timeAppraise = source.ReadSingle();
        continue;
      }
      else if (5 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateSettlementSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        _o.damageAppraise = source.ReadSingle();
        continue;
      }
      else if (6 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateSettlementSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        _o.hurtAppraise = source.ReadSingle();
        continue;
      }
      else if (7 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateSettlementSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        _o.comboAppraise = source.ReadInt32();
        continue;
      }
      else if (8 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateSettlementSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        _o.dieCount = source.ReadInt32();
        continue;
      }
      else if (9 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateSettlementSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        // As with the other repeated fields, a missing killBossTimeDiff list is replaced by a new
        // local list that collects the values read here.
        var __dataList = _o.killBossTimeDiff;
        if (null == __dataList) __dataList = new System.Collections.Generic.List<int>();
        // Wire type String means a packed block: one header, a byte length, then varints back to
        // back. Any other wire type means unpacked entries, each with its own header. For example,
        // header 0x4A, length 2 and bytes 0x05 0x00 yield 5 and 0; the same values unpacked arrive
        // as 0x48 0x05 0x48 0x00.
        if (source.WireType != ProtoBuf.WireType.String) {
          int field = source.FieldNumber;
          do {
            __dataList.Add(source.ReadInt32());
          } while (source.TryReadFieldHeader(field));
        }
        else {
          var __item = ProtoBuf.ProtoReader.StartSubItem(source);
          while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) __dataList.Add(source.ReadInt32());
          ProtoBuf.ProtoReader.EndSubItem(__item, source);
        }
        continue;
      }
      else if (10 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateSettlementSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        _o.maxCombo = source.ReadInt32();
        continue;
      }
      else if (11 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateSettlementSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        _o.successState = source.ReadInt32();
        continue;
      }
      else if (12 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateSettlementSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        _o.isNoHurtPassGate = source.ReadInt32();
        continue;
      }
      else if (13 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateSettlementSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        _o.fightRecordid = source.ReadInt32();
        continue;
      }
      else {
        if (null == _o) {
          _o = new ProtoMsg.GateSettlementSend_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        source.AppendExtensionData(_o);
      }
    }
    if (null == _o) {
      _o = new ProtoMsg.GateSettlementSend_();
      ProtoBuf.ProtoReader.NoteObject(_o, source);
    }
    return _o;
  }

  /// <summary>
  /// Encodes a GateStarInfo_ with int32 fields 1 and 3 and string fields 2 and 4; here Difficulty
  /// is a string, unlike the int32 Difficulty in the settlement and resurrection messages.
  /// </summary>
  private static void Write(ProtoMsg.GateStarInfo_ _o, ProtoBuf.ProtoWriter dest) {
    if (_o.GetType() != typeof(ProtoMsg.GateStarInfo_)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.GateStarInfo_), _o.GetType());
    int num;

    if (0 != (num = _o.ChapterId)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }

    var str = _o.Difficulty;
    // Null and empty strings are both left out, so a reader cannot tell them apart. A non-empty
    // string is written as a byte length followed by its UTF-8 bytes.
    if (null != str && "" != str) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(str, dest);
    }

    if (0 != (num = _o.GateOrder)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }

    str = _o.StarInfo;
    if (null != str && "" != str) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(str, dest);
    }

    ProtoBuf.ProtoWriter.AppendExtensionData(_o, dest);
  }

  private static ProtoMsg.GateStarInfo_ Read(ProtoMsg.GateStarInfo_ _o, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader() ) > 0) {
      if (1 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateStarInfo_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        _o.ChapterId = source.ReadInt32();
        continue;
      }
      else if (2 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateStarInfo_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        {
          // The string is assigned only when it is non-null; a null result leaves the existing
          // value in place.
          var _customString = source.ReadString();
          if (null != _customString) _o.Difficulty = _customString;
        }
        continue;
      }
      else if (3 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateStarInfo_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        _o.GateOrder = source.ReadInt32();
        continue;
      }
      else if (4 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GateStarInfo_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        {
          var _customString = source.ReadString();
          if (null != _customString) _o.StarInfo = _customString;
        }
        continue;
      }
      else {
        if (null == _o) {
          _o = new ProtoMsg.GateStarInfo_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        source.AppendExtensionData(_o);
      }
    }
    if (null == _o) {
      _o = new ProtoMsg.GateStarInfo_();
      ProtoBuf.ProtoReader.NoteObject(_o, source);
    }
    return _o;
  }

  /// <summary>
  /// Encodes a GetDrawAwardBack_ made entirely of nested messages: lists in fields 1, 2, 5 and 6,
  /// and the single messages PlayerData in field 3 and ResultInfo in field 4.
  /// </summary>
  private static void Write(ProtoMsg.GetDrawAwardBack_ _o, ProtoBuf.ProtoWriter dest) {
    if (_o.GetType() != typeof(ProtoMsg.GetDrawAwardBack_)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.GetDrawAwardBack_), _o.GetType());
    var _colore_case_1 = _o.DrawItemList;
    // Each element is written as its own length-delimited entry under field 1. StartSubItem
    // reserves the length, the DrawItem_ overload writes the body, and EndSubItem uses the token
    // to fill in the length.
    if (null != _colore_case_1) foreach (ProtoMsg.DrawItem_ drawItem in _colore_case_1) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
      var token = ProtoBuf.ProtoWriter.StartSubItem(drawItem, dest);
      Write(drawItem, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }


    var _colore_case_2 = _o.MaterialItemInfoList;
    // Fields 2, 5 and 6 share the ItemInfo_ element type and the same ItemInfo_ overload; only the
    // field number tells the three lists apart on the wire.
    if (null != _colore_case_2) foreach (ProtoMsg.ItemInfo_ materialItem in _colore_case_2) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
      var token = ProtoBuf.ProtoWriter.StartSubItem(materialItem, dest);
      Write(materialItem, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }


    var _colore_case_3 = _o.PlayerData;
    // A null PlayerData is left out. A non-null one is always written, even when all of its own
    // fields are defaults, which produces a zero-length entry.
    if (null != _colore_case_3) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
      var token = ProtoBuf.ProtoWriter.StartSubItem(_colore_case_3, dest);
      Write(_colore_case_3, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }


    var _colore_case_4 = _o.ResultInfo;
    if (null != _colore_case_4) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
      var token = ProtoBuf.ProtoWriter.StartSubItem(_colore_case_4, dest);
      Write(_colore_case_4, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }


    var _colore_case_5 = _o.PasstiveItemInfoList;
    if (null != _colore_case_5) foreach (ProtoMsg.ItemInfo_ passiveItem in _colore_case_5) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
      var token = ProtoBuf.ProtoWriter.StartSubItem(passiveItem, dest);
      Write(passiveItem, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }


    var _colore_case_6 = _o.InitiativeItemInfoList;
    if (null != _colore_case_6) foreach (ProtoMsg.ItemInfo_ initiativeItem in _colore_case_6) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
      var token = ProtoBuf.ProtoWriter.StartSubItem(initiativeItem, dest);
      Write(initiativeItem, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }


    ProtoBuf.ProtoWriter.AppendExtensionData(_o, dest);
  }

  /// <summary>
  /// Decodes a GetDrawAwardBack_. The list fields build a new element for every entry, while the
  /// single-message fields 3 and 4 merge into any object already present.
  /// </summary>
  private static ProtoMsg.GetDrawAwardBack_ Read(ProtoMsg.GetDrawAwardBack_ _o, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader() ) > 0) {
      if (1 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GetDrawAwardBack_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        var __dataList = _o.DrawItemList;
        if (null == __dataList) __dataList = new System.Collections.Generic.List<ProtoMsg.DrawItem_>();
        int field = source.FieldNumber;
        do {
          var __item = ProtoBuf.ProtoReader.StartSubItem(source); var __subitem = Read(
            (ProtoMsg.DrawItem_)null, source);
          ProtoBuf.ProtoReader.EndSubItem(__item, source);
          __dataList.Add(__subitem);
        } while (source.TryReadFieldHeader(field));
        continue;
      }
      else if (2 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GetDrawAwardBack_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        var __dataList = _o.MaterialItemInfoList;
        if (null == __dataList) __dataList = new System.Collections.Generic.List<ProtoMsg.ItemInfo_>();
        int field = source.FieldNumber;
        do {
          var __item = ProtoBuf.ProtoReader.StartSubItem(source); var __subitem = Read(
            (ProtoMsg.ItemInfo_)null, source);
          ProtoBuf.ProtoReader.EndSubItem(__item, source);
          __dataList.Add(__subitem);
        } while (source.TryReadFieldHeader(field));
        continue;
      }
      else if (3 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GetDrawAwardBack_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        {
          // The current PlayerData is passed as the target, so a repeated field 3 or a
          // caller-supplied instance is merged into rather than replaced. Read creates a new
          // object only when this is null.
          var _customRef = _o.PlayerData;
          var __item = ProtoBuf.ProtoReader.StartSubItem(source);
          var __ivalue = Read(_customRef, source);
          ProtoBuf.ProtoReader.EndSubItem(__item, source);
          // The property is set only from a non-null result and otherwise keeps its existing
          // reference.
          if (null != __ivalue) _o.PlayerData = __ivalue;
        }
        continue;
      }
      else if (4 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GetDrawAwardBack_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        {
          var _customRef = _o.ResultInfo;
          var __item = ProtoBuf.ProtoReader.StartSubItem(source);
          var __ivalue = Read(_customRef, source);
          ProtoBuf.ProtoReader.EndSubItem(__item, source);
          if (null != __ivalue) _o.ResultInfo = __ivalue;
        }
        continue;
      }
      else if (5 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GetDrawAwardBack_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        // Fields 5 and 6 follow the same consecutive-entry loop as field 1, and each entry is a
        // new ItemInfo_ decoded with a null target.
        var __dataList = _o.PasstiveItemInfoList;
        if (null == __dataList) __dataList = new System.Collections.Generic.List<ProtoMsg.ItemInfo_>();
        int field = source.FieldNumber;
        do {
          var __item = ProtoBuf.ProtoReader.StartSubItem(source); var __subitem = Read(
            (ProtoMsg.ItemInfo_)null, source);
          ProtoBuf.ProtoReader.EndSubItem(__item, source);
          __dataList.Add(__subitem);
        } while (source.TryReadFieldHeader(field));
        continue;
      }
      else if (6 == num) {
        if (null == _o) {
          _o = new ProtoMsg.GetDrawAwardBack_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        var __dataList = _o.InitiativeItemInfoList;
        if (null == __dataList) __dataList = new System.Collections.Generic.List<ProtoMsg.ItemInfo_>();
        int field = source.FieldNumber;
        do {
          var __item = ProtoBuf.ProtoReader.StartSubItem(source); var __subitem = Read(
            (ProtoMsg.ItemInfo_)null, source);
          ProtoBuf.ProtoReader.EndSubItem(__item, source);
          __dataList.Add(__subitem);
        } while (source.TryReadFieldHeader(field));
        continue;
      }
      else {
        if (null == _o) {
          _o = new ProtoMsg.GetDrawAwardBack_();
          ProtoBuf.ProtoReader.NoteObject(_o, source);
        }
        source.AppendExtensionData(_o);
      }
    }
    if (null == _o) {
      _o = new ProtoMsg.GetDrawAwardBack_();
      ProtoBuf.ProtoReader.NoteObject(_o, source);
    }
    return _o;
  }

  /// <summary>
  /// Encodes a GetFixedReadyItemBack_: an optional PlayerData in field 1, the repeated ItemInfo_
  /// list FixedReadyItem in field 2, and an optional ResultInfo in field 3, followed by extension
  /// data.
  /// </summary>
  private static void Write(ProtoMsg.GetFixedReadyItemBack_ _o, ProtoBuf.ProtoWriter dest) {
    if (_o.GetType() != typeof(ProtoMsg.GetFixedReadyItemBack_)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.GetFixedReadyItemBack_), _o.GetType());
    var _colore_case_1 = _o.PlayerData;
    if (null != _colore_case_1) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
      var token = ProtoBuf.ProtoWriter.StartSubItem(_colore_case_1, dest);
      Write(_colore_case_1, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }


    var _colore_case_2 = _o.FixedReadyItem;
    // A null list is skipped and an empty list writes no bytes, so on the wire the two cases look
    // the same.
    if (null != _colore_case_2) foreach (ProtoMsg.ItemInfo_ readyItem in _colore_case_2) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
      var token = ProtoBuf.ProtoWriter.StartSubItem(readyItem, dest);
      Write(readyItem, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }


    var _colore_case_3 = _o.ResultInfo;
    if (null != _colore_case_3) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
      var token = ProtoBuf.ProtoWriter.StartSubItem(_colore_case_3, dest);
      Write(_colore_case_3, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }


    ProtoBuf.ProtoWriter.AppendExtensionData(_o, dest);
  }
}
