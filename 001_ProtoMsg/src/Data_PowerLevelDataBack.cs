/*
 * Wraps T_PowerLevelData rows as one protobuf-net message, with the list as repeated field 1 in
 * row order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf;
namespace ProtoMsg
{		
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="Data_PowerLevelDataBack")]
	public class Data_PowerLevelDataBack : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<global::ProtoMsg.T_PowerLevelData> _table_PowerLevelData = new global::System.Collections.Generic.List<global::ProtoMsg.T_PowerLevelData>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name="table_PowerLevelData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoMsg.T_PowerLevelData> table_PowerLevelData
		{
			get { return _table_PowerLevelData; }
		}
		/// <summary>
		/// Holds unknown fields read from the wire, so writing the object again emits them as well.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
