/*
 * Defines a protobuf-net message holding a repeated field of T_SensitiveWord records, each made of
 * a string ID and a string of text in field 2. List order on the wire matches list order in
 * memory, and unknown fields are kept per instance so they are written back out.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoMsg
{
	/// <summary>
	/// Data_SensitiveWordBack
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Data_SensitiveWordBack")]
	public class Data_SensitiveWordBack : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// table
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_SensitiveWord> _table_SensitiveWord = new global::System.Collections.Generic.List<ProtoMsg.T_SensitiveWord>();
		/// <summary>
		/// Getter-only list: deserialization appends decoded T_SensitiveWord entries, so reusing
		/// one instance across several reads accumulates entries.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"table_SensitiveWord", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoMsg.T_SensitiveWord> table_SensitiveWord
		{
			get { return _table_SensitiveWord; }
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
    
	/// <summary>
	/// T_SensitiveWord
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"T_SensitiveWord")]
	public class T_SensitiveWord : global::ProtoBuf.IExtensible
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
		///  Sensitive_Words	屏蔽字
		/// </summary>		
		private string _m_World = "";
		/// <summary>
		/// The property is named m_World. That name only affects generated schema text, while tag 2
		/// is what binds the value on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_World", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_World
		{
			get { return _m_World; }
			set { _m_World = value; }
		}

		/// <summary>
		/// The explicit implementation keeps the extension accessor off the public surface of the
		/// class.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
