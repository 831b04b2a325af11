/*
 * Packs T_NpcUnitAttribute rows into one protobuf-net message, with the list as repeated field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf;

namespace ProtoMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="Data_NpcUnitAttributeBack")]
	public class Data_NpcUnitAttributeBack : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<global::ProtoMsg.T_NpcUnitAttribute> _table_NpcUnitAttribute = new global::System.Collections.Generic.List<global::ProtoMsg.T_NpcUnitAttribute>();
		/// <summary>
		/// Tag 1 fixes the wire identity. Renumbering it would make tables that were already
		/// serialized read back with an empty list, their rows kept only as unknown data in the
		/// extension object.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name="table_NpcUnitAttribute", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoMsg.T_NpcUnitAttribute> table_NpcUnitAttribute
		{
			get { return _table_NpcUnitAttribute; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
