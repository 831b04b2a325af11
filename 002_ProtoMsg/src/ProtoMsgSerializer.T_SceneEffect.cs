public sealed partial class ProtoMsgSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes m_GroupID, m_FogGroupID and m_WeatherGroupID as string fields 1, 2 and 3, then the
    /// unknown fields retained from a previous read.
    /// </summary>
    private static void Write(ProtoMsg.T_SceneEffect obj, ProtoBuf.ProtoWriter dest) {
        if(obj.GetType() != typeof(ProtoMsg.T_SceneEffect)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_SceneEffect), obj.GetType());
        }
        var val = obj.m_GroupID;
        if(null != val) {
            // A group ID of "" is treated like null and not written; Read then leaves that member
            // as the object already holds it.
            if(val != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
        var val2 = obj.m_FogGroupID;
        if(null != val2) {
            if(val2 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
        }
        }
        {
        var val3 = obj.m_WeatherGroupID;
        if(null != val3) {
            if(val3 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val3, dest);
            }
        }
        }
        // Extension data goes after the known fields; Read does not depend on this order, because
        // it dispatches on each header's number.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static ProtoMsg.T_SceneEffect Read(ProtoMsg.T_SceneEffect obj, ProtoBuf.ProtoReader source) {
        int fieldNum;
        // Fields may arrive in any order or repeat; each case consumes one header's value before
        // the loop reads the next header.
        while((fieldNum = source.ReadFieldHeader()) > 0) {
            switch(fieldNum) {
            case 1:
                if(null == obj) {
                    obj = new ProtoMsg.T_SceneEffect();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val = source.ReadString();
                // Only a non-null result is stored, and a member whose field is absent from the
                // stream is not touched, which matters when Read is given an existing obj.
                if(null != val) {
                    obj.m_GroupID = val;
                }
                }
                break;
            case 2:
                if(null == obj) {
                    obj = new ProtoMsg.T_SceneEffect();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val2 = source.ReadString();
                if(null != val2) {
                    obj.m_FogGroupID = val2;
                }
                }
                break;
            case 3:
                if(null == obj) {
                    obj = new ProtoMsg.T_SceneEffect();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val3 = source.ReadString();
                if(null != val3) {
                    obj.m_WeatherGroupID = val3;
                }
                }
                break;
            default:
                if(null == obj) {
                    obj = new ProtoMsg.T_SceneEffect();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                // Any field number other than 1 to 3 is kept on obj as extension data rather than
                // dropped.
                source.AppendExtensionData(obj);
                break;
            }
        }
        // Ensures an empty message returns a new object rather than null.
        if(null == obj) {
            obj = new ProtoMsg.T_SceneEffect();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
}
