/*
 * Describes a single protobuf-net message with two optional strings, m_ID under field 1 and
 * m_ExchangeRate under field 2, plus an extension store for other field numbers.
 */
using System;
using ProtoBuf;

namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"T_HcExchangeRate")]
    public class T_HcExchangeRate : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public T_HcExchangeRate() { }


        private string _m_ID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        /// <summary>
        /// The rate is kept as text, so any arithmetic needs a parse first. An unset rate reads as
        /// "" rather than zero.
        /// </summary>
        private string _m_ExchangeRate = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_ExchangeRate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ExchangeRate
        {
            get { return _m_ExchangeRate; }
            set { _m_ExchangeRate = value; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
