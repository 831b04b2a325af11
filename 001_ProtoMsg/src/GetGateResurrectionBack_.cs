/*
 * Holds a protobuf-net message with two optional fields: tag 1 is a Result and tag 2 is player
 * data, each null when absent.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace ProtoMsg
{
    [Serializable, ProtoContract(Name = @"GetGateResurrectionBack_")]
    public class GetGateResurrectionBack_ : IExtensible
    {
        private Result _ResultInfo = null;
        /// <summary>
        /// Since the field is optional and defaults to null, a null value is left out when
        /// serialized, and a missing tag deserializes as null.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name = @"ResultInfo", DataFormat = DataFormat.Default)]
        public Result ResultInfo
        {
            get { return _ResultInfo; }
            set { _ResultInfo = value; }
        }
        private PlayerData_ _PlayerData = null;
        [DefaultValue(null)]
        [ProtoMember(2, IsRequired = false, Name = @"PlayerData", DataFormat = DataFormat.Default)]
        public PlayerData_ PlayerData
        {
            get { return _PlayerData; }
            set { _PlayerData = value; }
        }
        /// <summary>
        /// Stores fields with unknown tags so they survive a round trip, created only when
        /// createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
