/*
 * Declares the protobuf-net schema for buff configuration rows. Data_BufferBack holds a repeated
 * field 1 of T_Buffer rows, and each T_Buffer carries twenty-two optional string columns plus one
 * repeated integer column, m_Param, at field 21. The string columns use "" as both initializer and
 * declared default, so empty values are left off the wire and absent values read back as "".
 * Decoding fills the container list in input order and each row's m_Param in element order.
 * Unknown fields go to the extension stores so they can be rewritten.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoMsg;

namespace ProtoMsg
{

    [global::ProtoBuf.ProtoContract(Name = @"Data_BufferBack")]
    [Serializable]
    public class Data_BufferBack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This list is the container's whole payload. Because it has no setter, the serializer
        /// adds each decoded T_Buffer to this instance, so reading into an already populated object
        /// appends rather than replaces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<T_Buffer> _table_Buffer = new global::System.Collections.Generic.List<T_Buffer>();
        [global::ProtoBuf.ProtoMember(1, Name = @"table_Buffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<T_Buffer> table_Buffer
        {
            get { return _table_Buffer; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"T_Buffer")]
    [Serializable]
    public class T_Buffer : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Fields 1 to 15 use a one-byte key on the wire; for example, field 1 as a
        /// length-delimited string gives key (1 &lt;&lt; 3) | 2 = 10. Fields 16 and up need two
        /// bytes, so field 16 gives 130, which is encoded as a two-byte varint.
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
        /// The Name value repeats the property spelling as it stands. The binary form uses only the
        /// number 2, so renaming the property leaves encoded data readable, while changing the
        /// number does not.
        /// </summary>
        private string _m_BuffAddSuceefullAnimation = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_BuffAddSuceefullAnimation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_BuffAddSuceefullAnimation
        {
            get { return _m_BuffAddSuceefullAnimation; }
            set { _m_BuffAddSuceefullAnimation = value; }
        }
        private string _m_BuffAddSuceefullDymicText = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_BuffAddSuceefullDymicText", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_BuffAddSuceefullDymicText
        {
            get { return _m_BuffAddSuceefullDymicText; }
            set { _m_BuffAddSuceefullDymicText = value; }
        }
        private string _m_BuffAddSuceefullEffect = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"m_BuffAddSuceefullEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_BuffAddSuceefullEffect
        {
            get { return _m_BuffAddSuceefullEffect; }
            set { _m_BuffAddSuceefullEffect = value; }
        }
        private string _m_BuffDestroySuceefullAnimation = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"m_BuffDestroySuceefullAnimation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_BuffDestroySuceefullAnimation
        {
            get { return _m_BuffDestroySuceefullAnimation; }
            set { _m_BuffDestroySuceefullAnimation = value; }
        }
        private string _m_BuffDestroySuceefullEffect = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"m_BuffDestroySuceefullEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_BuffDestroySuceefullEffect
        {
            get { return _m_BuffDestroySuceefullEffect; }
            set { _m_BuffDestroySuceefullEffect = value; }
        }
        private string _m_BuffEffectType = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"m_BuffEffectType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_BuffEffectType
        {
            get { return _m_BuffEffectType; }
            set { _m_BuffEffectType = value; }
        }
        private string _m_BuffGroupID = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"m_BuffGroupID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_BuffGroupID
        {
            get { return _m_BuffGroupID; }
            set { _m_BuffGroupID = value; }
        }
        /// <summary>
        /// Timing is kept as a string, so this class neither parses nor range-checks it. A value
        /// such as "abc" is stored and serialized unchanged.
        /// </summary>
        private string _m_BuffTime = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"m_BuffTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_BuffTime
        {
            get { return _m_BuffTime; }
            set { _m_BuffTime = value; }
        }
        private string _m_BuffType = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"m_BuffType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_BuffType
        {
            get { return _m_BuffType; }
            set { _m_BuffType = value; }
        }
        private string _m_DOTDetonateEffect = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"m_DOTDetonateEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_DOTDetonateEffect
        {
            get { return _m_DOTDetonateEffect; }
            set { _m_DOTDetonateEffect = value; }
        }
        private string _m_DOTEffect = "";
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"m_DOTEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_DOTEffect
        {
            get { return _m_DOTEffect; }
            set { _m_DOTEffect = value; }
        }
        private string _m_DestroyBuffLayer = "";
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"m_DestroyBuffLayer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_DestroyBuffLayer
        {
            get { return _m_DestroyBuffLayer; }
            set { _m_DestroyBuffLayer = value; }
        }
        private string _m_DestroyType = "";
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"m_DestroyType", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_DestroyType
        {
            get { return _m_DestroyType; }
            set { _m_DestroyType = value; }
        }
        private string _m_DestroyTypePar = "";
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"m_DestroyTypePar", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_DestroyTypePar
        {
            get { return _m_DestroyTypePar; }
            set { _m_DestroyTypePar = value; }
        }
        /// <summary>
        /// A flag held as text. The serializer compares only against "", so "0" counts as a
        /// non-default value and is written, while "" is omitted.
        /// </summary>
        private string _m_IsBuff = "";
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"m_IsBuff", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_IsBuff
        {
            get { return _m_IsBuff; }
            set { _m_IsBuff = value; }
        }
        private string _m_LoopEffectId = "";
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"m_LoopEffectId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_LoopEffectId
        {
            get { return _m_LoopEffectId; }
            set { _m_LoopEffectId = value; }
        }
        /// <summary>
        /// Stored as text, with no parsing here. A value of "3" takes four bytes: a two-byte key
        /// (18 &lt;&lt; 3 | 2 = 146), a length byte of 1, and one UTF-8 byte.
        /// </summary>
        private string _m_MaxLayers = "";
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"m_MaxLayers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_MaxLayers
        {
            get { return _m_MaxLayers; }
            set { _m_MaxLayers = value; }
        }
        private string _m_NodeName = "";
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"m_NodeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_NodeName
        {
            get { return _m_NodeName; }
            set { _m_NodeName = value; }
        }
        private string _m_OtCount = "";
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"m_OtCount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_OtCount
        {
            get { return _m_OtCount; }
            set { _m_OtCount = value; }
        }
        /// <summary>
        /// The only numeric column. Ints in TwosComplement are plain varints, so 5 takes one byte
        /// but -1 takes ten, because negatives are sign-extended to 64 bits. The list is not
        /// packed, so each element carries its own key: [3, 5] is written as key 168 (two bytes),
        /// 3, key 168, 5. The list is never null; an empty one writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _m_Param = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(21, Name = @"m_Param", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> m_Param
        {
            get { return _m_Param; }
        }
        /// <summary>
        /// Held as text, so any ordering by this value needs a numeric parse first. Compared as
        /// strings, "10" sorts before "9".
        /// </summary>
        private string _m_Priority = "";
        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"m_Priority", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Priority
        {
            get { return _m_Priority; }
            set { _m_Priority = value; }
        }
        private string _m_SamePriorityRefresh = "";
        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"m_SamePriorityRefresh", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_SamePriorityRefresh
        {
            get { return _m_SamePriorityRefresh; }
            set { _m_SamePriorityRefresh = value; }
        }
        /// <summary>
        /// Unknown fields seen while reading a T_Buffer are stored here and written back out with
        /// the row. This keeps data under undeclared field numbers from being lost on a
        /// read-modify-write.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
