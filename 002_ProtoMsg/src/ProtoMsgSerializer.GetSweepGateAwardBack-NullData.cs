/*
 * Encodes and decodes several protobuf message types by hand with protobuf-net's low-level
 * ProtoReader and ProtoWriter, as part of a TypeModel subclass. Each Write method first checks
 * that the object's runtime type matches exactly, then emits its known fields in ascending
 * field-number order, and finally re-emits any unknown fields kept from an earlier read. Each Read
 * method loops over field headers until the reader reports the end of the current message or
 * sub-item, creating the target object only when it first needs it. Nested messages and repeated
 * message fields go through the matching Read or Write overload of this class, bracketed by
 * StartSubItem and EndSubItem. Every Read returns a non-null object, even for an empty payload.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoMsgSerializer : TypeModel
{
    /// <summary>
    /// Fills obj from the current message, or from the current sub-item when a caller has opened
    /// one. If obj is null, a new instance is created. Field 1 holds repeated SweepAward_ entries
    /// and field 2 holds repeated ItemInfo_ entries. Field 3 is a nested PlayerData_, field 4 is a
    /// nested Result and field 5 is the varint LevelUpCount. Any other field number is kept as
    /// extension data. Fields merge into obj in the order they arrive, so a later scalar overwrites
    /// an earlier one.
    /// </summary>
    private static global::ProtoMsg.GetSweepGateAwardBack_ Read(global::ProtoMsg.GetSweepGateAwardBack_ obj, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the stream, or at the end of the sub-item that a
        // caller opened. A zero therefore ends the loop without consuming bytes that belong to the
        // parent message.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            // The nested negated tests act as a switch on the field number. The final else branch
            // of each test holds that number's case, and the innermost branch takes every unknown
            // number.
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                // Every branch repeats this lazy creation, so the instance exists
                                // before its first field is stored. No object is built until the
                                // payload actually contains a field.
                                if (obj == null)
                                {
                                    global::ProtoMsg.GetSweepGateAwardBack_ obj2 = new global::ProtoMsg.GetSweepGateAwardBack_();
                                    // The new instance is registered with the reader right after
                                    // it is constructed and before any of its fields are read. The
                                    // library's object tracking therefore sees it as soon as it
                                    // exists.
                                    ProtoReader.NoteObject(obj2, reader);
                                    obj = obj2;
                                }
                                // Unknown fields are not dropped. The reader stores them on obj so
                                // that Write can re-emit them later. For example, a field 6 sent
                                // by a newer peer survives a read followed by a write.
                                reader.AppendExtensionData(obj);
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    global::ProtoMsg.GetSweepGateAwardBack_ obj3 = new global::ProtoMsg.GetSweepGateAwardBack_();
                                    ProtoReader.NoteObject(obj3, reader);
                                    obj = obj3;
                                }
                                // The varint is decoded into an int. A field 5 that is absent
                                // leaves LevelUpCount as it was, because this branch is never
                                // reached.
                                int levelUpCount = reader.ReadInt32();
                                obj.LevelUpCount = levelUpCount;
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                global::ProtoMsg.GetSweepGateAwardBack_ obj4 = new global::ProtoMsg.GetSweepGateAwardBack_();
                                ProtoReader.NoteObject(obj4, reader);
                                obj = obj4;
                            }
                            // The current ResultInfo is passed in, so a nested payload merges into
                            // the existing Result instead of replacing it. If ResultInfo is null,
                            // the nested Read creates a fresh one.
                            global::ProtoMsg.Result result = obj.ResultInfo;
                            // StartSubItem reads the length prefix and limits the nested Read to
                            // those bytes. EndSubItem must follow with the same token, or the
                            // reader's position and depth no longer match the outer message.
                            global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                            global::ProtoMsg.Result result2 = ProtoMsgSerializer.Read(result, reader);
                            ProtoReader.EndSubItem(token, reader);
                            global::ProtoMsg.Result result3 = result2;
                            // The nested Read always returns an object, so this assignment stores
                            // either the merged existing instance or the newly built one.
                            if (result3 != null)
                            {
                                obj.ResultInfo = result3;
                            }
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            global::ProtoMsg.GetSweepGateAwardBack_ obj5 = new global::ProtoMsg.GetSweepGateAwardBack_();
                            ProtoReader.NoteObject(obj5, reader);
                            obj = obj5;
                        }
                        // Field 3 follows the same merge pattern as field 4. An existing
                        // PlayerData_ receives the nested fields, and a null one is replaced by a
                        // fresh instance.
                        global::ProtoMsg.PlayerData_ playerData = obj.PlayerData;
                        global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                        global::ProtoMsg.PlayerData_ playerData2 = ProtoMsgSerializer.Read(playerData, reader);
                        ProtoReader.EndSubItem(token, reader);
                        global::ProtoMsg.PlayerData_ playerData3 = playerData2;
                        if (playerData3 != null)
                        {
                            obj.PlayerData = playerData3;
                        }
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        global::ProtoMsg.GetSweepGateAwardBack_ obj6 = new global::ProtoMsg.GetSweepGateAwardBack_();
                        ProtoReader.NoteObject(obj6, reader);
                        obj = obj6;
                    }
                    List<global::ProtoMsg.ItemInfo_> materialItemInfoList = obj.MaterialItemInfoList;
                    if (materialItemInfoList == null)
                    {
                        materialItemInfoList = new List<global::ProtoMsg.ItemInfo_>();
                    }
                    // The current field number is saved so that the do/while can keep consuming
                    // elements that repeat with the same number. TryReadFieldHeader only advances
                    // when the next header matches this number. If the number changes, the outer
                    // loop takes over, and a later run of field 2 comes back to this branch.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<global::ProtoMsg.ItemInfo_> list = materialItemInfoList;
                        global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                        // A null target is passed, so each element is decoded into a fresh
                        // ItemInfo_. Read never returns null, so every call adds exactly one
                        // element to the list.
                        global::ProtoMsg.ItemInfo_ itemInfo = ProtoMsgSerializer.Read((global::ProtoMsg.ItemInfo_)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        list.Add(itemInfo);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
            }
            else
            {
                if (obj == null)
                {
                    global::ProtoMsg.GetSweepGateAwardBack_ obj7 = new global::ProtoMsg.GetSweepGateAwardBack_();
                    ProtoReader.NoteObject(obj7, reader);
                    obj = obj7;
                }
                List<global::ProtoMsg.SweepAward_> sweepItemList = obj.SweepItemList;
                if (sweepItemList == null)
                {
                    sweepItemList = new List<global::ProtoMsg.SweepAward_>();
                }
                // This works like field 2. Consecutive field 1 entries are read in a single
                // do/while pass, each one bracketed by its own sub-item.
                int fieldNumber2 = reader.FieldNumber;
                do
                {
                    List<global::ProtoMsg.SweepAward_> list2 = sweepItemList;
                    global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Each SweepAward_ is decoded from its own length-delimited block into a new
                    // instance.
                    global::ProtoMsg.SweepAward_ sweepAward = ProtoMsgSerializer.Read((global::ProtoMsg.SweepAward_)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list2.Add(sweepAward);
                }
                while (reader.TryReadFieldHeader(fieldNumber2));
            }
        }
        // A payload with no fields never enters the loop. This check still makes the method return
        // an instance instead of null.
        if (obj == null)
        {
            global::ProtoMsg.GetSweepGateAwardBack_ obj8 = new global::ProtoMsg.GetSweepGateAwardBack_();
            ProtoReader.NoteObject(obj8, reader);
            obj = obj8;
        }
        return obj;
    }

    /// <summary>
    /// Serializes GmCommondSend_ as two varint fields. obj must be non-null, because the type check
    /// calls GetType on it. A value of zero is left out entirely. For example, itemid 5 with num 0
    /// produces only the bytes 0x08 0x05.
    /// </summary>
    private static void Write(global::ProtoMsg.GmCommondSend_ obj, ProtoWriter writer)
    {
        // Only the exact type is accepted. A subclass instance goes to ThrowUnexpectedSubtype
        // instead of being written with this type's layout.
        if (((object)obj).GetType() != typeof(global::ProtoMsg.GmCommondSend_))
        {
            ProtoMsgSerializer.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.GmCommondSend_), ((object)obj).GetType());
        }
        int itemid = obj.itemid;
        if (itemid != 0)
        {
            // The header combines the field number and the wire type as (1 << 3) | 0, which is the
            // single byte 0x08.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemid, writer);
        }
        int num = obj.num;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        // Unknown fields that were stored during a read are appended after the known ones, so a
        // round trip keeps them.
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Fills obj, or a new instance when obj is null, from fields 1 (itemid) and 2 (num). Other
    /// field numbers become extension data. A field that is absent keeps its prior value.
    /// </summary>
    private static global::ProtoMsg.GmCommondSend_ Read(global::ProtoMsg.GmCommondSend_ obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (obj == null)
                    {
                        global::ProtoMsg.GmCommondSend_ obj2 = new global::ProtoMsg.GmCommondSend_();
                        ProtoReader.NoteObject(obj2, reader);
                        obj = obj2;
                    }
                    reader.AppendExtensionData(obj);
                }
                else
                {
                    if (obj == null)
                    {
                        global::ProtoMsg.GmCommondSend_ obj3 = new global::ProtoMsg.GmCommondSend_();
                        ProtoReader.NoteObject(obj3, reader);
                        obj = obj3;
                    }
                    int num2 = reader.ReadInt32();
                    obj.num = num2;
                }
            }
            else
            {
                if (obj == null)
                {
                    global::ProtoMsg.GmCommondSend_ obj4 = new global::ProtoMsg.GmCommondSend_();
                    ProtoReader.NoteObject(obj4, reader);
                    obj = obj4;
                }
                int num3 = reader.ReadInt32();
                obj.itemid = num3;
            }
        }
        if (obj == null)
        {
            global::ProtoMsg.GmCommondSend_ obj5 = new global::ProtoMsg.GmCommondSend_();
            ProtoReader.NoteObject(obj5, reader);
            obj = obj5;
        }
        return obj;
    }

    /// <summary>
    /// Writes chapterId, gateId and Difficulty as varint fields 1, 2 and 3, and skips any of them
    /// that are zero. For example, chapterId 2, gateId 0 and Difficulty 1 encode as 0x08 0x02 0x18
    /// 0x01.
    /// </summary>
    private static void Write(global::ProtoMsg.GotoGateSend_ obj, ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::ProtoMsg.GotoGateSend_))
        {
            ProtoMsgSerializer.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.GotoGateSend_), ((object)obj).GetType());
        }
        int chapterId = obj.chapterId;
        if (chapterId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(chapterId, writer);
        }
        int gateId = obj.gateId;
        if (gateId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(gateId, writer);
        }
        int difficulty = obj.Difficulty;
        if (difficulty != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(difficulty, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads fields 1 to 3 into chapterId, gateId and Difficulty. Unknown numbers are kept as
    /// extension data. Reading an empty payload returns an instance whose fields are untouched.
    /// </summary>
    private static global::ProtoMsg.GotoGateSend_ Read(global::ProtoMsg.GotoGateSend_ obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (obj == null)
                        {
                            global::ProtoMsg.GotoGateSend_ obj2 = new global::ProtoMsg.GotoGateSend_();
                            ProtoReader.NoteObject(obj2, reader);
                            obj = obj2;
                        }
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            global::ProtoMsg.GotoGateSend_ obj3 = new global::ProtoMsg.GotoGateSend_();
                            ProtoReader.NoteObject(obj3, reader);
                            obj = obj3;
                        }
                        int difficulty = reader.ReadInt32();
                        obj.Difficulty = difficulty;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        global::ProtoMsg.GotoGateSend_ obj4 = new global::ProtoMsg.GotoGateSend_();
                        ProtoReader.NoteObject(obj4, reader);
                        obj = obj4;
                    }
                    int gateId = reader.ReadInt32();
                    obj.gateId = gateId;
                }
            }
            else
            {
                if (obj == null)
                {
                    global::ProtoMsg.GotoGateSend_ obj5 = new global::ProtoMsg.GotoGateSend_();
                    ProtoReader.NoteObject(obj5, reader);
                    obj = obj5;
                }
                int chapterId = reader.ReadInt32();
                obj.chapterId = chapterId;
            }
        }
        if (obj == null)
        {
            global::ProtoMsg.GotoGateSend_ obj6 = new global::ProtoMsg.GotoGateSend_();
            ProtoReader.NoteObject(obj6, reader);
            obj = obj6;
        }
        return obj;
    }

    /// <summary>
    /// Writes each element of InitiativeItemInfoList as its own field 1 entry, in list order. A
    /// null list and an empty list both produce no field 1 bytes. Each element must be non-null,
    /// because the ItemInfo_ Write calls GetType on it.
    /// </summary>
    private static void Write(global::ProtoMsg.InitiativeItemInfoBack_ obj, ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::ProtoMsg.InitiativeItemInfoBack_))
        {
            ProtoMsgSerializer.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.InitiativeItemInfoBack_), ((object)obj).GetType());
        }
        List<global::ProtoMsg.ItemInfo_> initiativeItemInfoList = obj.InitiativeItemInfoList;
        if (initiativeItemInfoList != null)
        {
            foreach (global::ProtoMsg.ItemInfo_ instance in initiativeItemInfoList)
            {
                // Message elements use wire type String, which means length-delimited. The header
                // byte is (1 << 3) | 2 = 0x0A, and it is repeated once for every element.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem reserves the length prefix for this element. EndSubItem fills it in
                // once the element's bytes have been written.
                SubItemToken token = ProtoWriter.StartSubItem(instance, writer);
                ProtoMsgSerializer.Write(instance, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads repeated field 1 as ItemInfo_ elements and stores every other field number as
    /// extension data. Consecutive elements are gathered in one inner pass.
    /// </summary>
    private static global::ProtoMsg.InitiativeItemInfoBack_ Read(global::ProtoMsg.InitiativeItemInfoBack_ obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    global::ProtoMsg.InitiativeItemInfoBack_ obj2 = new global::ProtoMsg.InitiativeItemInfoBack_();
                    ProtoReader.NoteObject(obj2, reader);
                    obj = obj2;
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    global::ProtoMsg.InitiativeItemInfoBack_ obj3 = new global::ProtoMsg.InitiativeItemInfoBack_();
                    ProtoReader.NoteObject(obj3, reader);
                    obj = obj3;
                }
                List<global::ProtoMsg.ItemInfo_> initiativeItemInfoList = obj.InitiativeItemInfoList;
                if (initiativeItemInfoList == null)
                {
                    initiativeItemInfoList = new List<global::ProtoMsg.ItemInfo_>();
                }
                // The saved number lets TryReadFieldHeader keep pulling back-to-back field 1
                // elements. The outer loop stops only when the headers run out.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<global::ProtoMsg.ItemInfo_> list = initiativeItemInfoList;
                    global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::ProtoMsg.ItemInfo_ itemInfo = ProtoMsgSerializer.Read((global::ProtoMsg.ItemInfo_)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(itemInfo);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (obj == null)
        {
            global::ProtoMsg.InitiativeItemInfoBack_ obj4 = new global::ProtoMsg.InitiativeItemInfoBack_();
            ProtoReader.NoteObject(obj4, reader);
            obj = obj4;
        }
        return obj;
    }

    /// <summary>
    /// Writes itemBookId and itemId as varint fields 1 and 2, and writes itemInfo as a nested
    /// message in field 3 with header 0x1A. A zero scalar is skipped, and a null itemInfo is
    /// skipped as well.
    /// </summary>
    private static void Write(global::ProtoMsg.ItemBookInfo_ obj, ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::ProtoMsg.ItemBookInfo_))
        {
            ProtoMsgSerializer.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.ItemBookInfo_), ((object)obj).GetType());
        }
        int itemBookId = obj.itemBookId;
        if (itemBookId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemBookId, writer);
        }
        int itemId = obj.itemId;
        if (itemId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemId, writer);
        }
        global::ProtoMsg.ItemInfo_ itemInfo = obj.itemInfo;
        if (itemInfo != null)
        {
            // The nested ItemInfo_ is written inside its own length-prefixed block, so the reader
            // can bound it with StartSubItem.
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(itemInfo, writer);
            ProtoMsgSerializer.Write(itemInfo, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads the two scalars from fields 1 and 2 and the nested ItemInfo_ from field 3. Any other
    /// field number is kept as extension data.
    /// </summary>
    private static global::ProtoMsg.ItemBookInfo_ Read(global::ProtoMsg.ItemBookInfo_ obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (obj == null)
                        {
                            global::ProtoMsg.ItemBookInfo_ obj2 = new global::ProtoMsg.ItemBookInfo_();
                            ProtoReader.NoteObject(obj2, reader);
                            obj = obj2;
                        }
                        reader.AppendExtensionData(obj);
                    }
                    else
                    {
                        if (obj == null)
                        {
                            global::ProtoMsg.ItemBookInfo_ obj3 = new global::ProtoMsg.ItemBookInfo_();
                            ProtoReader.NoteObject(obj3, reader);
                            obj = obj3;
                        }
                        // An existing itemInfo is passed to the nested Read, so field 3 merges
                        // into it. If field 3 appears twice, the second occurrence updates the
                        // same instance.
                        global::ProtoMsg.ItemInfo_ itemInfo = obj.itemInfo;
                        global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                        global::ProtoMsg.ItemInfo_ itemInfo2 = ProtoMsgSerializer.Read(itemInfo, reader);
                        ProtoReader.EndSubItem(token, reader);
                        global::ProtoMsg.ItemInfo_ itemInfo3 = itemInfo2;
                        if (itemInfo3 != null)
                        {
                            obj.itemInfo = itemInfo3;
                        }
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        global::ProtoMsg.ItemBookInfo_ obj4 = new global::ProtoMsg.ItemBookInfo_();
                        ProtoReader.NoteObject(obj4, reader);
                        obj = obj4;
                    }
                    int itemId = reader.ReadInt32();
                    obj.itemId = itemId;
                }
            }
            else
            {
                if (obj == null)
                {
                    global::ProtoMsg.ItemBookInfo_ obj5 = new global::ProtoMsg.ItemBookInfo_();
                    ProtoReader.NoteObject(obj5, reader);
                    obj = obj5;
                }
                int itemBookId = reader.ReadInt32();
                obj.itemBookId = itemBookId;
            }
        }
        if (obj == null)
        {
            global::ProtoMsg.ItemBookInfo_ obj6 = new global::ProtoMsg.ItemBookInfo_();
            ProtoReader.NoteObject(obj6, reader);
            obj = obj6;
        }
        return obj;
    }

    /// <summary>
    /// Writes six int fields, numbered 1 to 6 in order, as varints, and omits each one that is
    /// zero. For example, saveId 0, ItemId 1001 and Num 2 give 0x10 0xE9 0x07 0x18 0x02. Here 1001
    /// splits into the 7-bit groups 105 and 7, so the first byte carries the continuation bit.
    /// </summary>
    private static void Write(global::ProtoMsg.ItemInfo_ obj, ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::ProtoMsg.ItemInfo_))
        {
            ProtoMsgSerializer.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.ItemInfo_), ((object)obj).GetType());
        }
        int saveId = obj.saveId;
        if (saveId != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(saveId, writer);
        }
        int itemId = obj.ItemId;
        if (itemId != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(itemId, writer);
        }
        int num = obj.Num;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
        }
        // isUnlock and isDekaron are written as plain ints like the other fields. Any non-zero
        // value is sent as it is.
        int isUnlock = obj.isUnlock;
        if (isUnlock != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(isUnlock, writer);
        }
        int isDekaron = obj.isDekaron;
        if (isDekaron != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(isDekaron, writer);
        }
        int belongHeroId = obj.belongHeroId;
        if (belongHeroId != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(belongHeroId, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Decodes the ItemInfo_ fields 1 to 6. This is the Read used for every ItemInfo_ list element
    /// and for the nested ItemBookInfo_ field in this class. Unknown numbers become extension data.
    /// The method returns a new instance when it is given null.
    /// </summary>
    private static global::ProtoMsg.ItemInfo_ Read(global::ProtoMsg.ItemInfo_ obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (num != 2)
                {
                    if (num != 3)
                    {
                        if (num != 4)
                        {
                            if (num != 5)
                            {
                                if (num != 6)
                                {
                                    // Field numbers above 6, and 0 is never reached here, fall
                                    // through to extension storage.
                                    if (obj == null)
                                    {
                                        global::ProtoMsg.ItemInfo_ obj2 = new global::ProtoMsg.ItemInfo_();
                                        ProtoReader.NoteObject(obj2, reader);
                                        obj = obj2;
                                    }
                                    reader.AppendExtensionData(obj);
                                }
                                else
                                {
                                    if (obj == null)
                                    {
                                        global::ProtoMsg.ItemInfo_ obj3 = new global::ProtoMsg.ItemInfo_();
                                        ProtoReader.NoteObject(obj3, reader);
                                        obj = obj3;
                                    }
                                    int belongHeroId = reader.ReadInt32();
                                    obj.belongHeroId = belongHeroId;
                                }
                            }
                            else
                            {
                                if (obj == null)
                                {
                                    global::ProtoMsg.ItemInfo_ obj4 = new global::ProtoMsg.ItemInfo_();
                                    ProtoReader.NoteObject(obj4, reader);
                                    obj = obj4;
                                }
                                int isDekaron = reader.ReadInt32();
                                obj.isDekaron = isDekaron;
                            }
                        }
                        else
                        {
                            if (obj == null)
                            {
                                global::ProtoMsg.ItemInfo_ obj5 = new global::ProtoMsg.ItemInfo_();
                                ProtoReader.NoteObject(obj5, reader);
                                obj = obj5;
                            }
                            int isUnlock = reader.ReadInt32();
                            obj.isUnlock = isUnlock;
                        }
                    }
                    else
                    {
                        if (obj == null)
                        {
                            global::ProtoMsg.ItemInfo_ obj6 = new global::ProtoMsg.ItemInfo_();
                            ProtoReader.NoteObject(obj6, reader);
                            obj = obj6;
                        }
                        int num2 = reader.ReadInt32();
                        obj.Num = num2;
                    }
                }
                else
                {
                    if (obj == null)
                    {
                        global::ProtoMsg.ItemInfo_ obj7 = new global::ProtoMsg.ItemInfo_();
                        ProtoReader.NoteObject(obj7, reader);
                        obj = obj7;
                    }
                    int itemId = reader.ReadInt32();
                    obj.ItemId = itemId;
                }
            }
            else
            {
                if (obj == null)
                {
                    global::ProtoMsg.ItemInfo_ obj8 = new global::ProtoMsg.ItemInfo_();
                    ProtoReader.NoteObject(obj8, reader);
                    obj = obj8;
                }
                int saveId = reader.ReadInt32();
                obj.saveId = saveId;
            }
        }
        if (obj == null)
        {
            global::ProtoMsg.ItemInfo_ obj9 = new global::ProtoMsg.ItemInfo_();
            ProtoReader.NoteObject(obj9, reader);
            obj = obj9;
        }
        return obj;
    }

    /// <summary>
    /// Writes MaterialItemInfoList as repeated field 1, with one length-delimited block per
    /// element, in list order. A null list writes no list bytes.
    /// </summary>
    private static void Write(global::ProtoMsg.MaterialItemInfoBack_ obj, ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::ProtoMsg.MaterialItemInfoBack_))
        {
            ProtoMsgSerializer.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.MaterialItemInfoBack_), ((object)obj).GetType());
        }
        List<global::ProtoMsg.ItemInfo_> materialItemInfoList = obj.MaterialItemInfoList;
        if (materialItemInfoList != null)
        {
            foreach (global::ProtoMsg.ItemInfo_ instance in materialItemInfoList)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(instance, writer);
                ProtoMsgSerializer.Write(instance, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads repeated field 1 into ItemInfo_ elements, using the same inner do/while that groups
    /// consecutive entries. Other field numbers are kept as extension data.
    /// </summary>
    private static global::ProtoMsg.MaterialItemInfoBack_ Read(global::ProtoMsg.MaterialItemInfoBack_ obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    global::ProtoMsg.MaterialItemInfoBack_ obj2 = new global::ProtoMsg.MaterialItemInfoBack_();
                    ProtoReader.NoteObject(obj2, reader);
                    obj = obj2;
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    global::ProtoMsg.MaterialItemInfoBack_ obj3 = new global::ProtoMsg.MaterialItemInfoBack_();
                    ProtoReader.NoteObject(obj3, reader);
                    obj = obj3;
                }
                List<global::ProtoMsg.ItemInfo_> materialItemInfoList = obj.MaterialItemInfoList;
                if (materialItemInfoList == null)
                {
                    materialItemInfoList = new List<global::ProtoMsg.ItemInfo_>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<global::ProtoMsg.ItemInfo_> list = materialItemInfoList;
                    global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::ProtoMsg.ItemInfo_ itemInfo = ProtoMsgSerializer.Read((global::ProtoMsg.ItemInfo_)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(itemInfo);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (obj == null)
        {
            global::ProtoMsg.MaterialItemInfoBack_ obj4 = new global::ProtoMsg.MaterialItemInfoBack_();
            ProtoReader.NoteObject(obj4, reader);
            obj = obj4;
        }
        return obj;
    }

    /// <summary>
    /// Writes NewSkillItemList unpacked, with a separate 0x08 header before every value. Unlike the
    /// scalar fields, a zero element is still written. For example, the list [3, 0] becomes 0x08
    /// 0x03 0x08 0x00.
    /// </summary>
    private static void Write(global::ProtoMsg.NewSkillItemMark_ obj, ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::ProtoMsg.NewSkillItemMark_))
        {
            ProtoMsgSerializer.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.NewSkillItemMark_), ((object)obj).GetType());
        }
        List<int> newSkillItemList = obj.NewSkillItemList;
        if (newSkillItemList != null)
        {
            foreach (int num in newSkillItemList)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(num, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads field 1 as a list of ints in either encoding. Unpacked entries each carry their own
    /// header, and a packed block holds many varints. Other field numbers are kept as extension
    /// data.
    /// </summary>
    private static global::ProtoMsg.NewSkillItemMark_ Read(global::ProtoMsg.NewSkillItemMark_ obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    global::ProtoMsg.NewSkillItemMark_ obj2 = new global::ProtoMsg.NewSkillItemMark_();
                    ProtoReader.NoteObject(obj2, reader);
                    obj = obj2;
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    global::ProtoMsg.NewSkillItemMark_ obj3 = new global::ProtoMsg.NewSkillItemMark_();
                    ProtoReader.NoteObject(obj3, reader);
                    obj = obj3;
                }
                List<int> newSkillItemList = obj.NewSkillItemList;
                if (newSkillItemList == null)
                {
                    newSkillItemList = new List<int>();
                }
                // The wire type of the current header selects the encoding. Variant means one
                // value per header. String means a packed, length-delimited run of varints.
                if (reader.WireType != WireType.String)
                {
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        newSkillItemList.Add(reader.ReadInt32());
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    // This handles the packed case. For example, 0x0A 0x02 0x03 0x04 opens a block
                    // two bytes long, and HasSubValue yields the values 3 and 4 before EndSubItem
                    // closes the block.
                    global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                    while (ProtoReader.HasSubValue(WireType.Variant, reader))
                    {
                        newSkillItemList.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
            }
        }
        if (obj == null)
        {
            global::ProtoMsg.NewSkillItemMark_ obj4 = new global::ProtoMsg.NewSkillItemMark_();
            ProtoReader.NoteObject(obj4, reader);
            obj = obj4;
        }
        return obj;
    }

    /// <summary>
    /// Writes NormalItemInfoBack_ in the same layout as the other item-list messages. Each element
    /// of NormalItemInfoList becomes a field 1 length-delimited block, and nothing is written for a
    /// null list.
    /// </summary>
    private static void Write(global::ProtoMsg.NormalItemInfoBack_ obj, ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::ProtoMsg.NormalItemInfoBack_))
        {
            ProtoMsgSerializer.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.NormalItemInfoBack_), ((object)obj).GetType());
        }
        List<global::ProtoMsg.ItemInfo_> normalItemInfoList = obj.NormalItemInfoList;
        if (normalItemInfoList != null)
        {
            foreach (global::ProtoMsg.ItemInfo_ instance in normalItemInfoList)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(instance, writer);
                ProtoMsgSerializer.Write(instance, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads repeated field 1 into ItemInfo_ elements. Back-to-back entries are consumed in one
    /// inner pass, and unknown field numbers are kept as extension data.
    /// </summary>
    private static global::ProtoMsg.NormalItemInfoBack_ Read(global::ProtoMsg.NormalItemInfoBack_ obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    global::ProtoMsg.NormalItemInfoBack_ obj2 = new global::ProtoMsg.NormalItemInfoBack_();
                    ProtoReader.NoteObject(obj2, reader);
                    obj = obj2;
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    global::ProtoMsg.NormalItemInfoBack_ obj3 = new global::ProtoMsg.NormalItemInfoBack_();
                    ProtoReader.NoteObject(obj3, reader);
                    obj = obj3;
                }
                List<global::ProtoMsg.ItemInfo_> normalItemInfoList = obj.NormalItemInfoList;
                if (normalItemInfoList == null)
                {
                    normalItemInfoList = new List<global::ProtoMsg.ItemInfo_>();
                }
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<global::ProtoMsg.ItemInfo_> list = normalItemInfoList;
                    global::ProtoBuf.SubItemToken token = ProtoReader.StartSubItem(reader);
                    global::ProtoMsg.ItemInfo_ itemInfo = ProtoMsgSerializer.Read((global::ProtoMsg.ItemInfo_)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(itemInfo);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
        }
        if (obj == null)
        {
            global::ProtoMsg.NormalItemInfoBack_ obj4 = new global::ProtoMsg.NormalItemInfoBack_();
            ProtoReader.NoteObject(obj4, reader);
            obj = obj4;
        }
        return obj;
    }

    /// <summary>
    /// Writes the single int field data as varint field 1 and omits it when it is zero. A
    /// zero-valued object therefore encodes as an empty message, apart from any extension data.
    /// </summary>
    private static void Write(global::ProtoMsg.NullData_ obj, ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::ProtoMsg.NullData_))
        {
            ProtoMsgSerializer.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.NullData_), ((object)obj).GetType());
        }
        int data = obj.data;
        if (data != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(data, writer);
        }
        ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads field 1 into data and stores anything else as extension data. An empty payload yields
    /// a new instance whose data field is left as constructed.
    /// </summary>
    private static global::ProtoMsg.NullData_ Read(global::ProtoMsg.NullData_ obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num != 1)
            {
                if (obj == null)
                {
                    global::ProtoMsg.NullData_ obj2 = new global::ProtoMsg.NullData_();
                    ProtoReader.NoteObject(obj2, reader);
                    obj = obj2;
                }
                reader.AppendExtensionData(obj);
            }
            else
            {
                if (obj == null)
                {
                    global::ProtoMsg.NullData_ obj3 = new global::ProtoMsg.NullData_();
                    ProtoReader.NoteObject(obj3, reader);
                    obj = obj3;
                }
                int data = reader.ReadInt32();
                obj.data = data;
            }
        }
        // This final check guarantees a non-null result even when the loop saw no fields at all.
        if (obj == null)
        {
            global::ProtoMsg.NullData_ obj4 = new global::ProtoMsg.NullData_();
            ProtoReader.NoteObject(obj4, reader);
            obj = obj4;
        }
        return obj;
    }
}
