/*
 * Describes a protobuf-net message that carries a list of T_Icon rows, each row holding three
 * strings under field numbers 1 to 3. Reading a byte stream into Data_IconBack adds one new T_Icon
 * to table_Icon for each repeated entry, in stream order, and writing does the reverse. Field
 * numbers these classes do not declare are kept in each object's extension store, so they survive
 * a read and rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Data_IconBack")]
    public class Data_IconBack : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public Data_IconBack() { }


        /// <summary>
        /// Read-only and created up front, so the list is never null. protobuf-net adds each
        /// decoded row into it, so deserializing into an object that already holds rows appends to
        /// them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<T_Icon> _table_Icon = new global::System.Collections.Generic.List<T_Icon>();
        [global::ProtoBuf.ProtoMember(1, Name = @"table_Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<T_Icon> table_Icon
        {
            get { return _table_Icon; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"T_Icon")]
    public class T_Icon : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public T_Icon() { }


        /// <summary>
        /// This initializer makes an absent field read as "" rather than null. With
        /// DefaultValue(""), a value equal to "" is left off the wire when writing.
        /// </summary>
        private string _m_ID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        private string _m_IconPath = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_IconPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_IconPath
        {
            get { return _m_IconPath; }
            set { _m_IconPath = value; }
        }

        private string _m_IconPathPath = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_IconPathPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_IconPathPath
        {
            get { return _m_IconPathPath; }
            set { _m_IconPathPath = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
