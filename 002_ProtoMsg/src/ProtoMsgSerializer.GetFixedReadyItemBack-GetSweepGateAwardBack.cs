/*
 * Converts several response message types to and from the protocol buffers wire format using
 * protobuf-net's ProtoReader and ProtoWriter. Each Write checks the object's exact type and emits
 * its set fields in field-number order. It wraps nested messages and list entries as
 * length-prefixed sub-items, then appends any retained unknown fields. Each Read loops over field
 * headers until the current message or sub-item ends, creating the target object lazily, merging
 * nested messages into existing values and collecting repeated entries. Unrecognised fields are
 * stored as extension data so a later Write can emit them again, and nested types go to overloads
 * of Read and Write on this same partial class, chosen by argument type.
 */
using System;
using System.Collections.Generic;

public sealed partial class ProtoMsgSerializer : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Decodes a GetFixedReadyItemBack_, merging into obj when one is passed and building a new
	/// instance when obj is null. Field 1 is PlayerData, field 2 is repeated FixedReadyItem
	/// entries, field 3 is ResultInfo, and any other number is kept as extension data.
	/// </summary>
	private static global::ProtoMsg.GetFixedReadyItemBack_ Read(global::ProtoMsg.GetFixedReadyItemBack_ obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		// ReadFieldHeader returns the next field number, or zero at the end of the enclosing
		// sub-item or stream, which ends the loop. Fields may arrive in any order, and the switch
		// handles each one as it comes.
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num)
			{
				// Field 1 holds a length-delimited PlayerData_ sub-message.
				case 1: {
					// The instance is created only when first needed and is registered with the
					// reader through NoteObject before its fields are filled. A caller-supplied
					// obj is reused as it is.
					if (obj == null) { global::ProtoMsg.GetFixedReadyItemBack_ newObj = new global::ProtoMsg.GetFixedReadyItemBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					// Passing the current PlayerData to the nested Read makes a second field 1
					// merge into the value already decoded rather than replace it, following
					// protobuf merge rules.
					global::ProtoMsg.PlayerData_ oldVal112 = obj.PlayerData;
					// StartSubItem reads the length prefix and limits the reader to that many
					// bytes, so the nested Read stops at the sub-message end. EndSubItem must get
					// this same token to close the boundary and restore the outer limit.
					global::ProtoBuf.SubItemToken token112 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::ProtoMsg.PlayerData_ newVal112 = global::ProtoMsgSerializer.Read(oldVal112, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token112, reader);
					{global::ProtoMsg.PlayerData_ val = newVal112; if (val!=null) {obj.PlayerData = val;}};
					// A null result from the nested Read leaves the existing PlayerData untouched.
					break;
				}
				case 2: {
					if (obj == null) { global::ProtoMsg.GetFixedReadyItemBack_ newObj = new global::ProtoMsg.GetFixedReadyItemBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					// The field's current list is taken so entries decoded here go after what it
					// already holds; a fresh list is made when the field is null.
					List<global::ProtoMsg.ItemInfo_> oldVal153 = obj.FixedReadyItem;
					if (oldVal153 == null) { 
					oldVal153 = new System.Collections.Generic.List<global::ProtoMsg.ItemInfo_>();
				}
					// The do-while consumes a run of consecutive headers with the same field
					// number. The first element is read at once because its header is already
					// consumed, and TryReadFieldHeader reads ahead only when the next header also
					// matches num153. With three field-2 entries in a row followed by field 3, the
					// loop adds three items and leaves field 3 for the outer loop.
					int num153=reader.FieldNumber;do{global::System.Collections.Generic.List<global::ProtoMsg.ItemInfo_> val = oldVal153;
					global::ProtoBuf.SubItemToken token153 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each element is decoded from null, so every entry becomes a new ItemInfo_
					// instance and is never merged with an earlier one.
					global::ProtoMsg.ItemInfo_ newVal153 = global::ProtoMsgSerializer.Read((global::ProtoMsg.ItemInfo_)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token153, reader);
					val.Add(newVal153);}while (reader.TryReadFieldHeader(num153));
					break;
				}
				case 3: {
					if (obj == null) { global::ProtoMsg.GetFixedReadyItemBack_ newObj = new global::ProtoMsg.GetFixedReadyItemBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					// ResultInfo follows the same merge-into-existing pattern as PlayerData.
					global::ProtoMsg.Result oldVal190 = obj.ResultInfo;
					global::ProtoBuf.SubItemToken token190 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::ProtoMsg.Result newVal190 = global::ProtoMsgSerializer.Read(oldVal190, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token190, reader);
					{global::ProtoMsg.Result val = newVal190; if (val!=null) {obj.ResultInfo = val;}};
					break;
				}
				// Unknown field numbers are not dropped but copied into obj's extension data, so a
				// Write of the same object can emit them again through AppendExtensionData.
				default:
					if (obj == null) { global::ProtoMsg.GetFixedReadyItemBack_ newObj = new global::ProtoMsg.GetFixedReadyItemBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					reader.AppendExtensionData(obj);
					break;
			}
		}
		// When the input holds no fields at all, such as a zero-length sub-message, the loop never
		// runs and this line still yields an empty instance, so Read never returns null.
		if (obj == null) { global::ProtoMsg.GetFixedReadyItemBack_ newObj = new global::ProtoMsg.GetFixedReadyItemBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
		return obj;
	}
	/// <summary>
	/// Encodes a GetGateResurrectionBack_ as field 1 ResultInfo, then field 2 PlayerData. Each is
	/// written only when non-null, as a length-delimited header (wire type String) followed by the
	/// sub-message. The tag for field 1 is (1 &lt;&lt; 3) | 2 = 10, and for field 2 it is 18.
	/// </summary>
	private static void Write(global::ProtoMsg.GetGateResurrectionBack_ obj, global::ProtoBuf.ProtoWriter writer) {
		// Only the exact declared type is accepted, and a subclass instance goes to
		// ThrowUnexpectedSubtype, since this writer emits only the fields listed here.
		if(((object)obj).GetType() != typeof(global::ProtoMsg.GetGateResurrectionBack_)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.GetGateResurrectionBack_), ((object)obj).GetType());
		}
		{global::ProtoMsg.Result val = obj.ResultInfo; if (val!=null) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token400 = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer); global::ProtoMsgSerializer.Write(val, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token400, writer);}};
		{global::ProtoMsg.PlayerData_ val = obj.PlayerData; if (val!=null) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token420 = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer); global::ProtoMsgSerializer.Write(val, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token420, writer);}};
		// Appends unknown fields captured by an earlier Read, after all known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes GetGateResurrectionBack_: field 1 merges into ResultInfo, field 2 merges into
	/// PlayerData, and any other number goes to extension data. The numbering matches the Write
	/// above.
	/// </summary>
	private static global::ProtoMsg.GetGateResurrectionBack_ Read(global::ProtoMsg.GetGateResurrectionBack_ obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		// Same loop shape as the other Read methods: it stops when ReadFieldHeader reaches the end
		// of the current message.
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num)
			{
				case 1: {
					if (obj == null) { global::ProtoMsg.GetGateResurrectionBack_ newObj = new global::ProtoMsg.GetGateResurrectionBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					global::ProtoMsg.Result oldVal318 = obj.ResultInfo;
					global::ProtoBuf.SubItemToken token318 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::ProtoMsg.Result newVal318 = global::ProtoMsgSerializer.Read(oldVal318, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token318, reader);
					{global::ProtoMsg.Result val = newVal318; if (val!=null) {obj.ResultInfo = val;}};
					break;
				}
				case 2: {
					if (obj == null) { global::ProtoMsg.GetGateResurrectionBack_ newObj = new global::ProtoMsg.GetGateResurrectionBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					global::ProtoMsg.PlayerData_ oldVal351 = obj.PlayerData;
					global::ProtoBuf.SubItemToken token351 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::ProtoMsg.PlayerData_ newVal351 = global::ProtoMsgSerializer.Read(oldVal351, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token351, reader);
					{global::ProtoMsg.PlayerData_ val = newVal351; if (val!=null) {obj.PlayerData = val;}};
					break;
				}
				default:
					if (obj == null) { global::ProtoMsg.GetGateResurrectionBack_ newObj = new global::ProtoMsg.GetGateResurrectionBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					reader.AppendExtensionData(obj);
					break;
			}
		}
		// Guarantees a non-null result even when the message is empty.
		if (obj == null) { global::ProtoMsg.GetGateResurrectionBack_ newObj = new global::ProtoMsg.GetGateResurrectionBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
		return obj;
	}
	/// <summary>
	/// Encodes GetGateSettlementBack_ in field order 1 to 10. Int32 fields are written as varints
	/// only when non-zero, so star = 3 emits tag 16 and then byte 3, while star = 0 emits nothing.
	/// A zero therefore cannot be told apart from an absent field on the wire. Negative values
	/// become ten-byte sign-extended varints, as is standard for int32. For dropItems (5) and
	/// gateData (10), each element gets its own header and length-prefixed body, and a null or
	/// empty list writes nothing.
	/// </summary>
	private static void Write(global::ProtoMsg.GetGateSettlementBack_ obj, global::ProtoBuf.ProtoWriter writer) {
		// Same exact-type check as the other writers: a subclass instance is rejected before
		// anything is written.
		if(((object)obj).GetType() != typeof(global::ProtoMsg.GetGateSettlementBack_)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.GetGateSettlementBack_), ((object)obj).GetType());
		}
		{global::System.Int32 val = obj.totalAppraise; if (val!=0) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);}};
		{global::System.Int32 val = obj.star; if (val!=0) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);}};
		{global::ProtoMsg.Result val = obj.ResultInfo; if (val!=null) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token994 = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer); global::ProtoMsgSerializer.Write(val, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token994, writer);}};
		{global::ProtoMsg.PlayerData_ val = obj.PlayerData; if (val!=null) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token1014 = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer); global::ProtoMsgSerializer.Write(val, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token1014, writer);}};
		{global::System.Collections.Generic.List<global::ProtoMsg.DrawItem_> pList = obj.dropItems; if (pList != null) {global::System.Collections.Generic.List<global::ProtoMsg.DrawItem_>.Enumerator en=pList.GetEnumerator();try{while (en.MoveNext()) {global::ProtoMsg.DrawItem_ pValue = en.Current; global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token1029=global::ProtoBuf.ProtoWriter.StartSubItem(pValue, writer); global::ProtoMsgSerializer.Write(pValue, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token1029, writer);}}finally{if (!global::System.Object.ReferenceEquals(en,null)) en.Dispose();}}};
		{global::System.Int32 val = obj.addExp; if (val!=0) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);}};
		{global::System.Int32 val = obj.addGold; if (val!=0) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);}};
		{global::System.Int32 val = obj.addHc; if (val!=0) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);}};
		{global::System.Int32 val = obj.LevelUpCount; if (val!=0) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);}};
		{global::System.Collections.Generic.List<global::ProtoMsg.GateData_> pList = obj.gateData; if (pList != null) {global::System.Collections.Generic.List<global::ProtoMsg.GateData_>.Enumerator en=pList.GetEnumerator();try{while (en.MoveNext()) {global::ProtoMsg.GateData_ pValue = en.Current; global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token1118=global::ProtoBuf.ProtoWriter.StartSubItem(pValue, writer); global::ProtoMsgSerializer.Write(pValue, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token1118, writer);}}finally{if (!global::System.Object.ReferenceEquals(en,null)) en.Dispose();}}};
		// Unknown fields come last, so the known fields keep their ascending order.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes GetGateSettlementBack_. The case numbers match the Write above, so a value written
	/// as field n is read back into the same member.
	/// </summary>
	private static global::ProtoMsg.GetGateSettlementBack_ Read(global::ProtoMsg.GetGateSettlementBack_ obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num)
			{
				case 1: {
					if (obj == null) { global::ProtoMsg.GetGateSettlementBack_ newObj = new global::ProtoMsg.GetGateSettlementBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					// ReadInt32 decodes the varint. If field 1 appears twice, the last value wins
					// because each occurrence overwrites totalAppraise.
					System.Int32 val1147 = reader.ReadInt32();
					obj.totalAppraise = val1147;
					break;
				}
				case 2: {
					if (obj == null) { global::ProtoMsg.GetGateSettlementBack_ newObj = new global::ProtoMsg.GetGateSettlementBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					// star uses the same last-wins assignment, and an absent field 2 leaves star
					// as the instance already had it.
					System.Int32 val1147 = reader.ReadInt32();
					obj.star = val1147;
					break;
				}
				case 3: {
					if (obj == null) { global::ProtoMsg.GetGateSettlementBack_ newObj = new global::ProtoMsg.GetGateSettlementBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					// ResultInfo here and PlayerData below merge into their existing values, as in
					// the other Read methods.
					global::ProtoMsg.Result oldVal1210 = obj.ResultInfo;
					global::ProtoBuf.SubItemToken token1210 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::ProtoMsg.Result newVal1210 = global::ProtoMsgSerializer.Read(oldVal1210, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token1210, reader);
					{global::ProtoMsg.Result val = newVal1210; if (val!=null) {obj.ResultInfo = val;}};
					break;
				}
				case 4: {
					if (obj == null) { global::ProtoMsg.GetGateSettlementBack_ newObj = new global::ProtoMsg.GetGateSettlementBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					global::ProtoMsg.PlayerData_ oldVal1243 = obj.PlayerData;
					global::ProtoBuf.SubItemToken token1243 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::ProtoMsg.PlayerData_ newVal1243 = global::ProtoMsgSerializer.Read(oldVal1243, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token1243, reader);
					{global::ProtoMsg.PlayerData_ val = newVal1243; if (val!=null) {obj.PlayerData = val;}};
					break;
				}
				case 5: {
					if (obj == null) { global::ProtoMsg.GetGateSettlementBack_ newObj = new global::ProtoMsg.GetGateSettlementBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					// dropItems entries are collected into the field's current list, or into a new
					// list when it is null. One DrawItem_ is added per consecutive field-5 header.
					List<global::ProtoMsg.DrawItem_> oldVal1284 = obj.dropItems;
					if (oldVal1284 == null) { 
					oldVal1284 = new System.Collections.Generic.List<global::ProtoMsg.DrawItem_>();
				}
					// TryReadFieldHeader(num1284) consumes the next header only when it is also 5,
					// and any other header stays for the outer loop. A later run of field 5, after
					// some other field, enters this case again and repeats the same steps.
					int num1284=reader.FieldNumber;do{global::System.Collections.Generic.List<global::ProtoMsg.DrawItem_> val = oldVal1284;
					global::ProtoBuf.SubItemToken token1284 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each DrawItem_ is decoded from null, so entries are independent new
					// instances.
					global::ProtoMsg.DrawItem_ newVal1284 = global::ProtoMsgSerializer.Read((global::ProtoMsg.DrawItem_)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token1284, reader);
					val.Add(newVal1284);}while (reader.TryReadFieldHeader(num1284));
					break;
				}
				case 6: {
					if (obj == null) { global::ProtoMsg.GetGateSettlementBack_ newObj = new global::ProtoMsg.GetGateSettlementBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					// addExp, addGold, addHc and LevelUpCount below are plain varint assignments,
					// and the last occurrence of each wins.
					System.Int32 val1318 = reader.ReadInt32();
					obj.addExp = val1318;
					break;
				}
				case 7: {
					if (obj == null) { global::ProtoMsg.GetGateSettlementBack_ newObj = new global::ProtoMsg.GetGateSettlementBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					System.Int32 val1351 = reader.ReadInt32();
					obj.addGold = val1351;
					break;
				}
				case 8: {
					if (obj == null) { global::ProtoMsg.GetGateSettlementBack_ newObj = new global::ProtoMsg.GetGateSettlementBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					System.Int32 val1351 = reader.ReadInt32();
					obj.addHc = val1351;
					break;
				}
				case 9: {
					if (obj == null) { global::ProtoMsg.GetGateSettlementBack_ newObj = new global::ProtoMsg.GetGateSettlementBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					System.Int32 val1384 = reader.ReadInt32();
					obj.LevelUpCount = val1384;
					break;
				}
				case 10: {
					if (obj == null) { global::ProtoMsg.GetGateSettlementBack_ newObj = new global::ProtoMsg.GetGateSettlementBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					// gateData is collected the same way as dropItems: one GateData_ per
					// consecutive field-10 header, each decoded from null into a new instance.
					List<global::ProtoMsg.GateData_> oldVal1392 = obj.gateData;
					if (oldVal1392 == null) { 
					oldVal1392 = new System.Collections.Generic.List<global::ProtoMsg.GateData_>();
				}
					int num1392=reader.FieldNumber;do{global::System.Collections.Generic.List<global::ProtoMsg.GateData_> val = oldVal1392;
					global::ProtoBuf.SubItemToken token1392 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::ProtoMsg.GateData_ newVal1392 = global::ProtoMsgSerializer.Read((global::ProtoMsg.GateData_)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token1392, reader);
					val.Add(newVal1392);}while (reader.TryReadFieldHeader(num1392));
					break;
				}
				// Numbers outside 1 to 10 are kept as extension data rather than dropped.
				default:
					if (obj == null) { global::ProtoMsg.GetGateSettlementBack_ newObj = new global::ProtoMsg.GetGateSettlementBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					reader.AppendExtensionData(obj);
					break;
			}
		}
		// Returns a non-null instance even for an empty payload.
		if (obj == null) { global::ProtoMsg.GetGateSettlementBack_ newObj = new global::ProtoMsg.GetGateSettlementBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
		return obj;
	}
	/// <summary>
	/// Encodes GetGmCommondBack_ with PlayerData as field 1 and ResultInfo as field 2, each only
	/// when non-null. This numbering is swapped relative to GetGateResurrectionBack_, so bytes from
	/// one cannot be read as the other.
	/// </summary>
	private static void Write(global::ProtoMsg.GetGmCommondBack_ obj, global::ProtoBuf.ProtoWriter writer) {
		if(((object)obj).GetType() != typeof(global::ProtoMsg.GetGmCommondBack_)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.GetGmCommondBack_), ((object)obj).GetType());
		}
		{global::ProtoMsg.PlayerData_ val = obj.PlayerData; if (val!=null) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token1496 = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer); global::ProtoMsgSerializer.Write(val, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token1496, writer);}};
		{global::ProtoMsg.Result val = obj.ResultInfo; if (val!=null) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token1516 = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer); global::ProtoMsgSerializer.Write(val, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token1516, writer);}};
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes GetGmCommondBack_, with field 1 going into PlayerData and field 2 into ResultInfo,
	/// matching its Write.
	/// </summary>
	private static global::ProtoMsg.GetGmCommondBack_ Read(global::ProtoMsg.GetGmCommondBack_ obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num)
			{
				case 1: {
					if (obj == null) { global::ProtoMsg.GetGmCommondBack_ newObj = new global::ProtoMsg.GetGmCommondBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					global::ProtoMsg.PlayerData_ oldVal1544 = obj.PlayerData;
					global::ProtoBuf.SubItemToken token1544 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::ProtoMsg.PlayerData_ newVal1544 = global::ProtoMsgSerializer.Read(oldVal1544, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token1544, reader);
					{global::ProtoMsg.PlayerData_ val = newVal1544; if (val!=null) {obj.PlayerData = val;}};
					break;
				}
				case 2: {
					if (obj == null) { global::ProtoMsg.GetGmCommondBack_ newObj = new global::ProtoMsg.GetGmCommondBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					global::ProtoMsg.Result oldVal1577 = obj.ResultInfo;
					global::ProtoBuf.SubItemToken token1577 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::ProtoMsg.Result newVal1577 = global::ProtoMsgSerializer.Read(oldVal1577, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token1577, reader);
					{global::ProtoMsg.Result val = newVal1577; if (val!=null) {obj.ResultInfo = val;}};
					break;
				}
				default:
					if (obj == null) { global::ProtoMsg.GetGmCommondBack_ newObj = new global::ProtoMsg.GetGmCommondBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					reader.AppendExtensionData(obj);
					break;
			}
		}
		// Empty input still returns a fresh instance.
		if (obj == null) { global::ProtoMsg.GetGmCommondBack_ newObj = new global::ProtoMsg.GetGmCommondBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
		return obj;
	}
	/// <summary>
	/// Encodes GetGotoGateBack_. PlayerData (1) and ResultInfo (2) are written as sub-messages when
	/// non-null, then fightRecordid (3) as a varint when non-zero, so a fightRecordid of 0 is
	/// indistinguishable from absent on the wire.
	/// </summary>
	private static void Write(global::ProtoMsg.GetGotoGateBack_ obj, global::ProtoBuf.ProtoWriter writer) {
		if(((object)obj).GetType() != typeof(global::ProtoMsg.GetGotoGateBack_)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.GetGotoGateBack_), ((object)obj).GetType());
		}
		{global::ProtoMsg.PlayerData_ val = obj.PlayerData; if (val!=null) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token1612 = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer); global::ProtoMsgSerializer.Write(val, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token1612, writer);}};
		{global::ProtoMsg.Result val = obj.ResultInfo; if (val!=null) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token1632 = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer); global::ProtoMsgSerializer.Write(val, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token1632, writer);}};
		{global::System.Int32 val = obj.fightRecordid; if (val!=0) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);}};
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes GetGotoGateBack_. fightRecordid is assigned directly, so a missing field 3 leaves it
	/// at whatever obj held.
	/// </summary>
	private static global::ProtoMsg.GetGotoGateBack_ Read(global::ProtoMsg.GetGotoGateBack_ obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num)
			{
				case 1: {
					if (obj == null) { global::ProtoMsg.GetGotoGateBack_ newObj = new global::ProtoMsg.GetGotoGateBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					global::ProtoMsg.PlayerData_ oldVal1661 = obj.PlayerData;
					global::ProtoBuf.SubItemToken token1661 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::ProtoMsg.PlayerData_ newVal1661 = global::ProtoMsgSerializer.Read(oldVal1661, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token1661, reader);
					{global::ProtoMsg.PlayerData_ val = newVal1661; if (val!=null) {obj.PlayerData = val;}};
					break;
				}
				case 2: {
					if (obj == null) { global::ProtoMsg.GetGotoGateBack_ newObj = new global::ProtoMsg.GetGotoGateBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					global::ProtoMsg.Result oldVal1694 = obj.ResultInfo;
					global::ProtoBuf.SubItemToken token1694 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::ProtoMsg.Result newVal1694 = global::ProtoMsgSerializer.Read(oldVal1694, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token1694, reader);
					{global::ProtoMsg.Result val = newVal1694; if (val!=null) {obj.ResultInfo = val;}};
					break;
				}
				case 3: {
					if (obj == null) { global::ProtoMsg.GetGotoGateBack_ newObj = new global::ProtoMsg.GetGotoGateBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					// A plain varint read for fightRecordid, where the last value wins if the
					// field repeats.
					System.Int32 val1727 = reader.ReadInt32();
					obj.fightRecordid = val1727;
					break;
				}
				default:
					if (obj == null) { global::ProtoMsg.GetGotoGateBack_ newObj = new global::ProtoMsg.GetGotoGateBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					reader.AppendExtensionData(obj);
					break;
			}
		}
		if (obj == null) { global::ProtoMsg.GetGotoGateBack_ newObj = new global::ProtoMsg.GetGotoGateBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
		return obj;
	}
	/// <summary>
	/// Encodes GetRandomReadyItemBack_: PlayerData (1), RandomReadyItem (2) as a single ItemInfo_
	/// sub-message, and ResultInfo (3). Each is skipped when null.
	/// </summary>
	private static void Write(global::ProtoMsg.GetRandomReadyItemBack_ obj, global::ProtoBuf.ProtoWriter writer) {
		if(((object)obj).GetType() != typeof(global::ProtoMsg.GetRandomReadyItemBack_)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.GetRandomReadyItemBack_), ((object)obj).GetType());
		}
		{global::ProtoMsg.PlayerData_ val = obj.PlayerData; if (val!=null) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token1752 = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer); global::ProtoMsgSerializer.Write(val, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token1752, writer);}};
		{global::ProtoMsg.ItemInfo_ val = obj.RandomReadyItem; if (val!=null) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token1772 = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer); global::ProtoMsgSerializer.Write(val, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token1772, writer);}};
		{global::ProtoMsg.Result val = obj.ResultInfo; if (val!=null) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token1792 = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer); global::ProtoMsgSerializer.Write(val, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token1792, writer);}};
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes GetRandomReadyItemBack_. Field 2 here is a single ItemInfo_, unlike the list in
	/// GetFixedReadyItemBack_, so a second occurrence merges into the existing RandomReadyItem
	/// instead of adding an item.
	/// </summary>
	private static global::ProtoMsg.GetRandomReadyItemBack_ Read(global::ProtoMsg.GetRandomReadyItemBack_ obj, global::ProtoBuf.ProtoReader reader) {
		int num;
		while ((num = reader.ReadFieldHeader()) > 0) {
			switch (num)
			{
				case 1: {
					if (obj == null) { global::ProtoMsg.GetRandomReadyItemBack_ newObj = new global::ProtoMsg.GetRandomReadyItemBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					global::ProtoMsg.PlayerData_ oldVal1821 = obj.PlayerData;
					global::ProtoBuf.SubItemToken token1821 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::ProtoMsg.PlayerData_ newVal1821 = global::ProtoMsgSerializer.Read(oldVal1821, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token1821, reader);
					{global::ProtoMsg.PlayerData_ val = newVal1821; if (val!=null) {obj.PlayerData = val;}};
					break;
				}
				case 2: {
					if (obj == null) { global::ProtoMsg.GetRandomReadyItemBack_ newObj = new global::ProtoMsg.GetRandomReadyItemBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					// The existing RandomReadyItem is passed in so a repeated field 2 merges
					// rather than replaces.
					global::ProtoMsg.ItemInfo_ oldVal1854 = obj.RandomReadyItem;
					global::ProtoBuf.SubItemToken token1854 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::ProtoMsg.ItemInfo_ newVal1854 = global::ProtoMsgSerializer.Read(oldVal1854, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token1854, reader);
					{global::ProtoMsg.ItemInfo_ val = newVal1854; if (val!=null) {obj.RandomReadyItem = val;}};
					break;
				}
				case 3: {
					if (obj == null) { global::ProtoMsg.GetRandomReadyItemBack_ newObj = new global::ProtoMsg.GetRandomReadyItemBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					global::ProtoMsg.Result oldVal1887 = obj.ResultInfo;
					global::ProtoBuf.SubItemToken token1887 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					global::ProtoMsg.Result newVal1887 = global::ProtoMsgSerializer.Read(oldVal1887, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token1887, reader);
					{global::ProtoMsg.Result val = newVal1887; if (val!=null) {obj.ResultInfo = val;}};
					break;
				}
				default:
					if (obj == null) { global::ProtoMsg.GetRandomReadyItemBack_ newObj = new global::ProtoMsg.GetRandomReadyItemBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
					reader.AppendExtensionData(obj);
					break;
			}
		}
		// Returns a non-null instance even for empty input.
		if (obj == null) { global::ProtoMsg.GetRandomReadyItemBack_ newObj = new global::ProtoMsg.GetRandomReadyItemBack_(); global::ProtoBuf.ProtoReader.NoteObject(newObj, reader); obj = newObj; };
		return obj;
	}
	/// <summary>
	/// Encodes GetSweepGateAwardBack_. SweepItemList (1) and MaterialItemInfoList (2) are written
	/// as repeated sub-messages with one header per element. PlayerData (3) and ResultInfo (4)
	/// follow when non-null, and LevelUpCount (5) as a varint when non-zero. For a SweepItemList of
	/// two entries, tag 10 is written twice, each followed by its own length and body.
	/// </summary>
	private static void Write(global::ProtoMsg.GetSweepGateAwardBack_ obj, global::ProtoBuf.ProtoWriter writer) {
		// Rejects subclass instances, as the other writers do, before any bytes are written.
		if(((object)obj).GetType() != typeof(global::ProtoMsg.GetSweepGateAwardBack_)) {
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.GetSweepGateAwardBack_), ((object)obj).GetType());
		}
		{global::System.Collections.Generic.List<global::ProtoMsg.SweepAward_> pList = obj.SweepItemList; if (pList != null) {global::System.Collections.Generic.List<global::ProtoMsg.SweepAward_>.Enumerator en=pList.GetEnumerator();try{while (en.MoveNext()) {global::ProtoMsg.SweepAward_ pValue = en.Current; global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token1956=global::ProtoBuf.ProtoWriter.StartSubItem(pValue, writer); global::ProtoMsgSerializer.Write(pValue, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token1956, writer);}}finally{if (!global::System.Object.ReferenceEquals(en,null)) en.Dispose();}}};
		{global::System.Collections.Generic.List<global::ProtoMsg.ItemInfo_> pList = obj.MaterialItemInfoList; if (pList != null) {global::System.Collections.Generic.List<global::ProtoMsg.ItemInfo_>.Enumerator en=pList.GetEnumerator();try{while (en.MoveNext()) {global::ProtoMsg.ItemInfo_ pValue = en.Current; global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token1971=global::ProtoBuf.ProtoWriter.StartSubItem(pValue, writer); global::ProtoMsgSerializer.Write(pValue, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token1971, writer);}}finally{if (!global::System.Object.ReferenceEquals(en,null)) en.Dispose();}}};
		{global::ProtoMsg.PlayerData_ val = obj.PlayerData; if (val!=null) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token1986 = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer); global::ProtoMsgSerializer.Write(val, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token1986, writer);}};
		{global::ProtoMsg.Result val = obj.ResultInfo; if (val!=null) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer); global::ProtoBuf.SubItemToken token2006 = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer); global::ProtoMsgSerializer.Write(val, writer); global::ProtoBuf.ProtoWriter.EndSubItem(token2006, writer);}};
		{global::System.Int32 val = obj.LevelUpCount; if (val!=0) {global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer); global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);}};
		// Retained unknown fields are written after field 5.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
}
