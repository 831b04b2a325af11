/*
 * Declares a single protobuf-net message, T_AIData, with ten optional string columns at field
 * numbers 1 to 10. Each column starts as "" and declares "" as its default, so only non-empty
 * values reach the wire and absent ones read back as "". Angles, radii and distances are held as
 * text, so any numeric use needs parsing by the reader.
 */
using System;
using ProtoBuf;
using ProtoMsg;

namespace ProtoMsg
{
    [ProtoBuf.ProtoContract(Name = @"T_AIData")]
    [Serializable]
    public class T_AIData : global::ProtoBuf.IExtensible
    {
        private string _m_ID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }
        /// <summary>
        /// Angle is text. A value like "45.5" is encoded as a one-byte key (2 &lt;&lt; 3 | 2 = 18),
        /// a length byte of 4, and four UTF-8 bytes.
        /// </summary>
        private string _m_Angle = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_Angle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Angle
        {
            get { return _m_Angle; }
            set { _m_Angle = value; }
        }
        private string _m_ControlAngle = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_ControlAngle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ControlAngle
        {
            get { return _m_ControlAngle; }
            set { _m_ControlAngle = value; }
        }
        private string _m_ControlAssumeTarget = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"m_ControlAssumeTarget", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ControlAssumeTarget
        {
            get { return _m_ControlAssumeTarget; }
            set { _m_ControlAssumeTarget = value; }
        }
        private string _m_ControlRadius = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"m_ControlRadius", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ControlRadius
        {
            get { return _m_ControlRadius; }
            set { _m_ControlRadius = value; }
        }
        /// <summary>
        /// Min and max distance are independent strings. Nothing checks that the minimum is at most
        /// the maximum or that either parses, so "5" and "2" are stored as given.
        /// </summary>
        private string _m_MaxDistance = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"m_MaxDistance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_MaxDistance
        {
            get { return _m_MaxDistance; }
            set { _m_MaxDistance = value; }
        }
        private string _m_MinDistance = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"m_MinDistance", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_MinDistance
        {
            get { return _m_MinDistance; }
            set { _m_MinDistance = value; }
        }
        private string _m_PrimaryTarget = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"m_PrimaryTarget", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_PrimaryTarget
        {
            get { return _m_PrimaryTarget; }
            set { _m_PrimaryTarget = value; }
        }
        private string _m_TacticalType = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"m_TacticalType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_TacticalType
        {
            get { return _m_TacticalType; }
            set { _m_TacticalType = value; }
        }
        /// <summary>
        /// Field 10 is the highest declared number, so the key of each declared field fits in one
        /// byte. A new field numbered 16 or above would need a two-byte key.
        /// </summary>
        private string _m_TacticalTypePara = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"m_TacticalTypePara", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_TacticalTypePara
        {
            get { return _m_TacticalTypePara; }
            set { _m_TacticalTypePara = value; }
        }
        /// <summary>
        /// Keeps any fields read under numbers other than 1 to 10. It is created only when
        /// GetExtensionObject is called with createIfMissing true, and its contents are written
        /// back when the object is serialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
