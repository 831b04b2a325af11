/*
 * Converts T_Item and T_ItemBook objects to and from the protobuf wire format with hand-written
 * protobuf-net routines on a custom TypeModel. Each Write walks the fields in a fixed field-number
 * order and skips empty values. Each Read loops over incoming field headers, dispatches on the
 * field number and fills a target object that it creates lazily when the caller passes none. Field
 * numbers and wire types in each Write must match the cases in the Read for the same type.
 * Unrecognised fields are kept as extension data, so they survive a read-then-write round trip.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoMsg;

public sealed partial class ProtoMsgSerializer : TypeModel
{
	/// <summary>
	/// Emits every populated T_Item field in ascending field-number order, then any extension data.
	/// Scalar strings become length-delimited fields, and each list element gets its own header.
	/// </summary>
	private static void Write(T_Item a, ProtoWriter b)
	{
		// Only the exact T_Item type is accepted. An instance of a derived class is rejected here,
		// because this routine knows only T_Item's own fields.
		if (a.GetType() != typeof(T_Item))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(T_Item), a.GetType());
		}
		string text = a.m_ID;
		// Null and empty strings are both left off the wire, so Read leaves that field at the
		// object's existing value rather than setting it to "". For example, m_ID "A7" is written
		// as tag byte 10, which is (1<<3)|2, then length 2, then the bytes.
		if (text != null && text != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(text, b);
		}
		// A null list writes nothing. An empty list also writes nothing, because the loop body
		// never runs.
		System.Collections.Generic.List<int> list = a.m_AdditionExplain;
		if (list != null)
		{
			// Lists are written unpacked: each element repeats the header. For [3, 300] this gives
			// tag 16, which is (2<<3)|0, then 3, then tag 16 again, then the varint bytes 0xAC
			// 0x02. Read accepts this form as well as the packed form.
			foreach (int num in list)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
		}
		string text2 = a.m_Dekaron;
		if (text2 != null && text2 != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, b);
			ProtoWriter.WriteString(text2, b);
		}
		System.Collections.Generic.List<int> list2 = a.m_EquipEffectPro;
		if (list2 != null)
		{
			foreach (int num2 in list2)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
				ProtoWriter.WriteInt32(num2, b);
			}
		}
		string text3 = a.m_EquipEffectType;
		if (text3 != null && text3 != "")
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, b);
			ProtoWriter.WriteString(text3, b);
		}
		string text4 = a.m_Explain;
		if (text4 != null && text4 != "")
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, b);
			ProtoWriter.WriteString(text4, b);
		}
		System.Collections.Generic.List<float> list3 = a.m_ExplainPar;
		if (list3 != null)
		{
			foreach (float num3 in list3)
			{
				// Floats use the fixed 32-bit wire type, so each element costs a header byte of
				// 61, which is (7<<3)|5, plus exactly 4 bytes regardless of value.
				ProtoWriter.WriteFieldHeader(7, WireType.Fixed32, b);
				ProtoWriter.WriteSingle(num3, b);
			}
		}
		System.Collections.Generic.List<int> list4 = a.m_GetItemNumber;
		if (list4 != null)
		{
			foreach (int num4 in list4)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
				ProtoWriter.WriteInt32(num4, b);
			}
		}
		System.Collections.Generic.List<int> list5 = a.m_GetNeedItem;
		if (list5 != null)
		{
			foreach (int num5 in list5)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
				ProtoWriter.WriteInt32(num5, b);
			}
		}
		string text5 = a.m_GetNeedRes;
		if (text5 != null && text5 != "")
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, b);
			ProtoWriter.WriteString(text5, b);
		}
		string text6 = a.m_GetResNumber;
		if (text6 != null && text6 != "")
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, b);
			ProtoWriter.WriteString(text6, b);
		}
		// String lists are also written one header per element. Unlike the scalar strings,
		// elements are not filtered for empty values, so an empty element is written as a
		// zero-length string.
		System.Collections.Generic.List<string> list6 = a.m_HigherLvHabitat;
		if (list6 != null)
		{
			foreach (string text7 in list6)
			{
				ProtoWriter.WriteFieldHeader(12, WireType.String, b);
				ProtoWriter.WriteString(text7, b);
			}
		}
		string text8 = a.m_Icon;
		if (text8 != null && text8 != "")
		{
			ProtoWriter.WriteFieldHeader(13, WireType.String, b);
			ProtoWriter.WriteString(text8, b);
		}
		string text9 = a.m_LV;
		if (text9 != null && text9 != "")
		{
			ProtoWriter.WriteFieldHeader(14, WireType.String, b);
			ProtoWriter.WriteString(text9, b);
		}
		string text10 = a.m_MaxHoldNumber;
		if (text10 != null && text10 != "")
		{
			ProtoWriter.WriteFieldHeader(15, WireType.String, b);
			ProtoWriter.WriteString(text10, b);
		}
		string text11 = a.m_Name;
		if (text11 != null && text11 != "")
		{
			ProtoWriter.WriteFieldHeader(16, WireType.String, b);
			ProtoWriter.WriteString(text11, b);
		}
		string text12 = a.m_NextLvItem;
		if (text12 != null && text12 != "")
		{
			ProtoWriter.WriteFieldHeader(17, WireType.String, b);
			ProtoWriter.WriteString(text12, b);
		}
		string text13 = a.m_Rank;
		if (text13 != null && text13 != "")
		{
			ProtoWriter.WriteFieldHeader(18, WireType.String, b);
			ProtoWriter.WriteString(text13, b);
		}
		string text14 = a.m_SaveID;
		if (text14 != null && text14 != "")
		{
			ProtoWriter.WriteFieldHeader(19, WireType.String, b);
			ProtoWriter.WriteString(text14, b);
		}
		string text15 = a.m_SaveType;
		if (text15 != null && text15 != "")
		{
			ProtoWriter.WriteFieldHeader(20, WireType.String, b);
			ProtoWriter.WriteString(text15, b);
		}
		string text16 = a.m_Type;
		if (text16 != null && text16 != "")
		{
			ProtoWriter.WriteFieldHeader(21, WireType.String, b);
			ProtoWriter.WriteString(text16, b);
		}
		System.Collections.Generic.List<string> list7 = a.m_PasstiveSkillParams;
		if (list7 != null)
		{
			foreach (string text17 in list7)
			{
				ProtoWriter.WriteFieldHeader(22, WireType.String, b);
				ProtoWriter.WriteString(text17, b);
			}
		}
		// Extension data captured during an earlier Read is written last, after all known fields,
		// so unknown fields pass through unchanged.
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Reads T_Item fields into a, or into a new instance if a is null, until the reader reports no
	/// more headers. It returns the populated object, which is never null.
	/// </summary>
	private static T_Item Read(T_Item a, ProtoReader b)
	{
		int num;
		string text;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
		// Fields may arrive in any order, and a scalar seen twice keeps its last value.
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				// The object is created only when the first field arrives. NoteObject registers it
				// with the reader immediately, before any of its fields are read.
				if (a == null)
				{
					T_Item t_Item = new T_Item();
					ProtoReader.NoteObject(t_Item, b);
					a = t_Item;
				}
				text = b.ReadString();
				// A null result is ignored, so the field keeps its prior value.
				if (text != null)
				{
					a.m_ID = text;
				}
				break;
			case 2:
			{
				if (a == null)
				{
					T_Item t_Item2 = new T_Item();
					ProtoReader.NoteObject(t_Item2, b);
					a = t_Item2;
				}
				// A null list field is replaced by a fresh local list. Otherwise values are
				// appended to the existing list, so reading into a pre-filled object accumulates
				// entries rather than replacing them.
				System.Collections.Generic.List<int> list = a.m_AdditionExplain;
				if (list == null)
				{
					list = new System.Collections.Generic.List<int>();
				}
				// A length-delimited wire type here means the writer used packed encoding. All
				// varints sit inside one sub-item, and HasSubValue keeps returning true until its
				// length is consumed. For example, packed [3, 300] has length 3: one byte for 3
				// and two for 300.
				if (b.WireType == WireType.String)
				{
					SubItemToken token = ProtoReader.StartSubItem(b);
					while (ProtoReader.HasSubValue(WireType.Variant, b))
					{
						list.Add(b.ReadInt32());
					}
					// EndSubItem must pair with StartSubItem via the token so the reader resumes
					// after the packed block.
					ProtoReader.EndSubItem(token, b);
				}
				else
				{
					// In the unpacked form the current header has already been read. The first
					// value is read before checking for more.
					int fieldNumber = b.FieldNumber;
					for (;;)
					{
						list.Add(b.ReadInt32());
						// TryReadFieldHeader consumes the next header only if it carries the same
						// field number. Otherwise it leaves it for the outer loop. Non-adjacent
						// repeats of this field re-enter this case and keep appending.
						if (!b.TryReadFieldHeader(fieldNumber))
						{
							break;
						}
					}
				}
				break;
			}
			case 3:
				if (a == null)
				{
					T_Item t_Item3 = new T_Item();
					ProtoReader.NoteObject(t_Item3, b);
					a = t_Item3;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_Dekaron = text;
				}
				break;
			case 4:
			{
				if (a == null)
				{
					T_Item t_Item4 = new T_Item();
					ProtoReader.NoteObject(t_Item4, b);
					a = t_Item4;
				}
				System.Collections.Generic.List<int> list2 = a.m_EquipEffectPro;
				if (list2 == null)
				{
					list2 = new System.Collections.Generic.List<int>();
				}
				if (b.WireType == WireType.String)
				{
					SubItemToken token2 = ProtoReader.StartSubItem(b);
					while (ProtoReader.HasSubValue(WireType.Variant, b))
					{
						list2.Add(b.ReadInt32());
					}
					ProtoReader.EndSubItem(token2, b);
				}
				else
				{
					int fieldNumber2 = b.FieldNumber;
					for (;;)
					{
						list2.Add(b.ReadInt32());
						if (!b.TryReadFieldHeader(fieldNumber2))
						{
							break;
						}
					}
				}
				break;
			}
			case 5:
				if (a == null)
				{
					T_Item t_Item5 = new T_Item();
					ProtoReader.NoteObject(t_Item5, b);
					a = t_Item5;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_EquipEffectType = text;
				}
				break;
			case 6:
				if (a == null)
				{
					T_Item t_Item6 = new T_Item();
					ProtoReader.NoteObject(t_Item6, b);
					a = t_Item6;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_Explain = text;
				}
				break;
			case 7:
			{
				if (a == null)
				{
					T_Item t_Item7 = new T_Item();
					ProtoReader.NoteObject(t_Item7, b);
					a = t_Item7;
				}
				System.Collections.Generic.List<float> list3 = a.m_ExplainPar;
				if (list3 == null)
				{
					list3 = new System.Collections.Generic.List<float>();
				}
				if (b.WireType == WireType.String)
				{
					SubItemToken token3 = ProtoReader.StartSubItem(b);
					// Packed floats are consumed 4 bytes at a time until the sub-item's length is
					// used up. A 12-byte block, for example, yields three values.
					while (ProtoReader.HasSubValue(WireType.Fixed32, b))
					{
						list3.Add(b.ReadSingle());
					}
					ProtoReader.EndSubItem(token3, b);
				}
				else
				{
					int fieldNumber3 = b.FieldNumber;
					for (;;)
					{
						list3.Add(b.ReadSingle());
						if (!b.TryReadFieldHeader(fieldNumber3))
						{
							break;
						}
					}
				}
				break;
			}
			case 8:
			{
				if (a == null)
				{
					T_Item t_Item8 = new T_Item();
					ProtoReader.NoteObject(t_Item8, b);
					a = t_Item8;
				}
				System.Collections.Generic.List<int> list4 = a.m_GetItemNumber;
				if (list4 == null)
				{
					list4 = new System.Collections.Generic.List<int>();
				}
				if (b.WireType == WireType.String)
				{
					SubItemToken token4 = ProtoReader.StartSubItem(b);
					while (ProtoReader.HasSubValue(WireType.Variant, b))
					{
						list4.Add(b.ReadInt32());
					}
					ProtoReader.EndSubItem(token4, b);
				}
				else
				{
					int fieldNumber4 = b.FieldNumber;
					for (;;)
					{
						list4.Add(b.ReadInt32());
						if (!b.TryReadFieldHeader(fieldNumber4))
						{
							break;
						}
					}
				}
				break;
			}
			case 9:
			{
				if (a == null)
				{
					T_Item t_Item9 = new T_Item();
					ProtoReader.NoteObject(t_Item9, b);
					a = t_Item9;
				}
				System.Collections.Generic.List<int> list5 = a.m_GetNeedItem;
				if (list5 == null)
				{
					list5 = new System.Collections.Generic.List<int>();
				}
				if (b.WireType == WireType.String)
				{
					SubItemToken token5 = ProtoReader.StartSubItem(b);
					while (ProtoReader.HasSubValue(WireType.Variant, b))
					{
						list5.Add(b.ReadInt32());
					}
					ProtoReader.EndSubItem(token5, b);
				}
				else
				{
					int fieldNumber5 = b.FieldNumber;
					for (;;)
					{
						list5.Add(b.ReadInt32());
						if (!b.TryReadFieldHeader(fieldNumber5))
						{
							break;
						}
					}
				}
				break;
			}
			case 10:
				if (a == null)
				{
					T_Item t_Item10 = new T_Item();
					ProtoReader.NoteObject(t_Item10, b);
					a = t_Item10;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_GetNeedRes = text;
				}
				break;
			case 11:
				if (a == null)
				{
					T_Item t_Item11 = new T_Item();
					ProtoReader.NoteObject(t_Item11, b);
					a = t_Item11;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_GetResNumber = text;
				}
				break;
			case 12:
			{
				if (a == null)
				{
					T_Item t_Item12 = new T_Item();
					ProtoReader.NoteObject(t_Item12, b);
					a = t_Item12;
				}
				System.Collections.Generic.List<string> list6 = a.m_HigherLvHabitat;
				if (list6 == null)
				{
					list6 = new System.Collections.Generic.List<string>();
				}
				// String lists have no packed form, so only repeated headers are handled. The
				// do-while reads the value whose header the outer loop already consumed, then
				// keeps going while the next header has the same number.
				int fieldNumber6 = b.FieldNumber;
				do
				{
					list6.Add(b.ReadString());
				}
				while (b.TryReadFieldHeader(fieldNumber6));
				break;
			}
			case 13:
				if (a == null)
				{
					T_Item t_Item13 = new T_Item();
					ProtoReader.NoteObject(t_Item13, b);
					a = t_Item13;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_Icon = text;
				}
				break;
			case 14:
				if (a == null)
				{
					T_Item t_Item14 = new T_Item();
					ProtoReader.NoteObject(t_Item14, b);
					a = t_Item14;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_LV = text;
				}
				break;
			case 15:
				if (a == null)
				{
					T_Item t_Item15 = new T_Item();
					ProtoReader.NoteObject(t_Item15, b);
					a = t_Item15;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_MaxHoldNumber = text;
				}
				break;
			case 16:
				if (a == null)
				{
					T_Item t_Item16 = new T_Item();
					ProtoReader.NoteObject(t_Item16, b);
					a = t_Item16;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_Name = text;
				}
				break;
			case 17:
				if (a == null)
				{
					T_Item t_Item17 = new T_Item();
					ProtoReader.NoteObject(t_Item17, b);
					a = t_Item17;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_NextLvItem = text;
				}
				break;
			case 18:
				if (a == null)
				{
					T_Item t_Item18 = new T_Item();
					ProtoReader.NoteObject(t_Item18, b);
					a = t_Item18;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_Rank = text;
				}
				break;
			case 19:
				if (a == null)
				{
					T_Item t_Item19 = new T_Item();
					ProtoReader.NoteObject(t_Item19, b);
					a = t_Item19;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_SaveID = text;
				}
				break;
			case 20:
				if (a == null)
				{
					T_Item t_Item20 = new T_Item();
					ProtoReader.NoteObject(t_Item20, b);
					a = t_Item20;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_SaveType = text;
				}
				break;
			case 21:
				if (a == null)
				{
					T_Item t_Item21 = new T_Item();
					ProtoReader.NoteObject(t_Item21, b);
					a = t_Item21;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_Type = text;
				}
				break;
			case 22:
			{
				if (a == null)
				{
					T_Item t_Item22 = new T_Item();
					ProtoReader.NoteObject(t_Item22, b);
					a = t_Item22;
				}
				System.Collections.Generic.List<string> list7 = a.m_PasstiveSkillParams;
				if (list7 == null)
				{
					list7 = new System.Collections.Generic.List<string>();
				}
				int fieldNumber7 = b.FieldNumber;
				do
				{
					list7.Add(b.ReadString());
				}
				while (b.TryReadFieldHeader(fieldNumber7));
				break;
			}
			// Any field number not listed above is copied into the object's extension data instead
			// of being dropped. That lets Write re-emit it.
			default:
				if (a == null)
				{
					T_Item t_Item23 = new T_Item();
					ProtoReader.NoteObject(t_Item23, b);
					a = t_Item23;
				}
				b.AppendExtensionData(a);
				break;
			}
		}
		// If the stream held no fields and the caller passed null, a blank object is still created
		// and registered. Callers always get an instance.
		if (a != null)
		{
			return a;
		}
		T_Item t_Item24 = new T_Item();
		ProtoReader.NoteObject(t_Item24, b);
		return t_Item24;
	}

	/// <summary>
	/// Writes the fourteen T_ItemBook fields, all scalar strings, in ascending field-number order.
	/// Null or empty values are omitted, and extension data follows at the end.
	/// </summary>
	private static void Write(T_ItemBook a, ProtoWriter b)
	{
		// As with T_Item, subclasses are refused so that no unknown derived fields are silently
		// lost.
		if (a.GetType() != typeof(T_ItemBook))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(T_ItemBook), a.GetType());
		}
		string text = a.m_ID;
		if (text != null && text != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(text, b);
		}
		string text2 = a.m_DefaultHasFristItem;
		if (text2 != null && text2 != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			ProtoWriter.WriteString(text2, b);
		}
		string text3 = a.m_FristItem;
		if (text3 != null && text3 != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, b);
			ProtoWriter.WriteString(text3, b);
		}
		string text4 = a.m_Quality;
		if (text4 != null && text4 != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, b);
			ProtoWriter.WriteString(text4, b);
		}
		string text5 = a.m_Brother;
		if (text5 != null && text5 != "")
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, b);
			ProtoWriter.WriteString(text5, b);
		}
		string text6 = a.m_UnlockLevel;
		if (text6 != null && text6 != "")
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, b);
			ProtoWriter.WriteString(text6, b);
		}
		string text7 = a.m_BelongedHeroID;
		if (text7 != null && text7 != "")
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, b);
			ProtoWriter.WriteString(text7, b);
		}
		string text8 = a.m_IsLock;
		if (text8 != null && text8 != "")
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, b);
			ProtoWriter.WriteString(text8, b);
		}
		string text9 = a.m_NextItemBook;
		if (text9 != null && text9 != "")
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, b);
			ProtoWriter.WriteString(text9, b);
		}
		string text10 = a.m_NoItemIcon;
		if (text10 != null && text10 != "")
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, b);
			ProtoWriter.WriteString(text10, b);
		}
		string text11 = a.m_SaveID;
		if (text11 != null && text11 != "")
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, b);
			ProtoWriter.WriteString(text11, b);
		}
		string text12 = a.m_SaveType;
		if (text12 != null && text12 != "")
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, b);
			ProtoWriter.WriteString(text12, b);
		}
		string text13 = a.m_UnlockGate;
		if (text13 != null && text13 != "")
		{
			ProtoWriter.WriteFieldHeader(13, WireType.String, b);
			ProtoWriter.WriteString(text13, b);
		}
		string text14 = a.m_UnlockTip;
		if (text14 != null && text14 != "")
		{
			ProtoWriter.WriteFieldHeader(14, WireType.String, b);
			ProtoWriter.WriteString(text14, b);
		}
		// Extension data goes last, after fields 1 through 14, mirroring the T_Item writer.
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Mirrors the T_Item reader, but every known field is a single string. A repeated field number
	/// simply overwrites the earlier value, and null strings are ignored.
	/// </summary>
	private static T_ItemBook Read(T_ItemBook a, ProtoReader b)
	{
		int num;
		string text;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (a == null)
				{
					T_ItemBook t_ItemBook = new T_ItemBook();
					ProtoReader.NoteObject(t_ItemBook, b);
					a = t_ItemBook;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_ID = text;
				}
				break;
			case 2:
				if (a == null)
				{
					T_ItemBook t_ItemBook2 = new T_ItemBook();
					ProtoReader.NoteObject(t_ItemBook2, b);
					a = t_ItemBook2;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_DefaultHasFristItem = text;
				}
				break;
			case 3:
				if (a == null)
				{
					T_ItemBook t_ItemBook3 = new T_ItemBook();
					ProtoReader.NoteObject(t_ItemBook3, b);
					a = t_ItemBook3;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_FristItem = text;
				}
				break;
			case 4:
				if (a == null)
				{
					T_ItemBook t_ItemBook4 = new T_ItemBook();
					ProtoReader.NoteObject(t_ItemBook4, b);
					a = t_ItemBook4;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_Quality = text;
				}
				break;
			case 5:
				if (a == null)
				{
					T_ItemBook t_ItemBook5 = new T_ItemBook();
					ProtoReader.NoteObject(t_ItemBook5, b);
					a = t_ItemBook5;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_Brother = text;
				}
				break;
			case 6:
				if (a == null)
				{
					T_ItemBook t_ItemBook6 = new T_ItemBook();
					ProtoReader.NoteObject(t_ItemBook6, b);
					a = t_ItemBook6;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_UnlockLevel = text;
				}
				break;
			case 7:
				if (a == null)
				{
					T_ItemBook t_ItemBook7 = new T_ItemBook();
					ProtoReader.NoteObject(t_ItemBook7, b);
					a = t_ItemBook7;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_BelongedHeroID = text;
				}
				break;
			case 8:
				if (a == null)
				{
					T_ItemBook t_ItemBook8 = new T_ItemBook();
					ProtoReader.NoteObject(t_ItemBook8, b);
					a = t_ItemBook8;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_IsLock = text;
				}
				break;
			case 9:
				if (a == null)
				{
					T_ItemBook t_ItemBook9 = new T_ItemBook();
					ProtoReader.NoteObject(t_ItemBook9, b);
					a = t_ItemBook9;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_NextItemBook = text;
				}
				break;
			case 10:
				if (a == null)
				{
					T_ItemBook t_ItemBook10 = new T_ItemBook();
					ProtoReader.NoteObject(t_ItemBook10, b);
					a = t_ItemBook10;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_NoItemIcon = text;
				}
				break;
			case 11:
				if (a == null)
				{
					T_ItemBook t_ItemBook11 = new T_ItemBook();
					ProtoReader.NoteObject(t_ItemBook11, b);
					a = t_ItemBook11;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_SaveID = text;
				}
				break;
			case 12:
				if (a == null)
				{
					T_ItemBook t_ItemBook12 = new T_ItemBook();
					ProtoReader.NoteObject(t_ItemBook12, b);
					a = t_ItemBook12;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_SaveType = text;
				}
				break;
			case 13:
				if (a == null)
				{
					T_ItemBook t_ItemBook13 = new T_ItemBook();
					ProtoReader.NoteObject(t_ItemBook13, b);
					a = t_ItemBook13;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_UnlockGate = text;
				}
				break;
			case 14:
				if (a == null)
				{
					T_ItemBook t_ItemBook14 = new T_ItemBook();
					ProtoReader.NoteObject(t_ItemBook14, b);
					a = t_ItemBook14;
				}
				text = b.ReadString();
				if (text != null)
				{
					a.m_UnlockTip = text;
				}
				break;
			// Unknown field numbers, including any beyond 14, are stored as extension data. Lazy
			// creation still happens first, so the data has an object to attach to.
			default:
				if (a == null)
				{
					T_ItemBook t_ItemBook15 = new T_ItemBook();
					ProtoReader.NoteObject(t_ItemBook15, b);
					a = t_ItemBook15;
				}
				b.AppendExtensionData(a);
				break;
			}
		}
		// Returns the caller's object when one was given or created during the loop. An empty
		// message with a null argument falls through to a fresh registered instance.
		if (a != null)
		{
			return a;
		}
		T_ItemBook t_ItemBook16 = new T_ItemBook();
		ProtoReader.NoteObject(t_ItemBook16, b);
		return t_ItemBook16;
	}
}
