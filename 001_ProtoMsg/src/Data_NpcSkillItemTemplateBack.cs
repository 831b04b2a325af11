/*
 * Bundles T_NpcSkillItemTemplate rows into one protobuf-net message. Field 1 repeats once per row,
 * and reading fills the list in the order the rows were written.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf;
namespace ProtoMsg
{			
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="Data_NpcSkillItemTemplateBack")]
	public class Data_NpcSkillItemTemplateBack : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<global::ProtoMsg.T_NpcSkillItemTemplate> _table_NpcSkillItemTemplate = new global::System.Collections.Generic.List<global::ProtoMsg.T_NpcSkillItemTemplate>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name="table_NpcSkillItemTemplate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoMsg.T_NpcSkillItemTemplate> table_NpcSkillItemTemplate
		{
			get { return _table_NpcSkillItemTemplate; }
		}
		/// <summary>
		/// With createIfMissing false, GetExtensionObject can return null when no unknown fields
		/// were read. With true, it creates the store lazily in this field.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
