/*
 * Holds one row with three text fields and two int lists. The lists, at tags 4 and 5, are written
 * element by element as unpacked varints and are refilled by appending on read. The text fields
 * are not parsed.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using ProtoBuf;
namespace ProtoMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="T_PowerLevelData")]
	public class T_PowerLevelData : global::ProtoBuf.IExtensible
	{
		public T_PowerLevelData() {}
		private string _m_ID = "";
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			set { _m_ID = value; }
		}
		/// <summary>
		/// Kept as a string; this class does not convert it to a count or check its range.
		/// </summary>
		private string _m_HpBarCount = "";
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="m_HpBarCount", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_HpBarCount
		{
			get { return _m_HpBarCount; }
			set { _m_HpBarCount = value; }
		}
		private string _m_PlayerLvUpCost = "";
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="m_PlayerLvUpCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_PlayerLvUpCost
		{
			get { return _m_PlayerLvUpCost; }
			set { _m_PlayerLvUpCost = value; }
		}
		/// <summary>
		/// Tag 4, key byte 32. The code puts no rule on this list's length relative to m_UnitHp, so
		/// the two can differ.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _m_UnitAttack = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(4, Name="m_UnitAttack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> m_UnitAttack
		{
			get { return _m_UnitAttack; }
		}
			
		/// <summary>
		/// Tag 5, key byte 40. A negative value takes 10 bytes, because TwosComplement sign-extends
		/// it to 64 bits.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _m_UnitHp = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(5, Name="m_UnitHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> m_UnitHp
		{
			get { return _m_UnitHp; }
		}

		/// <summary>
		/// Store for unknown fields, filled only when reading meets tags this class lacks.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
