/*
 * Holds one row with nine text fields and one float list, tagged 1 to 10 in declaration order.
 * Text fields such as m_Radius or m_ReboundCount are kept as unparsed strings. This class checks
 * no format, so any conversion to numbers or flags is up to whoever reads the object. Fields that
 * are not set fall back to "" or to an empty list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using ProtoBuf;
namespace ProtoMsg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name="T_Missile")]
	public class T_Missile : global::ProtoBuf.IExtensible
	{
		public T_Missile() {}
		/// <summary>
		/// An empty id is not written, because it equals the declared default. A reader therefore
		/// cannot tell an empty id from a missing one.
		/// </summary>
		private string _m_ID = "";
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name="m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			set { _m_ID = value; }
		}
		private string _m_AnimationEffect = "";
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name="m_AnimationEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_AnimationEffect
		{
			get { return _m_AnimationEffect; }
			set { _m_AnimationEffect = value; }
		}
		private string _m_DirectionMode = "";
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name="m_DirectionMode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_DirectionMode
		{
			get { return _m_DirectionMode; }
			set { _m_DirectionMode = value; }
		}
		/// <summary>
		/// Kept as a string like its neighbours; this type applies no boolean rule to the value.
		/// </summary>
		private string _m_IsReboundShot = "";
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name="m_IsReboundShot", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_IsReboundShot
		{
			get { return _m_IsReboundShot; }
			set { _m_IsReboundShot = value; }
		}
		private string _m_MovePath = "";
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name="m_MovePath", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_MovePath
		{
			get { return _m_MovePath; }
			set { _m_MovePath = value; }
		}
		/// <summary>
		/// FixedSize writes each float as 4 raw bytes. The field is not packed, so every element
		/// repeats key byte 53 ((6&lt;&lt;3)|5). Three values cost 3×(1+4) = 15 bytes.
		/// </summary>
		private readonly global::System.Collections.Generic.List<float> _m_Param = new global::System.Collections.Generic.List<float>();
		/// <summary>
		/// No setter exists, so reading appends into this list. Merging into an instance that was
		/// already filled keeps the old values ahead of the new ones.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, Name="m_Param", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public global::System.Collections.Generic.List<float> m_Param
		{
			get { return _m_Param; }
		}
			
		private string _m_Penetrate = "";
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name="m_Penetrate", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Penetrate
		{
			get { return _m_Penetrate; }
			set { _m_Penetrate = value; }
		}
		private string _m_Radius = "";
		[global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name="m_Radius", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_Radius
		{
			get { return _m_Radius; }
			set { _m_Radius = value; }
		}
		private string _m_ReboundBehavior = "";
		[global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name="m_ReboundBehavior", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ReboundBehavior
		{
			get { return _m_ReboundBehavior; }
			set { _m_ReboundBehavior = value; }
		}
		/// <summary>
		/// Tag 10 still fits in a single key byte, 82 ((10&lt;&lt;3)|2), as every tag up to 15
		/// does.
		/// </summary>
		private string _m_ReboundCount = "";
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name="m_ReboundCount", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ReboundCount
		{
			get { return _m_ReboundCount; }
			set { _m_ReboundCount = value; }
		}
		/// <summary>
		/// Lets protobuf-net keep unknown tags read from newer data, so they survive when the
		/// object is written again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
