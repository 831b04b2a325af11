/*
 * Describes one row with eight string fields, tags 1 to 8. The property names start with an
 * underscore, and each backing field adds a second one. The Name in each attribute matches the
 * property name. Empty strings are not written and read back as "". No value is parsed here.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using ProtoBuf;
namespace ProtoMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="T_music")]
	public class T_music : global::ProtoBuf.IExtensible
	{
		public T_music() {}
		/// <summary>
		/// An empty _ID is dropped on write, so it cannot be told apart from an absent one after a
		/// round trip.
		/// </summary>
		private string __ID = "";
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string _ID
		{
			get { return __ID; }
			set { __ID = value; }
		}
		private string __characterName = "";
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="_characterName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string _characterName
		{
			get { return __characterName; }
			set { __characterName = value; }
		}
		private string __Ishit = "";
		/// <summary>
		/// Stored as text like the rest; no boolean conversion happens in this class.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="_Ishit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string _Ishit
		{
			get { return __Ishit; }
			set { __Ishit = value; }
		}
		private string __Name = "";
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="_Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string _Name
		{
			get { return __Name; }
			set { __Name = value; }
		}
		private string __animName = "";
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name="_animName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string _animName
		{
			get { return __animName; }
			set { __animName = value; }
		}
		/// <summary>
		/// Tag 6, key byte 50 ((6&lt;&lt;3)|2). The value is carried through unchanged.
		/// </summary>
		private string __playdot = "";
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name="_playdot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string _playdot
		{
			get { return __playdot; }
			set { __playdot = value; }
		}
		/// <summary>
		/// Tag 7, key 58. The value stays a string, so its format is not checked here.
		/// </summary>
		private string __IsLoop = "";
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name="_IsLoop", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string _IsLoop
		{
			get { return __IsLoop; }
			set { __IsLoop = value; }
		}
		/// <summary>
		/// Tag 8, key 66. For example, "0.5" is written as key 66, length 3, then 3 bytes, for 5
		/// bytes, and it comes back as the same text.
		/// </summary>
		private string __Volume = "";
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name="_Volume", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string _Volume
		{
			get { return __Volume; }
			set { __Volume = value; }
		}
		/// <summary>
		/// Keeps tags not declared above, so they are written again on re-serialization.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
