/*
 * Serializes and deserializes five message types in the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, as one part of a TypeModel subclass. Each type has a
 * Write and a Read. Write emits the nonzero int fields and the non-null lists in ascending
 * field-number order. Read loops over field headers, creates the target object on the first field,
 * and returns a new instance even for an empty message. List elements are handed to the matching
 * Write or Read overloads for ItemBookInfo_, ItemInfo_, SlotInfo_, T_AI and T_AIData, each framed
 * with StartSubItem and EndSubItem. Fields that Read does not recognise are kept on the object as
 * extension data and written back by Write, so the field numbers in each Write and Read pair must
 * stay identical.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class ProtoMsgSerializer : TypeModel {
	/// <summary>
	/// Writes fields 1 to 15 of CharacterAttributeYW_. The int fields are written as varints. The
	/// five lists are repeated length-delimited entries with one header per element, not a packed
	/// block.
	/// </summary>
	private static void Write(ProtoMsg.CharacterAttributeYW_ obj, ProtoBuf.ProtoWriter writer) {
		// Only the exact type is accepted, and a subclass instance throws through
		// ThrowUnexpectedSubtype, because this writer emits only this type's own fields.
		if(obj.GetType() != typeof(ProtoMsg.CharacterAttributeYW_)) TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.CharacterAttributeYW_), obj.GetType());
		int id = obj.id;
		// A zero value is skipped rather than written. Read leaves an absent field at its default,
		// so zero survives a round trip without using any bytes. WriteInt32 sign-extends a
		// negative value to a ten-byte varint.
		if(id != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		int level = obj.Level;
		if(level != default(int)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(level, writer);
		}
		int exp = obj.Exp;
		if(exp != default(int)) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(exp, writer);
		}
		int isbuy = obj.isbuy;
		if(isbuy != default(int)) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(isbuy, writer);
		}
		List<ProtoMsg.ItemBookInfo_> equPassiveSkill = obj.EquPassiveSkill;
		// A null list and an empty list both write nothing, so the reader cannot tell them apart.
		if(equPassiveSkill != null) {
			List<ProtoMsg.ItemBookInfo_> list = equPassiveSkill;
			foreach(ProtoMsg.ItemBookInfo_ current in list) {
				// Each element gets its own header with field 5 and WireType.String, the
				// length-delimited wire type used for embedded messages.
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				// StartSubItem reserves the element's length prefix, and EndSubItem completes it
				// after the nested Write has produced the element's bytes. Each token must go back
				// to its own EndSubItem, in this order.
				SubItemToken token = ProtoWriter.StartSubItem(current, writer);
				ProtoMsgSerializer.Write(current, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Field 6 uses the same per-element framing as field 5. Read accepts fields in any order,
		// so this ordering matters only for byte-for-byte identical output.
		List<ProtoMsg.ItemBookInfo_> equInitiativeSkill = obj.EquInitiativeSkill;
		if(equInitiativeSkill != null) {
			List<ProtoMsg.ItemBookInfo_> list2 = equInitiativeSkill;
			foreach(ProtoMsg.ItemBookInfo_ current2 in list2) {
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(current2, writer);
				ProtoMsgSerializer.Write(current2, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
		}
		// Field 7 holds ItemInfo_ elements, written by that type's own Write overload.
		List<ProtoMsg.ItemInfo_> initiativeSkillUnlockInfo = obj.InitiativeSkillUnlockInfo;
		if(initiativeSkillUnlockInfo != null) {
			List<ProtoMsg.ItemInfo_> list3 = initiativeSkillUnlockInfo;
			foreach(ProtoMsg.ItemInfo_ current3 in list3) {
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				SubItemToken token3 = ProtoWriter.StartSubItem(current3, writer);
				ProtoMsgSerializer.Write(current3, writer);
				ProtoWriter.EndSubItem(token3, writer);
			}
		}
		// Fields 8 to 13 follow the same rule as the earlier ints: a zero value produces no bytes.
		int qinggong = obj.SkillAttrPlus_QINGGONG;
		if(qinggong != default(int)) {
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(qinggong, writer);
		}
		int jiqiao = obj.SkillAttrPlus_JIQIAO;
		if(jiqiao != default(int)) {
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(jiqiao, writer);
		}
		int liliang = obj.SkillAttrPlus_LILIANG;
		if(liliang != default(int)) {
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(liliang, writer);
		}
		int yinggong = obj.SkillAttrPlus_YINGGONG;
		if(yinggong != default(int)) {
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(yinggong, writer);
		}
		int fajin = obj.SkillAttrPlus_FAJIN;
		if(fajin != default(int)) {
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(fajin, writer);
		}
		int neigong = obj.SkillAttrPlus_NEIGONG;
		if(neigong != default(int)) {
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteInt32(neigong, writer);
		}
		// The slot lists use fields 14 and 15 with the same per-element header and sub-item
		// framing as the skill lists.
		List<ProtoMsg.SlotInfo_> initiativeSlot = obj.InitiativeSlot;
		if(initiativeSlot != null) {
			List<ProtoMsg.SlotInfo_> list4 = initiativeSlot;
			foreach(ProtoMsg.SlotInfo_ current4 in list4) {
				ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
				SubItemToken token4 = ProtoWriter.StartSubItem(current4, writer);
				ProtoMsgSerializer.Write(current4, writer);
				ProtoWriter.EndSubItem(token4, writer);
			}
		}
		List<ProtoMsg.SlotInfo_> passtiveSlot = obj.PasstiveSlot;
		if(passtiveSlot != null) {
			List<ProtoMsg.SlotInfo_> list5 = passtiveSlot;
			foreach(ProtoMsg.SlotInfo_ current5 in list5) {
				ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
				SubItemToken token5 = ProtoWriter.StartSubItem(current5, writer);
				ProtoMsgSerializer.Write(current5, writer);
				ProtoWriter.EndSubItem(token5, writer);
			}
		}
		// Appends any unknown fields that an earlier Read stored on obj, so data this code does
		// not model passes through unchanged.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads a CharacterAttributeYW_ from the current message or sub-item. When an existing obj is
	/// passed in, the data is merged into it: each scalar field takes the last value seen, and list
	/// items are added to any list obj already holds.
	/// </summary>
	private static ProtoMsg.CharacterAttributeYW_ Read(ProtoMsg.CharacterAttributeYW_ obj, ProtoBuf.ProtoReader reader) {
		int field;
		// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item, which
		// ends the loop. Fields may arrive in any order, and the same field may repeat.
		while((field = reader.ReadFieldHeader()) > 0) {
			if(field == 1) {
				// The object is created only when a field actually arrives. NoteObject registers
				// it with the reader before any value or nested item is read, so the reader can
				// track the instance it belongs to.
				if(obj == null) {
					ProtoMsg.CharacterAttributeYW_ created = new ProtoMsg.CharacterAttributeYW_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				// Read as a varint int32, mirroring the WriteInt32 call in Write.
				int value = reader.ReadInt32();
				obj.id = value;
			} else if(field == 2) {
				if(obj == null) {
					ProtoMsg.CharacterAttributeYW_ created = new ProtoMsg.CharacterAttributeYW_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.Level = value;
			} else if(field == 3) {
				if(obj == null) {
					ProtoMsg.CharacterAttributeYW_ created = new ProtoMsg.CharacterAttributeYW_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.Exp = value;
			} else if(field == 4) {
				if(obj == null) {
					ProtoMsg.CharacterAttributeYW_ created = new ProtoMsg.CharacterAttributeYW_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.isbuy = value;
			} else if(field == 5) {
				if(obj == null) {
					ProtoMsg.CharacterAttributeYW_ created = new ProtoMsg.CharacterAttributeYW_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				List<ProtoMsg.ItemBookInfo_> equPassiveSkill = obj.EquPassiveSkill;
				if(equPassiveSkill == null) equPassiveSkill = new List<ProtoMsg.ItemBookInfo_>();
				// The current field number is saved so that TryReadFieldHeader can keep consuming
				// consecutive field 5 entries in this loop. For headers 5, 5, 5, 8 the loop reads
				// three items, TryReadFieldHeader then fails on 8, and the outer loop reads field
				// 8 next.
				int fieldNumber = reader.FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes the nested Read build a new ItemBookInfo_ for each
					// element instead of merging into an existing one.
					ProtoMsg.ItemBookInfo_ item = ProtoMsgSerializer.Read((ProtoMsg.ItemBookInfo_)null, reader);
					// EndSubItem must follow the nested Read so the reader moves past this
					// element's bytes before the next header is read.
					ProtoReader.EndSubItem(token, reader);
					equPassiveSkill.Add(item);
				} while(reader.TryReadFieldHeader(fieldNumber));
			} else if(field == 6) {
				if(obj == null) {
					ProtoMsg.CharacterAttributeYW_ created = new ProtoMsg.CharacterAttributeYW_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				List<ProtoMsg.ItemBookInfo_> equInitiativeSkill = obj.EquInitiativeSkill;
				if(equInitiativeSkill == null) equInitiativeSkill = new List<ProtoMsg.ItemBookInfo_>();
				int fieldNumber2 = reader.FieldNumber;
				do {
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					ProtoMsg.ItemBookInfo_ item = ProtoMsgSerializer.Read((ProtoMsg.ItemBookInfo_)null, reader);
					ProtoReader.EndSubItem(token2, reader);
					equInitiativeSkill.Add(item);
				} while(reader.TryReadFieldHeader(fieldNumber2));
			} else if(field == 7) {
				if(obj == null) {
					ProtoMsg.CharacterAttributeYW_ created = new ProtoMsg.CharacterAttributeYW_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				List<ProtoMsg.ItemInfo_> initiativeSkillUnlockInfo = obj.InitiativeSkillUnlockInfo;
				if(initiativeSkillUnlockInfo == null) initiativeSkillUnlockInfo = new List<ProtoMsg.ItemInfo_>();
				// Same run-consuming loop as for field 5. A later, non-adjacent run of field 7
				// re-enters this branch.
				int fieldNumber3 = reader.FieldNumber;
				do {
					SubItemToken token3 = ProtoReader.StartSubItem(reader);
					ProtoMsg.ItemInfo_ item = ProtoMsgSerializer.Read((ProtoMsg.ItemInfo_)null, reader);
					ProtoReader.EndSubItem(token3, reader);
					initiativeSkillUnlockInfo.Add(item);
				} while(reader.TryReadFieldHeader(fieldNumber3));
			} else if(field == 8) {
				if(obj == null) {
					ProtoMsg.CharacterAttributeYW_ created = new ProtoMsg.CharacterAttributeYW_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.SkillAttrPlus_QINGGONG = value;
			} else if(field == 9) {
				if(obj == null) {
					ProtoMsg.CharacterAttributeYW_ created = new ProtoMsg.CharacterAttributeYW_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.SkillAttrPlus_JIQIAO = value;
			} else if(field == 10) {
				if(obj == null) {
					ProtoMsg.CharacterAttributeYW_ created = new ProtoMsg.CharacterAttributeYW_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.SkillAttrPlus_LILIANG = value;
			} else if(field == 11) {
				if(obj == null) {
					ProtoMsg.CharacterAttributeYW_ created = new ProtoMsg.CharacterAttributeYW_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.SkillAttrPlus_YINGGONG = value;
			} else if(field == 12) {
				if(obj == null) {
					ProtoMsg.CharacterAttributeYW_ created = new ProtoMsg.CharacterAttributeYW_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.SkillAttrPlus_FAJIN = value;
			} else if(field == 13) {
				if(obj == null) {
					ProtoMsg.CharacterAttributeYW_ created = new ProtoMsg.CharacterAttributeYW_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.SkillAttrPlus_NEIGONG = value;
			} else if(field == 14) {
				if(obj == null) {
					ProtoMsg.CharacterAttributeYW_ created = new ProtoMsg.CharacterAttributeYW_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				List<ProtoMsg.SlotInfo_> initiativeSlot = obj.InitiativeSlot;
				if(initiativeSlot == null) initiativeSlot = new List<ProtoMsg.SlotInfo_>();
				// Slot entries use the SlotInfo_ overload of Read, one new instance per element.
				int fieldNumber4 = reader.FieldNumber;
				do {
					SubItemToken token4 = ProtoReader.StartSubItem(reader);
					ProtoMsg.SlotInfo_ item = ProtoMsgSerializer.Read((ProtoMsg.SlotInfo_)null, reader);
					ProtoReader.EndSubItem(token4, reader);
					initiativeSlot.Add(item);
				} while(reader.TryReadFieldHeader(fieldNumber4));
			} else if(field == 15) {
				if(obj == null) {
					ProtoMsg.CharacterAttributeYW_ created = new ProtoMsg.CharacterAttributeYW_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				List<ProtoMsg.SlotInfo_> passtiveSlot = obj.PasstiveSlot;
				if(passtiveSlot == null) passtiveSlot = new List<ProtoMsg.SlotInfo_>();
				int fieldNumber5 = reader.FieldNumber;
				do {
					SubItemToken token5 = ProtoReader.StartSubItem(reader);
					ProtoMsg.SlotInfo_ item = ProtoMsgSerializer.Read((ProtoMsg.SlotInfo_)null, reader);
					ProtoReader.EndSubItem(token5, reader);
					passtiveSlot.Add(item);
				} while(reader.TryReadFieldHeader(fieldNumber5));
			} else {
				// Unknown field numbers are stored on obj as extension data instead of being
				// dropped, which lets Write emit them again.
				if(obj == null) {
					ProtoMsg.CharacterAttributeYW_ created = new ProtoMsg.CharacterAttributeYW_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
			}
		}
		// An empty message or sub-item yields a default instance rather than null, so the caller
		// always gets an object back.
		if(obj == null) {
			ProtoMsg.CharacterAttributeYW_ created = new ProtoMsg.CharacterAttributeYW_();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes CharactersInfoSend, whose only known field is Id as field 1. When Id is 0, only any
	/// stored extension data is written.
	/// </summary>
	private static void Write(ProtoMsg.CharactersInfoSend obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(ProtoMsg.CharactersInfoSend)) TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.CharactersInfoSend), obj.GetType());
		int id = obj.Id;
		if(id != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Uses the same lazily created read loop with one known field. Any other field number is kept
	/// as extension data.
	/// </summary>
	private static ProtoMsg.CharactersInfoSend Read(ProtoMsg.CharactersInfoSend obj, ProtoBuf.ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) {
			if(field == 1) {
				if(obj == null) {
					ProtoMsg.CharactersInfoSend created = new ProtoMsg.CharactersInfoSend();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.Id = value;
			} else {
				if(obj == null) {
					ProtoMsg.CharactersInfoSend created = new ProtoMsg.CharactersInfoSend();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
			}
		}
		if(obj == null) {
			ProtoMsg.CharactersInfoSend created = new ProtoMsg.CharactersInfoSend();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes CommodityCD_ as three varint fields: id as 1, leftCD as 2 and lastUpdateTime as 3.
	/// Each is omitted when its value is zero.
	/// </summary>
	private static void Write(ProtoMsg.CommodityCD_ obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(ProtoMsg.CommodityCD_)) TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.CommodityCD_), obj.GetType());
		int id = obj.id;
		if(id != default(int)) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		int leftCD = obj.leftCD;
		if(leftCD != default(int)) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(leftCD, writer);
		}
		int lastUpdateTime = obj.lastUpdateTime;
		if(lastUpdateTime != default(int)) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(lastUpdateTime, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads CommodityCD_. A repeated field overwrites the earlier value, so leftCD sent as 30 and
	/// then 10 ends as 10.
	/// </summary>
	private static ProtoMsg.CommodityCD_ Read(ProtoMsg.CommodityCD_ obj, ProtoBuf.ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) {
			if(field == 1) {
				if(obj == null) {
					ProtoMsg.CommodityCD_ created = new ProtoMsg.CommodityCD_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.id = value;
			} else if(field == 2) {
				if(obj == null) {
					ProtoMsg.CommodityCD_ created = new ProtoMsg.CommodityCD_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.leftCD = value;
			} else if(field == 3) {
				if(obj == null) {
					ProtoMsg.CommodityCD_ created = new ProtoMsg.CommodityCD_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				int value = reader.ReadInt32();
				obj.lastUpdateTime = value;
			} else {
				if(obj == null) {
					ProtoMsg.CommodityCD_ created = new ProtoMsg.CommodityCD_();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
			}
		}
		if(obj == null) {
			ProtoMsg.CommodityCD_ created = new ProtoMsg.CommodityCD_();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes Data_AIBack, which holds one repeated field 1 of T_AI entries. Each entry is framed
	/// as a sub-item and written by the T_AI overload.
	/// </summary>
	private static void Write(ProtoMsg.Data_AIBack obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(ProtoMsg.Data_AIBack)) TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_AIBack), obj.GetType());
		List<ProtoMsg.T_AI> table_Ai = obj.table_Ai;
		if(table_Ai != null) {
			List<ProtoMsg.T_AI> list = table_Ai;
			foreach(ProtoMsg.T_AI current in list) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(current, writer);
				ProtoMsgSerializer.Write(current, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads Data_AIBack. Adjacent field 1 entries are consumed in the inner loop, and other fields
	/// fall through to extension data.
	/// </summary>
	private static ProtoMsg.Data_AIBack Read(ProtoMsg.Data_AIBack obj, ProtoBuf.ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) {
			if(field == 1) {
				if(obj == null) {
					ProtoMsg.Data_AIBack created = new ProtoMsg.Data_AIBack();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				List<ProtoMsg.T_AI> table_Ai = obj.table_Ai;
				if(table_Ai == null) table_Ai = new List<ProtoMsg.T_AI>();
				int fieldNumber = reader.FieldNumber;
				do {
					// StartSubItem limits the nested Read to this element's length prefix, so the
					// nested ReadFieldHeader returns 0 at the element's end rather than reading
					// into the next entry.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ProtoMsg.T_AI item = ProtoMsgSerializer.Read((ProtoMsg.T_AI)null, reader);
					ProtoReader.EndSubItem(token, reader);
					table_Ai.Add(item);
				} while(reader.TryReadFieldHeader(fieldNumber));
			} else {
				if(obj == null) {
					ProtoMsg.Data_AIBack created = new ProtoMsg.Data_AIBack();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
			}
		}
		if(obj == null) {
			ProtoMsg.Data_AIBack created = new ProtoMsg.Data_AIBack();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
	/// <summary>
	/// Writes Data_AIDataBack, which has the same single-list layout as Data_AIBack but holds
	/// T_AIData entries under field 1.
	/// </summary>
	private static void Write(ProtoMsg.Data_AIDataBack obj, ProtoBuf.ProtoWriter writer) {
		if(obj.GetType() != typeof(ProtoMsg.Data_AIDataBack)) TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_AIDataBack), obj.GetType());
		List<ProtoMsg.T_AIData> table_AiData = obj.table_AiData;
		if(table_AiData != null) {
			List<ProtoMsg.T_AIData> list = table_AiData;
			foreach(ProtoMsg.T_AIData current in list) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(current, writer);
				ProtoMsgSerializer.Write(current, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Reads Data_AIDataBack. Each element is read into a new T_AIData, and runs of field 1 are
	/// collected in one pass.
	/// </summary>
	private static ProtoMsg.Data_AIDataBack Read(ProtoMsg.Data_AIDataBack obj, ProtoBuf.ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) {
			if(field == 1) {
				if(obj == null) {
					ProtoMsg.Data_AIDataBack created = new ProtoMsg.Data_AIDataBack();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				List<ProtoMsg.T_AIData> table_AiData = obj.table_AiData;
				if(table_AiData == null) table_AiData = new List<ProtoMsg.T_AIData>();
				int fieldNumber = reader.FieldNumber;
				do {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ProtoMsg.T_AIData item = ProtoMsgSerializer.Read((ProtoMsg.T_AIData)null, reader);
					ProtoReader.EndSubItem(token, reader);
					table_AiData.Add(item);
				} while(reader.TryReadFieldHeader(fieldNumber));
			} else {
				if(obj == null) {
					ProtoMsg.Data_AIDataBack created = new ProtoMsg.Data_AIDataBack();
					ProtoReader.NoteObject(created, reader);
					obj = created;
				}
				reader.AppendExtensionData(obj);
			}
		}
		// As in the other readers, an input with no fields still returns a registered,
		// default-initialised instance.
		if(obj == null) {
			ProtoMsg.Data_AIDataBack created = new ProtoMsg.Data_AIDataBack();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
}
