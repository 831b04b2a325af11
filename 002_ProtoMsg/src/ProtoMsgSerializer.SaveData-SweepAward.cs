/*
 * Converts a set of message types to and from protocol buffer wire format, as part of a ProtoBuf
 * TypeModel, through static Write and Read overloads chosen by the instance's static type. Each
 * Write emits header-and-value pairs for the fields that hold data, skipping zero ints and null or
 * empty strings and lists, recurses into nested messages, and ends with any stored extension data.
 * Each Read walks the field headers until the current message ends, creates its instance lazily on
 * the first field, dispatches by field number and keeps unknown fields as extension data. Nested
 * and repeated messages call the matching overload inside a StartSubItem/EndSubItem pair, and the
 * reader or writer's position depends on each pair being closed in order.
 */
using System;
using ProtoBuf;
public sealed partial class ProtoMsgSerializer : global::ProtoBuf.Meta.TypeModel
{
    #region Read/Write SaveData_
    /// <summary>
    /// Rebuilds a SaveData_: fields 1 to 24, 26 and 27 are strings, and field 25 is a repeated
    /// nested CharacterAttribute_. If a non-null instance is passed, incoming fields overwrite it
    /// in place, so the call merges onto an existing object. If null is passed, the object is
    /// created on the first field seen, or after the loop when there were none, so the method never
    /// returns null.
    /// </summary>
    private static global::ProtoMsg.SaveData_ Read(global::ProtoMsg.SaveData_ instance, ProtoReader source)
    {
        int num;
        // ReadFieldHeader gives the field number of the next tag and a non-positive value once the
        // current message or sub-item has no more data, which ends the loop.
        while((num = source.ReadFieldHeader()) > 0)
        {
            
            // Every known field number has its own case ending in continue, so only unmatched
            // numbers fall through to the extension-data handling after the switch.
            switch(num) {
                
                case 1: {
                    
                    // The object is created only when a field actually arrives. NoteObject
                    // registers it with the reader, which uses it for object-reference tracking.
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // ReadString expects the length-delimited wire type, so a sender encoding this
                    // field any other way makes the read fail instead of setting user_id.
                    string tmp = source.ReadString();
                    // A null result leaves the current value as it is, so merging into an existing
                    // instance keeps that string.
                    if (tmp != null) instance.user_id = tmp;
                    }continue;
                
                case 2: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Data_Versions = tmp;
                    }continue;
                
                case 3: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_GateAppraise = tmp;
                    }continue;
                
                case 4: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_GateStar = tmp;
                    }continue;
                
