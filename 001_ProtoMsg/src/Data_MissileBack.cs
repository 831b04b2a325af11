/*
 * Carries a table of T_Missile rows as a protobuf-net message. The list is under field 1 and is
 * written one entry per row, in list order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf;
namespace ProtoMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="Data_MissileBack")]
	public class Data_MissileBack : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Read-only with only a getter, so protobuf-net adds rows into this same list when
		/// reading. Reading into an instance that already has rows appends to them.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoMsg.T_Missile> _table_Missile = new global::System.Collections.Generic.List<global::ProtoMsg.T_Missile>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name="table_Missile", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoMsg.T_Missile> table_Missile
		{
			get { return _table_Missile; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
