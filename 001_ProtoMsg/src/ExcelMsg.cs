/*
 * Defines protobuf-net message contracts for tabular data. Each Data_…Back class wraps a single
 * repeated field with tag 1, so a whole table is read or written as one message whose rows are
 * embedded length-delimited sub-messages. Each T_ row class carries its scalar columns as strings
 * and its multi-value columns as get-only lists, which the serializer fills by adding to the
 * existing instance. Every class implements IExtensible, so fields whose tags are not declared
 * here are kept on read and written back out. Tags, not property names, identify fields on the
 * wire, so renumbering a member breaks existing data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoMsg
{
	//T_Dialogue
	[System.Serializable, ProtoContract(Name = @"T_Dialogue")]
	public partial class T_Dialogue : IExtensible
	{
		/// <summary>
		/// The list is created once and exposed without a setter, so it is never null and the
		/// serializer fills it by calling Add through the getter; deserializing into an instance
		/// that already has items appends to them instead of replacing them.
		/// </summary>
		private readonly System.Collections.Generic.List<int> _m_Par = new System.Collections.Generic.List<int>();
			
		/// <summary>
		/// Scalar columns follow one pattern: the field starts at "" and the attribute declares ""
		/// as the default, so protobuf-net writes nothing for a value equal to the default, and a
		/// row that lacks the field keeps the initializer's value after reading.
		/// </summary>
		private string _m_ID = "";
		/// <summary>
		/// Tag 1 with a length-delimited string gives the key byte (1 &lt;&lt; 3) | 2 = 0x0A; a
		/// value "A1" is encoded as 0x0A, length 2, then two bytes, 4 bytes in all.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"m_ID", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			set { _m_ID = value; }
		}
	
		/// <summary>
		/// Tag 2; the name in the attribute matches the property, but only the number 2 is used on
		/// the wire.
		/// </summary>
		private string _m_Dialogue = "";
		[ProtoMember(2, IsRequired = false, Name=@"m_Dialogue", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_Dialogue
		{
			get { return _m_Dialogue; }
			set { _m_Dialogue = value; }
		}
	
		private string _m_Name = "";
		[ProtoMember(3, IsRequired = false, Name=@"m_Name", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_Name
		{
			get { return _m_Name; }
			set { _m_Name = value; }
		}
	
		/// <summary>
		/// Stored as text like every scalar column here, so any lookup that uses this value as a
		/// key must match the stored string exactly.
		/// </summary>
		private string _m_Next = "";
		[ProtoMember(4, IsRequired = false, Name=@"m_Next", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_Next
		{
			get { return _m_Next; }
			set { _m_Next = value; }
		}
	
		/// <summary>
		/// The list has no IsPacked setting, so each element gets its own key: tag 5 with varint
		/// wire type is (5 &lt;&lt; 3) | 0 = 0x28, and [1, 2, 3] is encoded as 0x28 01 0x28 02 0x28
		/// 03, 6 bytes. TwosComplement makes a negative value such as -1 take a full 10-byte
		/// varint.
		/// </summary>
		[ProtoMember(5, Name=@"m_Par", DataFormat = DataFormat.TwosComplement)]
		public System.Collections.Generic.List<int> m_Par
		{
			get { return _m_Par; }
		}
	
		/// <summary>
		/// Tag 6; adding a column means picking a tag not yet used in this class, because reusing a
		/// number would make old data decode into the wrong property.
		/// </summary>
		private string _m_Portrait = "";
		[ProtoMember(6, IsRequired = false, Name=@"m_Portrait", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_Portrait
		{
			get { return _m_Portrait; }
			set { _m_Portrait = value; }
		}
	
		private string _m_Position = "";
		[ProtoMember(7, IsRequired = false, Name=@"m_Position", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_Position
		{
			get { return _m_Position; }
			set { _m_Position = value; }
		}
	
		private string _m_Type = "";
		[ProtoMember(8, IsRequired = false, Name=@"m_Type", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_Type
		{
			get { return _m_Type; }
			set { _m_Type = value; }
		}
	
		/// <summary>
		/// Holds unknown fields met while reading; it stays null until the serializer asks for it
		/// with createIfMissing set.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so the member is reached only through IExtensible;
		/// the shared helper returns the stored extension, creating one through the ref field when
		/// the flag is true.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//Data_DrawBack
	[System.Serializable, ProtoContract(Name = @"Data_DrawBack")]
	public partial class Data_DrawBack : IExtensible
	{
		/// <summary>
		/// One table: each T_Draw row is written as its own tag 1 entry holding a nested message,
		/// and rows are read back in the order they were written.
		/// </summary>
		private readonly System.Collections.Generic.List<T_Draw> _table_Draw = new System.Collections.Generic.List<T_Draw>();
			
		/// <summary>
		/// Rows keep no key of their own in this class, so finding a row by _ID means scanning this
		/// list or building an index over it.
		/// </summary>
		[ProtoMember(1, Name=@"table_Draw", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<T_Draw> table_Draw
		{
			get { return _table_Draw; }
		}
	
		/// <summary>
		/// Same extension pattern as the row classes, so unknown top-level fields of the table
		/// message also survive a round trip.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//T_Draw
	[System.Serializable, ProtoContract(Name = @"T_Draw")]
	public partial class T_Draw : IExtensible
	{
		/// <summary>
		/// Every column of T_Draw, counts and probabilities included, is a string, so callers have
		/// to parse numbers themselves; a column missing from the data comes back as the
		/// initializer's value and not as a number.
		/// </summary>
		private string __ID = "";
		[ProtoMember(1, IsRequired = false, Name=@"_ID", DataFormat = DataFormat.Default), DefaultValue("")]
		public string _ID
		{
			get { return __ID; }
			set { __ID = value; }
		}
	
		/// <summary>
		/// Tag 2; an amount held as text, so the serializer does no range or format checking on it.
		/// </summary>
		private string __OneGoldNum = "";
		[ProtoMember(2, IsRequired = false, Name=@"_OneGoldNum", DataFormat = DataFormat.Default), DefaultValue("")]
		public string _OneGoldNum
		{
			get { return __OneGoldNum; }
			set { __OneGoldNum = value; }
		}
	
		private string __TenGoldNum = "";
		[ProtoMember(3, IsRequired = false, Name=@"_TenGoldNum", DataFormat = DataFormat.Default), DefaultValue("")]
		public string _TenGoldNum
		{
			get { return __TenGoldNum; }
			set { __TenGoldNum = value; }
		}
	
		private string __OneDiamondNum = "";
		[ProtoMember(4, IsRequired = false, Name=@"_OneDiamondNum", DataFormat = DataFormat.Default), DefaultValue("")]
		public string _OneDiamondNum
		{
			get { return __OneDiamondNum; }
			set { __OneDiamondNum = value; }
		}
	
		private string __TenDiamondNum = "";
		[ProtoMember(5, IsRequired = false, Name=@"_TenDiamondNum", DataFormat = DataFormat.Default), DefaultValue("")]
		public string _TenDiamondNum
		{
			get { return __TenDiamondNum; }
			set { __TenDiamondNum = value; }
		}
	
		/// <summary>
		/// Tags 2 to 13 run in order with no gaps; the names carry a leading underscore, which
		/// makes the backing fields start with two.
		/// </summary>
		private string __name = "";
		[ProtoMember(6, IsRequired = false, Name=@"_name", DataFormat = DataFormat.Default), DefaultValue("")]
		public string _name
		{
			get { return __name; }
			set { __name = value; }
		}
	
		private string __sure = "";
		[ProtoMember(7, IsRequired = false, Name=@"_sure", DataFormat = DataFormat.Default), DefaultValue("")]
		public string _sure
		{
			get { return __sure; }
			set { __sure = value; }
		}
	
		private string __MinNumGoods = "";
		[ProtoMember(8, IsRequired = false, Name=@"_MinNumGoods", DataFormat = DataFormat.Default), DefaultValue("")]
		public string _MinNumGoods
		{
			get { return __MinNumGoods; }
			set { __MinNumGoods = value; }
		}
	
		private string __MaxNumGoods = "";
		[ProtoMember(9, IsRequired = false, Name=@"_MaxNumGoods", DataFormat = DataFormat.Default), DefaultValue("")]
		public string _MaxNumGoods
		{
			get { return __MaxNumGoods; }
			set { __MaxNumGoods = value; }
		}
	
		/// <summary>
		/// A probability kept as a string; its scale and format are fixed only by whatever code
		/// parses it.
		/// </summary>
		private string __Probability = "";
		[ProtoMember(10, IsRequired = false, Name=@"_Probability", DataFormat = DataFormat.Default), DefaultValue("")]
		public string _Probability
		{
			get { return __Probability; }
			set { __Probability = value; }
		}
	
		private string __PackageType = "";
		[ProtoMember(11, IsRequired = false, Name=@"_PackageType", DataFormat = DataFormat.Default), DefaultValue("")]
		public string _PackageType
		{
			get { return __PackageType; }
			set { __PackageType = value; }
		}
	
		private string __iconId = "";
		[ProtoMember(12, IsRequired = false, Name=@"_iconId", DataFormat = DataFormat.Default), DefaultValue("")]
		public string _iconId
		{
			get { return __iconId; }
			set { __iconId = value; }
		}
	
		/// <summary>
		/// Tag 13 is the highest in T_Draw, so a new column would take 14 or any other unused
		/// number.
		/// </summary>
		private string __ItemID = "";
		[ProtoMember(13, IsRequired = false, Name=@"_ItemID", DataFormat = DataFormat.Default), DefaultValue("")]
		public string _ItemID
		{
			get { return __ItemID; }
			set { __ItemID = value; }
		}
	
		/// <summary>
		/// Unknown fields of a single T_Draw row are stored here and written back with that row.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//Data_DropGroupBack
	[System.Serializable, ProtoContract(Name = @"Data_DropGroupBack")]
	public partial class Data_DropGroupBack : IExtensible
	{
		/// <summary>
		/// Rows of T_DropGroup, each written as a nested message under tag 1.
		/// </summary>
		private readonly System.Collections.Generic.List<T_DropGroup> _table_DropGroup = new System.Collections.Generic.List<T_DropGroup>();
			
		[ProtoMember(1, Name=@"table_DropGroup", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<T_DropGroup> table_DropGroup
		{
			get { return _table_DropGroup; }
		}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//T_DropGroup
	[System.Serializable, ProtoContract(Name = @"T_DropGroup")]
	public partial class T_DropGroup : IExtensible
	{
		/// <summary>
		/// Six independent repeated fields; nothing in this class ties their lengths together, so
		/// any pairing of entries by index across lists is up to the code that reads them.
		/// </summary>
		private readonly System.Collections.Generic.List<int> _m_BaseNum = new System.Collections.Generic.List<int>();
			
		private readonly System.Collections.Generic.List<int> _m_ExtraNum = new System.Collections.Generic.List<int>();
			
		private readonly System.Collections.Generic.List<int> _m_Item = new System.Collections.Generic.List<int>();
			
		/// <summary>
		/// Float lists use FixedSize, the 32-bit wire type: tag 6 gives key (6 &lt;&lt; 3) | 5 =
		/// 0x35, then 4 bytes per value, so two values take 10 bytes when not packed.
		/// </summary>
		private readonly System.Collections.Generic.List<float> _m_Num = new System.Collections.Generic.List<float>();
			
		private readonly System.Collections.Generic.List<float> _m_Pro = new System.Collections.Generic.List<float>();
			
		private readonly System.Collections.Generic.List<int> _m_Res = new System.Collections.Generic.List<int>();
			
		/// <summary>
		/// m_ID is the one scalar before the lists; m_ItemGroup under tag 4 is the only other one.
		/// </summary>
		private string _m_ID = "";
		[ProtoMember(1, IsRequired = false, Name=@"m_ID", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			set { _m_ID = value; }
		}
	
		/// <summary>
		/// Ints use varint encoding, so values from 0 to 127 take 1 byte after the key, while
		/// negatives take 10.
		/// </summary>
		[ProtoMember(2, Name=@"m_BaseNum", DataFormat = DataFormat.TwosComplement)]
		public System.Collections.Generic.List<int> m_BaseNum
		{
			get { return _m_BaseNum; }
		}
	
		[ProtoMember(3, Name=@"m_ExtraNum", DataFormat = DataFormat.TwosComplement)]
		public System.Collections.Generic.List<int> m_ExtraNum
		{
			get { return _m_ExtraNum; }
		}
	
		/// <summary>
		/// Tag 4 lies between the list tags 3 and 5; on the wire only the tag numbers matter, not
		/// where the property is declared.
		/// </summary>
		private string _m_ItemGroup = "";
		[ProtoMember(4, IsRequired = false, Name=@"m_ItemGroup", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_ItemGroup
		{
			get { return _m_ItemGroup; }
			set { _m_ItemGroup = value; }
		}
	
		[ProtoMember(5, Name=@"m_Item", DataFormat = DataFormat.TwosComplement)]
		public System.Collections.Generic.List<int> m_Item
		{
			get { return _m_Item; }
		}
	
		/// <summary>
		/// Declaring both DataFormat.FixedSize and float keeps the encoding at 4 bytes per value
		/// whatever the magnitude, 1.5 or 100000.0.
		/// </summary>
		[ProtoMember(6, Name=@"m_Num", DataFormat = DataFormat.FixedSize)]
		public System.Collections.Generic.List<float> m_Num
		{
			get { return _m_Num; }
		}
	
		[ProtoMember(7, Name=@"m_Pro", DataFormat = DataFormat.FixedSize)]
		public System.Collections.Generic.List<float> m_Pro
		{
			get { return _m_Pro; }
		}
	
		[ProtoMember(8, Name=@"m_Res", DataFormat = DataFormat.TwosComplement)]
		public System.Collections.Generic.List<int> m_Res
		{
			get { return _m_Res; }
		}
	
		/// <summary>
		/// The extension field for T_DropGroup rows works the same way as in the other classes.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//Data_DropSettingBack
	[System.Serializable, ProtoContract(Name = @"Data_DropSettingBack")]
	public partial class Data_DropSettingBack : IExtensible
	{
		/// <summary>
		/// Rows of T_DropSetting under tag 1.
		/// </summary>
		private readonly System.Collections.Generic.List<T_DropSetting> _table_DropSetting = new System.Collections.Generic.List<T_DropSetting>();
			
		[ProtoMember(1, Name=@"table_DropSetting", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<T_DropSetting> table_DropSetting
		{
			get { return _table_DropSetting; }
		}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//T_DropSetting
	[System.Serializable, ProtoContract(Name = @"T_DropSetting")]
	public partial class T_DropSetting : IExtensible
	{
		/// <summary>
		/// List of ints under tag 5; the scalar coefficients under tags 2 to 4 are strings and need
		/// parsing before any arithmetic.
		/// </summary>
		private readonly System.Collections.Generic.List<int> _m_Node = new System.Collections.Generic.List<int>();
			
		private string _m_ID = "";
		[ProtoMember(1, IsRequired = false, Name=@"m_ID", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			set { _m_ID = value; }
		}
	
		/// <summary>
		/// A coefficient held as text; a row without it keeps "" and will not parse as a number.
		/// </summary>
		private string _m_CoefficientIS = "";
		[ProtoMember(2, IsRequired = false, Name=@"m_CoefficientIS", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_CoefficientIS
		{
			get { return _m_CoefficientIS; }
			set { _m_CoefficientIS = value; }
		}
	
		private string _m_CoefficientP = "";
		[ProtoMember(3, IsRequired = false, Name=@"m_CoefficientP", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_CoefficientP
		{
			get { return _m_CoefficientP; }
			set { _m_CoefficientP = value; }
		}
	
		private string _m_CoefficientRS = "";
		[ProtoMember(4, IsRequired = false, Name=@"m_CoefficientRS", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_CoefficientRS
		{
			get { return _m_CoefficientRS; }
			set { _m_CoefficientRS = value; }
		}
	
		/// <summary>
		/// Appended to by the serializer through the getter, like every list column here.
		/// </summary>
		[ProtoMember(5, Name=@"m_Node", DataFormat = DataFormat.TwosComplement)]
		public System.Collections.Generic.List<int> m_Node
		{
			get { return _m_Node; }
		}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//Data_DynamicTextEffectBack
	[System.Serializable, ProtoContract(Name = @"Data_DynamicTextEffectBack")]
	public partial class Data_DynamicTextEffectBack : IExtensible
	{
		/// <summary>
		/// Rows of T_DynamicTextEffect under tag 1.
		/// </summary>
		private readonly System.Collections.Generic.List<T_DynamicTextEffect> _table_DynamicTextEffect = new System.Collections.Generic.List<T_DynamicTextEffect>();
			
		[ProtoMember(1, Name=@"table_DynamicTextEffect", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<T_DynamicTextEffect> table_DynamicTextEffect
		{
			get { return _table_DynamicTextEffect; }
		}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//T_DynamicTextEffect
	[System.Serializable, ProtoContract(Name = @"T_DynamicTextEffect")]
	public partial class T_DynamicTextEffect : IExtensible
	{
		/// <summary>
		/// All five columns are strings; the path columns hold text that the serializer passes
		/// through unchanged.
		/// </summary>
		private string _m_ID = "";
		[ProtoMember(1, IsRequired = false, Name=@"m_ID", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			set { _m_ID = value; }
		}
	
		private string _m_EnemyEffectPath = "";
		[ProtoMember(2, IsRequired = false, Name=@"m_EnemyEffectPath", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_EnemyEffectPath
		{
			get { return _m_EnemyEffectPath; }
			set { _m_EnemyEffectPath = value; }
		}
	
		/// <summary>
		/// Tag 3; an identifier stored as a string, compared as text by any code that looks it up.
		/// </summary>
		private string _m_LanguageId = "";
		[ProtoMember(3, IsRequired = false, Name=@"m_LanguageId", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_LanguageId
		{
			get { return _m_LanguageId; }
			set { _m_LanguageId = value; }
		}
	
		private string _m_MyselfEffectPath = "";
		[ProtoMember(4, IsRequired = false, Name=@"m_MyselfEffectPath", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_MyselfEffectPath
		{
			get { return _m_MyselfEffectPath; }
			set { _m_MyselfEffectPath = value; }
		}
	
		private string _m_Type = "";
		[ProtoMember(5, IsRequired = false, Name=@"m_Type", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_Type
		{
			get { return _m_Type; }
			set { _m_Type = value; }
		}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//Data_EffectOperaterBack
	[System.Serializable, ProtoContract(Name = @"Data_EffectOperaterBack")]
	public partial class Data_EffectOperaterBack : IExtensible
	{
		/// <summary>
		/// Rows of T_EffectOperater under tag 1.
		/// </summary>
		private readonly System.Collections.Generic.List<T_EffectOperater> _table_EffectOperater = new System.Collections.Generic.List<T_EffectOperater>();
			
		[ProtoMember(1, Name=@"table_EffectOperater", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<T_EffectOperater> table_EffectOperater
		{
			get { return _table_EffectOperater; }
		}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//T_EffectOperater
	[System.Serializable, ProtoContract(Name = @"T_EffectOperater")]
	public partial class T_EffectOperater : IExtensible
	{
		/// <summary>
		/// A repeated string column: strings cannot be packed, so each entry gets its own tag 3 key
		/// plus a length prefix, and an empty string still takes two bytes, key and zero length, so
		/// the count of entries is kept.
		/// </summary>
		private readonly System.Collections.Generic.List<string> _m_Param = new System.Collections.Generic.List<string>();
			
		private string _m_ID = "";
		[ProtoMember(1, IsRequired = false, Name=@"m_ID", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			set { _m_ID = value; }
		}
	
		/// <summary>
		/// Tag 2; a reference held as text, unlike the int lists of T_EffectSequence.
		/// </summary>
		private string _m_OperaterId = "";
		[ProtoMember(2, IsRequired = false, Name=@"m_OperaterId", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_OperaterId
		{
			get { return _m_OperaterId; }
			set { _m_OperaterId = value; }
		}
	
		[ProtoMember(3, Name=@"m_Param", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<string> m_Param
		{
			get { return _m_Param; }
		}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//Data_EffectSequenceBack
	[System.Serializable, ProtoContract(Name = @"Data_EffectSequenceBack")]
	public partial class Data_EffectSequenceBack : IExtensible
	{
		/// <summary>
		/// Rows of T_EffectSequence under tag 1.
		/// </summary>
		private readonly System.Collections.Generic.List<T_EffectSequence> _table_EffectSequence = new System.Collections.Generic.List<T_EffectSequence>();
			
		[ProtoMember(1, Name=@"table_EffectSequence", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<T_EffectSequence> table_EffectSequence
		{
			get { return _table_EffectSequence; }
		}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//T_EffectSequence
	[System.Serializable, ProtoContract(Name = @"T_EffectSequence")]
	public partial class T_EffectSequence : IExtensible
	{
		/// <summary>
		/// Four list columns, one of floats and three of ints; as in T_DropGroup, nothing here
		/// forces them to the same length.
		/// </summary>
		private readonly System.Collections.Generic.List<float> _m_DelayTime = new System.Collections.Generic.List<float>();
			
		private readonly System.Collections.Generic.List<int> _m_EffectId = new System.Collections.Generic.List<int>();
			
		private readonly System.Collections.Generic.List<int> _m_OperaterID = new System.Collections.Generic.List<int>();
			
		private readonly System.Collections.Generic.List<int> _m_TragetIndex = new System.Collections.Generic.List<int>();
			
		private string _m_ID = "";
		[ProtoMember(1, IsRequired = false, Name=@"m_ID", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			set { _m_ID = value; }
		}
	
		/// <summary>
		/// 32-bit floats under tag 2, each entry 4 bytes after its key byte (2 &lt;&lt; 3) | 5 =
		/// 0x15.
		/// </summary>
		[ProtoMember(2, Name=@"m_DelayTime", DataFormat = DataFormat.FixedSize)]
		public System.Collections.Generic.List<float> m_DelayTime
		{
			get { return _m_DelayTime; }
		}
	
		/// <summary>
		/// Varint ints under tag 3; each entry has its own key because IsPacked is not set.
		/// </summary>
		[ProtoMember(3, Name=@"m_EffectId", DataFormat = DataFormat.TwosComplement)]
		public System.Collections.Generic.List<int> m_EffectId
		{
			get { return _m_EffectId; }
		}
	
		[ProtoMember(4, Name=@"m_OperaterID", DataFormat = DataFormat.TwosComplement)]
		public System.Collections.Generic.List<int> m_OperaterID
		{
			get { return _m_OperaterID; }
		}
	
		/// <summary>
		/// Tag 5; the property name is the one used in the attribute, so it also appears as the
		/// field name in the contract.
		/// </summary>
		[ProtoMember(5, Name=@"m_TragetIndex", DataFormat = DataFormat.TwosComplement)]
		public System.Collections.Generic.List<int> m_TragetIndex
		{
			get { return _m_TragetIndex; }
		}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//Data_ExchangeRateBack
	[System.Serializable, ProtoContract(Name = @"Data_ExchangeRateBack")]
	public partial class Data_ExchangeRateBack : IExtensible
	{
		/// <summary>
		/// Rows of T_ExchangeRate under tag 1.
		/// </summary>
		private readonly System.Collections.Generic.List<T_ExchangeRate> _table_ExchangeRate = new System.Collections.Generic.List<T_ExchangeRate>();
			
		[ProtoMember(1, Name=@"table_ExchangeRate", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<T_ExchangeRate> table_ExchangeRate
		{
			get { return _table_ExchangeRate; }
		}
	
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//T_ExchangeRate
	[System.Serializable, ProtoContract(Name = @"T_ExchangeRate")]
	public partial class T_ExchangeRate : IExtensible
	{
		/// <summary>
		/// Six string columns under tags 1 to 6; the amount and price columns are text and need
		/// parsing before any calculation.
		/// </summary>
		private string _m_ID = "";
		[ProtoMember(1, IsRequired = false, Name=@"m_ID", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			set { _m_ID = value; }
		}
	
		private string _m_AddNum = "";
		[ProtoMember(2, IsRequired = false, Name=@"m_AddNum", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_AddNum
		{
			get { return _m_AddNum; }
			set { _m_AddNum = value; }
		}
	
		/// <summary>
		/// Tags 3 to 5 are three separate string columns with no relation between them enforced by
		/// this class.
		/// </summary>
		private string _m_CHA = "";
		[ProtoMember(3, IsRequired = false, Name=@"m_CHA", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_CHA
		{
			get { return _m_CHA; }
			set { _m_CHA = value; }
		}
	
		private string _m_CHU = "";
		[ProtoMember(4, IsRequired = false, Name=@"m_CHU", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_CHU
		{
			get { return _m_CHU; }
			set { _m_CHU = value; }
		}
	
		private string _m_CMCC = "";
		[ProtoMember(5, IsRequired = false, Name=@"m_CMCC", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_CMCC
		{
			get { return _m_CMCC; }
			set { _m_CMCC = value; }
		}
	
		/// <summary>
		/// Tag 6, the last one in T_ExchangeRate; a row missing it keeps "".
		/// </summary>
		private string _m_Price = "";
		[ProtoMember(6, IsRequired = false, Name=@"m_Price", DataFormat = DataFormat.Default), DefaultValue("")]
		public string m_Price
		{
			get { return _m_Price; }
			set { _m_Price = value; }
		}
	
		/// <summary>
		/// Unknown fields of a T_ExchangeRate row are preserved here across read and write.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	//Data_FogBack
	[System.Serializable, ProtoContract(Name = @"Data_FogBack")]
	public partial class Data_FogBack : IExtensible
	{
		/// <summary>
		/// Rows of T_Fog under tag 1, stored in a readonly list so the table reference never
		/// changes and reading only adds rows.
		/// </summary>
		private readonly System.Collections.Generic.List<T_Fog> _table_Fog = new System.Collections.Generic.List<T_Fog>();
			
		[ProtoMember(1, Name=@"table_Fog", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<T_Fog> table_Fog
		{
			get { return _table_Fog; }
		}
	
		/// <summary>
		/// Extension storage for the table message, created only when the serializer requests it.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
