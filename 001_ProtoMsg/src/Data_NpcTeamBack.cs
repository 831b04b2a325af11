/*
 * Carries a table of T_NpcTeam rows as one protobuf-net message, with the list under field 1 and
 * one entry per row.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf;

namespace ProtoMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="Data_NpcTeamBack")]
	public class Data_NpcTeamBack : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// An empty list writes nothing, so an empty table and a missing field both read back as
		/// zero rows.
		/// </summary>
		private readonly global::System.Collections.Generic.List<global::ProtoMsg.T_NpcTeam> _table_NpcTeam = new global::System.Collections.Generic.List<global::ProtoMsg.T_NpcTeam>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name="table_NpcTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<global::ProtoMsg.T_NpcTeam> table_NpcTeam
		{
			get { return _table_NpcTeam; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
