/*
 * Defines the protobuf-net contract for chapter rows. Data_ChapterBack wraps a repeated field 1 of
 * T_Chapter, and each T_Chapter mixes three optional strings with six repeated int lists. The
 * lists come in Gate/UnlockStar pairs for the Normal, Hard and Master names, but the code keeps no
 * link within a pair, so matching lengths or positions is up to whoever fills or reads them.
 * Decoding appends list elements in input order, and unknown fields are held in extension stores.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoMsg;

namespace ProtoMsg
{

    [global::ProtoBuf.ProtoContract(Name = @"Data_ChapterBack")]
    [Serializable]
    public class Data_ChapterBack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created once with no setter, so decoding adds rows to this list. Decoding into an object
        /// that already has rows appends to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<T_Chapter> _table_Chapter = new global::System.Collections.Generic.List<T_Chapter>();
        [global::ProtoBuf.ProtoMember(1, Name = @"table_Chapter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<T_Chapter> table_Chapter
        {
            get { return _table_Chapter; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"T_Chapter")]
    [Serializable]
    public class T_Chapter : global::ProtoBuf.IExtensible
    {
        private string _m_ID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }
        private string _m_ChapterMode = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_ChapterMode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ChapterMode
        {
            get { return _m_ChapterMode; }
            set { _m_ChapterMode = value; }
        }
        private string _m_Description = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_Description", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Description
        {
            get { return _m_Description; }
            set { _m_Description = value; }
        }
        /// <summary>
        /// Repeated ints in TwosComplement and not packed. Each element is written as its own key
        /// plus varint, so a list of three values costs three keys, and any negative value takes
        /// ten bytes. An empty list writes nothing and reads back as an empty list, never null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _m_HardGate = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"m_HardGate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_HardGate
        {
            get { return _m_HardGate; }
        }

        /// <summary>
        /// Nothing ties this list's length to m_HardGate's. For example, gates [101, 102] with
        /// stars [3] are stored and serialized exactly as given.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _m_HardUnlockStar = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name = @"m_HardUnlockStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_HardUnlockStar
        {
            get { return _m_HardUnlockStar; }
        }

        private readonly global::System.Collections.Generic.List<int> _m_MasterGate = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(6, Name = @"m_MasterGate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_MasterGate
        {
            get { return _m_MasterGate; }
        }

        private readonly global::System.Collections.Generic.List<int> _m_MasterUnlockStar = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(7, Name = @"m_MasterUnlockStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_MasterUnlockStar
        {
            get { return _m_MasterUnlockStar; }
        }

        /// <summary>
        /// Field 8 sits between list fields. The numbers, not the declaration order, decide how
        /// rows are encoded and decoded, so moving this property in the source changes nothing,
        /// while renumbering it breaks existing data.
        /// </summary>
        private string _m_Name = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"m_Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Name
        {
            get { return _m_Name; }
            set { _m_Name = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _m_NormalGate = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(9, Name = @"m_NormalGate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_NormalGate
        {
            get { return _m_NormalGate; }
        }

        /// <summary>
        /// Field 10 still fits a one-byte key: (10 &lt;&lt; 3) | 0 = 80, repeated before each
        /// unpacked element.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _m_NormalUnlockStar = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(10, Name = @"m_NormalUnlockStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_NormalUnlockStar
        {
            get { return _m_NormalUnlockStar; }
        }

        /// <summary>
        /// Keeps fields read under numbers other than 1 to 10, created only when asked for with
        /// createIfMissing true, and writes them back when the chapter row is serialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
