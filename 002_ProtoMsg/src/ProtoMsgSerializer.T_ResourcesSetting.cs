public sealed partial class ProtoMsgSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes m_ID, m_BigIcon, m_Name and m_SmallIcon as string fields 1 to 4 in that order, each
    /// only when it is neither null nor empty, then any unknown fields kept from a previous read.
    /// </summary>
    private static void Write(ProtoMsg.T_ResourcesSetting obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(ProtoMsg.T_ResourcesSetting)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_ResourcesSetting), obj.GetType());
        }
        // Skipping "" keeps these members off the wire: an object whose four strings are all empty
        // serializes to only its extension data, which may be zero bytes.
        var val = obj.m_ID;
        if(null != val) {
            if(val != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
        var val2 = obj.m_BigIcon;
        if(null != val2) {
            if(val2 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
        }
        }
        {
        var val3 = obj.m_Name;
        if(null != val3) {
            if(val3 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val3, dest);
            }
        }
        }
        {
        var val4 = obj.m_SmallIcon;
        if(null != val4) {
            if(val4 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val4, dest);
            }
        }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Loops until ReadFieldHeader returns 0 at the end of the message. When the caller passes an
    /// existing obj it is filled in place, so fields absent from the stream keep their current
    /// values and only those present change.
    /// </summary>
    private static ProtoMsg.T_ResourcesSetting Read(ProtoMsg.T_ResourcesSetting obj, ProtoBuf.ProtoReader source) {
        int fieldNum;
        while((fieldNum = source.ReadFieldHeader()) > 0) {
            switch(fieldNum) {
            case 1:
                // The object is created on the first field seen and registered with NoteObject at
                // once, before its members are read, so the reader knows the instance that is
                // being filled.
                if(null == obj) {
                    obj = new ProtoMsg.T_ResourcesSetting();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                // If field 1 appears twice, the later value replaces the earlier one.
                var val = source.ReadString();
                if(null != val) {
                    obj.m_ID = val;
                }
                }
                break;
            case 2:
                if(null == obj) {
                    obj = new ProtoMsg.T_ResourcesSetting();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val2 = source.ReadString();
                if(null != val2) {
                    obj.m_BigIcon = val2;
                }
                }
                break;
            case 3:
                if(null == obj) {
                    obj = new ProtoMsg.T_ResourcesSetting();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val3 = source.ReadString();
                if(null != val3) {
                    obj.m_Name = val3;
                }
                }
                break;
            case 4:
                if(null == obj) {
                    obj = new ProtoMsg.T_ResourcesSetting();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val4 = source.ReadString();
                if(null != val4) {
                    obj.m_SmallIcon = val4;
                }
                }
                break;
            default:
                if(null == obj) {
                    obj = new ProtoMsg.T_ResourcesSetting();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                // Unknown field numbers are kept as extension data on obj so that Write can output
                // them again.
                source.AppendExtensionData(obj);
                break;
            }
        }
        // A message with no fields still produces a new instance, so the caller receives an object
        // rather than null.
        if(null == obj) {
            obj = new ProtoMsg.T_ResourcesSetting();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
}
