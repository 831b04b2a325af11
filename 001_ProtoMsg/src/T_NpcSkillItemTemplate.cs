/*
 * Holds one row with three text fields at tags 1, 2 and 4, and an int list at tag 3. Strings are
 * stored unparsed, and an empty string or an empty list is left off the wire. Reading fills each
 * property from its tag, and tags that are not recognized go to the extension store.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="T_NpcSkillItemTemplate")]
	public class T_NpcSkillItemTemplate : global::ProtoBuf.IExtensible
	{
		public T_NpcSkillItemTemplate() {}
		private string _m_ID = "";
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			set { _m_ID = value; }
		}
		private string _m_ItemCountClient = "";
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="m_ItemCountClient", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ItemCountClient
		{
			get { return _m_ItemCountClient; }
			set { _m_ItemCountClient = value; }
		}
		/// <summary>
		/// TwosComplement writes each int as a plain varint under key byte 24 ((3&lt;&lt;3)|0), not
		/// packed. The value 300 takes 2 bytes, but a negative value takes 10 because it is
		/// sign-extended to 64 bits.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _m_Item = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(3, Name="m_Item", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> m_Item
		{
			get { return _m_Item; }
		}

		/// <summary>
		/// Kept as text; this class does not check that it holds a number.
		/// </summary>
		private string _m_LevelCap = "";
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="m_LevelCap", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_LevelCap
		{
			get { return _m_LevelCap; }
			set { _m_LevelCap = value; }
		}
		
		/// <summary>
		/// Lazily created store for unknown fields, used by protobuf-net through
		/// GetExtensionObject.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
