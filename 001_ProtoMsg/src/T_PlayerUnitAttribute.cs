/*
 * Holds one row of ten text fields and one int list, tagged 1 to 11 in declaration order. Strings
 * are stored unparsed, including m_Price and m_BuyingStatus, so whoever reads the object does any
 * numeric or status conversion. Empty strings and empty lists are not written. Unknown tags are
 * kept in the extension store, so they survive a read and a write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="T_PlayerUnitAttribute")]
	public class T_PlayerUnitAttribute : global::ProtoBuf.IExtensible
	{
		public T_PlayerUnitAttribute() {}
		/// <summary>
		/// The default is "", and an empty value is not serialized, so a missing id and an empty id
		/// read back the same.
		/// </summary>
		private string _m_ID = "";
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			set { _m_ID = value; }
		}
		private string _m_ActorPrefab = "";
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="m_ActorPrefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ActorPrefab
		{
			get { return _m_ActorPrefab; }
			set { _m_ActorPrefab = value; }
		}
		/// <summary>
		/// Int list at tag 3, written unpacked under key byte 24 with one varint per element. It
		/// has no setter, so reading appends to any items already present.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _m_BaseSkillItem = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(3, Name="m_BaseSkillItem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> m_BaseSkillItem
		{
			get { return _m_BaseSkillItem; }
		}	
		private string _m_PassiveSkillBook = "";
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="m_PassiveSkillBook", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_PassiveSkillBook
		{
			get { return _m_PassiveSkillBook; }
			set { _m_PassiveSkillBook = value; }
		}
		private string _m_Portrait = "";
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name="m_Portrait", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Portrait
		{
			get { return _m_Portrait; }
			set { _m_Portrait = value; }
		}
		private string _m_UniqueSkillBook = "";
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name="m_UniqueSkillBook", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_UniqueSkillBook
		{
			get { return _m_UniqueSkillBook; }
			set { _m_UniqueSkillBook = value; }
		}
		private string _m_UnitTemplate = "";
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name="m_UnitTemplate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_UnitTemplate
		{
			get { return _m_UnitTemplate; }
			set { _m_UnitTemplate = value; }
		}
		/// <summary>
		/// Kept as free text; no list of allowed values is checked here.
		/// </summary>
		private string _m_BuyingStatus = "";
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name="m_BuyingStatus", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_BuyingStatus
		{
			get { return _m_BuyingStatus; }
			set { _m_BuyingStatus = value; }
		}
		private string _m_ExpenditureType = "";
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name="m_ExpenditureType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ExpenditureType
		{
			get { return _m_ExpenditureType; }
			set { _m_ExpenditureType = value; }
		}
		/// <summary>
		/// Stays a string, so there is no numeric range or overflow check in this class. For
		/// example, "150" is written as key 82, length 3, then 3 bytes, for 5 bytes in total.
		/// </summary>
		private string _m_Price = "";
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name="m_Price", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Price
		{
			get { return _m_Price; }
			set { _m_Price = value; }
		}
		/// <summary>
		/// Tag 11 is the highest here and uses key byte 90. Tags 1 to 15 fit in one key byte; a new
		/// field at tag 16 or above would need two.
		/// </summary>
		private string _m_Portrait_S = "";
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name="m_Portrait_S", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Portrait_S
		{
			get { return _m_Portrait_S; }
			set { _m_Portrait_S = value; }
		}
		/// <summary>
		/// Created on demand by protobuf-net's Extensible helper when unknown data must be stored.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
