/*
 * Converts a set of ProtoMsg container messages to and from the protocol buffer wire format, where
 * each container carries one repeated field 1 of row messages. Every Write checks the object's
 * exact runtime type. It then writes each list element as its own length-delimited field-1 record
 * through the matching element Write, and ends by writing stored unknown fields. Every Read walks
 * field headers until the reader reports none left, decodes field-1 records through the element
 * Read, and stores any other field as extension data on the object. The methods are static
 * overloads, so each call picks its target by the static type of its argument.
 */
using System;
using System.Collections.Generic;
using ProtoMsg;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class ProtoMsgSerializer : TypeModel
{
    /// <summary>
    /// Decodes one container whose field 1 repeats T_PowerLevelData rows. instance is either null,
    /// so a new object is built, or an existing object that decoded fields are merged into. source
    /// must sit at this message's first field header, inside the sub-item when the message is
    /// nested in another. The returned object is never null.
    /// </summary>
    private static global::ProtoMsg.Data_PowerLevelDataBack Read(global::ProtoMsg.Data_PowerLevelDataBack instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields the next field number, or 0 once the current message or stream
        // has no bytes left, which ends the loop. A zero-length message therefore skips the loop
        // entirely.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Any field number other than 1 is kept, not dropped. AppendExtensionData copies
                // the raw field into the instance's extension store, and a Write of the same
                // object emits it again. The store lives on the instance, so the instance has to
                // exist before the call.
                default:
                    // The object is created only when the first field arrives, so a
                    // caller-supplied instance is reused and its existing data is added to.
                    if(instance == null)
                    {
                        global::ProtoMsg.Data_PowerLevelDataBack instancePtr = new global::ProtoMsg.Data_PowerLevelDataBack();
                        // NoteObject registers the fresh object with the reader as soon as it
                        // exists, before any of its fields are read.
                        ProtoReader.NoteObject(instancePtr, source);
                        instance = instancePtr;
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    {
                        if(instance == null)
                        {
                            global::ProtoMsg.Data_PowerLevelDataBack instancePtr = new global::ProtoMsg.Data_PowerLevelDataBack();
                            ProtoReader.NoteObject(instancePtr, source);
                            instance = instancePtr;
                        }
                        // When the property already holds a list, decoded elements are appended
                        // after its current entries and do not replace them, which is the protocol
                        // buffer merge rule for repeated fields.
                        List<global::ProtoMsg.T_PowerLevelData> newList = instance.table_PowerLevelData as List<global::ProtoMsg.T_PowerLevelData>;
                        if(newList == null)
                        {
                            newList = new List<global::ProtoMsg.T_PowerLevelData>();
                        }
                        // The field number of the header just read is kept, here always 1, so the
                        // do-loop below can consume consecutive field-1 records itself without
                        // going back to the outer switch for each one.
                        int argObj2 = source.FieldNumber;
                        // TryReadFieldHeader consumes the next header only if it carries the same
                        // field number; otherwise it leaves the header for the outer
                        // ReadFieldHeader. Example: headers 1, 1, 1, 5 read three elements in this
                        // loop, then the outer loop sees 5 and stores it as extension data.
                        do
                        {
                            List<global::ProtoMsg.T_PowerLevelData> targetList = newList;
                            // StartSubItem reads the element's length prefix and limits the reader
                            // to those bytes. EndSubItem checks that they were all consumed and
                            // restores the outer limit, so the two calls must always be paired
                            // around the element Read.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // Passing null makes the element Read create a new object for each
                            // record, so no two entries share an instance.
                            global::ProtoMsg.T_PowerLevelData newItem = ProtoMsgSerializer.Read((global::ProtoMsg.T_PowerLevelData) null, source);
                            ProtoReader.EndSubItem(token, source);
                            targetList.Add(newItem);
                        } while (source.TryReadFieldHeader(argObj2));
                        // continue goes straight back to the outer while, where the header that
                        // ended the do-loop, or the end of the message, is read.
                        continue;                        
                    }
            }
        }
        // instance is still null here only when the message had no fields at all, for example a
        // zero-length element or an empty stream. An empty object is built so that callers never
        // receive null.
        if(instance == null)
        {
            global::ProtoMsg.Data_PowerLevelDataBack instancePtr = new global::ProtoMsg.Data_PowerLevelDataBack();
            ProtoReader.NoteObject(instancePtr, source);
            instance = instancePtr;
        }
        return instance;
    }
    /// <summary>
    /// Encodes a container as one field-1 record per list element, followed by any stored unknown
    /// fields. obj must not be null, because GetType on a null reference throws
    /// NullReferenceException. dest is either at the root or inside the sub-item the caller opened.
    /// </summary>
    private static void Write(global::ProtoMsg.Data_PowerUpBoxBack obj, global::ProtoBuf.ProtoWriter dest)
    {
        // The comparison is exact, so even a derived class throws through ThrowUnexpectedSubtype.
        // This method writes only the fields of the declared type.
        if(((object) obj).GetType() != typeof(global::ProtoMsg.Data_PowerUpBoxBack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_PowerUpBoxBack), ((object) obj).GetType());
        }
        List<global::ProtoMsg.T_PowerUpBox> items = obj.table_PowerUpBox;
        // A null list and an empty list both write no field 1 at all, so after a round trip Read
        // cannot tell the two apart.
        if(items != null)
        {
            foreach (global::ProtoMsg.T_PowerUpBox current in items)
            {
                // Each element gets its own header, so the repeated field is unpacked. Field 1
                // with wire type String (length-delimited, wire type 2) gives the tag (1 << 3) | 2
                // = 10, written once per element: three elements produce three tags.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // StartSubItem reserves room for the length prefix, and EndSubItem fills it in
                // once the element's byte count is known. Header, StartSubItem, element Write and
                // EndSubItem must run in this order for the prefix to match the bytes.
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                // Overload resolution on the element's static type selects the element's own
                // Write, which writes its fields inside the open sub-item.
                ProtoMsgSerializer.Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // This runs after the declared field and re-emits the unknown fields that the Read default
        // branch stored on the object, so fields outside this schema survive a decode and
        // re-encode.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Mirror of the Write above. Field-1 records are added to the list in stream order, which
    /// matches the order that Write emitted them in, and any other field goes to extension data.
    /// </summary>
    private static global::ProtoMsg.Data_PowerUpBoxBack Read(global::ProtoMsg.Data_PowerUpBoxBack instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // The switch lists default first, but C# matches by value, so field 1 still goes
                // to case 1 and every other number lands here. Unknown fields may come before,
                // between or after field-1 records.
                default:
                    if(instance == null)
                    {
                        global::ProtoMsg.Data_PowerUpBoxBack instancePtr = new global::ProtoMsg.Data_PowerUpBoxBack();
                        ProtoReader.NoteObject(instancePtr, source);
                        instance = instancePtr;
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    {
                        if(instance == null)
                        {
                            global::ProtoMsg.Data_PowerUpBoxBack instancePtr = new global::ProtoMsg.Data_PowerUpBoxBack();
                            ProtoReader.NoteObject(instancePtr, source);
                            instance = instancePtr;
                        }
                        // The property is a List<T>, as Write reads it, so the as-cast yields null
                        // only when the property itself is null.
                        List<global::ProtoMsg.T_PowerUpBox> newList = instance.table_PowerUpBox as List<global::ProtoMsg.T_PowerUpBox>;
                        if(newList == null)
                        {
                            newList = new List<global::ProtoMsg.T_PowerUpBox>();
                        }
                        int argObj2 = source.FieldNumber;
                        do
                        {
                            List<global::ProtoMsg.T_PowerUpBox> targetList = newList;
                            // Each iteration decodes exactly one element within its own length
                            // prefix. With elements of 4 and 6 bytes, the reader is limited to 4
                            // bytes for the first and cannot run into the second.
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            global::ProtoMsg.T_PowerUpBox newItem = ProtoMsgSerializer.Read((global::ProtoMsg.T_PowerUpBox) null, source);
                            ProtoReader.EndSubItem(token, source);
                            targetList.Add(newItem);
                        } while (source.TryReadFieldHeader(argObj2));
                        continue;                        
                    }
            }
        }
        // Same fallback as in the other Read methods: empty input still yields a new container
        // object.
        if(instance == null)
        {
            global::ProtoMsg.Data_PowerUpBoxBack instancePtr = new global::ProtoMsg.Data_PowerUpBoxBack();
            ProtoReader.NoteObject(instancePtr, source);
            instance = instancePtr;
        }
        return instance;
    }

    /// <summary>
    /// Same layout as the other container writers: one length-delimited field-1 record per element,
    /// then extension data. A null obj fails at GetType before anything is written.
    /// </summary>
    private static void Write(global::ProtoMsg.Data_PrefabEffectChangeBack obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object) obj).GetType() != typeof(global::ProtoMsg.Data_PrefabEffectChangeBack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_PrefabEffectChangeBack), ((object) obj).GetType());
        }
        // The list is read once into a local, and its elements are written in list order.
        List<global::ProtoMsg.T_PrefabEffectChange> items = obj.table_PrefabEffectChange;
        if(items != null)
        {
            foreach (global::ProtoMsg.T_PrefabEffectChange current in items)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                ProtoMsgSerializer.Write(current, dest);
                // The sub-item is closed before the next element's header is written, which keeps
                // each element's bytes inside its own length prefix.
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // This is called even when the list was null, so a container that holds only unknown
        // fields still writes them.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes the PrefabEffectChange container. The flow matches the other Reads, and the element
    /// Read for T_PrefabEffectChange does the per-row work.
    /// </summary>
    private static global::ProtoMsg.Data_PrefabEffectChangeBack Read(global::ProtoMsg.Data_PrefabEffectChangeBack instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if(instance == null)
                    {
                        global::ProtoMsg.Data_PrefabEffectChangeBack instancePtr = new global::ProtoMsg.Data_PrefabEffectChangeBack();
                        ProtoReader.NoteObject(instancePtr, source);
                        instance = instancePtr;
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    {
                        if(instance == null)
                        {
                            global::ProtoMsg.Data_PrefabEffectChangeBack instancePtr = new global::ProtoMsg.Data_PrefabEffectChangeBack();
                            ProtoReader.NoteObject(instancePtr, source);
                            instance = instancePtr;
                        }
                        List<global::ProtoMsg.T_PrefabEffectChange> newList = instance.table_PrefabEffectChange as List<global::ProtoMsg.T_PrefabEffectChange>;
                        if(newList == null)
                        {
                            newList = new List<global::ProtoMsg.T_PrefabEffectChange>();
                        }
                        // source.FieldNumber is the number of the header just read, so inside case
                        // 1 it is always 1.
                        int argObj2 = source.FieldNumber;
                        do
                        {
                            List<global::ProtoMsg.T_PrefabEffectChange> targetList = newList;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            global::ProtoMsg.T_PrefabEffectChange newItem = ProtoMsgSerializer.Read((global::ProtoMsg.T_PrefabEffectChange) null, source);
                            ProtoReader.EndSubItem(token, source);
                            targetList.Add(newItem);
                        } while (source.TryReadFieldHeader(argObj2));
                        continue;                        
                    }
            }
        }
        // Returns the passed-in object when one was given, even if no field was read.
        if(instance == null)
        {
            global::ProtoMsg.Data_PrefabEffectChangeBack instancePtr = new global::ProtoMsg.Data_PrefabEffectChangeBack();
            ProtoReader.NoteObject(instancePtr, source);
            instance = instancePtr;
        }
        return instance;
    }

    /// <summary>
    /// Encodes the Privilege container. Because every element uses tag 10 and a length prefix, any
    /// protocol buffer reader can skip the whole field by lengths alone without knowing
    /// T_Privilege.
    /// </summary>
    private static void Write(global::ProtoMsg.Data_PrivilegeBack obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object) obj).GetType() != typeof(global::ProtoMsg.Data_PrivilegeBack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_PrivilegeBack), ((object) obj).GetType());
        }
        List<global::ProtoMsg.T_Privilege> items = obj.table_Privilege;
        if(items != null)
        {
            foreach (global::ProtoMsg.T_Privilege current in items)
            {
                // WireType.String means length-delimited. This is what lets the Read side call
                // StartSubItem on each element record.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                ProtoMsgSerializer.Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Extension data always comes after the elements, whatever position the unknown fields had
        // in the bytes that were read.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes a Privilege container. When an instance with a non-null list is passed in, reading
    /// the same bytes twice into that one object leaves each decoded element in the list twice.
    /// </summary>
    private static global::ProtoMsg.Data_PrivilegeBack Read(global::ProtoMsg.Data_PrivilegeBack instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    // Example: a stream holding only field 3 yields a new container that stores
                    // field 3 as extension data and decodes no elements.
                    if(instance == null)
                    {
                        global::ProtoMsg.Data_PrivilegeBack instancePtr = new global::ProtoMsg.Data_PrivilegeBack();
                        ProtoReader.NoteObject(instancePtr, source);
                        instance = instancePtr;
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    {
                        if(instance == null)
                        {
                            global::ProtoMsg.Data_PrivilegeBack instancePtr = new global::ProtoMsg.Data_PrivilegeBack();
                            ProtoReader.NoteObject(instancePtr, source);
                            instance = instancePtr;
                        }
                        List<global::ProtoMsg.T_Privilege> newList = instance.table_Privilege as List<global::ProtoMsg.T_Privilege>;
                        if(newList == null)
                        {
                            newList = new List<global::ProtoMsg.T_Privilege>();
                        }
                        int argObj2 = source.FieldNumber;
                        do
                        {
                            List<global::ProtoMsg.T_Privilege> targetList = newList;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            global::ProtoMsg.T_Privilege newItem = ProtoMsgSerializer.Read((global::ProtoMsg.T_Privilege) null, source);
                            ProtoReader.EndSubItem(token, source);
                            targetList.Add(newItem);
                        } while (source.TryReadFieldHeader(argObj2));
                        continue;                        
                    }
            }
        }
        if(instance == null)
        {
            global::ProtoMsg.Data_PrivilegeBack instancePtr = new global::ProtoMsg.Data_PrivilegeBack();
            ProtoReader.NoteObject(instancePtr, source);
            instance = instancePtr;
        }
        return instance;
    }

    /// <summary>
    /// Encodes the RandomName container under the same rules as the writers above: exact type, one
    /// field-1 record per element, extension data last.
    /// </summary>
    private static void Write(global::ProtoMsg.Data_RandomNameBack obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object) obj).GetType() != typeof(global::ProtoMsg.Data_RandomNameBack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_RandomNameBack), ((object) obj).GetType());
        }
        List<global::ProtoMsg.T_RandomName> items = obj.table_RandomName;
        if(items != null)
        {
            foreach (global::ProtoMsg.T_RandomName current in items)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                // Each element is written by the T_RandomName overload. How many bytes the element
                // takes is known only after this call, which is why the length prefix is filled in
                // afterwards.
                ProtoMsgSerializer.Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes the RandomName container. Every field-1 record becomes one T_RandomName, and records
    /// are consumed until a different field number or the end of the message is reached.
    /// </summary>
    private static global::ProtoMsg.Data_RandomNameBack Read(global::ProtoMsg.Data_RandomNameBack instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if(instance == null)
                    {
                        global::ProtoMsg.Data_RandomNameBack instancePtr = new global::ProtoMsg.Data_RandomNameBack();
                        ProtoReader.NoteObject(instancePtr, source);
                        instance = instancePtr;
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    {
                        if(instance == null)
                        {
                            global::ProtoMsg.Data_RandomNameBack instancePtr = new global::ProtoMsg.Data_RandomNameBack();
                            ProtoReader.NoteObject(instancePtr, source);
                            instance = instancePtr;
                        }
                        List<global::ProtoMsg.T_RandomName> newList = instance.table_RandomName as List<global::ProtoMsg.T_RandomName>;
                        if(newList == null)
                        {
                            newList = new List<global::ProtoMsg.T_RandomName>();
                        }
                        int argObj2 = source.FieldNumber;
                        do
                        {
                            List<global::ProtoMsg.T_RandomName> targetList = newList;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            // targetList refers to the same list as newList, so each Add grows
                            // that one list.
                            global::ProtoMsg.T_RandomName newItem = ProtoMsgSerializer.Read((global::ProtoMsg.T_RandomName) null, source);
                            ProtoReader.EndSubItem(token, source);
                            targetList.Add(newItem);
                        } while (source.TryReadFieldHeader(argObj2));
                        continue;                        
                    }
            }
        }
        if(instance == null)
        {
            global::ProtoMsg.Data_RandomNameBack instancePtr = new global::ProtoMsg.Data_RandomNameBack();
            ProtoReader.NoteObject(instancePtr, source);
            instance = instancePtr;
        }
        return instance;
    }

    /// <summary>
    /// Encodes the RefreshDevice container. Writing a null obj or a subclass of
    /// Data_RefreshDeviceBack throws before any field is written.
    /// </summary>
    private static void Write(global::ProtoMsg.Data_RefreshDeviceBack obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object) obj).GetType() != typeof(global::ProtoMsg.Data_RefreshDeviceBack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_RefreshDeviceBack), ((object) obj).GetType());
        }
        List<global::ProtoMsg.T_RefreshDevice> items = obj.table_RefreshDevice;
        if(items != null)
        {
            foreach (global::ProtoMsg.T_RefreshDevice current in items)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                ProtoMsgSerializer.Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        // Re-emits unknown fields kept on the object, so data from a newer message layout is
        // passed on unchanged.
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes the RefreshDevice container. The outer loop ends only when ReadFieldHeader returns
    /// 0, because field numbers are always positive.
    /// </summary>
    private static global::ProtoMsg.Data_RefreshDeviceBack Read(global::ProtoMsg.Data_RefreshDeviceBack instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if(instance == null)
                    {
                        global::ProtoMsg.Data_RefreshDeviceBack instancePtr = new global::ProtoMsg.Data_RefreshDeviceBack();
                        ProtoReader.NoteObject(instancePtr, source);
                        instance = instancePtr;
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    {
                        if(instance == null)
                        {
                            global::ProtoMsg.Data_RefreshDeviceBack instancePtr = new global::ProtoMsg.Data_RefreshDeviceBack();
                            ProtoReader.NoteObject(instancePtr, source);
                            instance = instancePtr;
                        }
                        // The list is looked up from the property each time case 1 runs, so
                        // field-1 records separated by another field re-enter here.
                        List<global::ProtoMsg.T_RefreshDevice> newList = instance.table_RefreshDevice as List<global::ProtoMsg.T_RefreshDevice>;
                        if(newList == null)
                        {
                            newList = new List<global::ProtoMsg.T_RefreshDevice>();
                        }
                        int argObj2 = source.FieldNumber;
                        do
                        {
                            List<global::ProtoMsg.T_RefreshDevice> targetList = newList;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            global::ProtoMsg.T_RefreshDevice newItem = ProtoMsgSerializer.Read((global::ProtoMsg.T_RefreshDevice) null, source);
                            ProtoReader.EndSubItem(token, source);
                            targetList.Add(newItem);
                        } while (source.TryReadFieldHeader(argObj2));
                        continue;                        
                    }
            }
        }
        if(instance == null)
        {
            global::ProtoMsg.Data_RefreshDeviceBack instancePtr = new global::ProtoMsg.Data_RefreshDeviceBack();
            ProtoReader.NoteObject(instancePtr, source);
            instance = instancePtr;
        }
        return instance;
    }

    /// <summary>
    /// Encodes the RegionEvent container with T_RegionEvent rows. Each row is nested inside its own
    /// length-delimited field 1.
    /// </summary>
    private static void Write(global::ProtoMsg.Data_RegionEventBack obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object) obj).GetType() != typeof(global::ProtoMsg.Data_RegionEventBack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_RegionEventBack), ((object) obj).GetType());
        }
        List<global::ProtoMsg.T_RegionEvent> items = obj.table_RegionEvent;
        if(items != null)
        {
            foreach (global::ProtoMsg.T_RegionEvent current in items)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                ProtoMsgSerializer.Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes the RegionEvent container. A row whose bytes are not fully consumed by its Read is
    /// caught by EndSubItem, not by this loop.
    /// </summary>
    private static global::ProtoMsg.Data_RegionEventBack Read(global::ProtoMsg.Data_RegionEventBack instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if(instance == null)
                    {
                        global::ProtoMsg.Data_RegionEventBack instancePtr = new global::ProtoMsg.Data_RegionEventBack();
                        ProtoReader.NoteObject(instancePtr, source);
                        instance = instancePtr;
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    {
                        if(instance == null)
                        {
                            global::ProtoMsg.Data_RegionEventBack instancePtr = new global::ProtoMsg.Data_RegionEventBack();
                            ProtoReader.NoteObject(instancePtr, source);
                            instance = instancePtr;
                        }
                        List<global::ProtoMsg.T_RegionEvent> newList = instance.table_RegionEvent as List<global::ProtoMsg.T_RegionEvent>;
                        if(newList == null)
                        {
                            newList = new List<global::ProtoMsg.T_RegionEvent>();
                        }
                        int argObj2 = source.FieldNumber;
                        do
                        {
                            List<global::ProtoMsg.T_RegionEvent> targetList = newList;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            global::ProtoMsg.T_RegionEvent newItem = ProtoMsgSerializer.Read((global::ProtoMsg.T_RegionEvent) null, source);
                            ProtoReader.EndSubItem(token, source);
                            targetList.Add(newItem);
                        } while (source.TryReadFieldHeader(argObj2));
                        continue;                        
                    }
            }
        }
        if(instance == null)
        {
            global::ProtoMsg.Data_RegionEventBack instancePtr = new global::ProtoMsg.Data_RegionEventBack();
            ProtoReader.NoteObject(instancePtr, source);
            instance = instancePtr;
        }
        return instance;
    }

    /// <summary>
    /// Encodes the RegionEventList container. Its element type, T_RegionEventList, has its own
    /// Write overload, and how deep the nesting goes depends on that type, not on this method.
    /// </summary>
    private static void Write(global::ProtoMsg.Data_RegionEventListBack obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object) obj).GetType() != typeof(global::ProtoMsg.Data_RegionEventListBack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_RegionEventListBack), ((object) obj).GetType());
        }
        List<global::ProtoMsg.T_RegionEventList> items = obj.table_RegionEventList;
        if(items != null)
        {
            foreach (global::ProtoMsg.T_RegionEventList current in items)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                ProtoMsgSerializer.Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes the RegionEventList container. Each T_RegionEventList row is built by its own Read
    /// overload inside the sub-item opened here.
    /// </summary>
    private static global::ProtoMsg.Data_RegionEventListBack Read(global::ProtoMsg.Data_RegionEventListBack instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if(instance == null)
                    {
                        global::ProtoMsg.Data_RegionEventListBack instancePtr = new global::ProtoMsg.Data_RegionEventListBack();
                        ProtoReader.NoteObject(instancePtr, source);
                        instance = instancePtr;
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    {
                        if(instance == null)
                        {
                            global::ProtoMsg.Data_RegionEventListBack instancePtr = new global::ProtoMsg.Data_RegionEventListBack();
                            ProtoReader.NoteObject(instancePtr, source);
                            instance = instancePtr;
                        }
                        List<global::ProtoMsg.T_RegionEventList> newList = instance.table_RegionEventList as List<global::ProtoMsg.T_RegionEventList>;
                        if(newList == null)
                        {
                            newList = new List<global::ProtoMsg.T_RegionEventList>();
                        }
                        int argObj2 = source.FieldNumber;
                        do
                        {
                            List<global::ProtoMsg.T_RegionEventList> targetList = newList;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            global::ProtoMsg.T_RegionEventList newItem = ProtoMsgSerializer.Read((global::ProtoMsg.T_RegionEventList) null, source);
                            ProtoReader.EndSubItem(token, source);
                            targetList.Add(newItem);
                        } while (source.TryReadFieldHeader(argObj2));
                        continue;                        
                    }
            }
        }
        if(instance == null)
        {
            global::ProtoMsg.Data_RegionEventListBack instancePtr = new global::ProtoMsg.Data_RegionEventListBack();
            ProtoReader.NoteObject(instancePtr, source);
            instance = instancePtr;
        }
        return instance;
    }

    /// <summary>
    /// Same contract as the other writers: a non-null obj of exactly this type, one field-1 record
    /// per element in list order, extension data last.
    /// </summary>
    private static void Write(global::ProtoMsg.Data_RegionEventSettingBack obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object) obj).GetType() != typeof(global::ProtoMsg.Data_RegionEventSettingBack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_RegionEventSettingBack), ((object) obj).GetType());
        }
        List<global::ProtoMsg.T_RegionEventSetting> items = obj.table_RegionEventSetting;
        if(items != null)
        {
            foreach (global::ProtoMsg.T_RegionEventSetting current in items)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                ProtoMsgSerializer.Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Pairs with the Write above. A field-1 run of any length is consumed in one pass of the
    /// do-loop, and other fields go through the default branch.
    /// </summary>
    private static global::ProtoMsg.Data_RegionEventSettingBack Read(global::ProtoMsg.Data_RegionEventSettingBack instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if(instance == null)
                    {
                        global::ProtoMsg.Data_RegionEventSettingBack instancePtr = new global::ProtoMsg.Data_RegionEventSettingBack();
                        ProtoReader.NoteObject(instancePtr, source);
                        instance = instancePtr;
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    {
                        if(instance == null)
                        {
                            global::ProtoMsg.Data_RegionEventSettingBack instancePtr = new global::ProtoMsg.Data_RegionEventSettingBack();
                            ProtoReader.NoteObject(instancePtr, source);
                            instance = instancePtr;
                        }
                        List<global::ProtoMsg.T_RegionEventSetting> newList = instance.table_RegionEventSetting as List<global::ProtoMsg.T_RegionEventSetting>;
                        if(newList == null)
                        {
                            newList = new List<global::ProtoMsg.T_RegionEventSetting>();
                        }
                        int argObj2 = source.FieldNumber;
                        do
                        {
                            List<global::ProtoMsg.T_RegionEventSetting> targetList = newList;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            global::ProtoMsg.T_RegionEventSetting newItem = ProtoMsgSerializer.Read((global::ProtoMsg.T_RegionEventSetting) null, source);
                            ProtoReader.EndSubItem(token, source);
                            targetList.Add(newItem);
                        } while (source.TryReadFieldHeader(argObj2));
                        continue;                        
                    }
            }
        }
        if(instance == null)
        {
            global::ProtoMsg.Data_RegionEventSettingBack instancePtr = new global::ProtoMsg.Data_RegionEventSettingBack();
            ProtoReader.NoteObject(instancePtr, source);
            instance = instancePtr;
        }
        return instance;
    }

    /// <summary>
    /// Encodes the ResourcesProduction container. For a null or empty list the output holds only
    /// the extension data the object carries, which may be nothing at all.
    /// </summary>
    private static void Write(global::ProtoMsg.Data_ResourcesProductionBack obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object) obj).GetType() != typeof(global::ProtoMsg.Data_ResourcesProductionBack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_ResourcesProductionBack), ((object) obj).GetType());
        }
        List<global::ProtoMsg.T_ResourcesProduction> items = obj.table_ResourcesProduction;
        if(items != null)
        {
            foreach (global::ProtoMsg.T_ResourcesProduction current in items)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                ProtoMsgSerializer.Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes the ResourcesProduction container. With zero-length input the while loop never runs,
    /// and only the fallback at the end creates the object.
    /// </summary>
    private static global::ProtoMsg.Data_ResourcesProductionBack Read(global::ProtoMsg.Data_ResourcesProductionBack instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if(instance == null)
                    {
                        global::ProtoMsg.Data_ResourcesProductionBack instancePtr = new global::ProtoMsg.Data_ResourcesProductionBack();
                        ProtoReader.NoteObject(instancePtr, source);
                        instance = instancePtr;
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    {
                        if(instance == null)
                        {
                            global::ProtoMsg.Data_ResourcesProductionBack instancePtr = new global::ProtoMsg.Data_ResourcesProductionBack();
                            ProtoReader.NoteObject(instancePtr, source);
                            instance = instancePtr;
                        }
                        List<global::ProtoMsg.T_ResourcesProduction> newList = instance.table_ResourcesProduction as List<global::ProtoMsg.T_ResourcesProduction>;
                        if(newList == null)
                        {
                            newList = new List<global::ProtoMsg.T_ResourcesProduction>();
                        }
                        int argObj2 = source.FieldNumber;
                        do
                        {
                            List<global::ProtoMsg.T_ResourcesProduction> targetList = newList;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            global::ProtoMsg.T_ResourcesProduction newItem = ProtoMsgSerializer.Read((global::ProtoMsg.T_ResourcesProduction) null, source);
                            ProtoReader.EndSubItem(token, source);
                            targetList.Add(newItem);
                        } while (source.TryReadFieldHeader(argObj2));
                        continue;                        
                    }
            }
        }
        if(instance == null)
        {
            global::ProtoMsg.Data_ResourcesProductionBack instancePtr = new global::ProtoMsg.Data_ResourcesProductionBack();
            ProtoReader.NoteObject(instancePtr, source);
            instance = instancePtr;
        }
        return instance;
    }

    /// <summary>
    /// Encodes the ResourcesSetting container. The type check comes before the property is read, so
    /// a subtype fails before any byte is written for it.
    /// </summary>
    private static void Write(global::ProtoMsg.Data_ResourcesSettingBack obj, global::ProtoBuf.ProtoWriter dest)
    {
        if(((object) obj).GetType() != typeof(global::ProtoMsg.Data_ResourcesSettingBack))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_ResourcesSettingBack), ((object) obj).GetType());
        }
        List<global::ProtoMsg.T_ResourcesSetting> items = obj.table_ResourcesSetting;
        if(items != null)
        {
            foreach (global::ProtoMsg.T_ResourcesSetting current in items)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(current, dest);
                ProtoMsgSerializer.Write(current, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
        ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Decodes the ResourcesSetting container one header at a time. Field-1 runs go through the
    /// do-loop, and every other field goes through the default branch into extension data.
    /// </summary>
    private static global::ProtoMsg.Data_ResourcesSettingBack Read(global::ProtoMsg.Data_ResourcesSettingBack instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    if(instance == null)
                    {
                        global::ProtoMsg.Data_ResourcesSettingBack instancePtr = new global::ProtoMsg.Data_ResourcesSettingBack();
                        ProtoReader.NoteObject(instancePtr, source);
                        instance = instancePtr;
                    }
                    source.AppendExtensionData(instance);
                    break;
                case 1:
                    {
                        if(instance == null)
                        {
                            global::ProtoMsg.Data_ResourcesSettingBack instancePtr = new global::ProtoMsg.Data_ResourcesSettingBack();
                            ProtoReader.NoteObject(instancePtr, source);
                            instance = instancePtr;
                        }
                        List<global::ProtoMsg.T_ResourcesSetting> newList = instance.table_ResourcesSetting as List<global::ProtoMsg.T_ResourcesSetting>;
                        if(newList == null)
                        {
                            newList = new List<global::ProtoMsg.T_ResourcesSetting>();
                        }
                        // Kept so that TryReadFieldHeader below keeps taking only further field-1
                        // headers, and the first header with another number ends the run.
                        int argObj2 = source.FieldNumber;
                        do
                        {
                            List<global::ProtoMsg.T_ResourcesSetting> targetList = newList;
                            SubItemToken token = ProtoReader.StartSubItem(source);
                            global::ProtoMsg.T_ResourcesSetting newItem = ProtoMsgSerializer.Read((global::ProtoMsg.T_ResourcesSetting) null, source);
                            ProtoReader.EndSubItem(token, source);
                            targetList.Add(newItem);
                        } while (source.TryReadFieldHeader(argObj2));
                        continue;                        
                    }
            }
        }
        if(instance == null)
        {
            global::ProtoMsg.Data_ResourcesSettingBack instancePtr = new global::ProtoMsg.Data_ResourcesSettingBack();
            ProtoReader.NoteObject(instancePtr, source);
            instance = instancePtr;
        }
        return instance;
    }
}
