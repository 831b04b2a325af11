/*
 * Carries the T_PlayerUnitAttribute rows as one protobuf-net message, with repeated field 1
 * holding one entry per row.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf;

namespace ProtoMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="Data_PlayerUnitAttributeBack")]
	public class Data_PlayerUnitAttributeBack : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The getter returns the live list, not a copy. Callers that add or clear rows change what
		/// the next serialization writes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoMsg.T_PlayerUnitAttribute> _table_PlayerUnitAttribute = new global::System.Collections.Generic.List<global::ProtoMsg.T_PlayerUnitAttribute>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name="table_PlayerUnitAttribute", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoMsg.T_PlayerUnitAttribute> table_PlayerUnitAttribute
		{
			get { return _table_PlayerUnitAttribute; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
