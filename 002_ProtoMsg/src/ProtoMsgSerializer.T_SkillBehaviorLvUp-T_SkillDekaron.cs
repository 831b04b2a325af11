/*
 * Serializes and deserializes a set of skill configuration messages in protobuf format, as part of
 * a partial TypeModel. Each message type has a static Write, which emits its fields by number, and
 * a static Read, which consumes field headers until the reader reports none left. Write and Read
 * for a type must use the same field numbers and wire types, so renumbering one side without the
 * other breaks round trips. Strings are length-delimited and integer lists are varints; lists are
 * written unpacked but read in either packed or unpacked form. Unrecognised fields are stored as
 * extension data on read and written back out on write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoMsgSerializer : ProtoBuf.Meta.TypeModel 
{
	
	#region ProtoMsg.T_SkillBehaviorLvUp

	/// <summary>
	/// Emits T_SkillBehaviorLvUp as fields 1 (m_ID), 2 (m_Function) and 3 (m_Para, repeated), in
	/// ascending field order, followed by any stored extension data. For example, m_ID "a" becomes
	/// header byte 0x0A ((1 &lt;&lt; 3) | 2 for wire type String), then length 1, then the byte for
	/// "a".
	/// </summary>
	private static  void Write(ProtoMsg.T_SkillBehaviorLvUp instance, ProtoWriter dest)
	{
		#pragma warning disable CS0612

		// Only fields of this exact type are written, so a derived instance is rejected here
		// rather than silently losing the subclass's extra members.
		if( instance.GetType() != typeof(ProtoMsg.T_SkillBehaviorLvUp) ) TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_SkillBehaviorLvUp), instance.GetType());

		// Null and empty strings are both skipped, so an empty m_ID is not on the wire and a
		// reader leaves that member at whatever value the instance already holds.
		if(instance.m_ID != null && instance.m_ID != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_ID, dest);
		}

		if(instance.m_Function != null && instance.m_Function != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_Function, dest);
		}

		// Each list entry gets its own field-3 header; repeated strings cannot be packed, so three
		// items produce three header/value pairs. A null list writes nothing.
		if(instance.m_Para != null)
		{
			foreach(string item in instance.m_Para)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(item, dest);
			}
		}

		// Re-emits unknown fields captured by an earlier Read, so data from a newer schema passes
		// through this code unchanged.
		ProtoWriter.AppendExtensionData(instance, dest);


		#pragma warning restore CS0612

	}

	/// <summary>
	/// Reads T_SkillBehaviorLvUp from source. When instance is non-null, fields are merged into it:
	/// scalar strings are overwritten by the last value seen, while list items are added to the
	/// existing list.
	/// </summary>
	private static ProtoMsg.T_SkillBehaviorLvUp Read(ProtoMsg.T_SkillBehaviorLvUp instance, ProtoReader source)
	{

		int field = 0;
		string value;

		// ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop;
		// fields may arrive in any order and may repeat.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{

					// The object is created lazily on the first field and registered with the
					// reader through NoteObject, so the reader can track it for reference
					// handling.
					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillBehaviorLvUp();
						ProtoReader.NoteObject(instance, source);
					}

					// A null result leaves the current value in place rather than clearing it.
					value = source.ReadString();
					if(value != null)
						instance.m_ID = value;

					break;
				}
				case 2:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillBehaviorLvUp();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_Function = value;

					break;
				}
				case 3:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillBehaviorLvUp();
						ProtoReader.NoteObject(instance, source);
					}

					// Items are only added when m_Para already holds a list; otherwise they go
					// into a local list.
					List<string> list = instance.m_Para ?? new List<string>();
					
					// The do/while consumes one value for the header already read, then keeps
					// going while the very next header has the same field number. For example,
					// three consecutive field-3 entries are read in one pass, while an interleaved
					// field-1 entry ends the pass and is handled by the outer loop.
					int fieldNumber = source.FieldNumber;
					do
					{
						list.Add(source.ReadString());
					}
					while (source.TryReadFieldHeader(fieldNumber));
					
					break;
				}
				// Any field number not listed above is copied into the instance's extension data
				// instead of being discarded, and Write re-emits it later.
				default:
				{

					if (instance == null)
					{
						instance = new ProtoMsg.T_SkillBehaviorLvUp();
						ProtoReader.NoteObject(instance, source);
					}

					source.AppendExtensionData(instance);
					break;
				}
			}
		}

		// An empty message, or a stream that ends immediately, still yields a new, registered
		// instance, so callers never get null back.
		if(instance == null)
		{
			instance = new ProtoMsg.T_SkillBehaviorLvUp();
			ProtoReader.NoteObject(instance, source);
		}

		#pragma warning restore CS0612

		return instance;
	}
	#endregion

	#region ProtoMsg.T_SkillBehaviorPara

	/// <summary>
	/// Same layout as T_SkillBehaviorLvUp, except that m_LvUpFlag takes field 3 and the repeated
	/// m_Para moves to field 4.
	/// </summary>
	private static  void Write(ProtoMsg.T_SkillBehaviorPara instance, ProtoWriter dest)
	{
		#pragma warning disable CS0612

		if( instance.GetType() != typeof(ProtoMsg.T_SkillBehaviorPara) ) TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_SkillBehaviorPara), instance.GetType());

		if(instance.m_ID != null && instance.m_ID != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_ID, dest);
		}

		if(instance.m_Function != null && instance.m_Function != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_Function, dest);
		}

		if(instance.m_LvUpFlag != null && instance.m_LvUpFlag != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_LvUpFlag, dest);
		}

		// Repeated strings, one field-4 header per item; note the different field number from the
		// LvUp message.
		if(instance.m_Para != null)
		{
			foreach(string item in instance.m_Para)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				ProtoWriter.WriteString(item, dest);
			}
		}

		ProtoWriter.AppendExtensionData(instance, dest);


		#pragma warning restore CS0612

	}

	/// <summary>
	/// Mirrors the LvUp reader, with case 3 filling m_LvUpFlag and case 4 collecting m_Para items.
	/// </summary>
	private static ProtoMsg.T_SkillBehaviorPara Read(ProtoMsg.T_SkillBehaviorPara instance, ProtoReader source)
	{

		int field = 0;
		string value;

		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillBehaviorPara();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_ID = value;

					break;
				}
				case 2:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillBehaviorPara();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_Function = value;

					break;
				}
				case 3:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillBehaviorPara();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_LvUpFlag = value;

					break;
				}
				case 4:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillBehaviorPara();
						ProtoReader.NoteObject(instance, source);
					}

					// As in the other list cases, items only land on the instance if m_Para is
					// already non-null.
					List<string> list = instance.m_Para ?? new List<string>();
					
					int fieldNumber = source.FieldNumber;
					do
					{
						list.Add(source.ReadString());
					}
					while (source.TryReadFieldHeader(fieldNumber));
					
					break;
				}
				default:
				{

					if (instance == null)
					{
						instance = new ProtoMsg.T_SkillBehaviorPara();
						ProtoReader.NoteObject(instance, source);
					}

					source.AppendExtensionData(instance);
					break;
				}
			}
		}

		if(instance == null)
		{
			instance = new ProtoMsg.T_SkillBehaviorPara();
			ProtoReader.NoteObject(instance, source);
		}

		#pragma warning restore CS0612

		return instance;
	}
	#endregion

	#region ProtoMsg.T_SkillCommond

	/// <summary>
	/// Writes the twelve T_SkillCommond fields in ascending order. Fields 4 (m_ConditionPar) and 9
	/// (m_LinkCommand) are int lists; every other field is a string, skipped when null or empty.
	/// </summary>
	private static  void Write(ProtoMsg.T_SkillCommond instance, ProtoWriter dest)
	{
		#pragma warning disable CS0612

		if( instance.GetType() != typeof(ProtoMsg.T_SkillCommond) ) TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_SkillCommond), instance.GetType());

		if(instance.m_ID != null && instance.m_ID != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_ID, dest);
		}

		if(instance.m_CastActionID != null && instance.m_CastActionID != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_CastActionID, dest);
		}

		if(instance.m_CastSkillEventID != null && instance.m_CastSkillEventID != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_CastSkillEventID, dest);
		}

		// Ints are written unpacked: each value carries its own varint header. For example, values
		// 3 and 300 become 0x20 0x03 0x20 0xAC 0x02, since (4 << 3) | 0 = 0x20 and 300 encodes as
		// two varint bytes.
		if(instance.m_ConditionPar != null)
		{
			foreach(int item in instance.m_ConditionPar)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				ProtoWriter.WriteInt32(item, dest);
			}
		}

		if(instance.m_DefaultLinkCommand != null && instance.m_DefaultLinkCommand != "")
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_DefaultLinkCommand, dest);
		}

		if(instance.m_EndActionID != null && instance.m_EndActionID != "")
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_EndActionID, dest);
		}

		if(instance.m_EndSkillEventID != null && instance.m_EndSkillEventID != "")
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_EndSkillEventID, dest);
		}

		if(instance.m_ExecuteTime != null && instance.m_ExecuteTime != "")
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_ExecuteTime, dest);
		}

		// Same unpacked int encoding as field 4, under field number 9 (header byte 0x48).
		if(instance.m_LinkCommand != null)
		{
			foreach(int item in instance.m_LinkCommand)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
				ProtoWriter.WriteInt32(item, dest);
			}
		}

		if(instance.m_LinkCondition != null && instance.m_LinkCondition != "")
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_LinkCondition, dest);
		}

		if(instance.m_ReadyActionID != null && instance.m_ReadyActionID != "")
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_ReadyActionID, dest);
		}

		if(instance.m_ReadySkillEventID != null && instance.m_ReadySkillEventID != "")
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_ReadySkillEventID, dest);
		}

		ProtoWriter.AppendExtensionData(instance, dest);


		#pragma warning restore CS0612

	}

	/// <summary>
	/// Reads T_SkillCommond; cases 4 and 9 accept both list encodings, and all other known cases
	/// read a single string.
	/// </summary>
	private static ProtoMsg.T_SkillCommond Read(ProtoMsg.T_SkillCommond instance, ProtoReader source)
	{

		int field = 0;
		string value;

		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillCommond();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_ID = value;

					break;
				}
				case 2:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillCommond();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_CastActionID = value;

					break;
				}
				case 3:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillCommond();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_CastSkillEventID = value;

					break;
				}
				case 4:
				{
					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillCommond();
						ProtoReader.NoteObject(instance, source);
					}

					List<int> list = instance.m_ConditionPar ?? new List<int>();

					// Wire type String on an int field means packed form: one length prefix
					// followed by raw varints. For example, 0x22 0x03 0x03 0xAC 0x02 yields 3 and
					// 300. HasSubValue stops at the end of that length, and EndSubItem returns the
					// reader to the outer message.
					if(source.WireType == WireType.String) // packed
					{
						SubItemToken token = ProtoReader.StartSubItem(source);

						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}

						ProtoReader.EndSubItem(token, source);
					}
					else
					{
						// Unpacked form, as produced by Write above: each value has its own
						// header, and consecutive headers with the same number are drained in one
						// pass.
						int fieldNumber = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
					
					break;

				}
				case 5:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillCommond();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_DefaultLinkCommand = value;

					break;
				}
				case 6:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillCommond();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_EndActionID = value;

					break;
				}
				case 7:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillCommond();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_EndSkillEventID = value;

					break;
				}
				case 8:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillCommond();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_ExecuteTime = value;

					break;
				}
				case 9:
				{
					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillCommond();
						ProtoReader.NoteObject(instance, source);
					}

					// The field-9 list follows the same packed-or-unpacked logic as field 4.
					List<int> list = instance.m_LinkCommand ?? new List<int>();

					if(source.WireType == WireType.String) // packed
					{
						SubItemToken token = ProtoReader.StartSubItem(source);

						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}

						ProtoReader.EndSubItem(token, source);
					}
					else
					{
						int fieldNumber = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
					
					break;

				}
				case 10:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillCommond();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_LinkCondition = value;

					break;
				}
				case 11:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillCommond();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_ReadyActionID = value;

					break;
				}
				case 12:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillCommond();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_ReadySkillEventID = value;

					break;
				}
				default:
				{

					if (instance == null)
					{
						instance = new ProtoMsg.T_SkillCommond();
						ProtoReader.NoteObject(instance, source);
					}

					source.AppendExtensionData(instance);
					break;
				}
			}
		}

		if(instance == null)
		{
			instance = new ProtoMsg.T_SkillCommond();
			ProtoReader.NoteObject(instance, source);
		}

		#pragma warning restore CS0612

		return instance;
	}
	#endregion

	#region ProtoMsg.T_SkillDamp

	/// <summary>
	/// Writes T_SkillDamp's five string fields (numbers 1 to 5). Empty strings are dropped, as in
	/// the other writers.
	/// </summary>
	private static  void Write(ProtoMsg.T_SkillDamp instance, ProtoWriter dest)
	{
		#pragma warning disable CS0612

		if( instance.GetType() != typeof(ProtoMsg.T_SkillDamp) ) TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_SkillDamp), instance.GetType());

		if(instance.m_ID != null && instance.m_ID != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_ID, dest);
		}

		if(instance.m_DownTime != null && instance.m_DownTime != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_DownTime, dest);
		}

		if(instance.m_LastTime != null && instance.m_LastTime != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_LastTime, dest);
		}

		if(instance.m_ScaleValue != null && instance.m_ScaleValue != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_ScaleValue, dest);
		}

		if(instance.m_UpTime != null && instance.m_UpTime != "")
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_UpTime, dest);
		}

		ProtoWriter.AppendExtensionData(instance, dest);


		#pragma warning restore CS0612

	}

	/// <summary>
	/// Reads the five T_SkillDamp string fields by number. A repeated field number overwrites the
	/// earlier value, and unknown numbers go to extension data.
	/// </summary>
	private static ProtoMsg.T_SkillDamp Read(ProtoMsg.T_SkillDamp instance, ProtoReader source)
	{

		int field = 0;
		string value;

		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillDamp();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_ID = value;

					break;
				}
				case 2:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillDamp();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_DownTime = value;

					break;
				}
				case 3:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillDamp();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_LastTime = value;

					break;
				}
				case 4:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillDamp();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_ScaleValue = value;

					break;
				}
				case 5:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillDamp();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_UpTime = value;

					break;
				}
				default:
				{

					if (instance == null)
					{
						instance = new ProtoMsg.T_SkillDamp();
						ProtoReader.NoteObject(instance, source);
					}

					source.AppendExtensionData(instance);
					break;
				}
			}
		}

		if(instance == null)
		{
			instance = new ProtoMsg.T_SkillDamp();
			ProtoReader.NoteObject(instance, source);
		}

		#pragma warning restore CS0612

		return instance;
	}
	#endregion

	#region ProtoMsg.T_SkillDekaron

	/// <summary>
	/// Writes T_SkillDekaron: strings at fields 1 to 3, then int lists m_Number (4) and
	/// m_RewardType (5), each entry unpacked with its own header.
	/// </summary>
	private static  void Write(ProtoMsg.T_SkillDekaron instance, ProtoWriter dest)
	{
		#pragma warning disable CS0612

		if( instance.GetType() != typeof(ProtoMsg.T_SkillDekaron) ) TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_SkillDekaron), instance.GetType());

		if(instance.m_ID != null && instance.m_ID != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_ID, dest);
		}

		if(instance.m_DekaronGate != null && instance.m_DekaronGate != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_DekaronGate, dest);
		}

		if(instance.m_LevelLimitAdvance != null && instance.m_LevelLimitAdvance != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_LevelLimitAdvance, dest);
		}

		// A null list writes nothing, and an empty list also writes nothing, so a reader cannot
		// tell the two apart.
		if(instance.m_Number != null)
		{
			foreach(int item in instance.m_Number)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				ProtoWriter.WriteInt32(item, dest);
			}
		}

		if(instance.m_RewardType != null)
		{
			foreach(int item in instance.m_RewardType)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
				ProtoWriter.WriteInt32(item, dest);
			}
		}

		ProtoWriter.AppendExtensionData(instance, dest);


		#pragma warning restore CS0612

	}

	/// <summary>
	/// Reads T_SkillDekaron; cases 4 and 5 accept packed or unpacked ints, so output from other
	/// protobuf writers that pack these lists is also accepted.
	/// </summary>
	private static ProtoMsg.T_SkillDekaron Read(ProtoMsg.T_SkillDekaron instance, ProtoReader source)
	{

		int field = 0;
		string value;

		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillDekaron();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_ID = value;

					break;
				}
				case 2:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillDekaron();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_DekaronGate = value;

					break;
				}
				case 3:
				{

					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillDekaron();
						ProtoReader.NoteObject(instance, source);
					}

					value = source.ReadString();
					if(value != null)
						instance.m_LevelLimitAdvance = value;

					break;
				}
				case 4:
				{
					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillDekaron();
						ProtoReader.NoteObject(instance, source);
					}

					List<int> list = instance.m_Number ?? new List<int>();

					// Packed block for m_Number: values are read until the length prefix is used
					// up.
					if(source.WireType == WireType.String) // packed
					{
						SubItemToken token = ProtoReader.StartSubItem(source);

						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}

						ProtoReader.EndSubItem(token, source);
					}
					else
					{
						int fieldNumber = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
					
					break;

				}
				case 5:
				{
					if(instance == null)
					{
						instance = new ProtoMsg.T_SkillDekaron();
						ProtoReader.NoteObject(instance, source);
					}

					// m_RewardType is handled the same way as m_Number, under field 5.
					List<int> list = instance.m_RewardType ?? new List<int>();

					if(source.WireType == WireType.String) // packed
					{
						SubItemToken token = ProtoReader.StartSubItem(source);

						while (ProtoReader.HasSubValue(WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}

						ProtoReader.EndSubItem(token, source);
					}
					else
					{
						int fieldNumber = source.FieldNumber;
						do
						{
							list.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
					
					break;

				}
				default:
				{

					if (instance == null)
					{
						instance = new ProtoMsg.T_SkillDekaron();
						ProtoReader.NoteObject(instance, source);
					}

					source.AppendExtensionData(instance);
					break;
				}
			}
		}

		if(instance == null)
		{
			instance = new ProtoMsg.T_SkillDekaron();
			ProtoReader.NoteObject(instance, source);
		}

		#pragma warning restore CS0612

		return instance;
	}
	#endregion

	#region ProtoMsg.T_SkillEvent

	/// <summary>
	/// Writes T_SkillEvent: m_ID (1), the int list m_Active (2, unpacked), then strings m_Hit (3)
	/// and m_SkillActive (4). Unlike the other types, the list sits between the string fields in
	/// field-number order.
	/// </summary>
	private static  void Write(ProtoMsg.T_SkillEvent instance, ProtoWriter dest)
	{
		#pragma warning disable CS0612

		if( instance.GetType() != typeof(ProtoMsg.T_SkillEvent) ) TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_SkillEvent), instance.GetType());

		if(instance.m_ID != null && instance.m_ID != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_ID, dest);
		}

		// Each item is written as a field-2 varint header followed by the value, for example 0x10
		// 0x07 for the value 7.
		if(instance.m_Active != null)
		{
			foreach(int item in instance.m_Active)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
				ProtoWriter.WriteInt32(item, dest);
			}
		}

		if(instance.m_Hit != null && instance.m_Hit != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_Hit, dest);
		}

		if(instance.m_SkillActive != null && instance.m_SkillActive != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			ProtoWriter.WriteString(instance.m_SkillActive, dest);
		}

		// Unknown fields kept on the instance are appended after the known fields, as in every
		// other writer here.
		ProtoWriter.AppendExtensionData(instance, dest);


		#pragma warning restore CS0612

	}
	#endregion

}
