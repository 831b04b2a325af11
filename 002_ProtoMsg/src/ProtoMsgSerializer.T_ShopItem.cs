public sealed partial class ProtoMsgSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Writes m_ID, m_CoolDown, m_ItemIcon, m_ItemInfo, m_ItemName, m_ItemType, m_SellNum,
    /// m_SellPrice and m_Valid as string fields 1 to 9, then retained unknown fields; each local's
    /// suffix matches its field number here.
    /// </summary>
    private static void Write(ProtoMsg.T_ShopItem obj, ProtoBuf.ProtoWriter dest) {
        // Only the exact T_ShopItem type passes; a subclass instance makes ThrowUnexpectedSubtype
        // throw.
        if(obj.GetType() != typeof(ProtoMsg.T_ShopItem)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.T_ShopItem), obj.GetType());
        }
        var val = obj.m_ID;
        // Every field in this method uses the same two guards, null first and then "", so neither
        // case puts a header on the wire.
        if(null != val) {
            if(val != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
        }
        {
        var val2 = obj.m_CoolDown;
        // m_CoolDown is sent as text, and no conversion to a number or time happens in this
        // method.
        if(null != val2) {
            if(val2 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val2, dest);
            }
        }
        }
        {
        var val3 = obj.m_ItemIcon;
        if(null != val3) {
            if(val3 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val3, dest);
            }
        }
        }
        {
        var val4 = obj.m_ItemInfo;
        if(null != val4) {
            if(val4 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val4, dest);
            }
        }
        }
        {
        var val5 = obj.m_ItemName;
        if(null != val5) {
            if(val5 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val5, dest);
            }
        }
        }
        {
        var val6 = obj.m_ItemType;
        if(null != val6) {
            if(val6 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val6, dest);
            }
        }
        }
        {
        var val7 = obj.m_SellNum;
        // Numeric-looking members are strings too: an m_SellNum of "0" is one character long and
        // is written as header, length 1, then the character, while "" writes nothing.
        if(null != val7) {
            if(val7 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val7, dest);
            }
        }
        }
        {
        var val8 = obj.m_SellPrice;
        if(null != val8) {
            if(val8 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val8, dest);
            }
        }
        }
        {
        var val9 = obj.m_Valid;
        if(null != val9) {
            if(val9 != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(val9, dest);
            }
        }
        }
        // Unknown fields from a previous read are appended after field 9.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads until ReadFieldHeader returns 0 at the end of the message; each known field number 1
    /// to 9 maps to one string member, and a value that repeats replaces the earlier one.
    /// </summary>
    private static ProtoMsg.T_ShopItem Read(ProtoMsg.T_ShopItem obj, ProtoBuf.ProtoReader source) {
        int fieldNum;
        while((fieldNum = source.ReadFieldHeader()) > 0) {
            switch(fieldNum) {
            case 1:
                // Creating the object inside each case, instead of before the loop, lets a
                // caller-supplied obj be used as is; NoteObject registers a new instance with the
                // reader before any member is set.
                if(null == obj) {
                    obj = new ProtoMsg.T_ShopItem();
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
                    obj = new ProtoMsg.T_ShopItem();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                // Only a non-null string is stored, so members whose fields are absent keep the
                // values obj already had.
                var val2 = source.ReadString();
                if(null != val2) {
                    obj.m_CoolDown = val2;
                }
                }
                break;
            case 3:
                if(null == obj) {
                    obj = new ProtoMsg.T_ShopItem();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val3 = source.ReadString();
                if(null != val3) {
                    obj.m_ItemIcon = val3;
                }
                }
                break;
            case 4:
                if(null == obj) {
                    obj = new ProtoMsg.T_ShopItem();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val4 = source.ReadString();
                if(null != val4) {
                    obj.m_ItemInfo = val4;
                }
                }
                break;
            case 5:
                if(null == obj) {
                    obj = new ProtoMsg.T_ShopItem();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val5 = source.ReadString();
                if(null != val5) {
                    obj.m_ItemName = val5;
                }
                }
                break;
            case 6:
                if(null == obj) {
                    obj = new ProtoMsg.T_ShopItem();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val6 = source.ReadString();
                if(null != val6) {
                    obj.m_ItemType = val6;
                }
                }
                break;
            case 7:
                if(null == obj) {
                    obj = new ProtoMsg.T_ShopItem();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                // m_SellNum is stored exactly as read, with no parsing into a number.
                var val7 = source.ReadString();
                if(null != val7) {
                    obj.m_SellNum = val7;
                }
                }
                break;
            case 8:
                if(null == obj) {
                    obj = new ProtoMsg.T_ShopItem();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                // m_SellPrice is likewise kept as the raw string, so a value like "12.5" is
                // neither checked nor rounded here.
                var val8 = source.ReadString();
                if(null != val8) {
                    obj.m_SellPrice = val8;
                }
                }
                break;
            case 9:
                if(null == obj) {
                    obj = new ProtoMsg.T_ShopItem();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                {
                var val9 = source.ReadString();
                if(null != val9) {
                    obj.m_Valid = val9;
                }
                }
                break;
            default:
                if(null == obj) {
                    obj = new ProtoMsg.T_ShopItem();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                // Field numbers above 9 are kept on obj as extension data so Write can emit them
                // again.
                source.AppendExtensionData(obj);
                break;
            }
        }
        // Guarantees a non-null result even for a message with no fields.
        if(null == obj) {
            obj = new ProtoMsg.T_ShopItem();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }
        return obj;
    }
}
