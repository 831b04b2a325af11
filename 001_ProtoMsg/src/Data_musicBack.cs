/*
 * Carries a table of T_music rows as a protobuf-net message, with the list under field 1 and one
 * length-delimited entry per row.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf;
namespace ProtoMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="Data_musicBack")]
	public class Data_musicBack : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Read-only with no setter, so reading appends into this list instead of replacing it.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoMsg.T_music> _table_music = new global::System.Collections.Generic.List<global::ProtoMsg.T_music>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name="table_music", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoMsg.T_music> table_music
		{
			get { return _table_music; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
