public sealed partial class ProtoMsgSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes m_ID as field 1 and each m_Resources element as field 2, then the unknown fields kept
    /// from an earlier read, in the layout the Read method below parses.
    /// </summary>
    private static void Write(ProtoMsg.T_ResourcesProduction obj, ProtoBuf.ProtoWriter dest) {
        // Comparing GetType with typeof is an exact match, so an instance of a subclass makes
        // ThrowUnexpectedSubtype throw instead of being written as the base type.
        if(obj.GetType() != typeof(ProtoMsg.T_ResourcesProduction)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_ResourcesProduction), obj.GetType());
        }
        var val = obj.m_ID;
        if(null != val) {
            // Null and empty m_ID both emit nothing, so a reader cannot tell them apart.
            if(val != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        var list = obj.m_Resources;
        if(null != list) {
            // The list is written unpacked, one field-2 Variant header per element: [3, 7] becomes
            // header, 3, header, 7. A null or empty list writes no bytes.
            foreach(var mem2 in list) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(mem2, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    private static ProtoMsg.T_ResourcesProduction Read(ProtoMsg.T_ResourcesProduction obj, ProtoBuf.ProtoReader source) {
        int fieldNum;
        while((fieldNum = source.ReadFieldHeader()) > 0) {
            switch(fieldNum) {
            case 1:
                if(null == obj) {
                    obj = new ProtoMsg.T_ResourcesProduction();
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
                    obj = new ProtoMsg.T_ResourcesProduction();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var lst = obj.m_Resources;
                if(null == lst) {
                    lst = new System.Collections.Generic.List<int>();
                }
                // Both encodings of field 2 are accepted. With a Variant header the values are
                // unpacked, and TryReadFieldHeader consumes the next header only when it is field
                // 2 again, so a run of repeats is read in this one pass; a String wire type means
                // one packed block.
                if(source.WireType != ProtoBuf.WireType.String) {
                    var fld = source.FieldNumber;
                    do {
                        var val = source.ReadInt32();
                        lst.Add(val);
                    } while(source.TryReadFieldHeader(fld));
                }
                else {
                    // StartSubItem reads the block's length prefix, HasSubValue is true while
                    // bytes of that block remain, and EndSubItem returns the reader to the
                    // enclosing message; packed [3, 7] is header, length 2, 3, 7.
                    var pt0 = ProtoBuf.ProtoReader.StartSubItem(source);
                    while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                        var val = source.ReadInt32();
                        lst.Add(val);
                    }
                    ProtoBuf.ProtoReader.EndSubItem(pt0, source);
                }
                }
                break;
            default:
                if(null == obj) {
                    obj = new ProtoMsg.T_ResourcesProduction();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                // Field numbers other than 1 and 2 are stored on obj rather than skipped, and
                // Write re-emits them through AppendExtensionData.
                source.AppendExtensionData(obj);
                break;
            }
        }
        if(null == obj) {
            obj = new ProtoMsg.T_ResourcesProduction();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
}
