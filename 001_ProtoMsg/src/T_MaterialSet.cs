/*
 * Describes one row with two text fields, tags 1 and 2. protobuf-net writes each as a
 * length-delimited UTF-8 string.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using ProtoBuf;
namespace ProtoMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="T_MaterialSet")]
	public class T_MaterialSet : global::ProtoBuf.IExtensible
	{
		public T_MaterialSet() {}
		/// <summary>
		/// The field starts as "", and DefaultValue("") matches it, so an empty value is left off
		/// the wire and reads back as "" from the initializer. For example, "7" costs 3 bytes: key
		/// 10 ((1&lt;&lt;3)|2), length 1, then one byte.
		/// </summary>
		private string _m_MaterialSetID = "";
		[global::System.ComponentModel.DefaultValue("")]
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="m_MaterialSetID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string m_MaterialSetID
		{
			get { return _m_MaterialSetID; }
			set { _m_MaterialSetID = value; }
		}
		/// <summary>
		/// The attribute order differs from the field above, which has no effect. Tag 2 gives key
		/// byte 18.
		/// </summary>
		private string _m_Material = "";
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="m_Material", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Material
		{
			get { return _m_Material; }
			set { _m_Material = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
