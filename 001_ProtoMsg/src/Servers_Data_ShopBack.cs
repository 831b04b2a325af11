/*
 * Defines a protobuf-net message holding a repeated field of T_Shop records, the widest record
 * type in this set with twelve numbered fields. Ten of them are optional strings that default to
 * "" and are skipped on write when empty. m_Item is a repeated int field and m_OffPar a repeated
 * string field, both exposed as getter-only lists. Values that read like counters, order keys or
 * time limits are all carried as text, so code that sorts or compares them has to parse them
 * first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoMsg
{
	/// <summary>
	/// Data_ShopBack
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Data_ShopBack")]
	public class Data_ShopBack : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// table_Shop
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Shop> _table_Shop = new global::System.Collections.Generic.List<ProtoMsg.T_Shop>();
		/// <summary>
		/// Tag 1 of the container: each T_Shop is its own sub-message, so an empty shop table
		/// writes zero bytes for this field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"table_Shop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoMsg.T_Shop> table_Shop
		{
			get { return _table_Shop; }
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
    
	/// <summary>
	/// T_Shop
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"T_Shop")]
	public class T_Shop : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// m_ID
		/// </summary>		
		private string _m_ID = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			set { _m_ID = value; }
		}
		/// <summary>
		///  购买计数器
		/// </summary>		
		private string _m_BuyCd = "";
		/// <summary>
		/// Held as a string, so a count or cooldown read from it must be parsed. An absent value
		/// reads back as "".
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_BuyCd", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_BuyCd
		{
			get { return _m_BuyCd; }
			set { _m_BuyCd = value; }
		}
		/// <summary>
		///  商品分类
		/// </summary>		
		private string _m_Class = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_Class", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Class
		{
			get { return _m_Class; }
			set { _m_Class = value; }
		}
		/// <summary>
		///  商品描述
		/// </summary>		
		private string _m_Desc = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_Desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Desc
		{
			get { return _m_Desc; }
			set { _m_Desc = value; }
		}
		/// <summary>
		///  热销排序
		/// </summary>		
		private string _m_Hot = "";
		/// <summary>
		/// This is a string, so sorting on the raw value orders it as text, and "10" lands before
		/// "9".
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_Hot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Hot
		{
			get { return _m_Hot; }
			set { _m_Hot = value; }
		}
		/// <summary>
		///  商品图标
		/// </summary>		
		private string _m_Icon = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"m_Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Icon
		{
			get { return _m_Icon; }
			set { _m_Icon = value; }
		}
		/// <summary>
		///  物品
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _m_Item = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Repeated int field 7, written as varints with one tag per element. Each negative entry
		/// costs ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, Name=@"m_Item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> m_Item
		{
			get { return _m_Item; }
		}

		/// <summary>
		///  商品名称
		/// </summary>		
		private string _m_Name = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"m_Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Name
		{
			get { return _m_Name; }
			set { _m_Name = value; }
		}
		/// <summary>
		///  货架开关
		/// </summary>		
		private string _m_Off = "";
		/// <summary>
		/// m_Off is a single string at tag 9, while m_OffPar at tag 10 holds a list of strings
		/// alongside it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"m_Off", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Off
		{
			get { return _m_Off; }
			set { _m_Off = value; }
		}
		/// <summary>
		///  商城开关参数
		/// </summary>
		private readonly global::System.Collections.Generic.List<string> _m_OffPar = new global::System.Collections.Generic.List<string>();
		/// <summary>
		/// Repeated string field: each entry is written with its own tag, and list order is kept on
		/// read. An empty-string entry is still written as an element.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, Name=@"m_OffPar", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> m_OffPar
		{
			get { return _m_OffPar; }
		}

		/// <summary>
		///  商品排序
		/// </summary>		
		private string _m_Order = "";
		/// <summary>
		/// Like m_Hot, this is text, so a raw sort orders it as strings, not as numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"m_Order", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Order
		{
			get { return _m_Order; }
			set { _m_Order = value; }
		}
		/// <summary>
		///  销售时限
		/// </summary>		
		private string _m_Valid = "";
		/// <summary>
		/// Field 12 is the highest tag, and 1 through 12 are all taken, so a new member needs 13 or
		/// higher. Reusing a number would misread old data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"m_Valid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Valid
		{
			get { return _m_Valid; }
			set { _m_Valid = value; }
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
