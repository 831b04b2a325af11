/*
 * Decodes a protobuf stream into a Data_All object in which each field number from 1 to 67 carries
 * the records of one table type. One loop reads field headers. Each known number picks a branch
 * that creates the root object if there is none yet, fetches that table's list, and reads a run of
 * length-prefixed records. Each record is read through this partial class's Read overload for its
 * type, bracketed by StartSubItem and EndSubItem. Consecutive records with the same field number
 * are taken in an inner loop through TryReadFieldHeader, unknown field numbers are kept as
 * extension data, and input with no fields still yields a new empty root.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoMsg;
using System.Collections.Generic;

public sealed partial class ProtoMsgSerializer : TypeModel
{
	/// <summary>
	/// Reads the fields of one Data_All message from the reader's current position until
	/// ReadFieldHeader reports no more fields by returning 0, which happens at the end of the
	/// stream or of the enclosing sub-item. A non-null data_All is filled in place, and records are
	/// appended to lists it already holds. With null, the instance is created when the first field
	/// arrives. Callers must use the return value, because reassigning the parameter is only
	/// visible inside this method.
	/// </summary>
	private static Data_All Read(Data_All data_All, ProtoReader data_Reader)
	{
		// Holds the current field number. The assignment inside the loop condition both reads the
		// next header and tests it, so every branch starts with that header already consumed.
		int num;
		// A result of 0 ends decoding. The numbers 1 to 67 each select one table, and any other
		// positive number falls through to the extension branch at the end of the chain.
		while ((num = data_Reader.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				// The root object is built only when a field actually arrives. NoteObject
				// registers it with the reader at once, before any child record is read, so
				// reference-tracked data read later can resolve to it. The same block opens every
				// branch, so whichever table comes first creates the root.
				if (data_All == null)
				{
					Data_All data_All2 = new Data_All();
					ProtoReader.NoteObject(data_All2, data_Reader);
					data_All = data_All2;
				}
				// Field 1 holds T_AI records. When table_Ai already has a list, records are
				// appended after its existing entries; when it is null, a new local list is made
				// here.
				List<T_AI> list = data_All.table_Ai;
				if (list == null)
				{
					list = new List<T_AI>();
				}
				// Caches the number of the header just read (1 here) so the inner loop can ask for
				// exactly that number again.
				int fieldNumber = data_Reader.FieldNumber;
				// This is a do-while because the outer loop has already consumed the first header,
				// so at least one record is read. Example: for fields 1,1,1,2 this loop reads
				// three T_AI records. TryReadFieldHeader(1) then sees 2 and returns false without
				// consuming it, so the outer ReadFieldHeader returns 2.
				do
				{
					List<T_AI> list2 = list;
					// StartSubItem reads the length prefix, limits the reader to that record, and
					// returns a token that EndSubItem needs to restore the outer limit. The two
					// calls must pair up, or later fields would be read at the wrong position.
					SubItemToken token = ProtoReader.StartSubItem(data_Reader);
					// Passing null makes the T_AI overload build a fresh record instead of merging
					// into an existing one.
					T_AI item = Read((T_AI)null, data_Reader);
					// Restores the outer message's limit recorded in the token, so the next header
					// is read from the Data_All level again.
					ProtoReader.EndSubItem(token, data_Reader);
					// The record is added only after its sub-item closes, so an exception while
					// reading it keeps it out of the list.
					list2.Add(item);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber));
			}
			else if (num == 2)
			{
				// This root-creation block runs at most once per call: after any branch has
				// created data_All, every later null test in the loop is false.
				if (data_All == null)
				{
					Data_All data_All3 = new Data_All();
					ProtoReader.NoteObject(data_All3, data_Reader);
					data_All = data_All3;
				}
				// Field 2 holds T_AIData records for table_AiData. Only the field number, the list
				// and the Read overload differ from the field 1 branch.
				List<T_AIData> list3 = data_All.table_AiData;
				if (list3 == null)
				{
					list3 = new List<T_AIData>();
				}
				// Example: if fields arrive as 2,1,2, the two field-2 records are not adjacent, so
				// this branch runs twice, each time fetching table_AiData again and reading a run
				// of one.
				int fieldNumber2 = data_Reader.FieldNumber;
				do
				{
					List<T_AIData> list4 = list3;
					SubItemToken token2 = ProtoReader.StartSubItem(data_Reader);
					T_AIData item2 = Read((T_AIData)null, data_Reader);
					ProtoReader.EndSubItem(token2, data_Reader);
					list4.Add(item2);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber2));
			}
			else if (num == 3)
			{
				if (data_All == null)
				{
					Data_All data_All4 = new Data_All();
					ProtoReader.NoteObject(data_All4, data_Reader);
					data_All = data_All4;
				}
				// Field 3 reads T_AnimationEffect records into table_AnimationEffect and keeps
				// them in the order they appear on the wire.
				List<T_AnimationEffect> list5 = data_All.table_AnimationEffect;
				if (list5 == null)
				{
					list5 = new List<T_AnimationEffect>();
				}
				int fieldNumber3 = data_Reader.FieldNumber;
				do
				{
					List<T_AnimationEffect> list6 = list5;
					SubItemToken token3 = ProtoReader.StartSubItem(data_Reader);
					T_AnimationEffect item3 = Read((T_AnimationEffect)null, data_Reader);
					ProtoReader.EndSubItem(token3, data_Reader);
					list6.Add(item3);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber3));
			}
			else if (num == 4)
			{
				if (data_All == null)
				{
					Data_All data_All5 = new Data_All();
					ProtoReader.NoteObject(data_All5, data_Reader);
					data_All = data_All5;
				}
				// Field 4 reads T_Arena records for table_Arena.
				List<T_Arena> list7 = data_All.table_Arena;
				if (list7 == null)
				{
					list7 = new List<T_Arena>();
				}
				int fieldNumber4 = data_Reader.FieldNumber;
				do
				{
					List<T_Arena> list8 = list7;
					// StartSubItem accepts only a length-delimited or group wire type. If field 4
					// arrives with a scalar wire type, the reader throws instead of producing a
					// T_Arena.
					SubItemToken token4 = ProtoReader.StartSubItem(data_Reader);
					T_Arena item4 = Read((T_Arena)null, data_Reader);
					ProtoReader.EndSubItem(token4, data_Reader);
					list8.Add(item4);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber4));
			}
			else if (num == 5)
			{
				if (data_All == null)
				{
					Data_All data_All6 = new Data_All();
					ProtoReader.NoteObject(data_All6, data_Reader);
					data_All = data_All6;
				}
				// Field 5 reads T_Buffer records for table_Buffer. Two identical records on the
				// wire are both added, because nothing here checks for duplicates.
				List<T_Buffer> list9 = data_All.table_Buffer;
				if (list9 == null)
				{
					list9 = new List<T_Buffer>();
				}
				int fieldNumber5 = data_Reader.FieldNumber;
				do
				{
					List<T_Buffer> list10 = list9;
					SubItemToken token5 = ProtoReader.StartSubItem(data_Reader);
					T_Buffer item5 = Read((T_Buffer)null, data_Reader);
					ProtoReader.EndSubItem(token5, data_Reader);
					list10.Add(item5);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber5));
			}
			else if (num == 6)
			{
				if (data_All == null)
				{
					Data_All data_All7 = new Data_All();
					ProtoReader.NoteObject(data_All7, data_Reader);
					data_All = data_All7;
				}
				// Field 6 reads T_CameraEffect records for table_CameraEffect.
				List<T_CameraEffect> list11 = data_All.table_CameraEffect;
				if (list11 == null)
				{
					list11 = new List<T_CameraEffect>();
				}
				int fieldNumber6 = data_Reader.FieldNumber;
				// Example of a run: five consecutive field-6 headers cause five Read calls, four
				// TryReadFieldHeader(6) calls that return true, and one that returns false.
				do
				{
					List<T_CameraEffect> list12 = list11;
					SubItemToken token6 = ProtoReader.StartSubItem(data_Reader);
					T_CameraEffect item6 = Read((T_CameraEffect)null, data_Reader);
					ProtoReader.EndSubItem(token6, data_Reader);
					list12.Add(item6);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber6));
			}
			else if (num == 7)
			{
				if (data_All == null)
				{
					Data_All data_All8 = new Data_All();
					ProtoReader.NoteObject(data_All8, data_Reader);
					data_All = data_All8;
				}
				// Field 7 reads T_Chapter records for table_Chapter. The stream has no count
				// prefix, so the number of records is known only by counting headers.
				List<T_Chapter> list13 = data_All.table_Chapter;
				if (list13 == null)
				{
					list13 = new List<T_Chapter>();
				}
				int fieldNumber7 = data_Reader.FieldNumber;
				do
				{
					List<T_Chapter> list14 = list13;
					// The token holds the outer limit and belongs to one record only. Each
					// iteration opens and closes its own pair, and a token is never reused.
					SubItemToken token7 = ProtoReader.StartSubItem(data_Reader);
					T_Chapter item7 = Read((T_Chapter)null, data_Reader);
					ProtoReader.EndSubItem(token7, data_Reader);
					list14.Add(item7);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber7));
			}
			else if (num == 8)
			{
				if (data_All == null)
				{
					Data_All data_All9 = new Data_All();
					ProtoReader.NoteObject(data_All9, data_Reader);
					data_All = data_All9;
				}
				// Field 8 reads T_Dialogue records for table_Dialogue. The tables may appear in
				// any order in the stream, because each branch fetches its list on demand.
				List<T_Dialogue> list15 = data_All.table_Dialogue;
				if (list15 == null)
				{
					list15 = new List<T_Dialogue>();
				}
				int fieldNumber8 = data_Reader.FieldNumber;
				do
				{
					List<T_Dialogue> list16 = list15;
					SubItemToken token8 = ProtoReader.StartSubItem(data_Reader);
					T_Dialogue item8 = Read((T_Dialogue)null, data_Reader);
					ProtoReader.EndSubItem(token8, data_Reader);
					list16.Add(item8);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber8));
			}
			else if (num == 9)
			{
				if (data_All == null)
				{
					Data_All data_All10 = new Data_All();
					ProtoReader.NoteObject(data_All10, data_Reader);
					data_All = data_All10;
				}
				// Field 9 reads T_Draw records for table_Draw.
				List<T_Draw> list17 = data_All.table_Draw;
				if (list17 == null)
				{
					list17 = new List<T_Draw>();
				}
				// fieldNumber9 always equals num (9) here, because it is taken from the header the
				// outer loop just read.
				int fieldNumber9 = data_Reader.FieldNumber;
				do
				{
					List<T_Draw> list18 = list17;
					SubItemToken token9 = ProtoReader.StartSubItem(data_Reader);
					T_Draw item9 = Read((T_Draw)null, data_Reader);
					ProtoReader.EndSubItem(token9, data_Reader);
					list18.Add(item9);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber9));
			}
			else if (num == 10)
			{
				if (data_All == null)
				{
					Data_All data_All11 = new Data_All();
					ProtoReader.NoteObject(data_All11, data_Reader);
					data_All = data_All11;
				}
				// Field 10 reads T_DropGroup records for table_DropGroup.
				List<T_DropGroup> list19 = data_All.table_DropGroup;
				if (list19 == null)
				{
					list19 = new List<T_DropGroup>();
				}
				int fieldNumber10 = data_Reader.FieldNumber;
				do
				{
					List<T_DropGroup> list20 = list19;
					SubItemToken token10 = ProtoReader.StartSubItem(data_Reader);
					T_DropGroup item10 = Read((T_DropGroup)null, data_Reader);
					ProtoReader.EndSubItem(token10, data_Reader);
					list20.Add(item10);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber10));
			}
			else if (num == 11)
			{
				if (data_All == null)
				{
					Data_All data_All12 = new Data_All();
					ProtoReader.NoteObject(data_All12, data_Reader);
					data_All = data_All12;
				}
				// Field 11 reads T_DropSetting records for table_DropSetting.
				List<T_DropSetting> list21 = data_All.table_DropSetting;
				if (list21 == null)
				{
					list21 = new List<T_DropSetting>();
				}
				int fieldNumber11 = data_Reader.FieldNumber;
				do
				{
					List<T_DropSetting> list22 = list21;
					// A zero-length record still leads to a call of the T_DropSetting overload,
					// with the reader already at the record's limit.
					SubItemToken token11 = ProtoReader.StartSubItem(data_Reader);
					T_DropSetting item11 = Read((T_DropSetting)null, data_Reader);
					ProtoReader.EndSubItem(token11, data_Reader);
					list22.Add(item11);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber11));
			}
			else if (num == 12)
			{
				if (data_All == null)
				{
					Data_All data_All13 = new Data_All();
					ProtoReader.NoteObject(data_All13, data_Reader);
					data_All = data_All13;
				}
				// Field 12 reads T_DynamicTextEffect records for table_DynamicTextEffect.
				List<T_DynamicTextEffect> list23 = data_All.table_DynamicTextEffect;
				if (list23 == null)
				{
					list23 = new List<T_DynamicTextEffect>();
				}
				int fieldNumber12 = data_Reader.FieldNumber;
				do
				{
					List<T_DynamicTextEffect> list24 = list23;
					SubItemToken token12 = ProtoReader.StartSubItem(data_Reader);
					T_DynamicTextEffect item12 = Read((T_DynamicTextEffect)null, data_Reader);
					ProtoReader.EndSubItem(token12, data_Reader);
					list24.Add(item12);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber12));
			}
			else if (num == 13)
			{
				if (data_All == null)
				{
					Data_All data_All14 = new Data_All();
					ProtoReader.NoteObject(data_All14, data_Reader);
					data_All = data_All14;
				}
				// Field 13 reads T_EffectOperater records for table_EffectOperater.
				List<T_EffectOperater> list25 = data_All.table_EffectOperater;
				if (list25 == null)
				{
					list25 = new List<T_EffectOperater>();
				}
				int fieldNumber13 = data_Reader.FieldNumber;
				do
				{
					// This extra local only copies the list reference, so adding through it
					// changes the same list fetched above.
					List<T_EffectOperater> list26 = list25;
					SubItemToken token13 = ProtoReader.StartSubItem(data_Reader);
					T_EffectOperater item13 = Read((T_EffectOperater)null, data_Reader);
					ProtoReader.EndSubItem(token13, data_Reader);
					list26.Add(item13);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber13));
			}
			else if (num == 14)
			{
				if (data_All == null)
				{
					Data_All data_All15 = new Data_All();
					ProtoReader.NoteObject(data_All15, data_Reader);
					data_All = data_All15;
				}
				// Field 14 reads T_EffectSequence records for table_EffectSequence.
				List<T_EffectSequence> list27 = data_All.table_EffectSequence;
				if (list27 == null)
				{
					list27 = new List<T_EffectSequence>();
				}
				int fieldNumber14 = data_Reader.FieldNumber;
				do
				{
					List<T_EffectSequence> list28 = list27;
					SubItemToken token14 = ProtoReader.StartSubItem(data_Reader);
					T_EffectSequence item14 = Read((T_EffectSequence)null, data_Reader);
					ProtoReader.EndSubItem(token14, data_Reader);
					list28.Add(item14);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber14));
			}
			else if (num == 15)
			{
				if (data_All == null)
				{
					Data_All data_All16 = new Data_All();
					ProtoReader.NoteObject(data_All16, data_Reader);
					data_All = data_All16;
				}
				// Field 15 reads T_ExchangeRate records for table_ExchangeRate. This is the last
				// field whose tag fits in one byte on the wire.
				List<T_ExchangeRate> list29 = data_All.table_ExchangeRate;
				if (list29 == null)
				{
					list29 = new List<T_ExchangeRate>();
				}
				int fieldNumber15 = data_Reader.FieldNumber;
				do
				{
					List<T_ExchangeRate> list30 = list29;
					SubItemToken token15 = ProtoReader.StartSubItem(data_Reader);
					// Each T_ExchangeRate record is decoded completely before the inner loop looks
					// for the next field-15 header.
					T_ExchangeRate item15 = Read((T_ExchangeRate)null, data_Reader);
					ProtoReader.EndSubItem(token15, data_Reader);
					list30.Add(item15);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber15));
			}
			else if (num == 16)
			{
				if (data_All == null)
				{
					Data_All data_All17 = new Data_All();
					ProtoReader.NoteObject(data_All17, data_Reader);
					data_All = data_All17;
				}
				// Field 16 reads T_Fog records for table_Fog. From field 16 upward the varint tag
				// takes two bytes, but ReadFieldHeader returns the plain number either way.
				List<T_Fog> list31 = data_All.table_Fog;
				if (list31 == null)
				{
					list31 = new List<T_Fog>();
				}
				int fieldNumber16 = data_Reader.FieldNumber;
				do
				{
					List<T_Fog> list32 = list31;
					SubItemToken token16 = ProtoReader.StartSubItem(data_Reader);
					T_Fog item16 = Read((T_Fog)null, data_Reader);
					ProtoReader.EndSubItem(token16, data_Reader);
					list32.Add(item16);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber16));
			}
			else if (num == 17)
			{
				if (data_All == null)
				{
					Data_All data_All18 = new Data_All();
					ProtoReader.NoteObject(data_All18, data_Reader);
					data_All = data_All18;
				}
				// Field 17 reads T_FogGroup records for table_FogGroup.
				List<T_FogGroup> list33 = data_All.table_FogGroup;
				if (list33 == null)
				{
					list33 = new List<T_FogGroup>();
				}
				int fieldNumber17 = data_Reader.FieldNumber;
				do
				{
					List<T_FogGroup> list34 = list33;
					SubItemToken token17 = ProtoReader.StartSubItem(data_Reader);
					T_FogGroup item17 = Read((T_FogGroup)null, data_Reader);
					ProtoReader.EndSubItem(token17, data_Reader);
					list34.Add(item17);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber17));
			}
			else if (num == 18)
			{
				if (data_All == null)
				{
					Data_All data_All19 = new Data_All();
					ProtoReader.NoteObject(data_All19, data_Reader);
					data_All = data_All19;
				}
				// Field 18 reads T_FunctionResist records for table_FunctionResist.
				List<T_FunctionResist> list35 = data_All.table_FunctionResist;
				if (list35 == null)
				{
					list35 = new List<T_FunctionResist>();
				}
				int fieldNumber18 = data_Reader.FieldNumber;
				// The inner loop also ends at the end of the stream or sub-item, because
				// TryReadFieldHeader then finds no header to match.
				do
				{
					List<T_FunctionResist> list36 = list35;
					SubItemToken token18 = ProtoReader.StartSubItem(data_Reader);
					T_FunctionResist item18 = Read((T_FunctionResist)null, data_Reader);
					ProtoReader.EndSubItem(token18, data_Reader);
					list36.Add(item18);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber18));
			}
			else if (num == 19)
			{
				if (data_All == null)
				{
					Data_All data_All20 = new Data_All();
					ProtoReader.NoteObject(data_All20, data_Reader);
					data_All = data_All20;
				}
				// Field 19 reads T_GameConfig records for table_GameConfig.
				List<T_GameConfig> list37 = data_All.table_GameConfig;
				if (list37 == null)
				{
					list37 = new List<T_GameConfig>();
				}
				int fieldNumber19 = data_Reader.FieldNumber;
				do
				{
					List<T_GameConfig> list38 = list37;
					SubItemToken token19 = ProtoReader.StartSubItem(data_Reader);
					T_GameConfig item19 = Read((T_GameConfig)null, data_Reader);
					ProtoReader.EndSubItem(token19, data_Reader);
					list38.Add(item19);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber19));
			}
			else if (num == 20)
			{
				if (data_All == null)
				{
					Data_All data_All21 = new Data_All();
					ProtoReader.NoteObject(data_All21, data_Reader);
					data_All = data_All21;
				}
				// Field 20 reads T_Gate records for table_Gate.
				List<T_Gate> list39 = data_All.table_Gate;
				if (list39 == null)
				{
					list39 = new List<T_Gate>();
				}
				int fieldNumber20 = data_Reader.FieldNumber;
				do
				{
					List<T_Gate> list40 = list39;
					SubItemToken token20 = ProtoReader.StartSubItem(data_Reader);
					T_Gate item20 = Read((T_Gate)null, data_Reader);
					ProtoReader.EndSubItem(token20, data_Reader);
					list40.Add(item20);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber20));
			}
			else if (num == 21)
			{
				if (data_All == null)
				{
					Data_All data_All22 = new Data_All();
					ProtoReader.NoteObject(data_All22, data_Reader);
					data_All = data_All22;
				}
				// Field 21 reads T_Gift records for table_Gift.
				List<T_Gift> list41 = data_All.table_Gift;
				if (list41 == null)
				{
					list41 = new List<T_Gift>();
				}
				int fieldNumber21 = data_Reader.FieldNumber;
				do
				{
					List<T_Gift> list42 = list41;
					SubItemToken token21 = ProtoReader.StartSubItem(data_Reader);
					T_Gift item21 = Read((T_Gift)null, data_Reader);
					ProtoReader.EndSubItem(token21, data_Reader);
					list42.Add(item21);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber21));
			}
			else if (num == 22)
			{
				if (data_All == null)
				{
					Data_All data_All23 = new Data_All();
					ProtoReader.NoteObject(data_All23, data_Reader);
					data_All = data_All23;
				}
				// Field 22 reads T_HcExchangeRate records for table_HcExchangeRate. It is separate
				// from field 15, and each has its own list and overload.
				List<T_HcExchangeRate> list43 = data_All.table_HcExchangeRate;
				if (list43 == null)
				{
					list43 = new List<T_HcExchangeRate>();
				}
				int fieldNumber22 = data_Reader.FieldNumber;
				do
				{
					List<T_HcExchangeRate> list44 = list43;
					SubItemToken token22 = ProtoReader.StartSubItem(data_Reader);
					T_HcExchangeRate item22 = Read((T_HcExchangeRate)null, data_Reader);
					ProtoReader.EndSubItem(token22, data_Reader);
					list44.Add(item22);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber22));
			}
			else if (num == 23)
			{
				if (data_All == null)
				{
					Data_All data_All24 = new Data_All();
					ProtoReader.NoteObject(data_All24, data_Reader);
					data_All = data_All24;
				}
				// Field 23 reads T_Icon records for table_Icon.
				List<T_Icon> list45 = data_All.table_Icon;
				if (list45 == null)
				{
					list45 = new List<T_Icon>();
				}
				int fieldNumber23 = data_Reader.FieldNumber;
				do
				{
					List<T_Icon> list46 = list45;
					SubItemToken token23 = ProtoReader.StartSubItem(data_Reader);
					T_Icon item23 = Read((T_Icon)null, data_Reader);
					ProtoReader.EndSubItem(token23, data_Reader);
					list46.Add(item23);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber23));
			}
			else if (num == 24)
			{
				if (data_All == null)
				{
					Data_All data_All25 = new Data_All();
					ProtoReader.NoteObject(data_All25, data_Reader);
					data_All = data_All25;
				}
				// Field 24 reads T_Item records for table_Item.
				List<T_Item> list47 = data_All.table_Item;
				if (list47 == null)
				{
					list47 = new List<T_Item>();
				}
				int fieldNumber24 = data_Reader.FieldNumber;
				// Example of merging: if the caller passed an instance whose table_Item already
				// holds 2 records and the stream carries 3 field-24 records, the list ends with 5,
				// the old ones first.
				do
				{
					List<T_Item> list48 = list47;
					SubItemToken token24 = ProtoReader.StartSubItem(data_Reader);
					T_Item item24 = Read((T_Item)null, data_Reader);
					ProtoReader.EndSubItem(token24, data_Reader);
					list48.Add(item24);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber24));
			}
			else if (num == 25)
			{
				if (data_All == null)
				{
					Data_All data_All26 = new Data_All();
					ProtoReader.NoteObject(data_All26, data_Reader);
					data_All = data_All26;
				}
				// Field 25 reads T_ItemBook records for table_ItemBook.
				List<T_ItemBook> list49 = data_All.table_ItemBook;
				if (list49 == null)
				{
					list49 = new List<T_ItemBook>();
				}
				int fieldNumber25 = data_Reader.FieldNumber;
				do
				{
					List<T_ItemBook> list50 = list49;
					SubItemToken token25 = ProtoReader.StartSubItem(data_Reader);
					T_ItemBook item25 = Read((T_ItemBook)null, data_Reader);
					ProtoReader.EndSubItem(token25, data_Reader);
					list50.Add(item25);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber25));
			}
			else if (num == 26)
			{
				if (data_All == null)
				{
					Data_All data_All27 = new Data_All();
					ProtoReader.NoteObject(data_All27, data_Reader);
					data_All = data_All27;
				}
				// Field 26 reads T_ItemGroup records for table_ItemGroup.
				List<T_ItemGroup> list51 = data_All.table_ItemGroup;
				if (list51 == null)
				{
					list51 = new List<T_ItemGroup>();
				}
				int fieldNumber26 = data_Reader.FieldNumber;
				do
				{
					List<T_ItemGroup> list52 = list51;
					SubItemToken token26 = ProtoReader.StartSubItem(data_Reader);
					T_ItemGroup item26 = Read((T_ItemGroup)null, data_Reader);
					ProtoReader.EndSubItem(token26, data_Reader);
					list52.Add(item26);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber26));
			}
			else if (num == 27)
			{
				if (data_All == null)
				{
					Data_All data_All28 = new Data_All();
					ProtoReader.NoteObject(data_All28, data_Reader);
					data_All = data_All28;
				}
				// Field 27 reads T_Languages records for table_Languages.
				List<T_Languages> list53 = data_All.table_Languages;
				if (list53 == null)
				{
					list53 = new List<T_Languages>();
				}
				int fieldNumber27 = data_Reader.FieldNumber;
				do
				{
					List<T_Languages> list54 = list53;
					SubItemToken token27 = ProtoReader.StartSubItem(data_Reader);
					T_Languages item27 = Read((T_Languages)null, data_Reader);
					ProtoReader.EndSubItem(token27, data_Reader);
					list54.Add(item27);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber27));
			}
			else if (num == 28)
			{
				if (data_All == null)
				{
					Data_All data_All29 = new Data_All();
					ProtoReader.NoteObject(data_All29, data_Reader);
					data_All = data_All29;
				}
				// Field 28 reads T_MaterialSet records for table_MaterialSet.
				List<T_MaterialSet> list55 = data_All.table_MaterialSet;
				if (list55 == null)
				{
					list55 = new List<T_MaterialSet>();
				}
				int fieldNumber28 = data_Reader.FieldNumber;
				do
				{
					List<T_MaterialSet> list56 = list55;
					SubItemToken token28 = ProtoReader.StartSubItem(data_Reader);
					T_MaterialSet item28 = Read((T_MaterialSet)null, data_Reader);
					ProtoReader.EndSubItem(token28, data_Reader);
					list56.Add(item28);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber28));
			}
			else if (num == 29)
			{
				if (data_All == null)
				{
					Data_All data_All30 = new Data_All();
					ProtoReader.NoteObject(data_All30, data_Reader);
					data_All = data_All30;
				}
				// Field 29 reads T_Missile records for table_Missile.
				List<T_Missile> list57 = data_All.table_Missile;
				if (list57 == null)
				{
					list57 = new List<T_Missile>();
				}
				int fieldNumber29 = data_Reader.FieldNumber;
				do
				{
					List<T_Missile> list58 = list57;
					SubItemToken token29 = ProtoReader.StartSubItem(data_Reader);
					T_Missile item29 = Read((T_Missile)null, data_Reader);
					ProtoReader.EndSubItem(token29, data_Reader);
					list58.Add(item29);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber29));
			}
			else if (num == 30)
			{
				if (data_All == null)
				{
					Data_All data_All31 = new Data_All();
					ProtoReader.NoteObject(data_All31, data_Reader);
					data_All = data_All31;
				}
				// Field 30 reads T_music records for table_music. The comparisons run in order, so
				// this test is reached only after 29 failed ones.
				List<T_music> list59 = data_All.table_music;
				if (list59 == null)
				{
					list59 = new List<T_music>();
				}
				int fieldNumber30 = data_Reader.FieldNumber;
				do
				{
					List<T_music> list60 = list59;
					SubItemToken token30 = ProtoReader.StartSubItem(data_Reader);
					T_music item30 = Read((T_music)null, data_Reader);
					ProtoReader.EndSubItem(token30, data_Reader);
					list60.Add(item30);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber30));
			}
			else if (num == 31)
			{
				if (data_All == null)
				{
					Data_All data_All32 = new Data_All();
					ProtoReader.NoteObject(data_All32, data_Reader);
					data_All = data_All32;
				}
				// Field 31 reads T_NpcSkillItemTemplate records for table_NpcSkillItemTemplate.
				List<T_NpcSkillItemTemplate> list61 = data_All.table_NpcSkillItemTemplate;
				if (list61 == null)
				{
					list61 = new List<T_NpcSkillItemTemplate>();
				}
				int fieldNumber31 = data_Reader.FieldNumber;
				do
				{
					List<T_NpcSkillItemTemplate> list62 = list61;
					SubItemToken token31 = ProtoReader.StartSubItem(data_Reader);
					T_NpcSkillItemTemplate item31 = Read((T_NpcSkillItemTemplate)null, data_Reader);
					ProtoReader.EndSubItem(token31, data_Reader);
					list62.Add(item31);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber31));
			}
			else if (num == 32)
			{
				if (data_All == null)
				{
					Data_All data_All33 = new Data_All();
					ProtoReader.NoteObject(data_All33, data_Reader);
					data_All = data_All33;
				}
				// Field 32 reads T_NpcTeam records for table_NpcTeam.
				List<T_NpcTeam> list63 = data_All.table_NpcTeam;
				if (list63 == null)
				{
					list63 = new List<T_NpcTeam>();
				}
				int fieldNumber32 = data_Reader.FieldNumber;
				do
				{
					List<T_NpcTeam> list64 = list63;
					SubItemToken token32 = ProtoReader.StartSubItem(data_Reader);
					T_NpcTeam item32 = Read((T_NpcTeam)null, data_Reader);
					ProtoReader.EndSubItem(token32, data_Reader);
					list64.Add(item32);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber32));
			}
			else if (num == 33)
			{
				if (data_All == null)
				{
					Data_All data_All34 = new Data_All();
					ProtoReader.NoteObject(data_All34, data_Reader);
					data_All = data_All34;
				}
				// Field 33 reads T_NpcUnitAttribute records for table_NpcUnitAttribute.
				List<T_NpcUnitAttribute> list65 = data_All.table_NpcUnitAttribute;
				if (list65 == null)
				{
					list65 = new List<T_NpcUnitAttribute>();
				}
				int fieldNumber33 = data_Reader.FieldNumber;
				do
				{
					List<T_NpcUnitAttribute> list66 = list65;
					SubItemToken token33 = ProtoReader.StartSubItem(data_Reader);
					T_NpcUnitAttribute item33 = Read((T_NpcUnitAttribute)null, data_Reader);
					ProtoReader.EndSubItem(token33, data_Reader);
					list66.Add(item33);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber33));
			}
			else if (num == 34)
			{
				if (data_All == null)
				{
					Data_All data_All35 = new Data_All();
					ProtoReader.NoteObject(data_All35, data_Reader);
					data_All = data_All35;
				}
				// Field 34 reads T_PlayerUnitAttribute records for table_PlayerUnitAttribute. It
				// is kept apart from field 33, and neither list is shared with the other.
				List<T_PlayerUnitAttribute> list67 = data_All.table_PlayerUnitAttribute;
				if (list67 == null)
				{
					list67 = new List<T_PlayerUnitAttribute>();
				}
				int fieldNumber34 = data_Reader.FieldNumber;
				do
				{
					List<T_PlayerUnitAttribute> list68 = list67;
					SubItemToken token34 = ProtoReader.StartSubItem(data_Reader);
					T_PlayerUnitAttribute item34 = Read((T_PlayerUnitAttribute)null, data_Reader);
					ProtoReader.EndSubItem(token34, data_Reader);
					list68.Add(item34);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber34));
			}
			else if (num == 35)
			{
				if (data_All == null)
				{
					Data_All data_All36 = new Data_All();
					ProtoReader.NoteObject(data_All36, data_Reader);
					data_All = data_All36;
				}
				// Field 35 reads T_PowerLevelData records for table_PowerLevelData.
				List<T_PowerLevelData> list69 = data_All.table_PowerLevelData;
				if (list69 == null)
				{
					list69 = new List<T_PowerLevelData>();
				}
				int fieldNumber35 = data_Reader.FieldNumber;
				do
				{
					List<T_PowerLevelData> list70 = list69;
					SubItemToken token35 = ProtoReader.StartSubItem(data_Reader);
					T_PowerLevelData item35 = Read((T_PowerLevelData)null, data_Reader);
					ProtoReader.EndSubItem(token35, data_Reader);
					list70.Add(item35);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber35));
			}
			else if (num == 36)
			{
				if (data_All == null)
				{
					Data_All data_All37 = new Data_All();
					ProtoReader.NoteObject(data_All37, data_Reader);
					data_All = data_All37;
				}
				// Field 36 reads T_PowerUpBox records for table_PowerUpBox.
				List<T_PowerUpBox> list71 = data_All.table_PowerUpBox;
				if (list71 == null)
				{
					list71 = new List<T_PowerUpBox>();
				}
				int fieldNumber36 = data_Reader.FieldNumber;
				do
				{
					List<T_PowerUpBox> list72 = list71;
					SubItemToken token36 = ProtoReader.StartSubItem(data_Reader);
					T_PowerUpBox item36 = Read((T_PowerUpBox)null, data_Reader);
					ProtoReader.EndSubItem(token36, data_Reader);
					list72.Add(item36);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber36));
			}
			else if (num == 37)
			{
				if (data_All == null)
				{
					Data_All data_All38 = new Data_All();
					ProtoReader.NoteObject(data_All38, data_Reader);
					data_All = data_All38;
				}
				// Field 37 reads T_PrefabEffectChange records for table_PrefabEffectChange.
				List<T_PrefabEffectChange> list73 = data_All.table_PrefabEffectChange;
				if (list73 == null)
				{
					list73 = new List<T_PrefabEffectChange>();
				}
				int fieldNumber37 = data_Reader.FieldNumber;
				do
				{
					List<T_PrefabEffectChange> list74 = list73;
					SubItemToken token37 = ProtoReader.StartSubItem(data_Reader);
					T_PrefabEffectChange item37 = Read((T_PrefabEffectChange)null, data_Reader);
					ProtoReader.EndSubItem(token37, data_Reader);
					list74.Add(item37);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber37));
			}
			else if (num == 38)
			{
				if (data_All == null)
				{
					Data_All data_All39 = new Data_All();
					ProtoReader.NoteObject(data_All39, data_Reader);
					data_All = data_All39;
				}
				// Field 38 reads T_Privilege records for table_Privilege.
				List<T_Privilege> list75 = data_All.table_Privilege;
				if (list75 == null)
				{
					list75 = new List<T_Privilege>();
				}
				int fieldNumber38 = data_Reader.FieldNumber;
				do
				{
					List<T_Privilege> list76 = list75;
					SubItemToken token38 = ProtoReader.StartSubItem(data_Reader);
					T_Privilege item38 = Read((T_Privilege)null, data_Reader);
					ProtoReader.EndSubItem(token38, data_Reader);
					list76.Add(item38);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber38));
			}
			else if (num == 39)
			{
				if (data_All == null)
				{
					Data_All data_All40 = new Data_All();
					ProtoReader.NoteObject(data_All40, data_Reader);
					data_All = data_All40;
				}
				// Field 39 reads T_RandomName records for table_RandomName.
				List<T_RandomName> list77 = data_All.table_RandomName;
				if (list77 == null)
				{
					list77 = new List<T_RandomName>();
				}
				int fieldNumber39 = data_Reader.FieldNumber;
				do
				{
					List<T_RandomName> list78 = list77;
					SubItemToken token39 = ProtoReader.StartSubItem(data_Reader);
					T_RandomName item39 = Read((T_RandomName)null, data_Reader);
					ProtoReader.EndSubItem(token39, data_Reader);
					list78.Add(item39);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber39));
			}
			else if (num == 40)
			{
				if (data_All == null)
				{
					Data_All data_All41 = new Data_All();
					ProtoReader.NoteObject(data_All41, data_Reader);
					data_All = data_All41;
				}
				// Field 40 reads T_RefreshDevice records for table_RefreshDevice.
				List<T_RefreshDevice> list79 = data_All.table_RefreshDevice;
				if (list79 == null)
				{
					list79 = new List<T_RefreshDevice>();
				}
				int fieldNumber40 = data_Reader.FieldNumber;
				do
				{
					List<T_RefreshDevice> list80 = list79;
					SubItemToken token40 = ProtoReader.StartSubItem(data_Reader);
					T_RefreshDevice item40 = Read((T_RefreshDevice)null, data_Reader);
					ProtoReader.EndSubItem(token40, data_Reader);
					list80.Add(item40);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber40));
			}
			else if (num == 41)
			{
				if (data_All == null)
				{
					Data_All data_All42 = new Data_All();
					ProtoReader.NoteObject(data_All42, data_Reader);
					data_All = data_All42;
				}
				// Field 41 reads T_RegionEvent records for table_RegionEvent.
				List<T_RegionEvent> list81 = data_All.table_RegionEvent;
				if (list81 == null)
				{
					list81 = new List<T_RegionEvent>();
				}
				int fieldNumber41 = data_Reader.FieldNumber;
				do
				{
					List<T_RegionEvent> list82 = list81;
					SubItemToken token41 = ProtoReader.StartSubItem(data_Reader);
					T_RegionEvent item41 = Read((T_RegionEvent)null, data_Reader);
					ProtoReader.EndSubItem(token41, data_Reader);
					list82.Add(item41);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber41));
			}
			else if (num == 42)
			{
				if (data_All == null)
				{
					Data_All data_All43 = new Data_All();
					ProtoReader.NoteObject(data_All43, data_Reader);
					data_All = data_All43;
				}
				// Field 42 reads T_RegionEventList records for table_RegionEventList.
				List<T_RegionEventList> list83 = data_All.table_RegionEventList;
				if (list83 == null)
				{
					list83 = new List<T_RegionEventList>();
				}
				int fieldNumber42 = data_Reader.FieldNumber;
				do
				{
					List<T_RegionEventList> list84 = list83;
					SubItemToken token42 = ProtoReader.StartSubItem(data_Reader);
					T_RegionEventList item42 = Read((T_RegionEventList)null, data_Reader);
					ProtoReader.EndSubItem(token42, data_Reader);
					list84.Add(item42);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber42));
			}
			else if (num == 43)
			{
				if (data_All == null)
				{
					Data_All data_All44 = new Data_All();
					ProtoReader.NoteObject(data_All44, data_Reader);
					data_All = data_All44;
				}
				// Field 43 reads T_RegionEventSetting records for table_RegionEventSetting.
				List<T_RegionEventSetting> list85 = data_All.table_RegionEventSetting;
				if (list85 == null)
				{
					list85 = new List<T_RegionEventSetting>();
				}
				int fieldNumber43 = data_Reader.FieldNumber;
				do
				{
					List<T_RegionEventSetting> list86 = list85;
					SubItemToken token43 = ProtoReader.StartSubItem(data_Reader);
					T_RegionEventSetting item43 = Read((T_RegionEventSetting)null, data_Reader);
					ProtoReader.EndSubItem(token43, data_Reader);
					list86.Add(item43);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber43));
			}
			else if (num == 44)
			{
				if (data_All == null)
				{
					Data_All data_All45 = new Data_All();
					ProtoReader.NoteObject(data_All45, data_Reader);
					data_All = data_All45;
				}
				// Field 44 reads T_ResourcesProduction records for table_ResourcesProduction.
				List<T_ResourcesProduction> list87 = data_All.table_ResourcesProduction;
				if (list87 == null)
				{
					list87 = new List<T_ResourcesProduction>();
				}
				int fieldNumber44 = data_Reader.FieldNumber;
				do
				{
					List<T_ResourcesProduction> list88 = list87;
					SubItemToken token44 = ProtoReader.StartSubItem(data_Reader);
					T_ResourcesProduction item44 = Read((T_ResourcesProduction)null, data_Reader);
					ProtoReader.EndSubItem(token44, data_Reader);
					list88.Add(item44);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber44));
			}
			else if (num == 45)
			{
				if (data_All == null)
				{
					Data_All data_All46 = new Data_All();
					ProtoReader.NoteObject(data_All46, data_Reader);
					data_All = data_All46;
				}
				// Field 45 reads T_ResourcesSetting records for table_ResourcesSetting.
				List<T_ResourcesSetting> list89 = data_All.table_ResourcesSetting;
				if (list89 == null)
				{
					list89 = new List<T_ResourcesSetting>();
				}
				int fieldNumber45 = data_Reader.FieldNumber;
				do
				{
					List<T_ResourcesSetting> list90 = list89;
					SubItemToken token45 = ProtoReader.StartSubItem(data_Reader);
					T_ResourcesSetting item45 = Read((T_ResourcesSetting)null, data_Reader);
					ProtoReader.EndSubItem(token45, data_Reader);
					list90.Add(item45);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber45));
			}
			else if (num == 46)
			{
				if (data_All == null)
				{
					Data_All data_All47 = new Data_All();
					ProtoReader.NoteObject(data_All47, data_Reader);
					data_All = data_All47;
				}
				// Field 46 reads T_SceneEffect records for table_SceneEffect.
				List<T_SceneEffect> list91 = data_All.table_SceneEffect;
				if (list91 == null)
				{
					list91 = new List<T_SceneEffect>();
				}
				int fieldNumber46 = data_Reader.FieldNumber;
				do
				{
					List<T_SceneEffect> list92 = list91;
					SubItemToken token46 = ProtoReader.StartSubItem(data_Reader);
					T_SceneEffect item46 = Read((T_SceneEffect)null, data_Reader);
					ProtoReader.EndSubItem(token46, data_Reader);
					list92.Add(item46);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber46));
			}
			else if (num == 47)
			{
				if (data_All == null)
				{
					Data_All data_All48 = new Data_All();
					ProtoReader.NoteObject(data_All48, data_Reader);
					data_All = data_All48;
				}
				// Field 47 reads T_SensitiveWord records for table_SensitiveWord.
				List<T_SensitiveWord> list93 = data_All.table_SensitiveWord;
				if (list93 == null)
				{
					list93 = new List<T_SensitiveWord>();
				}
				int fieldNumber47 = data_Reader.FieldNumber;
				do
				{
					List<T_SensitiveWord> list94 = list93;
					SubItemToken token47 = ProtoReader.StartSubItem(data_Reader);
					T_SensitiveWord item47 = Read((T_SensitiveWord)null, data_Reader);
					ProtoReader.EndSubItem(token47, data_Reader);
					list94.Add(item47);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber47));
			}
			else if (num == 48)
			{
				if (data_All == null)
				{
					Data_All data_All49 = new Data_All();
					ProtoReader.NoteObject(data_All49, data_Reader);
					data_All = data_All49;
				}
				// Field 48 reads T_Shop records for table_Shop.
				List<T_Shop> list95 = data_All.table_Shop;
				if (list95 == null)
				{
					list95 = new List<T_Shop>();
				}
				int fieldNumber48 = data_Reader.FieldNumber;
				do
				{
					List<T_Shop> list96 = list95;
					SubItemToken token48 = ProtoReader.StartSubItem(data_Reader);
					T_Shop item48 = Read((T_Shop)null, data_Reader);
					ProtoReader.EndSubItem(token48, data_Reader);
					list96.Add(item48);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber48));
			}
			else if (num == 49)
			{
				if (data_All == null)
				{
					Data_All data_All50 = new Data_All();
					ProtoReader.NoteObject(data_All50, data_Reader);
					data_All = data_All50;
				}
				// Field 49 reads T_ShopItem records for table_ShopItem.
				List<T_ShopItem> list97 = data_All.table_ShopItem;
				if (list97 == null)
				{
					list97 = new List<T_ShopItem>();
				}
				int fieldNumber49 = data_Reader.FieldNumber;
				do
				{
					List<T_ShopItem> list98 = list97;
					SubItemToken token49 = ProtoReader.StartSubItem(data_Reader);
					T_ShopItem item49 = Read((T_ShopItem)null, data_Reader);
					ProtoReader.EndSubItem(token49, data_Reader);
					list98.Add(item49);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber49));
			}
			else if (num == 50)
			{
				if (data_All == null)
				{
					Data_All data_All51 = new Data_All();
					ProtoReader.NoteObject(data_All51, data_Reader);
					data_All = data_All51;
				}
				// Field 50 reads T_Skill records for table_Skill.
				List<T_Skill> list99 = data_All.table_Skill;
				if (list99 == null)
				{
					list99 = new List<T_Skill>();
				}
				int fieldNumber50 = data_Reader.FieldNumber;
				do
				{
					List<T_Skill> list100 = list99;
					SubItemToken token50 = ProtoReader.StartSubItem(data_Reader);
					T_Skill item50 = Read((T_Skill)null, data_Reader);
					ProtoReader.EndSubItem(token50, data_Reader);
					list100.Add(item50);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber50));
			}
			else if (num == 51)
			{
				if (data_All == null)
				{
					Data_All data_All52 = new Data_All();
					ProtoReader.NoteObject(data_All52, data_Reader);
					data_All = data_All52;
				}
				// Field 51 reads T_SkillAction records for table_SkillAction.
				List<T_SkillAction> list101 = data_All.table_SkillAction;
				if (list101 == null)
				{
					list101 = new List<T_SkillAction>();
				}
				int fieldNumber51 = data_Reader.FieldNumber;
				do
				{
					List<T_SkillAction> list102 = list101;
					SubItemToken token51 = ProtoReader.StartSubItem(data_Reader);
					T_SkillAction item51 = Read((T_SkillAction)null, data_Reader);
					ProtoReader.EndSubItem(token51, data_Reader);
					list102.Add(item51);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber51));
			}
			else if (num == 52)
			{
				if (data_All == null)
				{
					Data_All data_All53 = new Data_All();
					ProtoReader.NoteObject(data_All53, data_Reader);
					data_All = data_All53;
				}
				// Field 52 reads T_SkillBehavior records for table_SkillBehavior.
				List<T_SkillBehavior> list103 = data_All.table_SkillBehavior;
				if (list103 == null)
				{
					list103 = new List<T_SkillBehavior>();
				}
				int fieldNumber52 = data_Reader.FieldNumber;
				do
				{
					List<T_SkillBehavior> list104 = list103;
					SubItemToken token52 = ProtoReader.StartSubItem(data_Reader);
					T_SkillBehavior item52 = Read((T_SkillBehavior)null, data_Reader);
					ProtoReader.EndSubItem(token52, data_Reader);
					list104.Add(item52);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber52));
			}
			else if (num == 53)
			{
				if (data_All == null)
				{
					Data_All data_All54 = new Data_All();
					ProtoReader.NoteObject(data_All54, data_Reader);
					data_All = data_All54;
				}
				// Field 53 reads T_SkillBehaviorLvUp records for table_SkillBehaviorLvUp.
				List<T_SkillBehaviorLvUp> list105 = data_All.table_SkillBehaviorLvUp;
				if (list105 == null)
				{
					list105 = new List<T_SkillBehaviorLvUp>();
				}
				int fieldNumber53 = data_Reader.FieldNumber;
				do
				{
					List<T_SkillBehaviorLvUp> list106 = list105;
					SubItemToken token53 = ProtoReader.StartSubItem(data_Reader);
					T_SkillBehaviorLvUp item53 = Read((T_SkillBehaviorLvUp)null, data_Reader);
					ProtoReader.EndSubItem(token53, data_Reader);
					list106.Add(item53);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber53));
			}
			else if (num == 54)
			{
				if (data_All == null)
				{
					Data_All data_All55 = new Data_All();
					ProtoReader.NoteObject(data_All55, data_Reader);
					data_All = data_All55;
				}
				// Field 54 reads T_SkillBehaviorPara records for table_SkillBehaviorPara.
				List<T_SkillBehaviorPara> list107 = data_All.table_SkillBehaviorPara;
				if (list107 == null)
				{
					list107 = new List<T_SkillBehaviorPara>();
				}
				int fieldNumber54 = data_Reader.FieldNumber;
				do
				{
					List<T_SkillBehaviorPara> list108 = list107;
					SubItemToken token54 = ProtoReader.StartSubItem(data_Reader);
					T_SkillBehaviorPara item54 = Read((T_SkillBehaviorPara)null, data_Reader);
					ProtoReader.EndSubItem(token54, data_Reader);
					list108.Add(item54);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber54));
			}
			else if (num == 55)
			{
				if (data_All == null)
				{
					Data_All data_All56 = new Data_All();
					ProtoReader.NoteObject(data_All56, data_Reader);
					data_All = data_All56;
				}
				// Field 55 reads T_SkillCommond records for table_SkillCommond.
				List<T_SkillCommond> list109 = data_All.table_SkillCommond;
				if (list109 == null)
				{
					list109 = new List<T_SkillCommond>();
				}
				int fieldNumber55 = data_Reader.FieldNumber;
				do
				{
					List<T_SkillCommond> list110 = list109;
					SubItemToken token55 = ProtoReader.StartSubItem(data_Reader);
					T_SkillCommond item55 = Read((T_SkillCommond)null, data_Reader);
					ProtoReader.EndSubItem(token55, data_Reader);
					list110.Add(item55);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber55));
			}
			else if (num == 56)
			{
				if (data_All == null)
				{
					Data_All data_All57 = new Data_All();
					ProtoReader.NoteObject(data_All57, data_Reader);
					data_All = data_All57;
				}
				// Field 56 reads T_SkillDamp records for table_SkillDamp.
				List<T_SkillDamp> list111 = data_All.table_SkillDamp;
				if (list111 == null)
				{
					list111 = new List<T_SkillDamp>();
				}
				int fieldNumber56 = data_Reader.FieldNumber;
				do
				{
					List<T_SkillDamp> list112 = list111;
					SubItemToken token56 = ProtoReader.StartSubItem(data_Reader);
					T_SkillDamp item56 = Read((T_SkillDamp)null, data_Reader);
					ProtoReader.EndSubItem(token56, data_Reader);
					list112.Add(item56);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber56));
			}
			else if (num == 57)
			{
				if (data_All == null)
				{
					Data_All data_All58 = new Data_All();
					ProtoReader.NoteObject(data_All58, data_Reader);
					data_All = data_All58;
				}
				// Field 57 reads T_SkillDekaron records for table_SkillDekaron.
				List<T_SkillDekaron> list113 = data_All.table_SkillDekaron;
				if (list113 == null)
				{
					list113 = new List<T_SkillDekaron>();
				}
				int fieldNumber57 = data_Reader.FieldNumber;
				do
				{
					List<T_SkillDekaron> list114 = list113;
					SubItemToken token57 = ProtoReader.StartSubItem(data_Reader);
					T_SkillDekaron item57 = Read((T_SkillDekaron)null, data_Reader);
					ProtoReader.EndSubItem(token57, data_Reader);
					list114.Add(item57);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber57));
			}
			else if (num == 58)
			{
				if (data_All == null)
				{
					Data_All data_All59 = new Data_All();
					ProtoReader.NoteObject(data_All59, data_Reader);
					data_All = data_All59;
				}
				// Field 58 reads T_SkillEvent records for table_SkillEvent.
				List<T_SkillEvent> list115 = data_All.table_SkillEvent;
				if (list115 == null)
				{
					list115 = new List<T_SkillEvent>();
				}
				int fieldNumber58 = data_Reader.FieldNumber;
				do
				{
					List<T_SkillEvent> list116 = list115;
					SubItemToken token58 = ProtoReader.StartSubItem(data_Reader);
					// If this Read throws, the exception leaves the whole method, and a
					// caller-supplied instance keeps whatever records were added before it.
					T_SkillEvent item58 = Read((T_SkillEvent)null, data_Reader);
					ProtoReader.EndSubItem(token58, data_Reader);
					list116.Add(item58);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber58));
			}
			else if (num == 59)
			{
				if (data_All == null)
				{
					Data_All data_All60 = new Data_All();
					ProtoReader.NoteObject(data_All60, data_Reader);
					data_All = data_All60;
				}
				// Field 59 reads T_SkillShape records for table_SkillShape.
				List<T_SkillShape> list117 = data_All.table_SkillShape;
				if (list117 == null)
				{
					list117 = new List<T_SkillShape>();
				}
				int fieldNumber59 = data_Reader.FieldNumber;
				do
				{
					List<T_SkillShape> list118 = list117;
					SubItemToken token59 = ProtoReader.StartSubItem(data_Reader);
					T_SkillShape item59 = Read((T_SkillShape)null, data_Reader);
					ProtoReader.EndSubItem(token59, data_Reader);
					list118.Add(item59);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber59));
			}
			else if (num == 60)
			{
				if (data_All == null)
				{
					Data_All data_All61 = new Data_All();
					ProtoReader.NoteObject(data_All61, data_Reader);
					data_All = data_All61;
				}
				// Field 60 reads T_SpecialGate records for table_SpecialGate.
				List<T_SpecialGate> list119 = data_All.table_SpecialGate;
				if (list119 == null)
				{
					list119 = new List<T_SpecialGate>();
				}
				int fieldNumber60 = data_Reader.FieldNumber;
				do
				{
					List<T_SpecialGate> list120 = list119;
					SubItemToken token60 = ProtoReader.StartSubItem(data_Reader);
					T_SpecialGate item60 = Read((T_SpecialGate)null, data_Reader);
					ProtoReader.EndSubItem(token60, data_Reader);
					list120.Add(item60);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber60));
			}
			else if (num == 61)
			{
				if (data_All == null)
				{
					Data_All data_All62 = new Data_All();
					ProtoReader.NoteObject(data_All62, data_Reader);
					data_All = data_All62;
				}
				// Field 61 reads T_Story records for table_Story.
				List<T_Story> list121 = data_All.table_Story;
				if (list121 == null)
				{
					list121 = new List<T_Story>();
				}
				int fieldNumber61 = data_Reader.FieldNumber;
				do
				{
					List<T_Story> list122 = list121;
					SubItemToken token61 = ProtoReader.StartSubItem(data_Reader);
					T_Story item61 = Read((T_Story)null, data_Reader);
					ProtoReader.EndSubItem(token61, data_Reader);
					list122.Add(item61);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber61));
			}
			else if (num == 62)
			{
				if (data_All == null)
				{
					Data_All data_All63 = new Data_All();
					ProtoReader.NoteObject(data_All63, data_Reader);
					data_All = data_All63;
				}
				// Field 62 reads T_UIRoot records for table_UIRoot.
				List<T_UIRoot> list123 = data_All.table_UIRoot;
				if (list123 == null)
				{
					list123 = new List<T_UIRoot>();
				}
				int fieldNumber62 = data_Reader.FieldNumber;
				do
				{
					List<T_UIRoot> list124 = list123;
					SubItemToken token62 = ProtoReader.StartSubItem(data_Reader);
					T_UIRoot item62 = Read((T_UIRoot)null, data_Reader);
					ProtoReader.EndSubItem(token62, data_Reader);
					list124.Add(item62);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber62));
			}
			else if (num == 63)
			{
				if (data_All == null)
				{
					Data_All data_All64 = new Data_All();
					ProtoReader.NoteObject(data_All64, data_Reader);
					data_All = data_All64;
				}
				// Field 63 reads T_UnitTemplate records for table_UnitTemplate.
				List<T_UnitTemplate> list125 = data_All.table_UnitTemplate;
				if (list125 == null)
				{
					list125 = new List<T_UnitTemplate>();
				}
				int fieldNumber63 = data_Reader.FieldNumber;
				do
				{
					List<T_UnitTemplate> list126 = list125;
					SubItemToken token63 = ProtoReader.StartSubItem(data_Reader);
					T_UnitTemplate item63 = Read((T_UnitTemplate)null, data_Reader);
					ProtoReader.EndSubItem(token63, data_Reader);
					list126.Add(item63);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber63));
			}
			else if (num == 64)
			{
				if (data_All == null)
				{
					Data_All data_All65 = new Data_All();
					ProtoReader.NoteObject(data_All65, data_Reader);
					data_All = data_All65;
				}
				// Field 64 reads T_Vip records for table_Vip.
				List<T_Vip> list127 = data_All.table_Vip;
				if (list127 == null)
				{
					list127 = new List<T_Vip>();
				}
				int fieldNumber64 = data_Reader.FieldNumber;
				do
				{
					List<T_Vip> list128 = list127;
					SubItemToken token64 = ProtoReader.StartSubItem(data_Reader);
					T_Vip item64 = Read((T_Vip)null, data_Reader);
					ProtoReader.EndSubItem(token64, data_Reader);
					list128.Add(item64);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber64));
			}
			else if (num == 65)
			{
				if (data_All == null)
				{
					Data_All data_All66 = new Data_All();
					ProtoReader.NoteObject(data_All66, data_Reader);
					data_All = data_All66;
				}
				// Field 65 reads T_WeatherDefine records for table_WeatherDefine.
				List<T_WeatherDefine> list129 = data_All.table_WeatherDefine;
				if (list129 == null)
				{
					list129 = new List<T_WeatherDefine>();
				}
				int fieldNumber65 = data_Reader.FieldNumber;
				do
				{
					List<T_WeatherDefine> list130 = list129;
					SubItemToken token65 = ProtoReader.StartSubItem(data_Reader);
					T_WeatherDefine item65 = Read((T_WeatherDefine)null, data_Reader);
					ProtoReader.EndSubItem(token65, data_Reader);
					list130.Add(item65);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber65));
			}
			else if (num == 66)
			{
				if (data_All == null)
				{
					Data_All data_All67 = new Data_All();
					ProtoReader.NoteObject(data_All67, data_Reader);
					data_All = data_All67;
				}
				// Field 66 reads T_WeatherGroup records for table_WeatherGroup.
				List<T_WeatherGroup> list131 = data_All.table_WeatherGroup;
				if (list131 == null)
				{
					list131 = new List<T_WeatherGroup>();
				}
				int fieldNumber66 = data_Reader.FieldNumber;
				do
				{
					List<T_WeatherGroup> list132 = list131;
					SubItemToken token66 = ProtoReader.StartSubItem(data_Reader);
					T_WeatherGroup item66 = Read((T_WeatherGroup)null, data_Reader);
					ProtoReader.EndSubItem(token66, data_Reader);
					list132.Add(item66);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber66));
			}
			else if (num == 67)
			{
				if (data_All == null)
				{
					Data_All data_All68 = new Data_All();
					ProtoReader.NoteObject(data_All68, data_Reader);
					data_All = data_All68;
				}
				// Field 67 reads T_WeatherSequence records for table_WeatherSequence. It is the
				// highest field number with its own branch; anything above it goes to extension
				// data.
				List<T_WeatherSequence> list133 = data_All.table_WeatherSequence;
				if (list133 == null)
				{
					list133 = new List<T_WeatherSequence>();
				}
				int fieldNumber67 = data_Reader.FieldNumber;
				do
				{
					List<T_WeatherSequence> list134 = list133;
					SubItemToken token67 = ProtoReader.StartSubItem(data_Reader);
					T_WeatherSequence item67 = Read((T_WeatherSequence)null, data_Reader);
					ProtoReader.EndSubItem(token67, data_Reader);
					list134.Add(item67);
				}
				while (data_Reader.TryReadFieldHeader(fieldNumber67));
			}
			else
			{
				// Any positive field number outside 1 to 67 lands here. The root is still created
				// so the unknown field has an object to be stored on.
				if (data_All == null)
				{
					Data_All data_All69 = new Data_All();
					ProtoReader.NoteObject(data_All69, data_Reader);
					data_All = data_All69;
				}
				// AppendExtensionData reads the unknown field, whatever its wire type, into the
				// object's extension data. The field is kept rather than dropped, and decoding
				// continues with the next header.
				data_Reader.AppendExtensionData(data_All);
			}
		}
		// Covers input with no fields at all, such as an empty stream or a zero-length sub-item.
		// ReadFieldHeader returns 0 at once, no branch runs, and a new empty Data_All is created
		// and noted here, so callers never receive null.
		if (data_All == null)
		{
			Data_All data_All70 = new Data_All();
			ProtoReader.NoteObject(data_All70, data_Reader);
			data_All = data_All70;
		}
		// Returns either the caller's instance or the one this call created.
		return data_All;
	}
}
