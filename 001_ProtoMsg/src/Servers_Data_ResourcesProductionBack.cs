/*
 * Defines a protobuf-net message holding a repeated field of T_ResourcesProduction records, each
 * of which pairs a string ID with a list of ints. Both types keep unknown fields in their own
 * extension object, so data carrying extra field numbers is not lost when it is re-serialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoMsg
{
	/// <summary>
	/// Data_ResourcesProductionBack
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Data_ResourcesProductionBack")]
	public class Data_ResourcesProductionBack : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// table
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_ResourcesProduction> _table_ResourcesProduction = new global::System.Collections.Generic.List<ProtoMsg.T_ResourcesProduction>();
		/// <summary>
		/// The list is created with the instance and has no setter. Deserializing into an existing
		/// object therefore adds to what it already contains rather than replacing it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"table_ResourcesProduction", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoMsg.T_ResourcesProduction> table_ResourcesProduction
		{
			get { return _table_ResourcesProduction; }
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
    
	/// <summary>
	/// T_ResourcesProduction
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"T_ResourcesProduction")]
	public class T_ResourcesProduction : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// m_ID
		/// </summary>		
		private string _m_ID = "";
		/// <summary>
		/// m_ID is carried as a string, so any numeric meaning must be parsed out by whoever reads
		/// it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			set { _m_ID = value; }
		}
		/// <summary>
		///  采集物品
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _m_Resources = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Repeated int field 2, written in varint form with one tag per element. An empty list
		/// writes nothing, and reading such a message leaves the list empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"m_Resources", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> m_Resources
		{
			get { return _m_Resources; }
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
