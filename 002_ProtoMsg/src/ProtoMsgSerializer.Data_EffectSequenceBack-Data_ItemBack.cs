/*
 * Serializes and deserializes eleven table wrapper messages with protobuf-net, each holding one
 * repeated field number 1 whose entries are nested messages. Every Write overload checks the exact
 * runtime type and emits one length-delimited record per list entry. It hands each entry body to
 * the Write overload for that entry type, then appends any preserved unknown fields. Every
 * matching Read overload walks field headers until the reader reports zero and creates the wrapper
 * lazily. It collects runs of field 1 records through the Read overload for the entry type and
 * keeps any other field as extension data. Write and Read for a type must agree on field number 1
 * and the length-delimited wire type.
 */
using System;
using ProtoBuf.Meta;
public sealed partial class ProtoMsgSerializer : TypeModel
{
	#region Nested serializers
	#pragma warning disable 1591
	/// <summary>
	/// Emits the wrapper's fields into writer. A null table and an empty table both write no field
	/// 1 records, so they produce the same bytes.
	/// </summary>
	private static void Write(ProtoMsg.Data_EffectSequenceBack value, ProtoBuf.ProtoWriter writer)
	{
		var type = value.GetType();
		// Only the exact type is accepted. An instance of a derived type throws here before any
		// bytes are written, since no subtype layout is handled by this method.
		if(type != typeof(ProtoMsg.Data_EffectSequenceBack)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_EffectSequenceBack), type);
		// A null table is skipped entirely rather than written as an empty record.
		if((object)value.table_EffectSequence != null) {
			var items = value.table_EffectSequence;
			foreach(var item in items)
			{
				// Each entry gets its own header, field 1 with the length-delimited wire type. A
				// table of three entries therefore produces three consecutive field 1 records, not
				// one packed block.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
				// StartSubItem reserves the length prefix. The token must be passed to EndSubItem
				// after the body so the writer can fill in the byte count of what the nested Write
				// produced.
				token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				// Dispatches by overload to the writer for T_EffectSequence, which writes the
				// entry's own fields inside the reserved span.
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Unknown fields kept from an earlier Read are written last, after field 1, so fields this
		// code does not know survive a read-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// Merges fields from reader into value, or into a new instance when value is null, and returns
	/// the object it filled. Example: a message with two entries arrives as header 1, entry, header
	/// 1, entry. The first header enters case 1 and the do loop reads both entries.
	/// TryReadFieldHeader then finds no further field 1 header and returns false, and the next
	/// ReadFieldHeader returns 0, which ends the outer loop.
	/// </summary>
	private static ProtoMsg.Data_EffectSequenceBack Read(ProtoMsg.Data_EffectSequenceBack value, ProtoBuf.ProtoReader reader)
	{
		int field;
		// ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the
		// loop. Any positive value is a field number.
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
				// Fields other than 1 are not dropped. The wrapper is created first if needed,
				// since extension data has to be attached to an object, and the raw field is
				// stored for a later Write.
				default:
					if(value == null) { var created = new ProtoMsg.Data_EffectSequenceBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					reader.AppendExtensionData(value);
					break;
				case  1:
					// Lazy creation here and in the default branch means the object is created on
					// the first field of either kind. NoteObject registers it with the reader for
					// reference tracking.
					if(value == null) { var created = new ProtoMsg.Data_EffectSequenceBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					// When the table already exists, entries are appended to it, so reading into a
					// populated object adds to its contents rather than replacing them.
					var list = value.table_EffectSequence ?? new System.Collections.Generic.List<ProtoMsg.T_EffectSequence>();
					// The current field number is captured so the loop below consumes only further
					// records with that same number.
					var fieldNumber = reader.FieldNumber;
					do {
                        ProtoBuf.SubItemToken token;
						// Each entry is a length-delimited sub-message, and StartSubItem confines
						// the nested Read to that length. Passing default gives the entry Read a
						// null value, so it builds a fresh entry object.
						token = ProtoBuf.ProtoReader.StartSubItem(reader); list.Add(Read(default(ProtoMsg.T_EffectSequence), reader));
						// EndSubItem closes the sub-item and restores the outer message's length
						// limit. It must pair with the token returned by StartSubItem.
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
			}
		}
		// A message with no fields returns 0 straight away and never enters the switch, so value
		// stays null when the caller passed null. In that case a new, noted, empty instance is
		// returned instead of null.
		if(value != null) return value;
		var result = new ProtoMsg.Data_EffectSequenceBack();
		ProtoBuf.ProtoReader.NoteObject(result, reader);
		return result;
	}
	/// <summary>
	/// Writes table_ExchangeRate as one field 1 record per entry. Changing the field number or wire
	/// type here without changing the matching Read below breaks round trips.
	/// </summary>
	private static void Write(ProtoMsg.Data_ExchangeRateBack value, ProtoBuf.ProtoWriter writer)
	{
		var type = value.GetType();
		if(type != typeof(ProtoMsg.Data_ExchangeRateBack)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_ExchangeRateBack), type);
		if((object)value.table_ExchangeRate != null) {
			var items = value.table_ExchangeRate;
			foreach(var item in items)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
				token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// Rebuilds the wrapper from runs of field 1 records. When value is supplied with a table
	/// already present, new entries are appended to that table instead of replacing it.
	/// </summary>
	private static ProtoMsg.Data_ExchangeRateBack Read(ProtoMsg.Data_ExchangeRateBack value, ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
				default:
					if(value == null) { var created = new ProtoMsg.Data_ExchangeRateBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					reader.AppendExtensionData(value);
					break;
				case  1:
					if(value == null) { var created = new ProtoMsg.Data_ExchangeRateBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					var list = value.table_ExchangeRate ?? new System.Collections.Generic.List<ProtoMsg.T_ExchangeRate>();
					var fieldNumber = reader.FieldNumber;
					do {
                        ProtoBuf.SubItemToken token;
						token = ProtoBuf.ProtoReader.StartSubItem(reader); list.Add(Read(default(ProtoMsg.T_ExchangeRate), reader));
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
			}
		}
		if(value != null) return value;
		var result = new ProtoMsg.Data_ExchangeRateBack();
		ProtoBuf.ProtoReader.NoteObject(result, reader);
		return result;
	}
	/// <summary>
	/// Entries of table_Fog are written in list order, and the Read below adds them in stream
	/// order, so their order survives a round trip.
	/// </summary>
	private static void Write(ProtoMsg.Data_FogBack value, ProtoBuf.ProtoWriter writer)
	{
		var type = value.GetType();
		if(type != typeof(ProtoMsg.Data_FogBack)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_FogBack), type);
		if((object)value.table_Fog != null) {
			var items = value.table_Fog;
			foreach(var item in items)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
				token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// Returns the caller's instance when given one, and otherwise creates it on the first field or
	/// at the end. The returned object is never null.
	/// </summary>
	private static ProtoMsg.Data_FogBack Read(ProtoMsg.Data_FogBack value, ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
				default:
					if(value == null) { var created = new ProtoMsg.Data_FogBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					reader.AppendExtensionData(value);
					break;
				case  1:
					if(value == null) { var created = new ProtoMsg.Data_FogBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					var list = value.table_Fog ?? new System.Collections.Generic.List<ProtoMsg.T_Fog>();
					var fieldNumber = reader.FieldNumber;
					do {
                        ProtoBuf.SubItemToken token;
						token = ProtoBuf.ProtoReader.StartSubItem(reader); list.Add(Read(default(ProtoMsg.T_Fog), reader));
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
			}
		}
		if(value != null) return value;
		var result = new ProtoMsg.Data_FogBack();
		ProtoBuf.ProtoReader.NoteObject(result, reader);
		return result;
	}
	/// <summary>
	/// The subtype check covers only the wrapper. Entries are left to their own Write overload for
	/// T_FogGroup.
	/// </summary>
	private static void Write(ProtoMsg.Data_FogGroupBack value, ProtoBuf.ProtoWriter writer)
	{
		var type = value.GetType();
		if(type != typeof(ProtoMsg.Data_FogGroupBack)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_FogGroupBack), type);
		if((object)value.table_FogGroup != null) {
			var items = value.table_FogGroup;
			foreach(var item in items)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
				token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// Any field number other than 1 goes through AppendExtensionData and is kept on the FogGroup
	/// wrapper.
	/// </summary>
	private static ProtoMsg.Data_FogGroupBack Read(ProtoMsg.Data_FogGroupBack value, ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
				default:
					if(value == null) { var created = new ProtoMsg.Data_FogGroupBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					reader.AppendExtensionData(value);
					break;
				case  1:
					if(value == null) { var created = new ProtoMsg.Data_FogGroupBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					var list = value.table_FogGroup ?? new System.Collections.Generic.List<ProtoMsg.T_FogGroup>();
					var fieldNumber = reader.FieldNumber;
					do {
                        ProtoBuf.SubItemToken token;
						token = ProtoBuf.ProtoReader.StartSubItem(reader); list.Add(Read(default(ProtoMsg.T_FogGroup), reader));
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
			}
		}
		if(value != null) return value;
		var result = new ProtoMsg.Data_FogGroupBack();
		ProtoBuf.ProtoReader.NoteObject(result, reader);
		return result;
	}
	/// <summary>
	/// An empty or null table_FunctionResist gives a message holding only extension data, which may
	/// be zero bytes.
	/// </summary>
	private static void Write(ProtoMsg.Data_FunctionResistBack value, ProtoBuf.ProtoWriter writer)
	{
		var type = value.GetType();
		if(type != typeof(ProtoMsg.Data_FunctionResistBack)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_FunctionResistBack), type);
		if((object)value.table_FunctionResist != null) {
			var items = value.table_FunctionResist;
			foreach(var item in items)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
				token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// A stream whose fields arrive as 1, 1, 7, 1 enters case 1 twice. The do loop takes the first
	/// two entries, field 7 goes to extension data, and the last field 1 record starts a new run.
	/// </summary>
	private static ProtoMsg.Data_FunctionResistBack Read(ProtoMsg.Data_FunctionResistBack value, ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
				default:
					if(value == null) { var created = new ProtoMsg.Data_FunctionResistBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					reader.AppendExtensionData(value);
					break;
				case  1:
					if(value == null) { var created = new ProtoMsg.Data_FunctionResistBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					var list = value.table_FunctionResist ?? new System.Collections.Generic.List<ProtoMsg.T_FunctionResist>();
					var fieldNumber = reader.FieldNumber;
					do {
                        ProtoBuf.SubItemToken token;
						token = ProtoBuf.ProtoReader.StartSubItem(reader); list.Add(Read(default(ProtoMsg.T_FunctionResist), reader));
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
			}
		}
		if(value != null) return value;
		var result = new ProtoMsg.Data_FunctionResistBack();
		ProtoBuf.ProtoReader.NoteObject(result, reader);
		return result;
	}
	/// <summary>
	/// Writes only the wrapper's fields and no length of its own. The same body therefore serves at
	/// the top level or nested inside a caller's StartSubItem.
	/// </summary>
	private static void Write(ProtoMsg.Data_GameConfigBack value, ProtoBuf.ProtoWriter writer)
	{
		var type = value.GetType();
		if(type != typeof(ProtoMsg.Data_GameConfigBack)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_GameConfigBack), type);
		if((object)value.table_GameConfig != null) {
			var items = value.table_GameConfig;
			foreach(var item in items)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
				token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// When nested, this reader relies on the caller's sub-item limit to stop, because
	/// ReadFieldHeader returns 0 at that limit as well as at the end of the stream.
	/// </summary>
	private static ProtoMsg.Data_GameConfigBack Read(ProtoMsg.Data_GameConfigBack value, ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
				default:
					if(value == null) { var created = new ProtoMsg.Data_GameConfigBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					reader.AppendExtensionData(value);
					break;
				case  1:
					if(value == null) { var created = new ProtoMsg.Data_GameConfigBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					var list = value.table_GameConfig ?? new System.Collections.Generic.List<ProtoMsg.T_GameConfig>();
					var fieldNumber = reader.FieldNumber;
					do {
                        ProtoBuf.SubItemToken token;
						token = ProtoBuf.ProtoReader.StartSubItem(reader); list.Add(Read(default(ProtoMsg.T_GameConfig), reader));
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
			}
		}
		if(value != null) return value;
		var result = new ProtoMsg.Data_GameConfigBack();
		ProtoBuf.ProtoReader.NoteObject(result, reader);
		return result;
	}
	/// <summary>
	/// Each T_Gate entry's length prefix is settled by EndSubItem before the next field 1 header is
	/// written.
	/// </summary>
	private static void Write(ProtoMsg.Data_GateBack value, ProtoBuf.ProtoWriter writer)
	{
		var type = value.GetType();
		if(type != typeof(ProtoMsg.Data_GateBack)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_GateBack), type);
		if((object)value.table_Gate != null) {
			var items = value.table_Gate;
			foreach(var item in items)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
				token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// Each T_Gate entry is read with a null starting value, so an entry is never merged into one
	/// already in the table.
	/// </summary>
	private static ProtoMsg.Data_GateBack Read(ProtoMsg.Data_GateBack value, ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
				default:
					if(value == null) { var created = new ProtoMsg.Data_GateBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					reader.AppendExtensionData(value);
					break;
				case  1:
					if(value == null) { var created = new ProtoMsg.Data_GateBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					var list = value.table_Gate ?? new System.Collections.Generic.List<ProtoMsg.T_Gate>();
					var fieldNumber = reader.FieldNumber;
					do {
                        ProtoBuf.SubItemToken token;
						token = ProtoBuf.ProtoReader.StartSubItem(reader); list.Add(Read(default(ProtoMsg.T_Gate), reader));
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
			}
		}
		if(value != null) return value;
		var result = new ProtoMsg.Data_GateBack();
		ProtoBuf.ProtoReader.NoteObject(result, reader);
		return result;
	}
	/// <summary>
	/// The equality check rejects any subclass of Data_GiftBack, even one that adds no fields.
	/// </summary>
	private static void Write(ProtoMsg.Data_GiftBack value, ProtoBuf.ProtoWriter writer)
	{
		var type = value.GetType();
		if(type != typeof(ProtoMsg.Data_GiftBack)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_GiftBack), type);
		if((object)value.table_Gift != null) {
			var items = value.table_Gift;
			foreach(var item in items)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
				token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// The wrapper is created and noted on the first header of any field number, so NoteObject runs
	/// at most once per call for the wrapper itself.
	/// </summary>
	private static ProtoMsg.Data_GiftBack Read(ProtoMsg.Data_GiftBack value, ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
				default:
					if(value == null) { var created = new ProtoMsg.Data_GiftBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					reader.AppendExtensionData(value);
					break;
				case  1:
					if(value == null) { var created = new ProtoMsg.Data_GiftBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					var list = value.table_Gift ?? new System.Collections.Generic.List<ProtoMsg.T_Gift>();
					var fieldNumber = reader.FieldNumber;
					do {
                        ProtoBuf.SubItemToken token;
						token = ProtoBuf.ProtoReader.StartSubItem(reader); list.Add(Read(default(ProtoMsg.T_Gift), reader));
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
			}
		}
		if(value != null) return value;
		var result = new ProtoMsg.Data_GiftBack();
		ProtoBuf.ProtoReader.NoteObject(result, reader);
		return result;
	}
	/// <summary>
	/// Writes the HcExchangeRate wrapper, which is a separate type from the ExchangeRate wrapper
	/// above and has its own entry type, T_HcExchangeRate.
	/// </summary>
	private static void Write(ProtoMsg.Data_HcExchangeRateBack value, ProtoBuf.ProtoWriter writer)
	{
		var type = value.GetType();
		if(type != typeof(ProtoMsg.Data_HcExchangeRateBack)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_HcExchangeRateBack), type);
		if((object)value.table_HcExchangeRate != null) {
			var items = value.table_HcExchangeRate;
			foreach(var item in items)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
				token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// list is fetched once each time case 1 is entered, so every separate run of field 1 records
	/// looks up table_HcExchangeRate again.
	/// </summary>
	private static ProtoMsg.Data_HcExchangeRateBack Read(ProtoMsg.Data_HcExchangeRateBack value, ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
				default:
					if(value == null) { var created = new ProtoMsg.Data_HcExchangeRateBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					reader.AppendExtensionData(value);
					break;
				case  1:
					if(value == null) { var created = new ProtoMsg.Data_HcExchangeRateBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					var list = value.table_HcExchangeRate ?? new System.Collections.Generic.List<ProtoMsg.T_HcExchangeRate>();
					var fieldNumber = reader.FieldNumber;
					do {
                        ProtoBuf.SubItemToken token;
						token = ProtoBuf.ProtoReader.StartSubItem(reader); list.Add(Read(default(ProtoMsg.T_HcExchangeRate), reader));
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
			}
		}
		if(value != null) return value;
		var result = new ProtoMsg.Data_HcExchangeRateBack();
		ProtoBuf.ProtoReader.NoteObject(result, reader);
		return result;
	}
	/// <summary>
	/// Entries are emitted in the enumeration order of table_Icon, each framed as its own
	/// length-delimited field 1 record.
	/// </summary>
	private static void Write(ProtoMsg.Data_IconBack value, ProtoBuf.ProtoWriter writer)
	{
		var type = value.GetType();
		if(type != typeof(ProtoMsg.Data_IconBack)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_IconBack), type);
		if((object)value.table_Icon != null) {
			var items = value.table_Icon;
			foreach(var item in items)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
				token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// The do-while reads the entry whose header brought control into case 1 before it checks for
	/// more entries.
	/// </summary>
	private static ProtoMsg.Data_IconBack Read(ProtoMsg.Data_IconBack value, ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
				default:
					if(value == null) { var created = new ProtoMsg.Data_IconBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					reader.AppendExtensionData(value);
					break;
				case  1:
					if(value == null) { var created = new ProtoMsg.Data_IconBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					var list = value.table_Icon ?? new System.Collections.Generic.List<ProtoMsg.T_Icon>();
					var fieldNumber = reader.FieldNumber;
					do {
                        ProtoBuf.SubItemToken token;
						token = ProtoBuf.ProtoReader.StartSubItem(reader); list.Add(Read(default(ProtoMsg.T_Icon), reader));
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
			}
		}
		if(value != null) return value;
		var result = new ProtoMsg.Data_IconBack();
		ProtoBuf.ProtoReader.NoteObject(result, reader);
		return result;
	}
	/// <summary>
	/// Frames each entry identically to the wrappers above: a field 1 header, a length-delimited
	/// T_Item body, then extension data.
	/// </summary>
	private static void Write(ProtoMsg.Data_ItemBack value, ProtoBuf.ProtoWriter writer)
	{
		var type = value.GetType();
		if(type != typeof(ProtoMsg.Data_ItemBack)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_ItemBack), type);
		if((object)value.table_Item != null) {
			var items = value.table_Item;
			foreach(var item in items)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token;
				token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// A non-null value is returned as the same object, so a caller can pass an existing
	/// Data_ItemBack to merge a second message into it.
	/// </summary>
	private static ProtoMsg.Data_ItemBack Read(ProtoMsg.Data_ItemBack value, ProtoBuf.ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field)
			{
				default:
					if(value == null) { var created = new ProtoMsg.Data_ItemBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					reader.AppendExtensionData(value);
					break;
				case  1:
					if(value == null) { var created = new ProtoMsg.Data_ItemBack(); ProtoBuf.ProtoReader.NoteObject(created, reader); value = created; }
					var list = value.table_Item ?? new System.Collections.Generic.List<ProtoMsg.T_Item>();
					var fieldNumber = reader.FieldNumber;
					do {
                        ProtoBuf.SubItemToken token;
						token = ProtoBuf.ProtoReader.StartSubItem(reader); list.Add(Read(default(ProtoMsg.T_Item), reader));
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					} while(reader.TryReadFieldHeader(fieldNumber));
					break;
			}
		}
		if(value != null) return value;
		var result = new ProtoMsg.Data_ItemBack();
		ProtoBuf.ProtoReader.NoteObject(result, reader);
		return result;
	}
	#pragma warning restore 1591
	#endregion
}
