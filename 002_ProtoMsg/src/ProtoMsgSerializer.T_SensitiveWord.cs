public sealed partial class ProtoMsgSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes m_ID as field 1 and m_World as field 2, both strings, then the retained unknown
    /// fields.
    /// </summary>
    private static void Write(ProtoMsg.T_SensitiveWord obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(ProtoMsg.T_SensitiveWord)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_SensitiveWord), obj.GetType());
        }
        var val = obj.m_ID;
        if(null != val) {
            // Zero-length strings are not written, so an m_ID of "" is read back as whatever a new
            // T_SensitiveWord holds for that member.
            if(val != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
        var val2 = obj.m_World;
        if(null != val2) {
            if(val2 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
        }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static ProtoMsg.T_SensitiveWord Read(ProtoMsg.T_SensitiveWord obj, ProtoBuf.ProtoReader source) {
        int fieldNum;
        // The returned reference is the one callers must use: when obj is null, a new instance is
        // created on the first field and returned in its place.
        while((fieldNum = source.ReadFieldHeader()) > 0) {
            switch(fieldNum) {
            case 1:
                if(null == obj) {
                    obj = new ProtoMsg.T_SensitiveWord();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val = source.ReadString();
                if(null != val) {
                    obj.m_ID = val;
                }
                }
                break;
            case 2:
                if(null == obj) {
                    obj = new ProtoMsg.T_SensitiveWord();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val2 = source.ReadString();
                if(null != val2) {
                    // If field 2 occurs more than once, the last value read is kept.
                    obj.m_World = val2;
                }
                }
                break;
            default:
                if(null == obj) {
                    obj = new ProtoMsg.T_SensitiveWord();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                // Unknown field numbers are copied into obj's extension data so the next Write can
                // emit them.
                source.AppendExtensionData(obj);
                break;
            }
        }
        // Without this, a message with no fields would return null.
        if(null == obj) {
            obj = new ProtoMsg.T_SensitiveWord();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
}
