/*
 * Defines two protobuf-net message types: Data_RegionEventSettingBack carries a repeated field of
 * T_RegionEventSetting records, and each record holds an ID plus start, end, normal and special
 * region entries. Five of the record's fields are single strings and four are repeated ints, each
 * bound to a fixed field number that both the writer and the reader must agree on. The lists are
 * created once and exposed without setters, so callers fill them in place and deserialization
 * appends into them. Unknown fields met while reading are kept in each instance's extension
 * object, so they survive a later write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace ProtoMsg
{
	/// <summary>
	/// Data_RegionEventSettingBack
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Data_RegionEventSettingBack")]
	public class Data_RegionEventSettingBack : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net lazily fills this with fields whose numbers this class does not declare. It
		/// stays null until GetExtensionObject is asked to create it.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// table_RegionEventSetting
		/// </summary>
		private readonly global::System.Collections.Generic.List<ProtoMsg.T_RegionEventSetting> _table_RegionEventSetting = new global::System.Collections.Generic.List<ProtoMsg.T_RegionEventSetting>();
		/// <summary>
		/// Repeated field 1: each T_RegionEventSetting is written as its own length-delimited
		/// sub-message, in list order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"table_RegionEventSetting", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ProtoMsg.T_RegionEventSetting> table_RegionEventSetting
		{
			get { return _table_RegionEventSetting; }
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
    
	/// <summary>
	/// T_RegionEventSetting
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"T_RegionEventSetting")]
	public class T_RegionEventSetting : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// m_ID
		/// </summary>		
		private string _m_ID = "";
		/// <summary>
		/// The default is an empty string and the field is optional, so a value of "" is not
		/// written out. A message without field 1 reads back as "" from the initializer.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_ID
		{
			get { return _m_ID; }
			set { _m_ID = value; }
		}
		/// <summary>
		///  结束区域前置任务ID
		/// </summary>		
		private string _m_EndRegionFront = "";
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"m_EndRegionFront", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_EndRegionFront
		{
			get { return _m_EndRegionFront; }
			set { _m_EndRegionFront = value; }
		}
		/// <summary>
		///  结束区域后置任务ID
		/// </summary>		
		private string _m_EndRegionTrigger = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"m_EndRegionTrigger", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_EndRegionTrigger
		{
			get { return _m_EndRegionTrigger; }
			set { _m_EndRegionTrigger = value; }
		}
		/// <summary>
		///  普通区域前置任务集合
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _m_NormalRegionFront = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// TwosComplement writes each int as a plain varint, so small non-negative values take one
		/// or two bytes but any negative value takes ten. No packing is requested, so every element
		/// carries its own tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"m_NormalRegionFront", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> m_NormalRegionFront
		{
			get { return _m_NormalRegionFront; }
		}
  
		/// <summary>
		///  普通区域后置任务ID
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _m_NormalRegionTrigger = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(5, Name=@"m_NormalRegionTrigger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> m_NormalRegionTrigger
		{
			get { return _m_NormalRegionTrigger; }
		}
  
		/// <summary>
		///  特殊区域前置任务ID
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _m_SpecialRegionFront = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(6, Name=@"m_SpecialRegionFront", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> m_SpecialRegionFront
		{
			get { return _m_SpecialRegionFront; }
		}
  
		/// <summary>
		///  特殊区域后置任务ID
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _m_SpecialRegionTrigger = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(7, Name=@"m_SpecialRegionTrigger", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> m_SpecialRegionTrigger
		{
			get { return _m_SpecialRegionTrigger; }
		}
  
		/// <summary>
		///  开始区域前置任务ID
		/// </summary>		
		private string _m_StartRegionFront = "";
		/// <summary>
		/// Field numbers 8 and 9 come after the list fields. The numbers, not the order of the
		/// properties, decide how values are identified, so renumbering any member breaks data
		/// already written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"m_StartRegionFront", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_StartRegionFront
		{
			get { return _m_StartRegionFront; }
			set { _m_StartRegionFront = value; }
		}
		/// <summary>
		///  开始区域后置任务ID
		/// </summary>		
		private string _m_StartRegionTrigger = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"m_StartRegionTrigger", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string m_StartRegionTrigger
		{
			get { return _m_StartRegionTrigger; }
			set { _m_StartRegionTrigger = value; }
		}

		/// <summary>
		/// Explicit interface member used by protobuf-net. Passing true creates the extension store
		/// on first use, and false returns whatever is already there.
		/// </summary>
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
