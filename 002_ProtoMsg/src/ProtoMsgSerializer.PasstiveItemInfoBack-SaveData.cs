/*
 * Converts several message types to and from the protobuf wire format by hand through
 * protobuf-net's ProtoWriter and ProtoReader. Each Write method first rejects any runtime subtype
 * of the exact declared type. It then emits fields in ascending field-number order and skips
 * values equal to the default: null or empty strings, zero ints and null nested objects. Nested
 * messages and list elements go out as length-delimited sub-items that call the matching Write
 * overload, and any retained unknown fields are appended last. Each Read method loops over field
 * headers and creates its object lazily on the first header, registering it with NoteObject.
 * Unknown field numbers are kept as extension data, and an empty input still yields a new empty
 * object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoMsg;

public sealed partial class ProtoMsgSerializer : TypeModel
{
	/// <summary>
	/// Emits field 1 once per list element rather than as one packed block, so a list of three
	/// items produces three separate length-delimited entries with the same header. A null list and
	/// an empty list both write nothing, so a reader cannot tell them apart.
	/// </summary>
	private static void Write(PasstiveItemInfoBack_ obj, ProtoWriter writer)
	{
		// The exact-type comparison makes a derived class fail here instead of being written with
		// only the base fields.
		if (obj.GetType() != typeof(PasstiveItemInfoBack_))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PasstiveItemInfoBack_), obj.GetType());
		}
		List<ItemInfo_> passtiveItemInfoList = obj.PasstiveItemInfoList;
		if (passtiveItemInfoList != null)
		{
			List<ItemInfo_>.Enumerator enumerator = passtiveItemInfoList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				ItemInfo_ current = enumerator.Current;
				// WireType.String is the length-delimited wire type, which protobuf uses for
				// embedded messages as well as text.
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// StartSubItem and EndSubItem must stay paired around the nested Write so the
				// writer can fill in the element's byte length. Dropping EndSubItem would leave
				// the length prefix unresolved.
				SubItemToken token = ProtoWriter.StartSubItem(current, writer);
				Write(current, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Re-emits fields that an earlier Read stored because it did not recognise them, so a
		// read-then-write round trip keeps them.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// When obj is null the instance is created only once a header is seen, or at the end if none
	/// is. When obj is supplied, fields in the stream are merged into it and absent fields keep
	/// their current values.
	/// </summary>
	private static PasstiveItemInfoBack_ Read(PasstiveItemInfoBack_ obj, ProtoReader reader)
	{
		int value;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop.
		while ((value = reader.ReadFieldHeader()) > 0)
		{
			// Any field number other than 1 is unknown to this message and is preserved rather
			// than skipped.
			if (value != 1)
			{
				if (obj == null)
				{
					PasstiveItemInfoBack_ passtiveItemInfoBack_ = new PasstiveItemInfoBack_();
					// NoteObject registers the new instance with the reader, and it happens before
					// any nested data is read into it.
					ProtoReader.NoteObject(passtiveItemInfoBack_, reader);
					obj = passtiveItemInfoBack_;
				}
				reader.AppendExtensionData(obj);
				continue;
			}
			if (obj == null)
			{
				PasstiveItemInfoBack_ passtiveItemInfoBack_2 = new PasstiveItemInfoBack_();
				ProtoReader.NoteObject(passtiveItemInfoBack_2, reader);
				obj = passtiveItemInfoBack_2;
			}
			List<ItemInfo_> list = obj.PasstiveItemInfoList;
			if (list == null)
			{
				list = new List<ItemInfo_>();
			}
			// Keeping the current field number lets the do/while consume a run of consecutive
			// field-1 entries in one pass. TryReadFieldHeader only advances when the next header
			// matches that number; otherwise it leaves the header for the outer loop.
			int fieldNumber = reader.FieldNumber;
			do
			{
				List<ItemInfo_> list2 = list;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				// Passing null makes each element a fresh ItemInfo_ instead of merging into an
				// earlier one.
				ItemInfo_ item = Read((ItemInfo_)null, reader);
				ProtoReader.EndSubItem(token, reader);
				list2.Add(item);
			}
			while (reader.TryReadFieldHeader(fieldNumber));
		}
		// An empty payload reaches this point with obj still null, so the caller gets a
		// default-valued object rather than null.
		if (obj == null)
		{
			PasstiveItemInfoBack_ passtiveItemInfoBack_3 = new PasstiveItemInfoBack_();
			ProtoReader.NoteObject(passtiveItemInfoBack_3, reader);
			obj = passtiveItemInfoBack_3;
		}
		return obj;
	}

	/// <summary>
	/// Only non-zero ints are written. A value of 0 is indistinguishable on the wire from an absent
	/// field and reads back as whatever the target object already holds. Negative values such as -1
	/// are written as ten-byte varints by WriteInt32.
	/// </summary>
	private static void Write(PlayerData_ obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PlayerData_))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerData_), obj.GetType());
		}
		string user_id = obj.user_id;
		// Both null and the empty string are treated as "not set" and omitted, so an empty user_id
		// does not survive a round trip as distinct from null.
		if (user_id != null && user_id != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(user_id, writer);
		}
		int gateTotalStar = obj.GateTotalStar;
		if (gateTotalStar != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(gateTotalStar, writer);
		}
		int player_Gold = obj.Player_Gold;
		if (player_Gold != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(player_Gold, writer);
		}
		int player_HC = obj.Player_HC;
		if (player_HC != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(player_HC, writer);
		}
		int player_Strength = obj.Player_Strength;
		if (player_Strength != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(player_Strength, writer);
		}
		int player_StrengthSeconds = obj.Player_StrengthSeconds;
		if (player_StrengthSeconds != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(player_StrengthSeconds, writer);
		}
		int player_IsRmb = obj.Player_IsRmb;
		if (player_IsRmb != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(player_IsRmb, writer);
		}
		int player_TeachType = obj.Player_TeachType;
		if (player_TeachType != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(player_TeachType, writer);
		}
		int player_SelectTempId = obj.Player_SelectTempId;
		if (player_SelectTempId != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(player_SelectTempId, writer);
		}
		int player_FirstRechargeRMB = obj.Player_FirstRechargeRMB;
		if (player_FirstRechargeRMB != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(player_FirstRechargeRMB, writer);
		}
		int player_AlreadyRechargeRMB = obj.Player_AlreadyRechargeRMB;
		if (player_AlreadyRechargeRMB != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
			ProtoWriter.WriteInt32(player_AlreadyRechargeRMB, writer);
		}
		int player_ResurrectionFreeCD = obj.Player_ResurrectionFreeCD;
		if (player_ResurrectionFreeCD != 0)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
			ProtoWriter.WriteInt32(player_ResurrectionFreeCD, writer);
		}
		int player_LastResurrctionCDUpdateTime = obj.Player_LastResurrctionCDUpdateTime;
		if (player_LastResurrctionCDUpdateTime != 0)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteInt32(player_LastResurrctionCDUpdateTime, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// If a field number appears twice in the stream, the later value overwrites the earlier one,
	/// so fields 3 then 3 again with values 5 and 9 leave Player_Gold at 9. Field numbers 1 through
	/// 13 map one-to-one to the fields that Write(PlayerData_) emits.
	/// </summary>
	private static PlayerData_ Read(PlayerData_ obj, ProtoReader reader)
	{
		int value;
		while ((value = reader.ReadFieldHeader()) > 0)
		{
			switch (value)
			{
			case 1:
				if (obj == null)
				{
					PlayerData_ playerData_ = new PlayerData_();
					ProtoReader.NoteObject(playerData_, reader);
					obj = playerData_;
				}
				string userId = reader.ReadString();
				// The null check keeps any existing user_id when the reader yields no string.
				if (userId != null)
				{
					obj.user_id = userId;
				}
				break;
			case 2:
				if (obj == null)
				{
					PlayerData_ playerData_2 = new PlayerData_();
					ProtoReader.NoteObject(playerData_2, reader);
					obj = playerData_2;
				}
				obj.GateTotalStar = reader.ReadInt32();
				break;
			case 3:
				if (obj == null)
				{
					PlayerData_ playerData_3 = new PlayerData_();
					ProtoReader.NoteObject(playerData_3, reader);
					obj = playerData_3;
				}
				obj.Player_Gold = reader.ReadInt32();
				break;
			case 4:
				if (obj == null)
				{
					PlayerData_ playerData_4 = new PlayerData_();
					ProtoReader.NoteObject(playerData_4, reader);
					obj = playerData_4;
				}
				obj.Player_HC = reader.ReadInt32();
				break;
			case 5:
				if (obj == null)
				{
					PlayerData_ playerData_5 = new PlayerData_();
					ProtoReader.NoteObject(playerData_5, reader);
					obj = playerData_5;
				}
				obj.Player_Strength = reader.ReadInt32();
				break;
			case 6:
				if (obj == null)
				{
					PlayerData_ playerData_6 = new PlayerData_();
					ProtoReader.NoteObject(playerData_6, reader);
					obj = playerData_6;
				}
				obj.Player_StrengthSeconds = reader.ReadInt32();
				break;
			case 7:
				if (obj == null)
				{
					PlayerData_ playerData_7 = new PlayerData_();
					ProtoReader.NoteObject(playerData_7, reader);
					obj = playerData_7;
				}
				obj.Player_IsRmb = reader.ReadInt32();
				break;
			case 8:
				if (obj == null)
				{
					PlayerData_ playerData_8 = new PlayerData_();
					ProtoReader.NoteObject(playerData_8, reader);
					obj = playerData_8;
				}
				obj.Player_TeachType = reader.ReadInt32();
				break;
			case 9:
				if (obj == null)
				{
					PlayerData_ playerData_9 = new PlayerData_();
					ProtoReader.NoteObject(playerData_9, reader);
					obj = playerData_9;
				}
				obj.Player_SelectTempId = reader.ReadInt32();
				break;
			case 10:
				if (obj == null)
				{
					PlayerData_ playerData_10 = new PlayerData_();
					ProtoReader.NoteObject(playerData_10, reader);
					obj = playerData_10;
				}
				obj.Player_FirstRechargeRMB = reader.ReadInt32();
				break;
			case 11:
				if (obj == null)
				{
					PlayerData_ playerData_11 = new PlayerData_();
					ProtoReader.NoteObject(playerData_11, reader);
					obj = playerData_11;
				}
				obj.Player_AlreadyRechargeRMB = reader.ReadInt32();
				break;
			case 12:
				if (obj == null)
				{
					PlayerData_ playerData_12 = new PlayerData_();
					ProtoReader.NoteObject(playerData_12, reader);
					obj = playerData_12;
				}
				obj.Player_ResurrectionFreeCD = reader.ReadInt32();
				break;
			case 13:
				if (obj == null)
				{
					PlayerData_ playerData_13 = new PlayerData_();
					ProtoReader.NoteObject(playerData_13, reader);
					obj = playerData_13;
				}
				obj.Player_LastResurrctionCDUpdateTime = reader.ReadInt32();
				break;
			// Field numbers above 13, or any other number not listed, are kept as extension data
			// so Write(PlayerData_) can emit them again.
			default:
				if (obj == null)
				{
					PlayerData_ playerData_14 = new PlayerData_();
					ProtoReader.NoteObject(playerData_14, reader);
					obj = playerData_14;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if (obj == null)
		{
			PlayerData_ playerData_15 = new PlayerData_();
			ProtoReader.NoteObject(playerData_15, reader);
			obj = playerData_15;
		}
		return obj;
	}

	/// <summary>
	/// PlayerData is the only known field. When it is null nothing but extension data is written,
	/// and a later Read leaves PlayerData unassigned.
	/// </summary>
	private static void Write(PlayerDataBack_ obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(PlayerDataBack_))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerDataBack_), obj.GetType());
		}
		PlayerData_ playerData = obj.PlayerData;
		if (playerData != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(playerData, writer);
			Write(playerData, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Each field-1 entry is read into the instance already held in obj.PlayerData. A stream with
	/// field 1 twice therefore merges both nested messages into one PlayerData_ rather than keeping
	/// only the second.
	/// </summary>
	private static PlayerDataBack_ Read(PlayerDataBack_ obj, ProtoReader reader)
	{
		int value;
		while ((value = reader.ReadFieldHeader()) > 0)
		{
			if (value != 1)
			{
				if (obj == null)
				{
					PlayerDataBack_ playerDataBack_ = new PlayerDataBack_();
					ProtoReader.NoteObject(playerDataBack_, reader);
					obj = playerDataBack_;
				}
				reader.AppendExtensionData(obj);
				continue;
			}
			if (obj == null)
			{
				PlayerDataBack_ playerDataBack_2 = new PlayerDataBack_();
				ProtoReader.NoteObject(playerDataBack_2, reader);
				obj = playerDataBack_2;
			}
			PlayerData_ playerData = obj.PlayerData;
			// StartSubItem reads the length prefix and limits the nested Read to that many bytes.
			// EndSubItem then checks that the nested read stopped exactly at that boundary.
			SubItemToken token = ProtoReader.StartSubItem(reader);
			PlayerData_ playerData2 = Read(playerData, reader);
			ProtoReader.EndSubItem(token, reader);
			PlayerData_ playerData_ = playerData2;
			// Read(PlayerData_, reader) returns a new object whenever it is given null, so this
			// assignment replaces PlayerData only when a nested object was produced.
			if (playerData_ != null)
			{
				obj.PlayerData = playerData_;
			}
		}
		if (obj == null)
		{
			PlayerDataBack_ playerDataBack_3 = new PlayerDataBack_();
			ProtoReader.NoteObject(playerDataBack_3, reader);
			obj = playerDataBack_3;
		}
		return obj;
	}

	/// <summary>
	/// Same layout as PlayerDataBack_: one optional nested message in field 1, written as a
	/// length-delimited sub-item.
	/// </summary>
	private static void Write(RandomReadyItemBack_ obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(RandomReadyItemBack_))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(RandomReadyItemBack_), obj.GetType());
		}
		ItemInfo_ randomReadyItem = obj.RandomReadyItem;
		if (randomReadyItem != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(randomReadyItem, writer);
			Write(randomReadyItem, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Repeated field-1 entries merge into the existing RandomReadyItem, as in
	/// Read(PlayerDataBack_).
	/// </summary>
	private static RandomReadyItemBack_ Read(RandomReadyItemBack_ obj, ProtoReader reader)
	{
		int value;
		while ((value = reader.ReadFieldHeader()) > 0)
		{
			if (value != 1)
			{
				if (obj == null)
				{
					RandomReadyItemBack_ randomReadyItemBack_ = new RandomReadyItemBack_();
					ProtoReader.NoteObject(randomReadyItemBack_, reader);
					obj = randomReadyItemBack_;
				}
				reader.AppendExtensionData(obj);
				continue;
			}
			if (obj == null)
			{
				RandomReadyItemBack_ randomReadyItemBack_2 = new RandomReadyItemBack_();
				ProtoReader.NoteObject(randomReadyItemBack_2, reader);
				obj = randomReadyItemBack_2;
			}
			ItemInfo_ randomReadyItem = obj.RandomReadyItem;
			SubItemToken token = ProtoReader.StartSubItem(reader);
			ItemInfo_ itemInfo_ = Read(randomReadyItem, reader);
			ProtoReader.EndSubItem(token, reader);
			ItemInfo_ randomReadyItem2 = itemInfo_;
			if (randomReadyItem2 != null)
			{
				obj.RandomReadyItem = randomReadyItem2;
			}
		}
		if (obj == null)
		{
			RandomReadyItemBack_ randomReadyItemBack_3 = new RandomReadyItemBack_();
			ProtoReader.NoteObject(randomReadyItemBack_3, reader);
			obj = randomReadyItemBack_3;
		}
		return obj;
	}

	/// <summary>
	/// resultCode is omitted when it is 0 and msg when it is null or empty, so a Result with both
	/// at their defaults writes only extension data.
	/// </summary>
	private static void Write(Result obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(Result))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(Result), obj.GetType());
		}
		int resultCode = obj.resultCode;
		if (resultCode != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultCode, writer);
		}
		string msg = obj.msg;
		if (msg != null && msg != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(msg, writer);
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// The nested ifs route field 1 to resultCode, field 2 to msg and every other number to
	/// extension data, which matches a three-way switch.
	/// </summary>
	private static Result Read(Result obj, ProtoReader reader)
	{
		int value;
		while ((value = reader.ReadFieldHeader()) > 0)
		{
			if (value != 1)
			{
				if (value != 2)
				{
					if (obj == null)
					{
						Result result = new Result();
						ProtoReader.NoteObject(result, reader);
						obj = result;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						Result result2 = new Result();
						ProtoReader.NoteObject(result2, reader);
						obj = result2;
					}
					// A null string from the reader leaves an existing msg untouched.
					string msg = reader.ReadString();
					if (msg != null)
					{
						obj.msg = msg;
					}
				}
			}
			else
			{
				if (obj == null)
				{
					Result result3 = new Result();
					ProtoReader.NoteObject(result3, reader);
					obj = result3;
				}
				obj.resultCode = reader.ReadInt32();
			}
		}
		if (obj == null)
		{
			Result result4 = new Result();
			ProtoReader.NoteObject(result4, reader);
			obj = result4;
		}
		return obj;
	}

	/// <summary>
	/// Every known field except Characters is a string, including values such as Player_Gold that
	/// Write(PlayerData_) writes as Int32. Each string is omitted when null or empty. Fields go out
	/// in order 1 to 27, with the repeated Characters list at 25 between the string fields 24 and
	/// 26.
	/// </summary>
	private static void Write(SaveData_ obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(SaveData_))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SaveData_), obj.GetType());
		}
		string user_id = obj.user_id;
		if (user_id != null && user_id != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(user_id, writer);
		}
		string data_Versions = obj.Data_Versions;
		if (data_Versions != null && data_Versions != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(data_Versions, writer);
		}
		string player_GateAppraise = obj.Player_GateAppraise;
		if (player_GateAppraise != null && player_GateAppraise != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(player_GateAppraise, writer);
		}
		string player_GateStar = obj.Player_GateStar;
		if (player_GateStar != null && player_GateStar != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(player_GateStar, writer);
		}
		string player_GateProgress = obj.Player_GateProgress;
		if (player_GateProgress != null && player_GateProgress != "")
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(player_GateProgress, writer);
		}
		string player_GateTotalStar = obj.Player_GateTotalStar;
		if (player_GateTotalStar != null && player_GateTotalStar != "")
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(player_GateTotalStar, writer);
		}
		string player_SepcialGate = obj.Player_SepcialGate;
		if (player_SepcialGate != null && player_SepcialGate != "")
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			ProtoWriter.WriteString(player_SepcialGate, writer);
		}
		string player_RandomReadyItem = obj.Player_RandomReadyItem;
		if (player_RandomReadyItem != null && player_RandomReadyItem != "")
		{
			ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
			ProtoWriter.WriteString(player_RandomReadyItem, writer);
		}
		string player_FixedReadyItem = obj.Player_FixedReadyItem;
		if (player_FixedReadyItem != null && player_FixedReadyItem != "")
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			ProtoWriter.WriteString(player_FixedReadyItem, writer);
		}
		string player_GateStarInfo = obj.Player_GateStarInfo;
		if (player_GateStarInfo != null && player_GateStarInfo != "")
		{
			ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
			ProtoWriter.WriteString(player_GateStarInfo, writer);
		}
		string player_Gold = obj.Player_Gold;
		if (player_Gold != null && player_Gold != "")
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
			ProtoWriter.WriteString(player_Gold, writer);
		}
		string player_HC = obj.Player_HC;
		if (player_HC != null && player_HC != "")
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
			ProtoWriter.WriteString(player_HC, writer);
		}
		string player_Strength = obj.Player_Strength;
		if (player_Strength != null && player_Strength != "")
		{
			ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
			ProtoWriter.WriteString(player_Strength, writer);
		}
		string player_StrengthSeconds = obj.Player_StrengthSeconds;
		if (player_StrengthSeconds != null && player_StrengthSeconds != "")
		{
			ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
			ProtoWriter.WriteString(player_StrengthSeconds, writer);
		}
		string player_IsRmb = obj.Player_IsRmb;
		if (player_IsRmb != null && player_IsRmb != "")
		{
			ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
			ProtoWriter.WriteString(player_IsRmb, writer);
		}
		string player_ShopItemCD = obj.Player_ShopItemCD;
		if (player_ShopItemCD != null && player_ShopItemCD != "")
		{
			ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
			ProtoWriter.WriteString(player_ShopItemCD, writer);
		}
		string player_ResurrectionFreeCD = obj.Player_ResurrectionFreeCD;
		if (player_ResurrectionFreeCD != null && player_ResurrectionFreeCD != "")
		{
			ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
			ProtoWriter.WriteString(player_ResurrectionFreeCD, writer);
		}
		string player_TeachType = obj.Player_TeachType;
		if (player_TeachType != null && player_TeachType != "")
		{
			ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
			ProtoWriter.WriteString(player_TeachType, writer);
		}
		string player_SelectTempId = obj.Player_SelectTempId;
		if (player_SelectTempId != null && player_SelectTempId != "")
		{
			ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
			ProtoWriter.WriteString(player_SelectTempId, writer);
		}
		string player_FirstRechargeRMB = obj.Player_FirstRechargeRMB;
		if (player_FirstRechargeRMB != null && player_FirstRechargeRMB != "")
		{
			ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
			ProtoWriter.WriteString(player_FirstRechargeRMB, writer);
		}
		string player_AlreadyRechargeRMB = obj.Player_AlreadyRechargeRMB;
		if (player_AlreadyRechargeRMB != null && player_AlreadyRechargeRMB != "")
		{
			ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
			ProtoWriter.WriteString(player_AlreadyRechargeRMB, writer);
		}
		string player_MaterialItem = obj.Player_MaterialItem;
		if (player_MaterialItem != null && player_MaterialItem != "")
		{
			ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
			ProtoWriter.WriteString(player_MaterialItem, writer);
		}
		string player_NormalItem = obj.Player_NormalItem;
		if (player_NormalItem != null && player_NormalItem != "")
		{
			ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
			ProtoWriter.WriteString(player_NormalItem, writer);
		}
		string player_PasstiveItem = obj.Player_PasstiveItem;
		if (player_PasstiveItem != null && player_PasstiveItem != "")
		{
			ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
			ProtoWriter.WriteString(player_PasstiveItem, writer);
		}
		// Each character becomes its own field-25 entry with a length prefix, so two characters
		// produce two field-25 entries.
		List<CharacterAttribute_> characters = obj.Characters;
		if (characters != null)
		{
			List<CharacterAttribute_>.Enumerator enumerator = characters.GetEnumerator();
			while (enumerator.MoveNext())
			{
				CharacterAttribute_ current = enumerator.Current;
				ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
				// The token from StartSubItem must be passed to EndSubItem after the nested write
				// so this element's length is recorded.
				SubItemToken token = ProtoWriter.StartSubItem(current, writer);
				Write(current, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Fields 26 and 27 follow the Characters entries, so on the wire they come after every
		// field-25 element even though they are plain strings.
		string player_AlreadyBuyGift = obj.Player_AlreadyBuyGift;
		if (player_AlreadyBuyGift != null && player_AlreadyBuyGift != "")
		{
			ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
			ProtoWriter.WriteString(player_AlreadyBuyGift, writer);
		}
		string player_AlreadyGetGift = obj.Player_AlreadyGetGift;
		if (player_AlreadyGetGift != null && player_AlreadyGetGift != "")
		{
			ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
			ProtoWriter.WriteString(player_AlreadyGetGift, writer);
		}
		// Unknown fields kept from an earlier read are appended after field 27, after all known
		// fields.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
}
