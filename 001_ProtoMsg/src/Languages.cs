/*
 * Describes the protobuf-net messages for a table of text rows: Data_LanguagesBack holds a
 * repeated T_Languages under field 1, and each T_Languages has an m_ID plus eight further string
 * fields numbered 2 to 9. Reading fills one T_Languages per entry with the strings found for each
 * field number, and writing omits any that are still "". There is no lookup or fallback logic
 * here, so picking a column and handling an empty one falls to callers.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Data_LanguagesBack")]
    public class Data_LanguagesBack : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public Data_LanguagesBack() { }


        /// <summary>
        /// Rows keep the order they had in the stream. Nothing here enforces unique m_ID values, so
        /// a dictionary built from this list must handle repeats.
        /// </summary>
        private readonly global::System.Collections.Generic.List<T_Languages> _table_Languages = new global::System.Collections.Generic.List<T_Languages>();
        [global::ProtoBuf.ProtoMember(1, Name = @"table_Languages", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<T_Languages> table_Languages
        {
            get { return _table_Languages; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Each of the nine string members is independent: a row may carry some and lack others. A
    /// missing one reads as "" rather than null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"T_Languages")]
    public class T_Languages : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public T_Languages() { }

        private string _m_ID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        /// <summary>
        /// Strings are written as UTF-8 length-delimited fields. A value with multi-byte characters
        /// costs its UTF-8 byte length plus a length prefix and a one-byte tag.
        /// </summary>
        private string _m_De = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_De", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_De
        {
            get { return _m_De; }
            set { _m_De = value; }
        }

        private string _m_En = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_En", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_En
        {
            get { return _m_En; }
            set { _m_En = value; }
        }

        private string _m_Fr = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"m_Fr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Fr
        {
            get { return _m_Fr; }
            set { _m_Fr = value; }
        }

        private string _m_Ja = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"m_Ja", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Ja
        {
            get { return _m_Ja; }
            set { _m_Ja = value; }
        }

        private string _m_Ko = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"m_Ko", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Ko
        {
            get { return _m_Ko; }
            set { _m_Ko = value; }
        }

        private string _m_Pt = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"m_Pt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Pt
        {
            get { return _m_Pt; }
            set { _m_Pt = value; }
        }

        /// <summary>
        /// Fields 8 and 9 are distinct numbers, so m_ZhHans and m_ZhHant never overwrite each
        /// other. Swapping their numbers would swap the stored values on read.
        /// </summary>
        private string _m_ZhHans = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"m_ZhHans", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ZhHans
        {
            get { return _m_ZhHans; }
            set { _m_ZhHans = value; }
        }

        private string _m_ZhHant = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"m_ZhHant", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ZhHant
        {
            get { return _m_ZhHant; }
            set { _m_ZhHant = value; }
        }

        /// <summary>
        /// Returns the store for field numbers this class does not declare, creating it in
        /// extensionObject only when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
