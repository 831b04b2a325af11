/*
 * Defines a protobuf-net message holding a repeated field of T_ResourcesSetting records. Each
 * record carries four optional string fields numbered 1 to 4: an ID, a name and two icon values.
 * Every string starts as "", and because DefaultValue("") is set, an unset or empty value is
 * omitted on write and comes back as "" on read. Unknown fields are held in each object's
 * extension store.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoMsg
{
	/// <summary>
	/// Data_ResourcesSettingBack
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Data_ResourcesSettingBack")]
	public class Data_ResourcesSettingBack : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// 资源配置
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_ResourcesSetting> _table_ResourcesSetting = new global::System.Collections.Generic.List<ProtoMsg.T_ResourcesSetting>();
		/// <summary>
		/// The list is readonly and getter-only, so to replace its contents, call Clear and then
		/// Add rather than assigning a new list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"table_ResourcesSetting", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoMsg.T_ResourcesSetting> table_ResourcesSetting
		{
			get { return _table_ResourcesSetting; }
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
    
	/// <summary>
	/// T_ResourcesSetting
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"T_ResourcesSetting")]
	public class T_ResourcesSetting : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// m_ID
		/// </summary>		
		private string _m_ID = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			set { _m_ID = value; }
		}
		/// <summary>
		///  大图标
		/// </summary>		
		private string _m_BigIcon = "";
		/// <summary>
		/// The two icon fields are plain strings, and nothing here checks that they name a resource
		/// that exists.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_BigIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_BigIcon
		{
			get { return _m_BigIcon; }
			set { _m_BigIcon = value; }
		}
		/// <summary>
		///  名字
		/// </summary>		
		private string _m_Name = "";
		/// <summary>
		/// Field number 3 sits between the two icon fields. Values are identified on the wire by
		/// number, not by property name, so renaming a property leaves stored data readable while
		/// renumbering does not.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Name
		{
			get { return _m_Name; }
			set { _m_Name = value; }
		}
		/// <summary>
		///  小图标
		/// </summary>		
		private string _m_SmallIcon = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"m_SmallIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_SmallIcon
		{
			get { return _m_SmallIcon; }
			set { _m_SmallIcon = value; }
		}

		/// <summary>
		/// Returns the extension store, creating it only when createIfMissing is true.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
