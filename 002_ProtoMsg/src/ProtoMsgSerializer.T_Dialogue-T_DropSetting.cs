/*
 * Converts T_Dialogue, T_Draw, T_DropGroup and T_DropSetting objects to and from the protobuf wire
 * format, using fixed per-type code on the ProtoMsgSerializer type model. Each Write emits fields
 * in ascending field-number order, skips null or empty strings and null lists, and then appends
 * any stored extension data. Each Read loops over field headers until the reader reports none and
 * routes each number to one member. Read creates its object only when the first field arrives and
 * registers it with the reader, and it still returns a new instance for an empty message. A type's
 * Write and Read must agree on field numbers for data to round-trip.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoMsg;

public sealed partial class ProtoMsgSerializer : TypeModel {
		/// <summary>
		/// Writes a T_Dialogue as fields 1 to 8. Strings 1–4 and 6–8 are written only when
		/// non-empty, and field 5 is written once per list element. The exact-type check runs
		/// first, so a subclass instance throws before any bytes reach the writer instead of being
		/// written with only the base fields.
		/// </summary>
		private static void Write(T_Dialogue obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(T_Dialogue)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(T_Dialogue), obj.GetType());
			}
			string var_ID = obj.m_ID;
			// An empty string is omitted just like null, so Read never assigns the member and it
			// keeps its initial value; a reader cannot tell empty from absent. The header for
			// field 1 with wire type String encodes as (1 << 3) | 2 = 0x0A.
			if (var_ID != null && var_ID != "") {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(var_ID, writer);
			}
			string var_Dialogue = obj.m_Dialogue;
			if (var_Dialogue != null && var_Dialogue != "") {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(var_Dialogue, writer);
			}
			string var_Name = obj.m_Name;
			if (var_Name != null && var_Name != "") {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(var_Name, writer);
			}
			string var_Next = obj.m_Next;
			if (var_Next != null && var_Next != "") {
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(var_Next, writer);
			}
			List<int> var_Par = obj.m_Par;
			// A null list writes nothing, and an empty list also writes nothing because the loop
			// never runs. Elements are written unpacked. For [3, 7] the output is header 0x28 ((5
			// << 3) | 0), varint 3, header 0x28, varint 7.
			if (var_Par != null) {
				List<int> values = var_Par;
				foreach (int value in values) {
					ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
					ProtoWriter.WriteInt32(value, writer);
				}
			}
			string var_Portrait = obj.m_Portrait;
			if (var_Portrait != null && var_Portrait != "") {
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(var_Portrait, writer);
			}
			string var_Position = obj.m_Position;
			if (var_Position != null && var_Position != "") {
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				ProtoWriter.WriteString(var_Position, writer);
			}
			string var_Type = obj.m_Type;
			if (var_Type != null && var_Type != "") {
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				ProtoWriter.WriteString(var_Type, writer);
			}
			// Unknown fields that Read kept on the object are emitted after the known ones, so
			// data in field numbers this code does not name survives a read-then-write pass.
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Fills obj, or a new T_Dialogue when obj is null, from the reader until ReadFieldHeader
		/// returns 0 at the end of the message. Fields may arrive in any order and may repeat. A
		/// repeated string field overwrites the member, so the last value wins.
		/// </summary>
		private static T_Dialogue Read(T_Dialogue obj, ProtoReader reader) {
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				if (num == 1) {
					// The object is built lazily on the first field and passed to NoteObject
					// before any member is set, so the reader knows the instance while its
					// contents are still being read. Every branch repeats this block because any
					// field may be the first one.
					if (obj == null) {
						T_Dialogue created = new T_Dialogue();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					// A null result leaves the existing value unchanged instead of clearing it.
					if ((text = reader.ReadString()) != null) {
						obj.m_ID = text;
					}
					continue;
				}
				if (num == 2) {
					if (obj == null) {
						T_Dialogue created = new T_Dialogue();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj.m_Dialogue = text;
					}
					continue;
				}
				if (num == 3) {
					if (obj == null) {
						T_Dialogue created = new T_Dialogue();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj.m_Name = text;
					}
					continue;
				}
				if (num == 4) {
					if (obj == null) {
						T_Dialogue created = new T_Dialogue();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj.m_Next = text;
					}
					continue;
				}
				if (num == 5) {
					if (obj == null) {
						T_Dialogue created = new T_Dialogue();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					List<int> list = obj.m_Par;
					if (list == null) {
						list = new List<int>();
					}
					// Accepts both encodings of a repeated int. In the unpacked form, every
					// element carries its own Variant header. In the packed form, one String-typed
					// header is followed by a length and then the varints back to back.
					if (reader.WireType != WireType.String) {
						int fieldNumber = reader.FieldNumber;
						// The outer loop has already consumed the first value's header, hence the
						// do-while. TryReadFieldHeader consumes the next header only when it has
						// the same field number. A run of 5:3, 5:7, 6:"x" therefore reads 3 and 7
						// here and leaves field 6 for the outer loop.
						do {
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					} else {
						// StartSubItem reads the length prefix and limits reading to that span,
						// and HasSubValue turns false at the span's end. EndSubItem must get the
						// same token to restore the outer limit; otherwise the fields after the
						// block would be read against the wrong boundary.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							list.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					continue;
				}
				if (num == 6) {
					if (obj == null) {
						T_Dialogue created = new T_Dialogue();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj.m_Portrait = text;
					}
					continue;
				}
				if (num == 7) {
					if (obj == null) {
						T_Dialogue created = new T_Dialogue();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj.m_Position = text;
					}
					continue;
				}
				if (num == 8) {
					if (obj == null) {
						T_Dialogue created = new T_Dialogue();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj.m_Type = text;
					}
					continue;
				}
				// Any field number not handled above is kept as extension data on the object
				// instead of being dropped, which is what lets Write emit it again.
				if (obj == null) {
					T_Dialogue created = new T_Dialogue();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
			}
			// An empty message yields no headers, so the object is created here to guarantee a
			// non-null result.
			if (obj == null) {
				T_Dialogue created = new T_Dialogue();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			return obj;
		}

		/// <summary>
		/// Writes a T_Draw as thirteen string fields, numbered 1 to 13 in order. All values,
		/// including counts and probabilities, are carried as text, and this code does no numeric
		/// conversion on them.
		/// </summary>
		private static void Write(T_Draw obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(T_Draw)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(T_Draw), obj.GetType());
			}
			string var__ID = obj._ID;
			// Same rule as the other string fields: null and empty are both skipped, so a field
			// that reads back as absent may have been either.
			if (var__ID != null && var__ID != "") {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(var__ID, writer);
			}
			string var__OneGoldNum = obj._OneGoldNum;
			if (var__OneGoldNum != null && var__OneGoldNum != "") {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(var__OneGoldNum, writer);
			}
			string var__TenGoldNum = obj._TenGoldNum;
			if (var__TenGoldNum != null && var__TenGoldNum != "") {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(var__TenGoldNum, writer);
			}
			string var__OneDiamondNum = obj._OneDiamondNum;
			if (var__OneDiamondNum != null && var__OneDiamondNum != "") {
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(var__OneDiamondNum, writer);
			}
			string var__TenDiamondNum = obj._TenDiamondNum;
			if (var__TenDiamondNum != null && var__TenDiamondNum != "") {
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(var__TenDiamondNum, writer);
			}
			string var__name = obj._name;
			if (var__name != null && var__name != "") {
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(var__name, writer);
			}
			string var__sure = obj._sure;
			if (var__sure != null && var__sure != "") {
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				ProtoWriter.WriteString(var__sure, writer);
			}
			string var__MinNumGoods = obj._MinNumGoods;
			if (var__MinNumGoods != null && var__MinNumGoods != "") {
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				ProtoWriter.WriteString(var__MinNumGoods, writer);
			}
			string var__MaxNumGoods = obj._MaxNumGoods;
			if (var__MaxNumGoods != null && var__MaxNumGoods != "") {
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				ProtoWriter.WriteString(var__MaxNumGoods, writer);
			}
			string var__Probability = obj._Probability;
			if (var__Probability != null && var__Probability != "") {
				// Field 10 is the first two-digit field number. Its String header is (10 << 3) | 2
				// = 0x52, which is still a single varint byte, as every header up to field 15 is.
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				ProtoWriter.WriteString(var__Probability, writer);
			}
			string var__PackageType = obj._PackageType;
			if (var__PackageType != null && var__PackageType != "") {
				ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
				ProtoWriter.WriteString(var__PackageType, writer);
			}
			string var__iconId = obj._iconId;
			if (var__iconId != null && var__iconId != "") {
				ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
				ProtoWriter.WriteString(var__iconId, writer);
			}
			string var__ItemID = obj._ItemID;
			if (var__ItemID != null && var__ItemID != "") {
				ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
				ProtoWriter.WriteString(var__ItemID, writer);
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Reads a T_Draw field by field, with the same lazy creation and last-value-wins string
		/// handling as the T_Dialogue reader. Field numbers 1 to 13 map one-to-one onto the members
		/// written by the T_Draw Write.
		/// </summary>
		private static T_Draw Read(T_Draw obj, ProtoReader reader) {
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				if (num == 1) {
					if (obj == null) {
						T_Draw created = new T_Draw();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj._ID = text;
					}
					continue;
				}
				if (num == 2) {
					if (obj == null) {
						T_Draw created = new T_Draw();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj._OneGoldNum = text;
					}
					continue;
				}
				if (num == 3) {
					if (obj == null) {
						T_Draw created = new T_Draw();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj._TenGoldNum = text;
					}
					continue;
				}
				if (num == 4) {
					if (obj == null) {
						T_Draw created = new T_Draw();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj._OneDiamondNum = text;
					}
					continue;
				}
				if (num == 5) {
					if (obj == null) {
						T_Draw created = new T_Draw();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj._TenDiamondNum = text;
					}
					continue;
				}
				if (num == 6) {
					if (obj == null) {
						T_Draw created = new T_Draw();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj._name = text;
					}
					continue;
				}
				if (num == 7) {
					if (obj == null) {
						T_Draw created = new T_Draw();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj._sure = text;
					}
					continue;
				}
				if (num == 8) {
					if (obj == null) {
						T_Draw created = new T_Draw();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj._MinNumGoods = text;
					}
					continue;
				}
				if (num == 9) {
					if (obj == null) {
						T_Draw created = new T_Draw();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj._MaxNumGoods = text;
					}
					continue;
				}
				if (num == 10) {
					if (obj == null) {
						T_Draw created = new T_Draw();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj._Probability = text;
					}
					continue;
				}
				if (num == 11) {
					if (obj == null) {
						T_Draw created = new T_Draw();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj._PackageType = text;
					}
					continue;
				}
				if (num == 12) {
					if (obj == null) {
						T_Draw created = new T_Draw();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj._iconId = text;
					}
					continue;
				}
				if (num == 13) {
					if (obj == null) {
						T_Draw created = new T_Draw();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj._ItemID = text;
					}
					continue;
				}
				// Unmatched numbers, such as a field 14, go to the object's extension data rather
				// than stopping the read.
				if (obj == null) {
					T_Draw created = new T_Draw();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
			}
			// Guarantees a non-null T_Draw even for a zero-length message.
			if (obj == null) {
				T_Draw created = new T_Draw();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			return obj;
		}

		/// <summary>
		/// Writes a T_DropGroup. Fields 1 and 4 are strings, fields 2, 3, 5 and 8 are repeated
		/// Int32 varints, and fields 6 and 7 are repeated floats. Every repeated field is emitted
		/// unpacked, with one header per element, in list order.
		/// </summary>
		private static void Write(T_DropGroup obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(T_DropGroup)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(T_DropGroup), obj.GetType());
			}
			string var_m_ID = obj.m_ID;
			if (var_m_ID != null && var_m_ID != "") {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(var_m_ID, writer);
			}
			List<int> var_BaseNum = obj.m_BaseNum;
			if (var_BaseNum != null) {
				List<int> baseNums = var_BaseNum;
				foreach (int value in baseNums) {
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(value, writer);
				}
			}
			List<int> var_ExtraNum = obj.m_ExtraNum;
			if (var_ExtraNum != null) {
				List<int> extraNums = var_ExtraNum;
				foreach (int value in extraNums) {
					ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
					ProtoWriter.WriteInt32(value, writer);
				}
			}
			string var_ItemGroup = obj.m_ItemGroup;
			if (var_ItemGroup != null && var_ItemGroup != "") {
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(var_ItemGroup, writer);
			}
			List<int> var_Item = obj.m_Item;
			if (var_Item != null) {
				List<int> items = var_Item;
				foreach (int value in items) {
					ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
					ProtoWriter.WriteInt32(value, writer);
				}
			}
			List<float> var_Num = obj.m_Num;
			// Floats use wire type Fixed32, four little-endian bytes each. For m_Num = [1.5, 2]
			// the output is header 0x35 ((6 << 3) | 5), four bytes, header 0x35, four bytes, so
			// each element costs five bytes.
			if (var_Num != null) {
				List<float> nums = var_Num;
				foreach (float value in nums) {
					ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
					ProtoWriter.WriteSingle(value, writer);
				}
			}
			List<float> var_Pro = obj.m_Pro;
			if (var_Pro != null) {
				List<float> pros = var_Pro;
				foreach (float value in pros) {
					ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, writer);
					ProtoWriter.WriteSingle(value, writer);
				}
			}
			List<int> var_Res = obj.m_Res;
			if (var_Res != null) {
				List<int> resources = var_Res;
				foreach (int value in resources) {
					ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
					ProtoWriter.WriteInt32(value, writer);
				}
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Reads a T_DropGroup. Fields 2, 3, 5, 6, 7 and 8 use the same packed-or-unpacked list
		/// decoding as field 5 of T_Dialogue, and strings 1 and 4 follow the last-value-wins rule.
		/// </summary>
		private static T_DropGroup Read(T_DropGroup obj, ProtoReader reader) {
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				if (num == 1) {
					if (obj == null) {
						T_DropGroup created = new T_DropGroup();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj.m_ID = text;
					}
					continue;
				}
				if (num == 2) {
					if (obj == null) {
						T_DropGroup created = new T_DropGroup();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					List<int> list = obj.m_BaseNum;
					if (list == null) {
						list = new List<int>();
					}
					if (reader.WireType != WireType.String) {
						// The field number is captured so that TryReadFieldHeader matches only
						// further entries of this same field and stops at the first different
						// header.
						int fieldNumber = reader.FieldNumber;
						do {
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					} else {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							list.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					continue;
				}
				if (num == 3) {
					if (obj == null) {
						T_DropGroup created = new T_DropGroup();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					List<int> list = obj.m_ExtraNum;
					if (list == null) {
						list = new List<int>();
					}
					if (reader.WireType != WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					} else {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							list.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					continue;
				}
				if (num == 4) {
					if (obj == null) {
						T_DropGroup created = new T_DropGroup();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					string text;
					if ((text = reader.ReadString()) != null) {
						obj.m_ItemGroup = text;
					}
					continue;
				}
				if (num == 5) {
					if (obj == null) {
						T_DropGroup created = new T_DropGroup();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					List<int> list = obj.m_Item;
					if (list == null) {
						list = new List<int>();
					}
					if (reader.WireType != WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					} else {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							list.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					continue;
				}
				if (num == 6) {
					if (obj == null) {
						T_DropGroup created = new T_DropGroup();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					List<float> list = obj.m_Num;
					if (list == null) {
						list = new List<float>();
					}
					// Float lists branch the same way, but both paths expect Fixed32 values, so
					// each packed element takes exactly four bytes of the length. A packed length
					// of 8 yields two floats.
					if (reader.WireType != WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							list.Add(reader.ReadSingle());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					} else {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Fixed32, reader)) {
							list.Add(reader.ReadSingle());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					continue;
				}
				if (num == 7) {
					if (obj == null) {
						T_DropGroup created = new T_DropGroup();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					List<float> list = obj.m_Pro;
					if (list == null) {
						list = new List<float>();
					}
					if (reader.WireType != WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							list.Add(reader.ReadSingle());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					} else {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Fixed32, reader)) {
							list.Add(reader.ReadSingle());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					continue;
				}
				if (num == 8) {
					if (obj == null) {
						T_DropGroup created = new T_DropGroup();
						ProtoReader.NoteObject(created, reader);
						obj = created;
					}
					List<int> list = obj.m_Res;
					if (list == null) {
						list = new List<int>();
					}
					if (reader.WireType != WireType.String) {
						int fieldNumber = reader.FieldNumber;
						do {
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					} else {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader)) {
							list.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					continue;
				}
				// Fields outside 1 to 8 go to extension data.
				if (obj == null) {
					T_DropGroup created = new T_DropGroup();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
			}
			// Ensures a non-null result when the message carried no fields.
			if (obj == null) {
				T_DropGroup created = new T_DropGroup();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			return obj;
		}

		/// <summary>
		/// Writes a T_DropSetting: four strings in fields 1 to 4 and the m_Node list as repeated
		/// varints in field 5, followed by extension data. It uses the same exact-type check and
		/// null-or-empty skipping as the other writers.
		/// </summary>
		private static void Write(T_DropSetting obj, ProtoWriter writer) {
			if (obj.GetType() != typeof(T_DropSetting)) {
				TypeModel.ThrowUnexpectedSubtype(typeof(T_DropSetting), obj.GetType());
			}
			string var_m_ID = obj.m_ID;
			if (var_m_ID != null && var_m_ID != "") {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(var_m_ID, writer);
			}
			string var_CoefficientIS = obj.m_CoefficientIS;
			if (var_CoefficientIS != null && var_CoefficientIS != "") {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(var_CoefficientIS, writer);
			}
			string var_CoefficientP = obj.m_CoefficientP;
			if (var_CoefficientP != null && var_CoefficientP != "") {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(var_CoefficientP, writer);
			}
			string var_CoefficientRS = obj.m_CoefficientRS;
			if (var_CoefficientRS != null && var_CoefficientRS != "") {
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(var_CoefficientRS, writer);
			}
			List<int> var_Node = obj.m_Node;
			if (var_Node != null) {
				List<int> nodes = var_Node;
				foreach (int value in nodes) {
					ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
					// WriteInt32 encodes a negative value as a sign-extended ten-byte varint
					// rather than with zigzag. A node value of -1 therefore costs ten bytes plus
					// its header, while 1 costs one.
					ProtoWriter.WriteInt32(value, writer);
				}
			}
			ProtoWriter.AppendExtensionData(obj, writer);
		}
	}
