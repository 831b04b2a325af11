/*
 * Describes the protobuf-net wire shape for arena rows. Data_ArenaBack wraps a repeated field 1 of
 * T_Arena, and each T_Arena has six optional string columns numbered 1 to 6. Decoded rows are
 * appended to the container's list in the order they occur in the input. Fields with unknown
 * numbers are parked in each object's extension store, so they are written back out instead of
 * dropped.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoMsg;

namespace ProtoMsg
{

    [global::ProtoBuf.ProtoContract(Name = @"Data_ArenaBack")]
    [Serializable]
    public class Data_ArenaBack : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Get-only and created at construction, so callers and the serializer share this one list.
        /// An empty table writes no bytes at all for field 1 and reads back as an empty list rather
        /// than null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<T_Arena> _table_Arena = new global::System.Collections.Generic.List<T_Arena>();
        [global::ProtoBuf.ProtoMember(1, Name = @"table_Arena", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<T_Arena> table_Arena
        {
            get { return _table_Arena; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"T_Arena")]
    [Serializable]
    public class T_Arena : global::ProtoBuf.IExtensible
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
        /// Columns are identified on the wire by number, not property name. Renumbering this from 2
        /// would make existing encoded rows decode its text into a different property or into the
        /// extension store.
        /// </summary>
        private string _m_PackageDescription = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"m_PackageDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_PackageDescription
        {
            get { return _m_PackageDescription; }
            set { _m_PackageDescription = value; }
        }
        private string _m_PackageID = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"m_PackageID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_PackageID
        {
            get { return _m_PackageID; }
            set { _m_PackageID = value; }
        }
        private string _m_PackageName = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"m_PackageName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_PackageName
        {
            get { return _m_PackageName; }
            set { _m_PackageName = value; }
        }
        /// <summary>
        /// Both ranking limits are plain strings, so nothing here checks that the lower one is
        /// below the upper one or that either is a number. For example, a lower limit of "10" with
        /// an upper limit of "5" is stored and serialized as given.
        /// </summary>
        private string _m_RankingLowerLimit = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"m_RankingLowerLimit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_RankingLowerLimit
        {
            get { return _m_RankingLowerLimit; }
            set { _m_RankingLowerLimit = value; }
        }
        private string _m_RankingUpperLimit = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"m_RankingUpperLimit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string m_RankingUpperLimit
        {
            get { return _m_RankingUpperLimit; }
            set { _m_RankingUpperLimit = value; }
        }
        /// <summary>
        /// Fields read under numbers other than 1 to 6 land here and are written back with the row
        /// when it is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
