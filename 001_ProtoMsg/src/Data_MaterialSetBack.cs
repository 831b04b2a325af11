/*
 * Wraps a list of T_MaterialSet rows as one protobuf-net message, so a whole table can be written
 * or read in one call. The list is field 1, with one length-delimited entry per row.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf;
namespace ProtoMsg
{
	[global::System.Serializable(), global::ProtoBuf.ProtoContractAttribute(Name="Data_MaterialSetBack")]
	public class Data_MaterialSetBack : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<global::ProtoMsg.T_MaterialSet> _table_MaterialSet = new global::System.Collections.Generic.List<global::ProtoMsg.T_MaterialSet>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name="table_MaterialSet", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoMsg.T_MaterialSet> table_MaterialSet
		{
			get { return _table_MaterialSet; }
		}
		/// <summary>
		/// Stores fields with unknown tags met while reading, so that writing the object again
		/// keeps them.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
