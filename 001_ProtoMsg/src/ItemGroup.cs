/*
 * Describes the protobuf-net messages for item group rows: Data_ItemGroupBack carries a repeated
 * T_ItemGroup under field 1, and each T_ItemGroup combines int lists, a string list and single
 * strings under fields 1 to 14. Deserialization creates a T_ItemGroup per entry and appends
 * repeated values into the pre-built lists in stream order, so each value keeps its position
 * inside its list. Nothing here relates the lists to each other or turns the min and max strings
 * into numbers.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ProtoMsg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Data_ItemGroupBack")]
    public class Data_ItemGroupBack : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public Data_ItemGroupBack() { }


        /// <summary>
        /// Never null; an input with no rows leaves it empty.
        /// </summary>
        private readonly global::System.Collections.Generic.List<T_ItemGroup> _table_ItemGroup = new global::System.Collections.Generic.List<T_ItemGroup>();
        [global::ProtoBuf.ProtoMember(1, Name = @"table_ItemGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<T_ItemGroup> table_ItemGroup
        {
            get { return _table_ItemGroup; }
        }

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The int lists m_Unit, m_Weight, m_BaseNum, m_ExtraNum, m_ProAdjust and m_AdjustPar are
    /// separate repeated fields, so their lengths are independent on the wire. Any code that reads
    /// them side by side by index must check the lengths itself.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"T_ItemGroup")]
    public class T_ItemGroup : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;

        public T_ItemGroup() { }


        /// <summary>
        /// Empty when field 1 was not in the stream, and not written back while it stays empty.
        /// </summary>
        private string _m_ID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }

        /// <summary>
        /// Ints use plain varint encoding: 5 takes one byte and 300 takes two. -1 takes ten, since
        /// a negative int is sign-extended to 64 bits.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _m_AdjustPar = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name = @"m_AdjustPar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_AdjustPar
        {
            get { return _m_AdjustPar; }
        }

        private readonly global::System.Collections.Generic.List<int> _m_BaseNum = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(3, Name = @"m_BaseNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_BaseNum
        {
            get { return _m_BaseNum; }
        }

        /// <summary>
        /// A repeated string field: each element is decoded and appended in order. Deserializing
        /// into an instance that already holds entries adds to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _m_ConditionPar = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(4, Name = @"m_ConditionPar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> m_ConditionPar
        {
            get { return _m_ConditionPar; }
        }

        private readonly global::System.Collections.Generic.List<int> _m_ExtraNum = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(5, Name = @"m_ExtraNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_ExtraNum
        {
            get { return _m_ExtraNum; }
        }

        /// <summary>
        /// A single string, written only when it differs from "".
        /// </summary>
        private string _m_GroupType = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"m_GroupType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_GroupType
        {
            get { return _m_GroupType; }
            set { _m_GroupType = value; }
        }

        /// <summary>
        /// The bounds m_MaxGetItemNum and m_MinGetItemNum are independent strings. Nothing here
        /// parses them or checks that the minimum is not above the maximum.
        /// </summary>
        private string _m_MaxGetItemNum = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"m_MaxGetItemNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_MaxGetItemNum
        {
            get { return _m_MaxGetItemNum; }
            set { _m_MaxGetItemNum = value; }
        }

        /// <summary>
        /// The same holds for m_MaxUnitDropNum and m_MinUnitDropNum: both default to "" and are
        /// stored exactly as given.
        /// </summary>
        private string _m_MaxUnitDropNum = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"m_MaxUnitDropNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_MaxUnitDropNum
        {
            get { return _m_MaxUnitDropNum; }
            set { _m_MaxUnitDropNum = value; }
        }

        private string _m_MinGetItemNum = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"m_MinGetItemNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_MinGetItemNum
        {
            get { return _m_MinGetItemNum; }
            set { _m_MinGetItemNum = value; }
        }

        private string _m_MinUnitDropNum = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"m_MinUnitDropNum", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_MinUnitDropNum
        {
            get { return _m_MinUnitDropNum; }
            set { _m_MinUnitDropNum = value; }
        }

        private readonly global::System.Collections.Generic.List<int> _m_ProAdjust = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(11, Name = @"m_ProAdjust", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_ProAdjust
        {
            get { return _m_ProAdjust; }
        }

        private readonly global::System.Collections.Generic.List<int> _m_Unit = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(12, Name = @"m_Unit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_Unit
        {
            get { return _m_Unit; }
        }

        private string _m_ValidCondition = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"m_ValidCondition", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ValidCondition
        {
            get { return _m_ValidCondition; }
            set { _m_ValidCondition = value; }
        }

        /// <summary>
        /// Weights are stored as signed ints, so negative or zero entries pass through unchanged.
        /// The list is not packed, so each weight adds its own field tag, one byte for field 14.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _m_Weight = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(14, Name = @"m_Weight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_Weight
        {
            get { return _m_Weight; }
        }

        /// <summary>
        /// Gives protobuf-net the extension store for this row. It creates the store in
        /// extensionObject on first request when createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