                case 5: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_GateProgress = tmp;
                    }continue;
                
                case 6: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_GateTotalStar = tmp;
                    }continue;
                
                case 7: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_SepcialGate = tmp;
                    }continue;
                
                case 8: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_RandomReadyItem = tmp;
                    }continue;
                
                case 9: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_FixedReadyItem = tmp;
                    }continue;
                
                case 10: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_GateStarInfo = tmp;
                    }continue;
                
                case 11: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    // Player_Gold is carried as a string like the other player fields, so a
                    // numeric amount has to be text on the wire, for example the bytes of "1500"
                    // after a length prefix of 4.
                    if (tmp != null) instance.Player_Gold = tmp;
                    }continue;
                
                case 12: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_HC = tmp;
                    }continue;
                
                case 13: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_Strength = tmp;
                    }continue;
                
                case 14: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_StrengthSeconds = tmp;
                    }continue;
                
                case 15: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_IsRmb = tmp;
                    }continue;
                
                case 16: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_ShopItemCD = tmp;
                    }continue;
                
                case 17: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_ResurrectionFreeCD = tmp;
                    }continue;
                
                case 18: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_TeachType = tmp;
                    }continue;
                
                case 19: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_SelectTempId = tmp;
                    }continue;
                
                case 20: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_FirstRechargeRMB = tmp;
                    }continue;
                
                case 21: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_AlreadyRechargeRMB = tmp;
                    }continue;
                
                case 22: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_MaterialItem = tmp;
                    }continue;
                
                case 23: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_NormalItem = tmp;
                    }continue;
                
                case 24: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_PasstiveItem = tmp;
                    }continue;
                
                case 25: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // Field 25 is repeated. The loop below reads each consecutive entry with this
                    // field number, each one its own length-delimited CharacterAttribute_
                    // sub-message, and adds it to lvalue.
                    global::System.Collections.Generic.List<global::ProtoMsg.CharacterAttribute_> lvalue = instance.Characters;
                    if (lvalue == null) lvalue = new global::System.Collections.Generic.List<global::ProtoMsg.CharacterAttribute_>();
                    // The current field number is saved so TryReadFieldHeader can check whether
                    // the next tag continues the same repeated field.
                    int fieldNumber = source.FieldNumber;
                    do {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. EndSubItem must follow the nested Read to restore the outer
                        // limit, or the outer loop would resume at the wrong position.
                        SubItemToken tmpkey = ProtoReader.StartSubItem(source);
                        // Passing null makes the nested Read create a new CharacterAttribute_ for
                        // every entry, so entries never merge into each other.
                        global::ProtoMsg.CharacterAttribute_ item = Read((global::ProtoMsg.CharacterAttribute_)null, source);
                        ProtoReader.EndSubItem(tmpkey, source);
                        // TryReadFieldHeader consumes the next tag only when it has the same field
                        // number, and otherwise leaves it for the outer ReadFieldHeader. Tags 25,
                        // 25, 3, 25 read two items here, field 3 through its case, then the last
                        // item on a second pass through case 25.
                        lvalue.Add(item);
                    } while(source.TryReadFieldHeader(fieldNumber));
                    }continue;
                
                case 26: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_AlreadyBuyGift = tmp;
                    }continue;
                
                case 27: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SaveData_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    if (tmp != null) instance.Player_AlreadyGetGift = tmp;
                    }continue;
            }
            // Only unknown field numbers reach this point, and the instance may still be null if
            // the unknown field is the first one in the message.
            if (instance == null) {
                instance = new global::ProtoMsg.SaveData_();
                ProtoReader.NoteObject(instance, source);
            }
            // The unknown field's bytes are stored on the instance, not discarded, so a later
            // Write can emit them again through ProtoWriter.AppendExtensionData.
            source.AppendExtensionData(instance);
        }
        // Input with no fields at all still yields a new object instead of null.
        if(instance == null) {
            instance = new global::ProtoMsg.SaveData_();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    #endregion
    #region Read/Write SellReadySend
    /// <summary>
    /// Writes SellReadySend as a single optional varint field 1 holding itemid, followed by any
    /// extension data.
    /// </summary>
    private static void Write(global::ProtoMsg.SellReadySend instance, ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived instance makes ThrowUnexpectedSubtype throw
        // before any bytes of this message are written.
        if(instance.GetType() != typeof(global::ProtoMsg.SellReadySend)) ThrowUnexpectedSubtype(typeof(global::ProtoMsg.SellReadySend), instance.GetType());
        {
            int tmp = instance.itemid;
            // Zero is the protobuf default and is left out, so a reader leaves itemid at the
            // target's existing value. The value round-trips only if that target also starts at 0.
            if (tmp != default(int)) {
                // A header is (field number << 3) | wire type, so field 1 as a varint is 0x08. An
                // itemid of 300 then follows as the varint bytes 0xAC 0x02.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                // Under the standard int32 varint encoding, a negative itemid is sign-extended and
                // takes ten bytes.
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        // Fields that an earlier Read kept as unknown are re-emitted after the known ones, so they
        // survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Mirrors the Write above: field 1 becomes itemid, and any other field number is kept as
    /// extension data.
    /// </summary>
    private static global::ProtoMsg.SellReadySend Read(global::ProtoMsg.SellReadySend instance, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num) {
                
                case 1: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SellReadySend();
                        ProtoReader.NoteObject(instance, source);
                    }
                    int tmp = source.ReadInt32();
                    // Unlike the string fields, the int is assigned without a check. If field 1
                    // appears more than once, the last value read wins.
                    instance.itemid = tmp;
                    }continue;
            }
            if (instance == null) {
                instance = new global::ProtoMsg.SellReadySend();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        if(instance == null) {
            instance = new global::ProtoMsg.SellReadySend();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    #endregion
    #region Read/Write SepcialGate_
    /// <summary>
    /// Writes the SepcialGate string as field 1 when it is neither null nor empty, then any
    /// extension data.
    /// </summary>
    private static void Write(global::ProtoMsg.SepcialGate_ instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::ProtoMsg.SepcialGate_)) ThrowUnexpectedSubtype(typeof(global::ProtoMsg.SepcialGate_), instance.GetType());
        {
            string tmp = instance.SepcialGate;
            // ReferenceEquals tests for null without any overloaded operator. Because the
            // empty-string check follows, an empty and a null SepcialGate both encode to zero
            // bytes, and the reader then leaves the target's value as it is.
            if (!object.ReferenceEquals(tmp, null) && tmp != "") {
                // WireType.String is protobuf's length-delimited type, so field 1 gets header 0x0A
                // (1 << 3 | 2), then the UTF-8 byte count, then the bytes.
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoWriter.WriteString(tmp, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    #endregion
    #region Read/Write SepcialGate_
    /// <summary>
    /// Called on its own, and once per list entry by the SepcialGateBack_ reader, which passes null
    /// and so gets a new object for every entry.
    /// </summary>
    private static global::ProtoMsg.SepcialGate_ Read(global::ProtoMsg.SepcialGate_ instance, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num) {
                
                case 1: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SepcialGate_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    string tmp = source.ReadString();
                    // As with the other string fields, a null result keeps the existing
                    // SepcialGate.
                    if (tmp != null) instance.SepcialGate = tmp;
                    }continue;
            }
            if (instance == null) {
                instance = new global::ProtoMsg.SepcialGate_();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        if(instance == null) {
            instance = new global::ProtoMsg.SepcialGate_();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    #endregion
    #region Read/Write SepcialGateBack_
    /// <summary>
    /// Writes SepcialGateList as repeated field 1, one length-prefixed SepcialGate_ sub-message per
    /// element, in list order.
    /// </summary>
    private static void Write(global::ProtoMsg.SepcialGateBack_ instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::ProtoMsg.SepcialGateBack_)) ThrowUnexpectedSubtype(typeof(global::ProtoMsg.SepcialGateBack_), instance.GetType());
        {
            global::System.Collections.Generic.List<global::ProtoMsg.SepcialGate_> tmp = instance.SepcialGateList;
            // A null list and an empty list both produce no bytes, so the reader cannot tell them
            // apart.
            if (tmp != null) {
                foreach (var item in (global::System.Collections.Generic.IEnumerable<global::ProtoMsg.SepcialGate_>) tmp)
                {
                    // Each element gets its own header, so the list goes out as a run of separate
                    // field-1 entries and not as a packed block.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    // StartSubItem and EndSubItem bracket the nested body so its length prefix is
                    // written for it. Each token must reach its own EndSubItem before the next
                    // element starts.
                    SubItemToken tmpkey3 = ProtoWriter.StartSubItem(item, dest);
                    // Overload resolution picks the SepcialGate_ Write, which also runs the
                    // exact-type check on every element.
                    Write(item, dest);
                    ProtoWriter.EndSubItem(tmpkey3, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Mirrors the Write: each field-1 entry is read as one SepcialGate_ sub-message and added to
    /// lvalue, and other fields go to extension data.
    /// </summary>
    private static global::ProtoMsg.SepcialGateBack_ Read(global::ProtoMsg.SepcialGateBack_ instance, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num) {
                
                case 1: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SepcialGateBack_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::System.Collections.Generic.List<global::ProtoMsg.SepcialGate_> lvalue = instance.SepcialGateList;
                    if (lvalue == null) lvalue = new global::System.Collections.Generic.List<global::ProtoMsg.SepcialGate_>();
                    // The field number is kept so the do-while below consumes only consecutive
                    // field-1 tags. Any other tag is left for the outer loop.
                    int fieldNumber = source.FieldNumber;
                    do {
                        // The sub-item bracket keeps the nested Read from running past the end of
                        // this entry's bytes.
                        SubItemToken tmpkey = ProtoReader.StartSubItem(source);
                        global::ProtoMsg.SepcialGate_ item = Read((global::ProtoMsg.SepcialGate_)null, source);
                        ProtoReader.EndSubItem(tmpkey, source);
                        lvalue.Add(item);
                    } while(source.TryReadFieldHeader(fieldNumber));
                    }continue;
            }
            if (instance == null) {
                instance = new global::ProtoMsg.SepcialGateBack_();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        if(instance == null) {
            instance = new global::ProtoMsg.SepcialGateBack_();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    #endregion
    #region Read/Write SetCharactersBattleBack
    /// <summary>
    /// Writes YesOrNo as a nested Result message in field 1. A null Result writes no field at all.
    /// </summary>
    private static void Write(global::ProtoMsg.SetCharactersBattleBack instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::ProtoMsg.SetCharactersBattleBack)) ThrowUnexpectedSubtype(typeof(global::ProtoMsg.SetCharactersBattleBack), instance.GetType());
        {
            global::ProtoMsg.Result tmp = instance.YesOrNo;
            if (!object.ReferenceEquals(tmp, null)) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                // The nested Result body is written between StartSubItem and EndSubItem so it gets
                // a length prefix, the same as list elements elsewhere.
                SubItemToken tmpkey3 = ProtoWriter.StartSubItem(tmp, dest);
                Write(tmp, dest);
                ProtoWriter.EndSubItem(tmpkey3, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Reads field 1 into YesOrNo and keeps other fields as extension data. With no fields, it
    /// returns a new object.
    /// </summary>
    private static global::ProtoMsg.SetCharactersBattleBack Read(global::ProtoMsg.SetCharactersBattleBack instance, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num) {
                
                case 1: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SetCharactersBattleBack();
                        ProtoReader.NoteObject(instance, source);
                    }
                    // The current YesOrNo is passed to the Result reader, so the incoming nested
                    // message is read into the existing object, or into a new one when it is null.
                    global::ProtoMsg.Result oldval3 = instance.YesOrNo;
                    SubItemToken tmpkey3 = ProtoReader.StartSubItem(source);
                    global::ProtoMsg.Result tmp3 = Read(oldval3, source);
                    ProtoReader.EndSubItem(tmpkey3, source);
                    global::ProtoMsg.Result newval3 = tmp3;
                    // YesOrNo is assigned only when the nested Read returns non-null, so this step
                    // can never clear an existing value.
                    if (!object.ReferenceEquals(newval3, null)) instance.YesOrNo = newval3;
                    }continue;
            }
            if (instance == null) {
                instance = new global::ProtoMsg.SetCharactersBattleBack();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        if(instance == null) {
            instance = new global::ProtoMsg.SetCharactersBattleBack();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    #endregion
    #region Read/Write ShopItemCD_
    /// <summary>
    /// Writes ShopItemCDList as repeated field 1, each CommodityCD_ as its own length-prefixed
    /// sub-message, with the same null-or-empty handling as SepcialGateBack_.
    /// </summary>
    private static void Write(global::ProtoMsg.ShopItemCD_ instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::ProtoMsg.ShopItemCD_)) ThrowUnexpectedSubtype(typeof(global::ProtoMsg.ShopItemCD_), instance.GetType());
        {
            global::System.Collections.Generic.List<global::ProtoMsg.CommodityCD_> tmp = instance.ShopItemCDList;
            if (tmp != null) {
                foreach (var item in (global::System.Collections.Generic.IEnumerable<global::ProtoMsg.CommodityCD_>) tmp)
                {
                    // The length-delimited wire type is used here because each element is a nested
                    // message, not because it holds text.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken tmpkey3 = ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    ProtoWriter.EndSubItem(tmpkey3, dest);
                }
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads consecutive field-1 entries as CommodityCD_ sub-messages into lvalue. Later entries
    /// with the same number, after other fields, are handled by another pass through the case.
    /// </summary>
    private static global::ProtoMsg.ShopItemCD_ Read(global::ProtoMsg.ShopItemCD_ instance, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num) {
                
                case 1: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.ShopItemCD_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    global::System.Collections.Generic.List<global::ProtoMsg.CommodityCD_> lvalue = instance.ShopItemCDList;
                    if (lvalue == null) lvalue = new global::System.Collections.Generic.List<global::ProtoMsg.CommodityCD_>();
                    int fieldNumber = source.FieldNumber;
                    do {
                        SubItemToken tmpkey = ProtoReader.StartSubItem(source);
                        // Each CommodityCD_ starts from null, so every list entry is decoded
                        // independently.
                        global::ProtoMsg.CommodityCD_ item = Read((global::ProtoMsg.CommodityCD_)null, source);
                        ProtoReader.EndSubItem(tmpkey, source);
                        lvalue.Add(item);
                    } while(source.TryReadFieldHeader(fieldNumber));
                    }continue;
            }
            if (instance == null) {
                instance = new global::ProtoMsg.ShopItemCD_();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        if(instance == null) {
            instance = new global::ProtoMsg.ShopItemCD_();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    #endregion
    #region Read/Write SkillSend
    /// <summary>
    /// Writes playerid, saveid and slotid as varint fields 1, 2 and 3, each only when non-zero, in
    /// ascending field order. For example, playerid 5, saveid 0 and slotid 2 produce 08 05 18 02,
    /// with field 2 absent.
    /// </summary>
    private static void Write(global::ProtoMsg.SkillSend instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::ProtoMsg.SkillSend)) ThrowUnexpectedSubtype(typeof(global::ProtoMsg.SkillSend), instance.GetType());
        {
            int tmp = instance.playerid;
            // A zero id cannot be told apart from a missing one on the wire.
            if (tmp != default(int)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            int tmp = instance.saveid;
            if (tmp != default(int)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            int tmp = instance.slotid;
            if (tmp != default(int)) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Field order on the wire does not matter: each case sets its member whenever its tag appears,
    /// so 18 02 08 05 gives the same result as the order Write uses.
    /// </summary>
    private static global::ProtoMsg.SkillSend Read(global::ProtoMsg.SkillSend instance, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num) {
                
                case 1: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SkillSend();
                        ProtoReader.NoteObject(instance, source);
                    }
                    int tmp = source.ReadInt32();
                    instance.playerid = tmp;
                    }continue;
                
                case 2: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SkillSend();
                        ProtoReader.NoteObject(instance, source);
                    }
                    int tmp = source.ReadInt32();
                    // A missing field 2 leaves saveid at whatever the target instance already
                    // holds.
                    instance.saveid = tmp;
                    }continue;
                
                case 3: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SkillSend();
                        ProtoReader.NoteObject(instance, source);
                    }
                    int tmp = source.ReadInt32();
                    instance.slotid = tmp;
                    }continue;
            }
            if (instance == null) {
                instance = new global::ProtoMsg.SkillSend();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        if(instance == null) {
            instance = new global::ProtoMsg.SkillSend();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    #endregion
    #region Read/Write SlotInfo_
    /// <summary>
    /// Writes SlotId, isBuy and saveId as varint fields 1, 2 and 3. isBuy is an int, and like the
    /// others it is left out when it is 0.
    /// </summary>
    private static void Write(global::ProtoMsg.SlotInfo_ instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::ProtoMsg.SlotInfo_)) ThrowUnexpectedSubtype(typeof(global::ProtoMsg.SlotInfo_), instance.GetType());
        {
            int tmp = instance.SlotId;
            if (tmp != default(int)) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            // With isBuy at 0, the output holds only fields 1 and 3. The reader then keeps the
            // target's existing isBuy.
            int tmp = instance.isBuy;
            if (tmp != default(int)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            int tmp = instance.saveId;
            if (tmp != default(int)) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    
    /// <summary>
    /// Reads fields 1 to 3 into SlotId, isBuy and saveId in whatever order they arrive, and keeps
    /// other field numbers as extension data.
    /// </summary>
    private static global::ProtoMsg.SlotInfo_ Read(global::ProtoMsg.SlotInfo_ instance, ProtoReader source)
    {
        int num;
        while((num = source.ReadFieldHeader()) > 0)
        {
            switch(num) {
                
                case 1: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SlotInfo_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    int tmp = source.ReadInt32();
                    instance.SlotId = tmp;
                    }continue;
                
                case 2: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SlotInfo_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    int tmp = source.ReadInt32();
                    // Any int the sender wrote is accepted here, and the value is not limited to 0
                    // or 1.
                    instance.isBuy = tmp;
                    }continue;
                
                case 3: {
                    
                    if (instance == null) {
                        instance = new global::ProtoMsg.SlotInfo_();
                        ProtoReader.NoteObject(instance, source);
                    }
                    int tmp = source.ReadInt32();
                    instance.saveId = tmp;
                    }continue;
            }
            if (instance == null) {
                instance = new global::ProtoMsg.SlotInfo_();
                ProtoReader.NoteObject(instance, source);
            }
            source.AppendExtensionData(instance);
        }
        if(instance == null) {
            instance = new global::ProtoMsg.SlotInfo_();
            ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
    #endregion
    #region Read/Write SweepAward_
    /// <summary>
    /// Writes SweepItemList as repeated nested DrawItem_ messages in field 1, then addExp and
    /// addGold as varint fields 2 and 3 when non-zero, then extension data.
    /// </summary>
    private static void Write(global::ProtoMsg.SweepAward_ instance, ProtoWriter dest)
    {
        if(instance.GetType() != typeof(global::ProtoMsg.SweepAward_)) ThrowUnexpectedSubtype(typeof(global::ProtoMsg.SweepAward_), instance.GetType());
        {
            global::System.Collections.Generic.List<global::ProtoMsg.DrawItem_> tmp = instance.SweepItemList;
            // A null list skips field 1 entirely, but addExp and addGold are still written.
            if (tmp != null) {
                foreach (var item in (global::System.Collections.Generic.IEnumerable<global::ProtoMsg.DrawItem_>) tmp)
                {
                    // Every DrawItem_ is written as its own field-1 entry, in list order, so a
                    // reader that appends entries keeps that order.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                    SubItemToken tmpkey3 = ProtoWriter.StartSubItem(item, dest);
                    // This resolves to the DrawItem_ overload, which must keep the same field
                    // layout as its matching Read.
                    Write(item, dest);
                    ProtoWriter.EndSubItem(tmpkey3, dest);
                }
            }
        }
        {
            // Field 2 as a varint has header 0x10. An addExp of 100 then follows as the single
            // byte 0x64, because values below 128 fit in one varint byte.
            int tmp = instance.addExp;
            if (tmp != default(int)) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        {
            // Field 3 has header 0x18. When addGold is 0 it is skipped, so a sweep that gives only
            // items and experience has no gold field on the wire.
            int tmp = instance.addGold;
            if (tmp != default(int)) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
                ProtoWriter.WriteInt32(tmp, dest);
            }
        }
        // Extension data comes after field 3, so unknown fields kept from an earlier read follow
        // the known fields in the output.
        ProtoWriter.AppendExtensionData(instance, dest);
    }
    #endregion
}
