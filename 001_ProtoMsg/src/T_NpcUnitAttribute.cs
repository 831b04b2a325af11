/*
 * Holds one row of eight text fields and one int list at tag 6. protobuf-net maps each property to
 * its tag. Strings equal to "" are skipped when writing and fall back to their initializer when
 * reading. No field is parsed or checked here, so values are passed through exactly as stored.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using ProtoBuf;
namespace ProtoMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="T_NpcUnitAttribute")]
	public class T_NpcUnitAttribute : global::ProtoBuf.IExtensible
	{
		public T_NpcUnitAttribute() {}
		/// <summary>
		/// Every string property in this class follows the same pattern: a "" initializer plus
		/// DefaultValue(""). As a result, an empty value is never written, and a missing tag reads
		/// back as "".
		/// </summary>
		private string _m_ID = "";
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			set { _m_ID = value; }
		}
		private string _m_AI = "";
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="m_AI", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_AI
		{
			get { return _m_AI; }
			set { _m_AI = value; }
		}
		/// <summary>
		/// Tag 3. A ten-character value costs 12 bytes: key 26, length 10, then the UTF-8 bytes.
		/// </summary>
		private string _m_ActorPrefab = "";
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="m_ActorPrefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ActorPrefab
		{
			get { return _m_ActorPrefab; }
			set { _m_ActorPrefab = value; }
		}
		private string _m_Name = "";
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="m_Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Name
		{
			get { return _m_Name; }
			set { _m_Name = value; }
		}
		private string _m_Portrait = "";
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name="m_Portrait", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Portrait
		{
			get { return _m_Portrait; }
			set { _m_Portrait = value; }
		}
		/// <summary>
		/// The field is unpacked: each int gets its own key byte 48 ((6&lt;&lt;3)|0) and a varint.
		/// For example, 1001 costs 1+2 = 3 bytes. Negative values take 10 varint bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _m_SkillTemplate = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(6, Name="m_SkillTemplate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> m_SkillTemplate
		{
			get { return _m_SkillTemplate; }
		}	
		/// <summary>
		/// Stored as text; no set of allowed values is enforced here.
		/// </summary>
		private string _m_UnitCamp = "";
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name="m_UnitCamp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_UnitCamp
		{
			get { return _m_UnitCamp; }
			set { _m_UnitCamp = value; }
		}
		private string _m_UnitTemplate = "";
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name="m_UnitTemplate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_UnitTemplate
		{
			get { return _m_UnitTemplate; }
			set { _m_UnitTemplate = value; }
		}
		/// <summary>
		/// Tag 9 gives key byte 74 ((9&lt;&lt;3)|2).
		/// </summary>
		private string _m_UnitType = "";
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name="m_UnitType", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_UnitType
		{
			get { return _m_UnitType; }
			set { _m_UnitType = value; }
		}
		/// <summary>
		/// Keeps tags this class does not declare, so they round-trip through a read and a write.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
