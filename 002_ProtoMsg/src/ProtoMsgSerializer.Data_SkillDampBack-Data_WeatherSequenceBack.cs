public sealed partial class ProtoMsgSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads one Data_SkillDampBack body from source and returns the object it filled. A caller may
    /// pass an existing object to merge into, or null to get a new one. Each field 1 entry becomes
    /// a T_SkillDamp row, and every other field is kept as extension data.
    /// </summary>
    private static ProtoMsg.Data_SkillDampBack Read(ProtoMsg.Data_SkillDampBack obj, ProtoBuf.ProtoReader source)
    {
        int key;
        // A null obj means a fresh instance is needed. NoteObject registers it with the reader
        // right after construction, before any of its fields are read.
        if (obj == null) { obj = new ProtoMsg.Data_SkillDampBack(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        // ReadFieldHeader returns 0 once the current message or sub-item has no bytes left, which
        // ends the loop. Empty input therefore returns obj with no rows added.
        while ((key = source.ReadFieldHeader()) > 0)
        switch (key)
        {
            // A field number other than 1 is not dropped. AppendExtensionData stores its raw bytes
            // on obj, and the matching Write emits them again, so unknown data survives a
            // read-then-write round trip.
            default:
                source.AppendExtensionData(obj);
                break;
            case 1:
                // Rows are appended to whatever list obj already holds. Reading into an existing
                // object therefore adds to its rows and does not replace them.
                System.Collections.Generic.List<ProtoMsg.T_SkillDamp> list = obj.table_SkillDamp;
                if (list == null) list = new System.Collections.Generic.List<ProtoMsg.T_SkillDamp>();
                // num is the number of the header just read, which is always 1 in this case.
                // TryReadFieldHeader(num) consumes the next header only if it carries that same
                // number. Example: three rows written back to back give three header bytes of 0x0A
                // (field 1 shifted left 3, OR wire type 2). ReadFieldHeader takes the first, and
                // TryReadFieldHeader takes the other two, so one pass of the do loop reads all
                // three rows.
                int num = source.FieldNumber;
                do
                {
                    // StartSubItem reads the row's length prefix and limits the reader to that
                    // many bytes. The nested Read then stops at the row's end instead of running
                    // into the next field.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing default, which is null, makes the nested Read build a new
                    // T_SkillDamp for each row instead of merging successive rows into one
                    // instance.
                    ProtoMsg.T_SkillDamp item = Read(default(ProtoMsg.T_SkillDamp), source);
                    // EndSubItem takes the token from the paired StartSubItem and restores the
                    // outer limit, so the header loop resumes just after this row.
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                }
                while (source.TryReadFieldHeader(num));
                break;
        }
        return obj;
    }
    /// <summary>
    /// Writes a Data_SkillDekaronBack as a run of field 1 rows followed by any stored extension
    /// data. It produces the layout that the Read overload for the same type consumes.
    /// </summary>
    private static void Write(ProtoMsg.Data_SkillDekaronBack obj, ProtoBuf.ProtoWriter dest)
    {
        System.Type expectedType = obj.GetType();
        // Only the exact type is accepted. An instance of a derived class has a different runtime
        // type and goes to ThrowUnexpectedSubtype. obj must be non-null, because GetType is called
        // on it first.
        if ((object)expectedType != typeof(ProtoMsg.Data_SkillDekaronBack))
        {
            // this will definitely throw
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_SkillDekaronBack), expectedType);
        }
        
        // A null table writes nothing for field 1. A later Read cannot tell that apart from an
        // empty list.
        if (obj.table_SkillDekaron != null)
        {
            foreach(ProtoMsg.T_SkillDekaron subItem in obj.table_SkillDekaron)
            {
                // Each row gets its own header: field 1 with the String wire type, which marks a
                // length-delimited value. This is the shape that Read's case 1 expects before
                // calling StartSubItem. Rows go out in list order, and Read appends them in that
                // same order.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                // The block's length is known only after the row has been written. EndSubItem with
                // this token completes the length prefix, so the two calls must stay paired around
                // the nested Write.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Extension data that Read stored on obj is written back here, after every row, so field
        // numbers this code does not know about still reach the output.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Mirrors the Read for Data_SkillDampBack, but its rows are T_SkillDekaron entries gathered
    /// from field 1.
    /// </summary>
    private static ProtoMsg.Data_SkillDekaronBack Read(ProtoMsg.Data_SkillDekaronBack obj, ProtoBuf.ProtoReader source)
    {
        int key;
        if (obj == null) { obj = new ProtoMsg.Data_SkillDekaronBack(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        while ((key = source.ReadFieldHeader()) > 0)
        switch (key)
        {
            default:
                source.AppendExtensionData(obj);
                break;
            case 1:
                // If another field sits between two field 1 entries, the do loop exits, the
                // default case handles that field, and the next field 1 header re-enters this
                // case. That entry is appended to the same list, after the earlier rows.
                System.Collections.Generic.List<ProtoMsg.T_SkillDekaron> list = obj.table_SkillDekaron;
                if (list == null) list = new System.Collections.Generic.List<ProtoMsg.T_SkillDekaron>();
                int num = source.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Each row is read recursively with the same header loop. A row type that
                    // itself holds sub-items goes through the same StartSubItem and EndSubItem
                    // pairing one level deeper.
                    ProtoMsg.T_SkillDekaron item = Read(default(ProtoMsg.T_SkillDekaron), source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                }
                while (source.TryReadFieldHeader(num));
                break;
        }
        return obj;
    }
    /// <summary>
    /// Writes Data_SkillEventBack rows and then its extension data, in the same layout as the other
    /// Data_...Back writers here.
    /// </summary>
    private static void Write(ProtoMsg.Data_SkillEventBack obj, ProtoBuf.ProtoWriter dest)
    {
        System.Type expectedType = obj.GetType();
        if ((object)expectedType != typeof(ProtoMsg.Data_SkillEventBack))
        {
            // this will definitely throw
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_SkillEventBack), expectedType);
        }
        
        // table_SkillEvent is read into a List variable in the matching Read. Adding to or
        // removing from the list while this foreach runs makes List's enumerator throw
        // InvalidOperationException.
        if (obj.table_SkillEvent != null)
        {
            foreach(ProtoMsg.T_SkillEvent subItem in obj.table_SkillEvent)
            {
                // The header must be written before StartSubItem, because the length prefix
                // follows the header on the wire.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Fills a Data_SkillEventBack from field 1 entries and returns the same obj reference it was
    /// given, or the new one it created.
    /// </summary>
    private static ProtoMsg.Data_SkillEventBack Read(ProtoMsg.Data_SkillEventBack obj, ProtoBuf.ProtoReader source)
    {
        int key;
        // NoteObject is called only for an instance created here. A caller-supplied obj is filled
        // in place without that call.
        if (obj == null) { obj = new ProtoMsg.Data_SkillEventBack(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        while ((key = source.ReadFieldHeader()) > 0)
        switch (key)
        {
            default:
                source.AppendExtensionData(obj);
                break;
            case 1:
                System.Collections.Generic.List<ProtoMsg.T_SkillEvent> list = obj.table_SkillEvent;
                if (list == null) list = new System.Collections.Generic.List<ProtoMsg.T_SkillEvent>();
                // Capturing FieldNumber once keeps the do loop tied to field 1 even though each
                // TryReadFieldHeader call updates the reader's current header.
                int num = source.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    ProtoMsg.T_SkillEvent item = Read(default(ProtoMsg.T_SkillEvent), source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                }
                while (source.TryReadFieldHeader(num));
                break;
        }
        return obj;
    }
    /// <summary>
    /// Serializes Data_SkillShapeBack. Each T_SkillShape in table_SkillShape becomes one
    /// length-delimited field 1 entry.
    /// </summary>
    private static void Write(ProtoMsg.Data_SkillShapeBack obj, ProtoBuf.ProtoWriter dest)
    {
        System.Type expectedType = obj.GetType();
        // The reference comparison on Type objects checks for an exact type match, so a derived
        // class is rejected even though it is assignable to Data_SkillShapeBack.
        if ((object)expectedType != typeof(ProtoMsg.Data_SkillShapeBack))
        {
            // this will definitely throw
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_SkillShapeBack), expectedType);
        }
        
        if (obj.table_SkillShape != null)
        {
            foreach(ProtoMsg.T_SkillShape subItem in obj.table_SkillShape)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Writing extensions after the rows means a round trip can move unknown fields behind
        // field 1, even if they came earlier in the input.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads field 1 entries into T_SkillShape rows and keeps any other fields as extension data on
    /// obj.
    /// </summary>
    private static ProtoMsg.Data_SkillShapeBack Read(ProtoMsg.Data_SkillShapeBack obj, ProtoBuf.ProtoReader source)
    {
        int key;
        if (obj == null) { obj = new ProtoMsg.Data_SkillShapeBack(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        // The switch is the while loop's whole body, with no braces. Each case ends with break,
        // which leaves the switch and returns control to the header loop.
        while ((key = source.ReadFieldHeader()) > 0)
        switch (key)
        {
            default:
                source.AppendExtensionData(obj);
                break;
            case 1:
                System.Collections.Generic.List<ProtoMsg.T_SkillShape> list = obj.table_SkillShape;
                if (list == null) list = new System.Collections.Generic.List<ProtoMsg.T_SkillShape>();
                int num = source.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    ProtoMsg.T_SkillShape item = Read(default(ProtoMsg.T_SkillShape), source);
                    // The row is added only after EndSubItem has succeeded, so a row whose bytes
                    // do not end at its declared length is never added.
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                }
                while (source.TryReadFieldHeader(num));
                break;
        }
        return obj;
    }
    /// <summary>
    /// Serializes Data_SpecialGateBack with the same field 1 row layout and trailing extension data
    /// as the other writers.
    /// </summary>
    private static void Write(ProtoMsg.Data_SpecialGateBack obj, ProtoBuf.ProtoWriter dest)
    {
        System.Type expectedType = obj.GetType();
        if ((object)expectedType != typeof(ProtoMsg.Data_SpecialGateBack))
        {
            // this will definitely throw
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_SpecialGateBack), expectedType);
        }
        
        if (obj.table_SpecialGate != null)
        {
            foreach(ProtoMsg.T_SpecialGate subItem in obj.table_SpecialGate)
            {
                // Field number 1 here must match case 1 in the Read for this type. Changing either
                // one alone makes rows come back as extension data instead of T_SpecialGate
                // entries.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Rebuilds a Data_SpecialGateBack from field 1 entries of type T_SpecialGate.
    /// </summary>
    private static ProtoMsg.Data_SpecialGateBack Read(ProtoMsg.Data_SpecialGateBack obj, ProtoBuf.ProtoReader source)
    {
        int key;
        if (obj == null) { obj = new ProtoMsg.Data_SpecialGateBack(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        while ((key = source.ReadFieldHeader()) > 0)
        switch (key)
        {
            // Because unknown fields are stored, not skipped, input that carries fields other than
            // 1 still produces an object whose Write emits them again.
            default:
                source.AppendExtensionData(obj);
                break;
            case 1:
                System.Collections.Generic.List<ProtoMsg.T_SpecialGate> list = obj.table_SpecialGate;
                if (list == null) list = new System.Collections.Generic.List<ProtoMsg.T_SpecialGate>();
                int num = source.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    ProtoMsg.T_SpecialGate item = Read(default(ProtoMsg.T_SpecialGate), source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                }
                while (source.TryReadFieldHeader(num));
                break;
        }
        return obj;
    }
    /// <summary>
    /// Writes Data_StoryBack rows from table_Story, each as a field 1 sub-item, then its extension
    /// data.
    /// </summary>
    private static void Write(ProtoMsg.Data_StoryBack obj, ProtoBuf.ProtoWriter dest)
    {
        System.Type expectedType = obj.GetType();
        if ((object)expectedType != typeof(ProtoMsg.Data_StoryBack))
        {
            // this will definitely throw
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_StoryBack), expectedType);
        }
        
        if (obj.table_Story != null)
        {
            foreach(ProtoMsg.T_Story subItem in obj.table_Story)
            {
                // An empty but non-null table writes no headers at all, which is the same output
                // as a null table.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a Data_StoryBack and returns it with its T_Story rows and any unknown fields
    /// collected.
    /// </summary>
    private static ProtoMsg.Data_StoryBack Read(ProtoMsg.Data_StoryBack obj, ProtoBuf.ProtoReader source)
    {
        int key;
        if (obj == null) { obj = new ProtoMsg.Data_StoryBack(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        while ((key = source.ReadFieldHeader()) > 0)
        switch (key)
        {
            default:
                source.AppendExtensionData(obj);
                break;
            case 1:
                System.Collections.Generic.List<ProtoMsg.T_Story> list = obj.table_Story;
                if (list == null) list = new System.Collections.Generic.List<ProtoMsg.T_Story>();
                int num = source.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The static type T_Story selects the matching Read overload at compile time,
                    // so each row is parsed by that type's own field loop.
                    ProtoMsg.T_Story item = Read(default(ProtoMsg.T_Story), source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                }
                while (source.TryReadFieldHeader(num));
                break;
        }
        return obj;
    }
    /// <summary>
    /// Writes Data_UIRootBack rows from table_UIRoot, then appends its extension data.
    /// </summary>
    private static void Write(ProtoMsg.Data_UIRootBack obj, ProtoBuf.ProtoWriter dest)
    {
        System.Type expectedType = obj.GetType();
        if ((object)expectedType != typeof(ProtoMsg.Data_UIRootBack))
        {
            // this will definitely throw
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_UIRootBack), expectedType);
        }
        
        if (obj.table_UIRoot != null)
        {
            foreach(ProtoMsg.T_UIRoot subItem in obj.table_UIRoot)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // This call comes after the foreach, so stored extension bytes always follow the last row
        // in the output.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads field 1 entries into T_UIRoot rows on a Data_UIRootBack.
    /// </summary>
    private static ProtoMsg.Data_UIRootBack Read(ProtoMsg.Data_UIRootBack obj, ProtoBuf.ProtoReader source)
    {
        int key;
        if (obj == null) { obj = new ProtoMsg.Data_UIRootBack(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        // key holds the field number of each header. Every value above 0 that is not 1 falls to
        // the default branch.
        while ((key = source.ReadFieldHeader()) > 0)
        switch (key)
        {
            default:
                source.AppendExtensionData(obj);
                break;
            case 1:
                System.Collections.Generic.List<ProtoMsg.T_UIRoot> list = obj.table_UIRoot;
                if (list == null) list = new System.Collections.Generic.List<ProtoMsg.T_UIRoot>();
                int num = source.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    ProtoMsg.T_UIRoot item = Read(default(ProtoMsg.T_UIRoot), source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                }
                while (source.TryReadFieldHeader(num));
                break;
        }
        return obj;
    }
    /// <summary>
    /// Writes Data_UnitTemplateBack as repeated T_UnitTemplate sub-items under field 1, followed by
    /// its extension data.
    /// </summary>
    private static void Write(ProtoMsg.Data_UnitTemplateBack obj, ProtoBuf.ProtoWriter dest)
    {
        System.Type expectedType = obj.GetType();
        if ((object)expectedType != typeof(ProtoMsg.Data_UnitTemplateBack))
        {
            // this will definitely throw
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_UnitTemplateBack), expectedType);
        }
        
        // Nothing is written for field 1 unless table_UnitTemplate is non-null.
        if (obj.table_UnitTemplate != null)
        {
            foreach(ProtoMsg.T_UnitTemplate subItem in obj.table_UnitTemplate)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a Data_UnitTemplateBack, collecting every field 1 entry as a T_UnitTemplate row.
    /// </summary>
    private static ProtoMsg.Data_UnitTemplateBack Read(ProtoMsg.Data_UnitTemplateBack obj, ProtoBuf.ProtoReader source)
    {
        int key;
        if (obj == null) { obj = new ProtoMsg.Data_UnitTemplateBack(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        while ((key = source.ReadFieldHeader()) > 0)
        switch (key)
        {
            default:
                source.AppendExtensionData(obj);
                break;
            case 1:
                System.Collections.Generic.List<ProtoMsg.T_UnitTemplate> list = obj.table_UnitTemplate;
                if (list == null) list = new System.Collections.Generic.List<ProtoMsg.T_UnitTemplate>();
                int num = source.FieldNumber;
                do
                {
                    // Each row gets its own token, so nested limits unwind in order even when a
                    // row itself contains sub-items.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    ProtoMsg.T_UnitTemplate item = Read(default(ProtoMsg.T_UnitTemplate), source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                }
                while (source.TryReadFieldHeader(num));
                break;
        }
        return obj;
    }
    /// <summary>
    /// Writes Data_VipBack: each T_Vip row as field 1, then the extension data.
    /// </summary>
    private static void Write(ProtoMsg.Data_VipBack obj, ProtoBuf.ProtoWriter dest)
    {
        System.Type expectedType = obj.GetType();
        if ((object)expectedType != typeof(ProtoMsg.Data_VipBack))
        {
            // this will definitely throw
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_VipBack), expectedType);
        }
        
        if (obj.table_Vip != null)
        {
            foreach(ProtoMsg.T_Vip subItem in obj.table_Vip)
            {
                // Example: a table of two T_Vip rows produces two separate 0x0A headers, each
                // followed by its own length and body. The rows are not packed into one block.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a Data_VipBack, appending each length-delimited field 1 entry as a T_Vip row.
    /// </summary>
    private static ProtoMsg.Data_VipBack Read(ProtoMsg.Data_VipBack obj, ProtoBuf.ProtoReader source)
    {
        int key;
        if (obj == null) { obj = new ProtoMsg.Data_VipBack(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        while ((key = source.ReadFieldHeader()) > 0)
        switch (key)
        {
            default:
                source.AppendExtensionData(obj);
                break;
            case 1:
                System.Collections.Generic.List<ProtoMsg.T_Vip> list = obj.table_Vip;
                if (list == null) list = new System.Collections.Generic.List<ProtoMsg.T_Vip>();
                int num = source.FieldNumber;
                do
                {
                    // A fresh T_Vip is created for every entry, so two entries always give two
                    // list elements, even if their bytes are identical.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    ProtoMsg.T_Vip item = Read(default(ProtoMsg.T_Vip), source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                }
                while (source.TryReadFieldHeader(num));
                break;
        }
        return obj;
    }
    /// <summary>
    /// Writes Data_WeatherDefineBack rows from table_WeatherDefine as field 1 sub-items, then the
    /// extension data.
    /// </summary>
    private static void Write(ProtoMsg.Data_WeatherDefineBack obj, ProtoBuf.ProtoWriter dest)
    {
        System.Type expectedType = obj.GetType();
        if ((object)expectedType != typeof(ProtoMsg.Data_WeatherDefineBack))
        {
            // this will definitely throw
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_WeatherDefineBack), expectedType);
        }
        
        if (obj.table_WeatherDefine != null)
        {
            foreach(ProtoMsg.T_WeatherDefine subItem in obj.table_WeatherDefine)
            {
                // Wire type String is the length-delimited type that protobuf uses for embedded
                // messages, which is what each T_WeatherDefine row is written as.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads field 1 entries of a Data_WeatherDefineBack into T_WeatherDefine rows.
    /// </summary>
    private static ProtoMsg.Data_WeatherDefineBack Read(ProtoMsg.Data_WeatherDefineBack obj, ProtoBuf.ProtoReader source)
    {
        int key;
        if (obj == null) { obj = new ProtoMsg.Data_WeatherDefineBack(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        while ((key = source.ReadFieldHeader()) > 0)
        switch (key)
        {
            default:
                source.AppendExtensionData(obj);
                break;
            case 1:
                System.Collections.Generic.List<ProtoMsg.T_WeatherDefine> list = obj.table_WeatherDefine;
                if (list == null) list = new System.Collections.Generic.List<ProtoMsg.T_WeatherDefine>();
                int num = source.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    ProtoMsg.T_WeatherDefine item = Read(default(ProtoMsg.T_WeatherDefine), source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                }
                while (source.TryReadFieldHeader(num));
                break;
        }
        // Returns when the header loop sees 0, which means the enclosing limit or the end of the
        // stream has been reached.
        return obj;
    }
    /// <summary>
    /// Writes Data_WeatherGroupBack as repeated T_WeatherGroup sub-items under field 1, followed by
    /// its extension data.
    /// </summary>
    private static void Write(ProtoMsg.Data_WeatherGroupBack obj, ProtoBuf.ProtoWriter dest)
    {
        System.Type expectedType = obj.GetType();
        if ((object)expectedType != typeof(ProtoMsg.Data_WeatherGroupBack))
        {
            // this will definitely throw
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_WeatherGroupBack), expectedType);
        }
        
        if (obj.table_WeatherGroup != null)
        {
            foreach(ProtoMsg.T_WeatherGroup subItem in obj.table_WeatherGroup)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                // The nested Write writes only the row's fields. The header and length around them
                // come from the calls just before and after it.
                Write(subItem, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }
    /// <summary>
    /// Reads a Data_WeatherGroupBack, appending each field 1 entry as a T_WeatherGroup row.
    /// </summary>
    private static ProtoMsg.Data_WeatherGroupBack Read(ProtoMsg.Data_WeatherGroupBack obj, ProtoBuf.ProtoReader source)
    {
        int key;
        if (obj == null) { obj = new ProtoMsg.Data_WeatherGroupBack(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
        while ((key = source.ReadFieldHeader()) > 0)
        switch (key)
        {
            default:
                source.AppendExtensionData(obj);
                break;
            case 1:
                System.Collections.Generic.List<ProtoMsg.T_WeatherGroup> list = obj.table_WeatherGroup;
                if (list == null) list = new System.Collections.Generic.List<ProtoMsg.T_WeatherGroup>();
                int num = source.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    ProtoMsg.T_WeatherGroup item = Read(default(ProtoMsg.T_WeatherGroup), source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                }
                while (source.TryReadFieldHeader(num));
                break;
        }
        // The returned reference is obj itself, either the caller's object or the one created at
        // the top.
        return obj;
    }
    /// <summary>
    /// Writes Data_WeatherSequenceBack with the same row-then-extension layout used by every writer
    /// in this class.
    /// </summary>
    private static void Write(ProtoMsg.Data_WeatherSequenceBack obj, ProtoBuf.ProtoWriter dest)
    {
        // GetType is used instead of an is check, so only the exact type passes the test below.
        System.Type expectedType = obj.GetType();
        if ((object)expectedType != typeof(ProtoMsg.Data_WeatherSequenceBack))
        {
            // this will definitely throw
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_WeatherSequenceBack), expectedType);
        }
        
        if (obj.table_WeatherSequence != null)
        {
            foreach(ProtoMsg.T_WeatherSequence subItem in obj.table_WeatherSequence)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(subItem, dest);
                Write(subItem, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Unknown fields kept on obj are emitted after the T_WeatherSequence rows.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, dest);
    }

}
