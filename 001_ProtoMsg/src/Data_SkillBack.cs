/*
 * Defines a protobuf-net message that wraps one repeated field of T_Skill records, so a whole
 * table of them can be sent or stored as a single payload.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoMsg
{
	/// <summary>
	/// Data_SkillBack
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Data_SkillBack")]
	public class Data_SkillBack : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// table_Skill
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_Skill> _table_Skill = new global::System.Collections.Generic.List<ProtoMsg.T_Skill>();
		/// <summary>
		/// Field number 1 is what identifies this list on the wire. The getter-only list is never
		/// null, and deserialization appends decoded items into it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"table_Skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoMsg.T_Skill> table_Skill
		{
			get { return _table_Skill; }
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
}
