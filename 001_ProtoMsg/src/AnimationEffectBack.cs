/*
 * Defines the protobuf-net contract for a table of animation-effect rows. Data_AnimationEffectBack
 * is the outer message, and its field 1 repeats T_AnimationEffect entries. Each entry carries
 * eight optional string columns keyed by field numbers 1 to 8. Reading a message fills the
 * container's list in input order, one T_AnimationEffect per encoded entry, and writing emits the
 * entries in list order. Both classes keep fields with undeclared numbers in an extension object,
 * so that data survives a read and rewrite.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoMsg;

namespace ProtoMsg
{

    [global::ProtoBuf.ProtoContract(Name = @"Data_AnimationEffectBack")]
    [Serializable]
    public class Data_AnimationEffectBack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created once and never replaced, so the serializer adds decoded rows to this
        /// same list rather than assigning a new one. Deserializing into an object that already has
        /// rows appends to them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<T_AnimationEffect> _table_AnimationEffect = new global::System.Collections.Generic.List<T_AnimationEffect>();
        [global::ProtoBuf.ProtoMember(1, Name = @"table_AnimationEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<T_AnimationEffect> table_AnimationEffect
        {
            get { return _table_AnimationEffect; }
        }

        /// <summary>
        /// Holds fields whose numbers this contract does not declare. GetExtensionObject creates it
        /// on first need only when createIfMissing is true; otherwise it can hand back nothing.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"T_AnimationEffect")]
    [Serializable]
    public class T_AnimationEffect : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The "" initializer matches DefaultValue(""), so an unset ID writes no bytes for tag 1,
        /// and reading a row without tag 1 leaves "". After a round trip, an empty ID and a missing
        /// one cannot be told apart.
        /// </summary>
        private string _m_ID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"m_ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_ID
        {
            get { return _m_ID; }
            set { _m_ID = value; }
        }
        private string _m_CameraEffect = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_CameraEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_CameraEffect
        {
            get { return _m_CameraEffect; }
            set { _m_CameraEffect = value; }
        }
        private string _m_DirectionMode = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_DirectionMode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_DirectionMode
        {
            get { return _m_DirectionMode; }
            set { _m_DirectionMode = value; }
        }
        private string _m_EffectPath = "";
        /// <summary>
        /// The field number, not the property name, identifies this column on the wire. Renumbering
        /// 4 would make existing encoded rows put their path text into another property or into the
        /// extension store.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"m_EffectPath", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_EffectPath
        {
            get { return _m_EffectPath; }
            set { _m_EffectPath = value; }
        }
        private string _m_FollowMode = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"m_FollowMode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_FollowMode
        {
            get { return _m_FollowMode; }
            set { _m_FollowMode = value; }
        }
        private string _m_NodeName = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"m_NodeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_NodeName
        {
            get { return _m_NodeName; }
            set { _m_NodeName = value; }
        }
        private string _m_PrefabCheck = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"m_PrefabCheck", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_PrefabCheck
        {
            get { return _m_PrefabCheck; }
            set { _m_PrefabCheck = value; }
        }
        /// <summary>
        /// Held as text like the other seven columns, so any numeric meaning must be parsed by the
        /// reader. The property stores whatever string it is given, without checks.
        /// </summary>
        private string _m_Rate = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"m_Rate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_Rate
        {
            get { return _m_Rate; }
            set { _m_Rate = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
