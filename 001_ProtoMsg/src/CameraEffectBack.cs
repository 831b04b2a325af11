/*
 * Defines the protobuf-net contract for camera-effect rows. Data_CameraEffectBack wraps a repeated
 * field 1 of T_CameraEffect, and each row has two optional string columns: m_ID at 1 and
 * m_CameraPath at 2. Reading appends rows to the container list in input order, and unknown fields
 * are kept in extension stores for rewriting.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoMsg;

namespace ProtoMsg
{

    [global::ProtoBuf.ProtoContract(Name = @"Data_CameraEffectBack")]
    [Serializable]
    public class Data_CameraEffectBack : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<T_CameraEffect> _table_CameraEffect = new global::System.Collections.Generic.List<T_CameraEffect>();
        [global::ProtoBuf.ProtoMember(1, Name = @"table_CameraEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<T_CameraEffect> table_CameraEffect
        {
            get { return _table_CameraEffect; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"T_CameraEffect")]
    [Serializable]
    public class T_CameraEffect : global::ProtoBuf.IExtensible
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
        /// Stored as given, with no path checks. Because "" matches the declared default, a row
        /// with an empty path encodes only its ID, and a row with both columns empty has a
        /// zero-byte body.
        /// </summary>
        private string _m_CameraPath = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_CameraPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_CameraPath
        {
            get { return _m_CameraPath; }
            set { _m_CameraPath = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
