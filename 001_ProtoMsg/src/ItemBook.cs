/*
 * Describes the protobuf-net messages for item book rows: Data_ItemBookBack holds a repeated list
 * of T_ItemBook under field 1, and each T_ItemBook carries fourteen optional string fields
 * numbered 1 to 14. Reading a stream creates one T_ItemBook per list entry and sets each property
 * by its field number; writing skips any property still equal to "". Unknown field numbers go to
 * the per-object extension store, so data written with extra fields survives being read and
 * written again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Data_ItemBookBack")]
    public class Data_ItemBookBack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Store for unrecognized fields, created on demand. It stays null until protobuf-net or a
        /// caller asks for it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        public Data_ItemBookBack() { }


        /// <summary>
        /// Readonly with only a getter, so callers cannot replace the list, only change its
        /// contents. It is empty, not null, when the stream has no rows.
        /// </summary>
        private readonly global::System.Collections.Generic.List<T_ItemBook> _table_ItemBook = new global::System.Collections.Generic.List<T_ItemBook>();
        [global::ProtoBuf.ProtoMember(1, Name = @"table_ItemBook", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<T_ItemBook> table_ItemBook
        {
            get { return _table_ItemBook; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Every member is a string with a "" default. A row read from a stream that lacked some fields
    /// has "" there, never null, and those fields cost nothing on the wire when written back.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"T_ItemBook")]
    public class T_ItemBook : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public T_ItemBook() { }


        private string _m_ID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        /// <summary>
        /// Flag-like values such as m_DefaultHasFristItem and m_IsLock are strings, so "", "0" and
        /// "false" are all distinct values here. The meaning of each is left to whoever reads the
        /// row.
        /// </summary>
        private string _m_DefaultHasFristItem = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_DefaultHasFristItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_DefaultHasFristItem
        {
            get { return _m_DefaultHasFristItem; }
            set { _m_DefaultHasFristItem = value; }
        }

        private string _m_FristItem = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_FristItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_FristItem
        {
            get { return _m_FristItem; }
            set { _m_FristItem = value; }
        }

        private string _m_Quality = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"m_Quality", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Quality
        {
            get { return _m_Quality; }
            set { _m_Quality = value; }
        }

        private string _m_Brother = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"m_Brother", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Brother
        {
            get { return _m_Brother; }
            set { _m_Brother = value; }
        }

        /// <summary>
        /// A level held as text. Comparing it with a number needs a parse, and "" must be handled
        /// before that parse.
        /// </summary>
        private string _m_UnlockLevel = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"m_UnlockLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_UnlockLevel
        {
            get { return _m_UnlockLevel; }
            set { _m_UnlockLevel = value; }
        }

        private string _m_BelongedHeroID = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"m_BelongedHeroID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_BelongedHeroID
        {
            get { return _m_BelongedHeroID; }
            set { _m_BelongedHeroID = value; }
        }

        private string _m_IsLock = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"m_IsLock", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_IsLock
        {
            get { return _m_IsLock; }
            set { _m_IsLock = value; }
        }

        /// <summary>
        /// Nothing here checks this value against any m_ID in table_ItemBook, so code that looks
        /// rows up by it must handle a miss.
        /// </summary>
        private string _m_NextItemBook = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"m_NextItemBook", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_NextItemBook
        {
            get { return _m_NextItemBook; }
            set { _m_NextItemBook = value; }
        }

        private string _m_NoItemIcon = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"m_NoItemIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_NoItemIcon
        {
            get { return _m_NoItemIcon; }
            set { _m_NoItemIcon = value; }
        }

        /// <summary>
        /// m_SaveID and m_SaveType sit under fields 11 and 12. Changing those numbers would make
        /// earlier serialized rows fill different properties.
        /// </summary>
        private string _m_SaveID = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"m_SaveID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_SaveID
        {
            get { return _m_SaveID; }
            set { _m_SaveID = value; }
        }

        private string _m_SaveType = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"m_SaveType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_SaveType
        {
            get { return _m_SaveType; }
            set { _m_SaveType = value; }
        }

        private string _m_UnlockGate = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"m_UnlockGate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_UnlockGate
        {
            get { return _m_UnlockGate; }
            set { _m_UnlockGate = value; }
        }

        private string _m_UnlockTip = "";
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"m_UnlockTip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_UnlockTip
        {
            get { return _m_UnlockTip; }
            set { _m_UnlockTip = value; }
        }

        /// <summary>
        /// Delegates to Extensible.GetExtensionObject. It creates the store in extensionObject only
        /// when createIfMissing is true and otherwise returns whatever is there, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
