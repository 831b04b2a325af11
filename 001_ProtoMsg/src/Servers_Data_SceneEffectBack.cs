/*
 * Defines a protobuf-net message holding a repeated field of T_SceneEffect records, each made of
 * three optional string IDs: a group ID plus fog and weather group IDs. The IDs are strings even
 * where they look numeric, so any link to other tables is resolved by whatever code reads these
 * records. Field numbers 1 to 3 fix the wire layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoMsg
{
	/// <summary>
	/// Data_SceneEffectBack
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Data_SceneEffectBack")]
	public class Data_SceneEffectBack : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// 场景效果
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_SceneEffect> _table_SceneEffect = new global::System.Collections.Generic.List<ProtoMsg.T_SceneEffect>();
		/// <summary>
		/// Each record is framed as a length-delimited sub-message under tag 1, so records are read
		/// back one by one in list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"table_SceneEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoMsg.T_SceneEffect> table_SceneEffect
		{
			get { return _table_SceneEffect; }
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
    
	/// <summary>
	/// T_SceneEffect
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"T_SceneEffect")]
	public class T_SceneEffect : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// m_GroupID
		/// </summary>		
		private string _m_GroupID = "";
		/// <summary>
		/// Field 1 here is m_GroupID rather than an m_ID. An empty group ID is not written and
		/// reads back as "".
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_GroupID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_GroupID
		{
			get { return _m_GroupID; }
			set { _m_GroupID = value; }
		}
		/// <summary>
		///  雾效组ID
		/// </summary>		
		private string _m_FogGroupID = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_FogGroupID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_FogGroupID
		{
			get { return _m_FogGroupID; }
			set { _m_FogGroupID = value; }
		}
		/// <summary>
		///  天气组ID
		/// </summary>		
		private string _m_WeatherGroupID = "";
		/// <summary>
		/// The fog and weather IDs are independent fields, so either can be empty while the other
		/// is set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_WeatherGroupID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_WeatherGroupID
		{
			get { return _m_WeatherGroupID; }
			set { _m_WeatherGroupID = value; }
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
