/*
 * Describes a team row with one id string and three int lists at tags 2 to 4. Each list element is
 * written as its own unpacked varint, and reading adds one element per occurrence. An empty list
 * writes nothing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using ProtoBuf;
namespace ProtoMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="T_NpcTeam")]
	public class T_NpcTeam : global::ProtoBuf.IExtensible
	{
		public T_NpcTeam() {}
		private string _m_ID = "";
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			set { _m_ID = value; }
		}
		/// <summary>
		/// The key byte for tag 2 is 16 ((2&lt;&lt;3)|0). Because the list has no setter,
		/// deserializing into a used instance appends.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _m_Boss = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name="m_Boss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> m_Boss
		{
			get { return _m_Boss; }
		}
			
		/// <summary>
		/// The three lists are independent. The code sets no rule on their lengths or on overlap
		/// between them, so one value may appear in more than one list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _m_Elite = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(3, Name="m_Elite", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> m_Elite
		{
			get { return _m_Elite; }
		}
			
		/// <summary>
		/// Tag 4, key byte 32. A value such as 1001 needs 2 varint bytes, since it is above 127 and
		/// below 16384.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _m_Normal = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(4, Name="m_Normal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> m_Normal
		{
			get { return _m_Normal; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
