public sealed partial class ProtoMsgSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes twelve fields in number order: ten single strings, m_Item as repeated int field 7 and
    /// m_OffPar as repeated string field 10, then any retained unknown fields. After m_Item the
    /// suffix of each local no longer matches its field number: val9 is field 8, val10 field 9,
    /// val11 field 10, val13 field 11 and val14 field 12.
    /// </summary>
    private static void Write(ProtoMsg.T_Shop obj, ProtoBuf.ProtoWriter dest) {
        // The check is an exact type match, so a subclass of T_Shop is refused rather than written
        // with only the base members.
        if(obj.GetType() != typeof(ProtoMsg.T_Shop)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_Shop), obj.GetType());
        }
        var val = obj.m_ID;
        if(null != val) {
            if(val != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
        // m_BuyCd is carried as a string; no numeric conversion happens here, and "" is dropped
        // like null.
        var val2 = obj.m_BuyCd;
        if(null != val2) {
            if(val2 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
        }
        }
        {
        var val3 = obj.m_Class;
        if(null != val3) {
            if(val3 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val3, dest);
            }
        }
        }
        {
        var val4 = obj.m_Desc;
        if(null != val4) {
            if(val4 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val4, dest);
            }
        }
        }
        {
        // A value such as "0" is non-empty and so is written, while "" is not.
        var val5 = obj.m_Hot;
        if(null != val5) {
            if(val5 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val5, dest);
            }
        }
        }
        {
        var val6 = obj.m_Icon;
        if(null != val6) {
            if(val6 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val6, dest);
            }
        }
        }
        var val7 = obj.m_Item;
        if(null != val7) {
            // m_Item is written unpacked, one field-7 Variant header per element, so [10, 20]
            // becomes header, 10, header, 20. A negative element such as -1 takes ten bytes,
            // because an int32 varint is sign-extended to 64 bits.
            foreach(var mem8 in val7) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(mem8, dest);
            }
        }
        {
        var val9 = obj.m_Name;
        if(null != val9) {
            if(val9 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val9, dest);
            }
        }
        }
        {
        var val10 = obj.m_Off;
        if(null != val10) {
            if(val10 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val10, dest);
            }
        }
        }
        var val11 = obj.m_OffPar;
        if(null != val11) {
            // Each m_OffPar entry gets its own field-10 String header. Unlike the single string
            // fields there is no empty check, so an entry "" is still written as a zero-length
            // value and keeps its position in the list.
            foreach(var mem12 in val11) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(mem12, dest);
            }
        }
        {
        var val13 = obj.m_Order;
        if(null != val13) {
            if(val13 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val13, dest);
            }
        }
        }
        {
        var val14 = obj.m_Valid;
        if(null != val14) {
            if(val14 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val14, dest);
            }
        }
        }
        // Extension data is appended last; Read accepts fields in any order.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads headers until ReadFieldHeader returns 0, creating obj on the first field when none was
    /// passed. Single string fields replace the current member, while fields 7 and 10 are repeated
    /// and read value by value.
    /// </summary>
    private static ProtoMsg.T_Shop Read(ProtoMsg.T_Shop obj, ProtoBuf.ProtoReader source) {
        int fieldNum;
        while((fieldNum = source.ReadFieldHeader()) > 0) {
            switch(fieldNum) {
            case 1:
                if(null == obj) {
                    obj = new ProtoMsg.T_Shop();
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
                    obj = new ProtoMsg.T_Shop();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val2 = source.ReadString();
                if(null != val2) {
                    obj.m_BuyCd = val2;
                }
                }
                break;
            case 3:
                if(null == obj) {
                    obj = new ProtoMsg.T_Shop();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val3 = source.ReadString();
                if(null != val3) {
                    obj.m_Class = val3;
                }
                }
                break;
            case 4:
                if(null == obj) {
                    obj = new ProtoMsg.T_Shop();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val4 = source.ReadString();
                if(null != val4) {
                    obj.m_Desc = val4;
                }
                }
                break;
            case 5:
                if(null == obj) {
                    obj = new ProtoMsg.T_Shop();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val5 = source.ReadString();
                if(null != val5) {
                    obj.m_Hot = val5;
                }
                }
                break;
            case 6:
                if(null == obj) {
                    obj = new ProtoMsg.T_Shop();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val6 = source.ReadString();
                if(null != val6) {
                    obj.m_Icon = val6;
                }
                }
                break;
            case 7:
                if(null == obj) {
                    obj = new ProtoMsg.T_Shop();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                // When m_Item already holds a list, the values read here are added after its
                // current elements.
                var lst = obj.m_Item;
                if(null == lst) {
                    lst = new System.Collections.Generic.List<int>();
                }
                // Field 7 may come unpacked, with Variant headers carrying one value each, or
                // packed, with a String wire type carrying a length-delimited block of varints;
                // both branches read Int32 values.
                if(source.WireType != ProtoBuf.WireType.String) {
                    var fld = source.FieldNumber;
                    // TryReadFieldHeader(7) consumes the next header only when it is field 7
                    // again; the run stops at any other field and leaves that header for the outer
                    // loop.
                    do {
                        var val7 = source.ReadInt32();
                        lst.Add(val7);
                    } while(source.TryReadFieldHeader(fld));
                }
                else {
                    // For packed input, header, length 2, 10, 20 yields 10 and 20; EndSubItem then
                    // moves back to the enclosing message.
                    var pt8 = ProtoBuf.ProtoReader.StartSubItem(source);
                    while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                        var val7 = source.ReadInt32();
                        lst.Add(val7);
                    }
                    ProtoBuf.ProtoReader.EndSubItem(pt8, source);
                }
                }
                break;
            case 8:
                if(null == obj) {
                    obj = new ProtoMsg.T_Shop();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val9 = source.ReadString();
                if(null != val9) {
                    obj.m_Name = val9;
                }
                }
                break;
            case 9:
                if(null == obj) {
                    obj = new ProtoMsg.T_Shop();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val10 = source.ReadString();
                if(null != val10) {
                    obj.m_Off = val10;
                }
                }
                break;
            case 10:
                if(null == obj) {
                    obj = new ProtoMsg.T_Shop();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var lst11 = obj.m_OffPar;
                if(null == lst11) {
                    lst11 = new System.Collections.Generic.List<string>();
                }
                // Strings cannot be packed, so field 10 has only the repeated-header path. For the
                // stream 10 "a", 10 "b", 11 "x", 10 "c", this pass reads "a" and "b", case 11
                // takes "x", and a second pass through case 10 reads "c".
                var fld = source.FieldNumber;
                do {
                    var val12 = source.ReadString();
                    lst11.Add(val12);
                } while(source.TryReadFieldHeader(fld));
                }
                break;
            case 11:
                if(null == obj) {
                    obj = new ProtoMsg.T_Shop();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val13 = source.ReadString();
                if(null != val13) {
                    obj.m_Order = val13;
                }
                }
                break;
            case 12:
                if(null == obj) {
                    obj = new ProtoMsg.T_Shop();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val14 = source.ReadString();
                if(null != val14) {
                    // Like the other single strings, m_Valid keeps the last value when its field
                    // repeats.
                    obj.m_Valid = val14;
                }
                }
                break;
            default:
                if(null == obj) {
                    obj = new ProtoMsg.T_Shop();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                // Field numbers above 12 are stored on obj as extension data and re-emitted by
                // Write.
                source.AppendExtensionData(obj);
                break;
            }
        }
        // An empty message yields a new T_Shop rather than null.
        if(null == obj) {
            obj = new ProtoMsg.T_Shop();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
}
