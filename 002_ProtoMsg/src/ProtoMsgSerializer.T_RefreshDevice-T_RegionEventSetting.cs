/*
 * Converts several ProtoMsg message types to and from the protocol buffers wire format, using
 * protobuf-net's low-level ProtoReader and ProtoWriter inside a partial TypeModel subclass. Each
 * Read routine loops over field headers and creates its target object lazily on the first field.
 * It copies strings and repeated integers by field number, keeps unknown fields as extension data,
 * and returns a new empty object when the input holds no fields. Each Write routine rejects
 * subclasses, writes non-empty strings and every list element in ascending field-number order,
 * then appends any stored extension data. For a type that has both a Write and a Read, the field
 * numbers in the two routines match, which is what lets a value survive a round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoMsgSerializer : TypeModel {
	/// <summary>
	/// Fills a T_RefreshDevice from the reader, merging into object_reference when the caller
	/// passes one. It handles 24 known field numbers: fields 3, 6, 15, 16 and 22 are repeated
	/// integers, and the other nineteen are strings.
	/// </summary>
	private static global::ProtoMsg.T_RefreshDevice Read(global::ProtoMsg.T_RefreshDevice object_reference, global::ProtoBuf.ProtoReader source) {
		int fieldNumber;
		// ReadFieldHeader returns zero or less at the end of the current message or sub-item,
		// which ends the loop. Each pass consumes one field, or a run of same-numbered fields in
		// the unpacked list cases.
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
					// The object is created only when the first field arrives, and NoteObject
					// registers the new instance with the reader straight away. Every case repeats
					// this guard because any field number may come first in the stream.
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					// A null result leaves the existing m_ID untouched. Otherwise a later
					// occurrence of field 1 overwrites an earlier one, so the last value in the
					// stream wins.
					string value = source.ReadString();
					if (value != null)
						object_reference.m_ID = value;
					break;
				case 2:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_CheckCycle = value;
					break;
				case 3:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					// When m_CheckPar already holds a list, values are appended to it rather than
					// replacing it, so field 3 arriving in two separate runs adds both runs to
					// that list.
					var oldList = object_reference.m_CheckPar;
					List<int> list;
					if (oldList != null)
						list = oldList;
					else
						list = new System.Collections.Generic.List<int>();
					// Repeated integers may arrive unpacked, with one varint per field header, or
					// packed, as one length-delimited block. The wire type on the current header
					// tells which form the sender used, and String means packed.
					if (source.WireType != global::ProtoBuf.WireType.String) {
						var int32s = list;
						// The field number is kept so that TryReadFieldHeader only takes directly
						// following headers with the same number. For example, records 3:5, 3:7,
						// 4:"x" add 5 and then 7 here, and field 4 is left for the outer loop.
						int fieldNumber1 = source.FieldNumber;
						do {
							int32s.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber1));
					} else {
						// StartSubItem limits reading to the block's declared length, and
						// HasSubValue stays true while bytes of that block remain. A packed block
						// holding 5 and 7 therefore adds both values, and EndSubItem returns the
						// reader to the enclosing message.
						var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
							list.Add(source.ReadInt32());
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					break;
				case 4:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_CheckType = value;
					break;
				case 5:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_CloseCheck = value;
					break;
				case 6:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					// Field 6 reuses the oldList and list variables declared in case 3. This
					// compiles because the switch body is one scope and each path assigns them
					// before use.
					oldList = object_reference.m_ClosePar;
					if (oldList != null)
						list = oldList;
					else
						list = new System.Collections.Generic.List<int>();
					// Each occurrence of a header is judged on its own wire type, so a message may
					// carry field 6 partly unpacked and partly packed.
					if (source.WireType != global::ProtoBuf.WireType.String) {
						var int32s = list;
						int fieldNumber1 = source.FieldNumber;
						do {
							int32s.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber1));
					} else {
						var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
							list.Add(source.ReadInt32());
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					break;
				// Fields 7 to 14 are plain strings and follow the same null-guarded assignment as
				// field 1.
				case 7:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_CreateCycleBottom = value;
					break;
				case 8:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_CreateCycleUpper = value;
					break;
				case 9:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_CreateEffect = value;
					break;
				case 10:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_CreateEndPoint = value;
					break;
				case 11:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_CreateMode = value;
					break;
				case 12:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_CreateNumber = value;
					break;
				case 13:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_CreateStartPoint = value;
					break;
				case 14:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_EndCheck = value;
					break;
				case 15:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					// Field 15 takes its starting list from m_EndPar; apart from that source
					// field, the handling is the same as in case 3.
					oldList = object_reference.m_EndPar;
					if (oldList != null)
						list = oldList;
					else
						list = new System.Collections.Generic.List<int>();
					if (source.WireType != global::ProtoBuf.WireType.String) {
						var int32s = list;
						int fieldNumber1 = source.FieldNumber;
						do {
							int32s.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber1));
					} else {
						var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
							list.Add(source.ReadInt32());
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					break;
				// Field 16 repeats the list handling with m_EndPointPar as the existing list, so
				// its unpacked run also stops at the first header with a different number.
				case 16:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					oldList = object_reference.m_EndPointPar;
					if (oldList != null)
						list = oldList;
					else
						list = new System.Collections.Generic.List<int>();
					if (source.WireType != global::ProtoBuf.WireType.String) {
						var int32s = list;
						int fieldNumber1 = source.FieldNumber;
						do {
							int32s.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber1));
					} else {
						var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
							list.Add(source.ReadInt32());
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					break;
				case 17:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					// Fields 17 to 21 are strings again. A missing field keeps whatever the object
					// held before, and a repeated one keeps its last value.
					value = source.ReadString();
					if (value != null)
						object_reference.m_EventFinishCheck = value;
					break;
				case 18:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_EventFinishPar1 = value;
					break;
				case 19:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_FristRefreshNumber = value;
					break;
				case 20:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_MoveType = value;
					break;
				case 21:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_NormalRefreshNumber = value;
					break;
				case 22:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					// Field 22 is the last repeated-integer field of this type, and its existing
					// list comes from m_StartPointPar.
					oldList = object_reference.m_StartPointPar;
					if (oldList != null)
						list = oldList;
					else
						list = new System.Collections.Generic.List<int>();
					if (source.WireType != global::ProtoBuf.WireType.String) {
						var int32s = list;
						int fieldNumber1 = source.FieldNumber;
						do {
							int32s.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber1));
					} else {
						var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
							list.Add(source.ReadInt32());
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					break;
				case 23:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_UnitSortPar = value;
					break;
				case 24:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_UnitSortType = value;
					break;
				// Any field number outside 1 to 24 is not dropped. AppendExtensionData stores the
				// raw field on the object, which must implement IExtensible, so a later write can
				// emit it again.
				default:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
					source.AppendExtensionData(object_reference);
					break;
			}
		}
		// This is reached when the stream had no fields at all and no object was passed in.
		// Creating an empty instance here means the method never returns null.
		if (object_reference == null)
			global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RefreshDevice(), source);
		return object_reference;
	}
	/// <summary>
	/// Writes a T_RegionEvent as fields 1 to 4 in ascending order, with field 3 as the only
	/// repeated one.
	/// </summary>
	private static void Write(global::ProtoMsg.T_RegionEvent object_reference, global::ProtoBuf.ProtoWriter source) {
		// Only the exact type is accepted; an instance of a subclass makes ThrowUnexpectedSubtype
		// throw before anything is written.
		if (object_reference.GetType() != typeof(global::ProtoMsg.T_RegionEvent))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_RegionEvent), object_reference.GetType());
		string value1 = ((global::ProtoMsg.T_RegionEvent)object_reference).m_ID;
		// Null and empty strings are both skipped, so the field is simply absent and a reader
		// leaves the new object's own initial value for m_ID.
		if (value1 != null && value1 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, source);
			global::ProtoBuf.ProtoWriter.WriteString(value1, source);
		}
		string value2 = ((global::ProtoMsg.T_RegionEvent)object_reference).m_EventFinish;
		if (value2 != null && value2 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, source);
			global::ProtoBuf.ProtoWriter.WriteString(value2, source);
		}
		var oldList = ((global::ProtoMsg.T_RegionEvent)object_reference).m_EventPar;
		if (oldList != null)
			foreach (int num in oldList) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, source);
			// WriteInt32 with a varint encodes a negative number in ten bytes, because the value
			// is sign-extended to 64 bits on the wire.
			global::ProtoBuf.ProtoWriter.WriteInt32(num, source);
		}
		string value3 = ((global::ProtoMsg.T_RegionEvent)object_reference).m_EventType;
		if (value3 != null && value3 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, source);
			global::ProtoBuf.ProtoWriter.WriteString(value3, source);
		}
		// Runs last, so fields that Read's default branch kept are emitted after the known ones.
		// The cast needs the type to implement IExtensible, as the reader's AppendExtensionData
		// call also does.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)object_reference, source);
	}
	/// <summary>
	/// Reads a T_RegionEvent with the same loop as the T_RefreshDevice reader: string fields 1, 2
	/// and 4, and repeated integers in field 3.
	/// </summary>
	private static global::ProtoMsg.T_RegionEvent Read(global::ProtoMsg.T_RegionEvent object_reference, global::ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEvent(), source);
					// Field 1 goes into m_ID, and the null check keeps any value the passed-in
					// object already had.
					string value = source.ReadString();
					if (value != null)
						object_reference.m_ID = value;
					break;
				case 2:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEvent(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_EventFinish = value;
					break;
				case 3:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEvent(), source);
					// Appends to an existing m_EventPar when there is one, so an object that
					// already holds [1], read with a field 3 carrying 2, ends up holding [1, 2].
					var oldList = object_reference.m_EventPar;
					List<int> list;
					if (oldList != null)
						list = oldList;
					else
						list = new System.Collections.Generic.List<int>();
					// A non-String wire type is the unpacked form that the Write above produces.
					// String means a packed block, which that Write never emits but this reader
					// still accepts.
					if (source.WireType != global::ProtoBuf.WireType.String) {
						var int32s = list;
						int fieldNumber1 = source.FieldNumber;
						do {
							int32s.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber1));
					} else {
						var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
							list.Add(source.ReadInt32());
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					break;
				case 4:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEvent(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_EventType = value;
					break;
				default:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEvent(), source);
					// Unknown numbers, for example 5 for this type, are kept as extension data
					// rather than failing the read.
					source.AppendExtensionData(object_reference);
					break;
			}
		}
		// An empty input still yields a fresh T_RegionEvent rather than null.
		if (object_reference == null)
			global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEvent(), source);
		return object_reference;
	}
	/// <summary>
	/// Writes a T_RegionEventList: m_ID as field 1, and each integer of m_Event as its own field-2
	/// record.
	/// </summary>
	private static void Write(global::ProtoMsg.T_RegionEventList object_reference, global::ProtoBuf.ProtoWriter source) {
		if (object_reference.GetType() != typeof(global::ProtoMsg.T_RegionEventList))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_RegionEventList), object_reference.GetType());
		string value1 = ((global::ProtoMsg.T_RegionEventList)object_reference).m_ID;
		// An empty m_ID is left off the wire in the same way as null.
		if (value1 != null && value1 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, source);
			global::ProtoBuf.ProtoWriter.WriteString(value1, source);
		}
		var oldList = ((global::ProtoMsg.T_RegionEventList)object_reference).m_Event;
		if (oldList != null)
			foreach (int num in oldList) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, source);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, source);
		}
		// Extension data kept from an earlier read is written after fields 1 and 2.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)object_reference, source);
	}
	/// <summary>
	/// Reads a T_RegionEventList. Field 2 gathers integers in either wire form, and any other
	/// number except 1 goes to extension data.
	/// </summary>
	private static global::ProtoMsg.T_RegionEventList Read(global::ProtoMsg.T_RegionEventList object_reference, global::ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEventList(), source);
					string value = source.ReadString();
					if (value != null)
						object_reference.m_ID = value;
					break;
				case 2:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEventList(), source);
					// An existing m_Event list is reused, so reading into an object already
					// holding values adds to them instead of clearing them.
					var oldList = object_reference.m_Event;
					List<int> list;
					if (oldList != null)
						list = oldList;
					else
						list = new System.Collections.Generic.List<int>();
					if (source.WireType != global::ProtoBuf.WireType.String) {
						var int32s = list;
						// With the unpacked records 2:10, 2:20, 2:30 in a row, one pass adds all
						// three. TryReadFieldHeader stops at the first header with another number
						// without consuming it.
						int fieldNumber1 = source.FieldNumber;
						do {
							int32s.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber1));
					} else {
						// A packed field 2 arrives as one length-delimited block of varints, read
						// until the block's length is used up.
						var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
							list.Add(source.ReadInt32());
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					break;
				default:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEventList(), source);
					source.AppendExtensionData(object_reference);
					break;
			}
		}
		// A list message with no fields still produces an empty T_RegionEventList.
		if (object_reference == null)
			global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEventList(), source);
		return object_reference;
	}
	/// <summary>
	/// Writes a T_RegionEventSetting in field order 1 to 9, with strings in fields 1, 2, 3, 8 and 9
	/// and repeated integers in fields 4 to 7.
	/// </summary>
	private static void Write(global::ProtoMsg.T_RegionEventSetting object_reference, global::ProtoBuf.ProtoWriter source) {
		if (object_reference.GetType() != typeof(global::ProtoMsg.T_RegionEventSetting))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_RegionEventSetting), object_reference.GetType());
		string value1 = ((global::ProtoMsg.T_RegionEventSetting)object_reference).m_ID;
		// Each string field is written only when it holds at least one character.
		if (value1 != null && value1 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, source);
			global::ProtoBuf.ProtoWriter.WriteString(value1, source);
		}
		string value2 = ((global::ProtoMsg.T_RegionEventSetting)object_reference).m_EndRegionFront;
		if (value2 != null && value2 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, source);
			global::ProtoBuf.ProtoWriter.WriteString(value2, source);
		}
		string value3 = ((global::ProtoMsg.T_RegionEventSetting)object_reference).m_EndRegionTrigger;
		if (value3 != null && value3 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, source);
			global::ProtoBuf.ProtoWriter.WriteString(value3, source);
		}
		var oldList = ((global::ProtoMsg.T_RegionEventSetting)object_reference).m_NormalRegionFront;
		// Each of the four lists is written element by element, so an empty list and a null list
		// look the same on the wire.
		if (oldList != null)
			foreach (int num in oldList) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, source);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, source);
		}
		// oldList is reused for every list field, and each assignment replaces the reference
		// before its own null check.
		oldList = ((global::ProtoMsg.T_RegionEventSetting)object_reference).m_NormalRegionTrigger;
		if (oldList != null)
			foreach (int num in oldList) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, source);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, source);
		}
		oldList = ((global::ProtoMsg.T_RegionEventSetting)object_reference).m_SpecialRegionFront;
		if (oldList != null)
			foreach (int num in oldList) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, source);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, source);
		}
		oldList = ((global::ProtoMsg.T_RegionEventSetting)object_reference).m_SpecialRegionTrigger;
		if (oldList != null)
			foreach (int num in oldList) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, source);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, source);
		}
		string value4 = ((global::ProtoMsg.T_RegionEventSetting)object_reference).m_StartRegionFront;
		// Fields 8 and 9 come after the lists because output follows field number, not the split
		// between strings and lists.
		if (value4 != null && value4 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, source);
			global::ProtoBuf.ProtoWriter.WriteString(value4, source);
		}
		string value5 = ((global::ProtoMsg.T_RegionEventSetting)object_reference).m_StartRegionTrigger;
		if (value5 != null && value5 != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, source);
			global::ProtoBuf.ProtoWriter.WriteString(value5, source);
		}
		// Stored extension data closes the message, after field 9.
		global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)object_reference, source);
	}
	/// <summary>
	/// Reads a T_RegionEventSetting. The four list cases, 4 to 7, differ only in which member
	/// supplies the existing list.
	/// </summary>
	private static global::ProtoMsg.T_RegionEventSetting Read(global::ProtoMsg.T_RegionEventSetting object_reference, global::ProtoBuf.ProtoReader source) {
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch (fieldNumber) {
				case 1:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEventSetting(), source);
					// Fields 1, 2, 3, 8 and 9 are strings, each kept unchanged when ReadString
					// yields null.
					string value = source.ReadString();
					if (value != null)
						object_reference.m_ID = value;
					break;
				case 2:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEventSetting(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_EndRegionFront = value;
					break;
				case 3:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEventSetting(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_EndRegionTrigger = value;
					break;
				case 4:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEventSetting(), source);
					// m_NormalRegionFront is the existing list for field 4, and new values are
					// appended after its current contents.
					var oldList = object_reference.m_NormalRegionFront;
					List<int> list;
					if (oldList != null)
						list = oldList;
					else
						list = new System.Collections.Generic.List<int>();
					// Field 4 may arrive either as repeated Variant records or as one packed
					// block, and each header is checked on its own.
					if (source.WireType != global::ProtoBuf.WireType.String) {
						var int32s = list;
						int fieldNumber1 = source.FieldNumber;
						do {
							int32s.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber1));
					} else {
						var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
							list.Add(source.ReadInt32());
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					break;
				case 5:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEventSetting(), source);
					// Field 5 follows the same handling with m_NormalRegionTrigger as its existing
					// list.
					oldList = object_reference.m_NormalRegionTrigger;
					if (oldList != null)
						list = oldList;
					else
						list = new System.Collections.Generic.List<int>();
					if (source.WireType != global::ProtoBuf.WireType.String) {
						var int32s = list;
						int fieldNumber1 = source.FieldNumber;
						do {
							int32s.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber1));
					} else {
						var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
							list.Add(source.ReadInt32());
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					break;
				case 6:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEventSetting(), source);
					// Field 6 draws on m_SpecialRegionFront in the same way.
					oldList = object_reference.m_SpecialRegionFront;
					if (oldList != null)
						list = oldList;
					else
						list = new System.Collections.Generic.List<int>();
					if (source.WireType != global::ProtoBuf.WireType.String) {
						var int32s = list;
						int fieldNumber1 = source.FieldNumber;
						do {
							int32s.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber1));
					} else {
						var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
							list.Add(source.ReadInt32());
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					break;
				case 7:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEventSetting(), source);
					// Field 7, the last list field, uses m_SpecialRegionTrigger.
					oldList = object_reference.m_SpecialRegionTrigger;
					if (oldList != null)
						list = oldList;
					else
						list = new System.Collections.Generic.List<int>();
					if (source.WireType != global::ProtoBuf.WireType.String) {
						var int32s = list;
						int fieldNumber1 = source.FieldNumber;
						do {
							int32s.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber1));
					} else {
						var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
							list.Add(source.ReadInt32());
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					break;
				case 8:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEventSetting(), source);
					// Fields 8 and 9 return to plain string handling, matching the Write above.
					value = source.ReadString();
					if (value != null)
						object_reference.m_StartRegionFront = value;
					break;
				case 9:
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEventSetting(), source);
					value = source.ReadString();
					if (value != null)
						object_reference.m_StartRegionTrigger = value;
					break;
				default:
					// Numbers above 9 or otherwise unknown go to extension data, so they can be
					// written back later.
					if (object_reference == null)
						global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEventSetting(), source);
					source.AppendExtensionData(object_reference);
					break;
			}
		}
		// An input with no fields yields a new, empty T_RegionEventSetting, never null.
		if (object_reference == null)
			global::ProtoBuf.ProtoReader.NoteObject(object_reference = new global::ProtoMsg.T_RegionEventSetting(), source);
		return object_reference;
	}
}
