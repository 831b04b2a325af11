/*
 * Converts four message types (item group, languages, material set, missile) to and from the
 * protocol buffer wire format through protobuf-net's ProtoWriter and ProtoReader. Each Write emits
 * its known fields in ascending field-number order and leaves out null or empty strings and null
 * lists, then re-emits any unknown fields kept on the object. Each Read pulls field headers until
 * the reader reports zero and dispatches on the number. It creates and registers the target
 * instance the first time it needs one, or merges into the instance it was given. Fields it does
 * not recognise are kept as extension data, so a Read followed by a Write carries them through.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoMsgSerializer : TypeModel
{
	/// <summary>
	/// Writes fields 1 to 14 in order, each only when it has something to write. Repeated integer
	/// fields are written unpacked, with one header per element, and never as a single
	/// length-prefixed block.
	/// </summary>
	private static void Write(ProtoMsg.T_ItemGroup itemGroup, ProtoWriter writer)
	{
		// The type check is exact, so a subclass instance throws before any byte is written. This
		// also means fields a subclass adds can never be silently dropped.
		if (itemGroup.GetType() != typeof(ProtoMsg.T_ItemGroup))
			TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_ItemGroup), itemGroup.GetType());
		{
			string value = itemGroup.m_ID;
			// Both null and "" are skipped, so neither reaches the wire. On reading, the field is
			// then simply absent, and the target keeps whatever value it already had.
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			System.Collections.Generic.List<int> list = itemGroup.m_AdjustPar;
			if (list != null)
			{
				// Each element gets its own header. For example, [3, 5] becomes header(2,
				// Variant), 3, header(2, Variant), 5. An empty list writes nothing, just like a
				// null one, so a reader cannot tell the two apart.
				foreach (int item in list)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
		}
		{
			System.Collections.Generic.List<int> list = itemGroup.m_BaseNum;
			if (list != null)
			{
				foreach (int item in list)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
		}
		{
			System.Collections.Generic.List<string> list = itemGroup.m_ConditionPar;
			if (list != null)
			{
				// Unlike the single-string fields, list elements have no empty check here, so
				// every element gets its own length-delimited header.
				foreach (string item in list)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					ProtoWriter.WriteString(item, writer);
				}
			}
		}
		{
			System.Collections.Generic.List<int> list = itemGroup.m_ExtraNum;
			if (list != null)
			{
				foreach (int item in list)
				{
					ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
		}
		{
			string value = itemGroup.m_GroupType;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = itemGroup.m_MaxGetItemNum;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = itemGroup.m_MaxUnitDropNum;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = itemGroup.m_MinGetItemNum;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = itemGroup.m_MinUnitDropNum;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			System.Collections.Generic.List<int> list = itemGroup.m_ProAdjust;
			if (list != null)
			{
				foreach (int item in list)
				{
					ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
		}
		{
			System.Collections.Generic.List<int> list = itemGroup.m_Unit;
			if (list != null)
			{
				foreach (int item in list)
				{
					ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
		}
		{
			string value = itemGroup.m_ValidCondition;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			System.Collections.Generic.List<int> list = itemGroup.m_Weight;
			if (list != null)
			{
				foreach (int item in list)
				{
					ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
		}
		// Unknown fields captured by an earlier Read are appended after all known fields. Their
		// original position among the known fields is therefore not kept.
		ProtoWriter.AppendExtensionData(itemGroup, writer);
	}

	/// <summary>
	/// Returns the instance it was given with the fields it read merged in, or a new instance when
	/// given null. Scalar fields that appear are overwritten; list fields are appended to.
	/// </summary>
	private static ProtoMsg.T_ItemGroup Read(ProtoMsg.T_ItemGroup itemGroup, ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Any positive number is a field to handle.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				{
					// The instance is created only when the first field arrives and is registered
					// with the reader through NoteObject. Every branch repeats this step because
					// any field number can come first.
					if (itemGroup == null)
						ProtoReader.NoteObject(itemGroup = new ProtoMsg.T_ItemGroup(), reader);
					string value = reader.ReadString();
					// A null result leaves the existing value untouched. A repeated field number
					// overwrites, so the last occurrence wins.
					if (value != null)
						itemGroup.m_ID = value;
					break;
				}
			case 2:
				{
					if (itemGroup == null)
						ProtoReader.NoteObject(itemGroup = new ProtoMsg.T_ItemGroup(), reader);
					System.Collections.Generic.List<int> list = itemGroup.m_AdjustPar;
					if (list == null)
						list = new System.Collections.Generic.List<int>();
					// Both encodings of a repeated int are accepted. A String wire type means
					// packed, which is a length-prefixed block of varints. Any other wire type
					// means a single varint per header, as the Write above produces.
					if (reader.WireType == WireType.String)
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// HasSubValue stays true until the sub-item's declared length is used up.
						// A packed block of 2 bytes 03 05 adds 3 and then 5. EndSubItem must
						// follow so the reader returns to the outer message at the right position.
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
							list.Add(reader.ReadInt32());
						ProtoReader.EndSubItem(token, reader);
					}
					else
					{
						// The header for the first element has already been consumed, so the
						// do-while reads at least one value. TryReadFieldHeader consumes the next
						// header only if it has the same field number. Given header(2), 3,
						// header(2), 5, header(6), the loop adds 3 and 5 and then stops with field
						// 6 still unread for the outer loop.
						int num = reader.FieldNumber;
						do
						{
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(num));
					}
					break;
				}
			case 3:
				{
					if (itemGroup == null)
						ProtoReader.NoteObject(itemGroup = new ProtoMsg.T_ItemGroup(), reader);
					System.Collections.Generic.List<int> list = itemGroup.m_BaseNum;
					if (list == null)
						list = new System.Collections.Generic.List<int>();
					if (reader.WireType == WireType.String)
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
							list.Add(reader.ReadInt32());
						ProtoReader.EndSubItem(token, reader);
					}
					else
					{
						int num = reader.FieldNumber;
						do
						{
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(num));
					}
					break;
				}
			case 4:
				{
					if (itemGroup == null)
						ProtoReader.NoteObject(itemGroup = new ProtoMsg.T_ItemGroup(), reader);
					System.Collections.Generic.List<string> list = itemGroup.m_ConditionPar;
					if (list == null)
						list = new System.Collections.Generic.List<string>();
					// Strings cannot be packed, so this list has only the one-header-per-element
					// branch. Consecutive field 4 entries are collected in one pass the same way
					// as the unpacked ints.
					int num = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadString());
					}
					while (reader.TryReadFieldHeader(num));
					break;
				}
			case 5:
				{
					if (itemGroup == null)
						ProtoReader.NoteObject(itemGroup = new ProtoMsg.T_ItemGroup(), reader);
					System.Collections.Generic.List<int> list = itemGroup.m_ExtraNum;
					if (list == null)
						list = new System.Collections.Generic.List<int>();
					if (reader.WireType == WireType.String)
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
							list.Add(reader.ReadInt32());
						ProtoReader.EndSubItem(token, reader);
					}
					else
					{
						int num = reader.FieldNumber;
						do
						{
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(num));
					}
					break;
				}
			case 6:
				{
					if (itemGroup == null)
						ProtoReader.NoteObject(itemGroup = new ProtoMsg.T_ItemGroup(), reader);
					string value = reader.ReadString();
					if (value != null)
						itemGroup.m_GroupType = value;
					break;
				}
			case 7:
				{
					if (itemGroup == null)
						ProtoReader.NoteObject(itemGroup = new ProtoMsg.T_ItemGroup(), reader);
					string value = reader.ReadString();
					if (value != null)
						itemGroup.m_MaxGetItemNum = value;
					break;
				}
			case 8:
				{
					if (itemGroup == null)
						ProtoReader.NoteObject(itemGroup = new ProtoMsg.T_ItemGroup(), reader);
					string value = reader.ReadString();
					if (value != null)
						itemGroup.m_MaxUnitDropNum = value;
					break;
				}
			case 9:
				{
					if (itemGroup == null)
						ProtoReader.NoteObject(itemGroup = new ProtoMsg.T_ItemGroup(), reader);
					string value = reader.ReadString();
					if (value != null)
						itemGroup.m_MinGetItemNum = value;
					break;
				}
			case 10:
				{
					if (itemGroup == null)
						ProtoReader.NoteObject(itemGroup = new ProtoMsg.T_ItemGroup(), reader);
					string value = reader.ReadString();
					if (value != null)
						itemGroup.m_MinUnitDropNum = value;
					break;
				}
			case 11:
				{
					if (itemGroup == null)
						ProtoReader.NoteObject(itemGroup = new ProtoMsg.T_ItemGroup(), reader);
					System.Collections.Generic.List<int> list = itemGroup.m_ProAdjust;
					if (list == null)
						list = new System.Collections.Generic.List<int>();
					if (reader.WireType == WireType.String)
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
							list.Add(reader.ReadInt32());
						ProtoReader.EndSubItem(token, reader);
					}
					else
					{
						int num = reader.FieldNumber;
						do
						{
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(num));
					}
					break;
				}
			case 12:
				{
					if (itemGroup == null)
						ProtoReader.NoteObject(itemGroup = new ProtoMsg.T_ItemGroup(), reader);
					System.Collections.Generic.List<int> list = itemGroup.m_Unit;
					if (list == null)
						list = new System.Collections.Generic.List<int>();
					if (reader.WireType == WireType.String)
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
							list.Add(reader.ReadInt32());
						ProtoReader.EndSubItem(token, reader);
					}
					else
					{
						int num = reader.FieldNumber;
						do
						{
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(num));
					}
					break;
				}
			case 13:
				{
					if (itemGroup == null)
						ProtoReader.NoteObject(itemGroup = new ProtoMsg.T_ItemGroup(), reader);
					string value = reader.ReadString();
					if (value != null)
						itemGroup.m_ValidCondition = value;
					break;
				}
			case 14:
				{
					if (itemGroup == null)
						ProtoReader.NoteObject(itemGroup = new ProtoMsg.T_ItemGroup(), reader);
					System.Collections.Generic.List<int> list = itemGroup.m_Weight;
					if (list == null)
						list = new System.Collections.Generic.List<int>();
					if (reader.WireType == WireType.String)
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
							list.Add(reader.ReadInt32());
						ProtoReader.EndSubItem(token, reader);
					}
					else
					{
						int num = reader.FieldNumber;
						do
						{
							list.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(num));
					}
					break;
				}
			// Unrecognised field numbers are stored on the instance rather than skipped, which
			// lets Write reproduce them later.
			default:
				{
					if (itemGroup == null)
						ProtoReader.NoteObject(itemGroup = new ProtoMsg.T_ItemGroup(), reader);
					reader.AppendExtensionData(itemGroup);
					break;
				}
			}
		}
		// An empty message, or one with no fields at all, still yields a registered instance and
		// never null.
		if (itemGroup == null)
			ProtoReader.NoteObject(itemGroup = new ProtoMsg.T_ItemGroup(), reader);
		return itemGroup;
	}

	/// <summary>
	/// Writes up to nine string fields, numbered 1 to 9, in order. Null or empty strings are left
	/// out, and stored unknown fields are appended last.
	/// </summary>
	private static void Write(ProtoMsg.T_Languages languages, ProtoWriter writer)
	{
		if (languages.GetType() != typeof(ProtoMsg.T_Languages))
			TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_Languages), languages.GetType());
		{
			string value = languages.m_ID;
			// Leaving out "" means a value that is empty for one language and one that is missing
			// produce identical bytes.
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = languages.m_De;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = languages.m_En;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = languages.m_Fr;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = languages.m_Ja;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = languages.m_Ko;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = languages.m_Pt;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = languages.m_ZhHans;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = languages.m_ZhHant;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		ProtoWriter.AppendExtensionData(languages, writer);
	}

	/// <summary>
	/// Every known field is a single string, so each case just reads and assigns. A later duplicate
	/// of the same field number replaces the earlier value.
	/// </summary>
	private static ProtoMsg.T_Languages Read(ProtoMsg.T_Languages languages, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				{
					if (languages == null)
						ProtoReader.NoteObject(languages = new ProtoMsg.T_Languages(), reader);
					string value = reader.ReadString();
					if (value != null)
						languages.m_ID = value;
					break;
				}
			case 2:
				{
					if (languages == null)
						ProtoReader.NoteObject(languages = new ProtoMsg.T_Languages(), reader);
					string value = reader.ReadString();
					if (value != null)
						languages.m_De = value;
					break;
				}
			case 3:
				{
					if (languages == null)
						ProtoReader.NoteObject(languages = new ProtoMsg.T_Languages(), reader);
					string value = reader.ReadString();
					if (value != null)
						languages.m_En = value;
					break;
				}
			case 4:
				{
					if (languages == null)
						ProtoReader.NoteObject(languages = new ProtoMsg.T_Languages(), reader);
					string value = reader.ReadString();
					if (value != null)
						languages.m_Fr = value;
					break;
				}
			case 5:
				{
					if (languages == null)
						ProtoReader.NoteObject(languages = new ProtoMsg.T_Languages(), reader);
					string value = reader.ReadString();
					if (value != null)
						languages.m_Ja = value;
					break;
				}
			case 6:
				{
					if (languages == null)
						ProtoReader.NoteObject(languages = new ProtoMsg.T_Languages(), reader);
					string value = reader.ReadString();
					if (value != null)
						languages.m_Ko = value;
					break;
				}
			case 7:
				{
					if (languages == null)
						ProtoReader.NoteObject(languages = new ProtoMsg.T_Languages(), reader);
					string value = reader.ReadString();
					if (value != null)
						languages.m_Pt = value;
					break;
				}
			case 8:
				{
					if (languages == null)
						ProtoReader.NoteObject(languages = new ProtoMsg.T_Languages(), reader);
					string value = reader.ReadString();
					if (value != null)
						languages.m_ZhHans = value;
					break;
				}
			case 9:
				{
					if (languages == null)
						ProtoReader.NoteObject(languages = new ProtoMsg.T_Languages(), reader);
					string value = reader.ReadString();
					if (value != null)
						languages.m_ZhHant = value;
					break;
				}
			default:
				{
					if (languages == null)
						ProtoReader.NoteObject(languages = new ProtoMsg.T_Languages(), reader);
					// Any field above 9, or any other unknown number, goes to extension data, so
					// the set of string fields can grow without this reader losing data.
					reader.AppendExtensionData(languages);
					break;
				}
			}
		}
		// This guarantees a non-null result even when the stream holds no fields for this message.
		if (languages == null)
			ProtoReader.NoteObject(languages = new ProtoMsg.T_Languages(), reader);
		return languages;
	}

	/// <summary>
	/// Writes two string fields, 1 and 2, following the same skip-empty rule, then the stored
	/// unknown fields.
	/// </summary>
	private static void Write(ProtoMsg.T_MaterialSet materialSet, ProtoWriter writer)
	{
		if (materialSet.GetType() != typeof(ProtoMsg.T_MaterialSet))
			TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_MaterialSet), materialSet.GetType());
		{
			string value = materialSet.m_MaterialSetID;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = materialSet.m_Material;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		ProtoWriter.AppendExtensionData(materialSet, writer);
	}

	/// <summary>
	/// Merges fields 1 and 2 into the given instance or into a new one, and keeps all other field
	/// numbers as extension data.
	/// </summary>
	private static ProtoMsg.T_MaterialSet Read(ProtoMsg.T_MaterialSet materialSet, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
				{
					if (materialSet == null)
						ProtoReader.NoteObject(materialSet = new ProtoMsg.T_MaterialSet(), reader);
					string value = reader.ReadString();
					if (value != null)
						materialSet.m_MaterialSetID = value;
					break;
				}
			case 2:
				{
					if (materialSet == null)
						ProtoReader.NoteObject(materialSet = new ProtoMsg.T_MaterialSet(), reader);
					string value = reader.ReadString();
					if (value != null)
						materialSet.m_Material = value;
					break;
				}
			default:
				{
					if (materialSet == null)
						ProtoReader.NoteObject(materialSet = new ProtoMsg.T_MaterialSet(), reader);
					reader.AppendExtensionData(materialSet);
					break;
				}
			}
		}
		if (materialSet == null)
			ProtoReader.NoteObject(materialSet = new ProtoMsg.T_MaterialSet(), reader);
		return materialSet;
	}

	/// <summary>
	/// Writes fields 1 to 10 in order. All of them are strings except field 6, which is a repeated
	/// float, and stored unknown fields come last.
	/// </summary>
	private static void Write(ProtoMsg.T_Missile missile, ProtoWriter writer)
	{
		if (missile.GetType() != typeof(ProtoMsg.T_Missile))
			TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_Missile), missile.GetType());
		{
			string value = missile.m_ID;
			// As in the other writers, a null or empty string leaves the field out entirely.
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = missile.m_AnimationEffect;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = missile.m_DirectionMode;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = missile.m_IsReboundShot;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = missile.m_MovePath;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			System.Collections.Generic.List<float> list = missile.m_Param;
			if (list != null)
			{
				foreach (float item in list)
				{
					// Each float is written unpacked with its own header and a fixed 4-byte
					// little-endian body. A list of three floats therefore takes three headers and
					// 12 value bytes, and an empty or null list writes nothing.
					ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
					ProtoWriter.WriteSingle(item, writer);
				}
			}
		}
		{
			string value = missile.m_Penetrate;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = missile.m_Radius;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = missile.m_ReboundBehavior;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		{
			string value = missile.m_ReboundCount;
			if (value != null && value != "")
			{
				ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
				ProtoWriter.WriteString(value, writer);
			}
		}
		// Appending extension data last keeps any unknown fields read earlier into this missile in
		// the output.
		ProtoWriter.AppendExtensionData(missile, writer);
	}
}
