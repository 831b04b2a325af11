/*
 * Defines a protobuf-net message holding a repeated field of T_ShopItem records. Each record has
 * nine optional string fields numbered 1 to 9: an ID and eight descriptive values such as icon,
 * name, count and price. Every field starts as "", and because DefaultValue("") is set, a field is
 * skipped on write while it is still empty, so a record with nothing set serializes to an empty
 * sub-message. Unknown fields read from incoming data are kept in each object's extension store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoMsg
{
	/// <summary>
	/// Data_ShopItemBack
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Data_ShopItemBack")]
	public class Data_ShopItemBack : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// table_ShopItem
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_ShopItem> _table_ShopItem = new global::System.Collections.Generic.List<ProtoMsg.T_ShopItem>();
		/// <summary>
		/// Getter-only list at tag 1: replacing its contents means clearing and refilling the same
		/// instance.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"table_ShopItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoMsg.T_ShopItem> table_ShopItem
		{
			get { return _table_ShopItem; }
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
    
	/// <summary>
	/// T_ShopItem
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"T_ShopItem")]
	public class T_ShopItem : global::ProtoBuf.IExtensible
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
		///  冷却时间
		/// </summary>		
		private string _m_CoolDown = "";
		/// <summary>
		/// m_CoolDown is text, so a duration must be parsed from it. An empty value means the field
		/// was absent or was set to "".
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_CoolDown", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_CoolDown
		{
			get { return _m_CoolDown; }
			set { _m_CoolDown = value; }
		}
		/// <summary>
		///  物品图标
		/// </summary>		
		private string _m_ItemIcon = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_ItemIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ItemIcon
		{
			get { return _m_ItemIcon; }
			set { _m_ItemIcon = value; }
		}
		/// <summary>
		///  物品详情图
		/// </summary>		
		private string _m_ItemInfo = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_ItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ItemInfo
		{
			get { return _m_ItemInfo; }
			set { _m_ItemInfo = value; }
		}
		/// <summary>
		///  物品名称
		/// </summary>		
		private string _m_ItemName = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"m_ItemName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ItemName
		{
			get { return _m_ItemName; }
			set { _m_ItemName = value; }
		}
		/// <summary>
		///  物品类型
		/// </summary>		
		private string _m_ItemType = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"m_ItemType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ItemType
		{
			get { return _m_ItemType; }
			set { _m_ItemType = value; }
		}
		/// <summary>
		///  物品数量
		/// </summary>		
		private string _m_SellNum = "";
		/// <summary>
		/// Count and price at tags 7 and 8 are strings, so "5" and "05" are different values on the
		/// wire even though they parse to the same number.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"m_SellNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_SellNum
		{
			get { return _m_SellNum; }
			set { _m_SellNum = value; }
		}
		/// <summary>
		///  消耗价格
		/// </summary>		
		private string _m_SellPrice = "";
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"m_SellPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_SellPrice
		{
			get { return _m_SellPrice; }
			set { _m_SellPrice = value; }
		}
		/// <summary>
		///  物品有效期
		/// </summary>		
		private string _m_Valid = "";
		/// <summary>
		/// This shares the name m_Valid with T_Shop but is a separate field of a separate message,
		/// and this code does not link the two.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"m_Valid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Valid
		{
			get { return _m_Valid; }
			set { _m_Valid = value; }
		}

		/// <summary>
		/// Returns the per-instance extension store. With createIfMissing false, it returns null
		/// when no extension object has been created.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
