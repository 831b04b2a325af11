public sealed partial class ProtoMsgSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Serializes a Data_SceneEffectBack as a protobuf message. Its only known field, number 1,
    /// repeats once for each T_SceneEffect in table_SceneEffect. Any unknown fields kept from an
    /// earlier read follow it. The Read overload below reverses this layout.
    /// </summary>
    private static void Write(ProtoMsg.Data_SceneEffectBack a, ProtoBuf.ProtoWriter b) {
        System.Collections.Generic.List<ProtoMsg.T_SceneEffect> c;
        ProtoBuf.SubItemToken d;
        // Only the exact declared type is accepted. A derived instance throws here before any
        // bytes are written, because this method writes only the fields declared for
        // Data_SceneEffectBack.
        if ((object)(a.GetType()) != (object)(typeof(ProtoMsg.Data_SceneEffectBack)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_SceneEffectBack), a.GetType());
        c = a.table_SceneEffect;
        // A null table writes nothing for field 1, and so does an empty one. Either way a reader
        // sees no field 1 and leaves its table untouched.
        if (c != null) {
            foreach (ProtoMsg.T_SceneEffect e in c) {
                // Each element gets its own header: field 1 with wire type String, which encodes
                // as tag byte 10 (1 shifted left by 3, or'd with 2). Elements are not packed, so
                // three entries produce three separate tag, length and body runs.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                // StartSubItem and EndSubItem bracket the nested write so the writer can emit the
                // element's byte length as its length prefix. Each element takes a fresh token d,
                // which ties the pair together.
                d = ProtoBuf.ProtoWriter.StartSubItem(e, b);
                Write(e, b);
                ProtoBuf.ProtoWriter.EndSubItem(d, b);
            }
        }
        // Unknown fields captured on a during Read are re-emitted after field 1, so a
        // read-then-write round trip keeps data this type does not declare.
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Builds or fills a Data_SceneEffectBack from the reader until the current message ends.
    /// Passing null makes the method create the instance; passing an existing one merges the
    /// incoming fields into it.
    /// </summary>
    private static ProtoMsg.Data_SceneEffectBack Read(ProtoMsg.Data_SceneEffectBack a, ProtoBuf.ProtoReader b) {
        System.Collections.Generic.List<ProtoMsg.T_SceneEffect> c;
        int d;
        ProtoBuf.SubItemToken e;
        // ReadFieldHeader returns 0 at the end of the current message or enclosing sub-item, which
        // ends the loop. Any positive value is the next field number.
        while ((d = b.ReadFieldHeader()) > 0) {
            switch (d) {
                case 1:
                    // The instance is created lazily on the first field and registered with the
                    // reader through NoteObject when it is created. The same check repeats in
                    // every branch and after the loop.
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SceneEffectBack(), b);
                    // When table_SceneEffect already holds a list, new elements are appended after
                    // its existing entries rather than replacing them.
                    c = a.table_SceneEffect ?? new System.Collections.Generic.List<ProtoMsg.T_SceneEffect>();
                    // d is set to the reader's current field number, 1 in this case, so the inner
                    // loop consumes only further field-1 entries.
                    d = b.FieldNumber;
                    // The do-while reads a run of consecutive field-1 entries without returning to
                    // the switch. For example, headers 1, 1, 1, 5 read three elements here.
                    // TryReadFieldHeader(1) then sees 5, leaves it unconsumed, and the outer loop
                    // handles it in the default branch.
                    do {
                        // Each element is length-delimited. StartSubItem limits the reader to that
                        // element's bytes, and EndSubItem with the same token returns the reader
                        // to the enclosing message.
                        e = ProtoBuf.ProtoReader.StartSubItem(b);
                        // Casting null selects the T_SceneEffect overload of Read and makes it
                        // create a fresh element instead of merging into an existing one.
                        c.Add(Read((ProtoMsg.T_SceneEffect)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(e, b);
                    } while (b.TryReadFieldHeader(d));
                    break;
                // Unknown field numbers are stored on a as extension data rather than discarded.
                // This is the data that Write's AppendExtensionData later emits.
                default:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SceneEffectBack(), b);
                    b.AppendExtensionData(a);
                    break;
            }
        }
        // A message with no fields at all still yields a new, registered instance, so this method
        // never returns null.
        if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SceneEffectBack(), b);
        return a;
    }

    /// <summary>
    /// Uses the same layout as the scene-effect writer, for table_SensitiveWord: field 1 repeated
    /// once per T_SensitiveWord, then any preserved unknown fields.
    /// </summary>
    private static void Write(ProtoMsg.Data_SensitiveWordBack a, ProtoBuf.ProtoWriter b) {
        System.Collections.Generic.List<ProtoMsg.T_SensitiveWord> c;
        ProtoBuf.SubItemToken d;
        // A subclass instance is rejected with an exception rather than being written as if it
        // were the base type.
        if ((object)(a.GetType()) != (object)(typeof(ProtoMsg.Data_SensitiveWordBack)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_SensitiveWordBack), a.GetType());
        c = a.table_SensitiveWord;
        if (c != null) {
            foreach (ProtoMsg.T_SensitiveWord e in c) {
                // Writes one header per element, so a list of n entries produces n field-1
                // records, each a length prefix followed by the element's own encoding.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                d = ProtoBuf.ProtoWriter.StartSubItem(e, b);
                Write(e, b);
                ProtoBuf.ProtoWriter.EndSubItem(d, b);
            }
        }
        // Extension data always goes last, after every known field.
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a Data_SensitiveWordBack. When a is non-null its existing state is kept, and field-1
    /// elements are added to table_SensitiveWord's list if it already holds one.
    /// </summary>
    private static ProtoMsg.Data_SensitiveWordBack Read(ProtoMsg.Data_SensitiveWordBack a, ProtoBuf.ProtoReader b) {
        System.Collections.Generic.List<ProtoMsg.T_SensitiveWord> c;
        int d;
        ProtoBuf.SubItemToken e;
        // The loop stops when ReadFieldHeader returns 0, which marks the end of the current
        // message.
        while ((d = b.ReadFieldHeader()) > 0) {
            switch (d) {
                case 1:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SensitiveWordBack(), b);
                    c = a.table_SensitiveWord ?? new System.Collections.Generic.List<ProtoMsg.T_SensitiveWord>();
                    // Repeated entries can be split by other fields, as in 1, 2, 1. The second run
                    // re-enters this case, and when the list exists it continues appending to it.
                    d = b.FieldNumber;
                    do {
                        e = ProtoBuf.ProtoReader.StartSubItem(b);
                        c.Add(Read((ProtoMsg.T_SensitiveWord)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(e, b);
                    } while (b.TryReadFieldHeader(d));
                    break;
                // Any field number other than 1 is kept on a as extension data.
                default:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SensitiveWordBack(), b);
                    b.AppendExtensionData(a);
                    break;
            }
        }
        // Ensures an empty message still returns an instance.
        if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SensitiveWordBack(), b);
        return a;
    }

    /// <summary>
    /// Writes a Data_ShopBack: each T_Shop in table_Shop becomes one length-delimited field-1
    /// entry, in list order.
    /// </summary>
    private static void Write(ProtoMsg.Data_ShopBack a, ProtoBuf.ProtoWriter b) {
        System.Collections.Generic.List<ProtoMsg.T_Shop> c;
        ProtoBuf.SubItemToken d;
        // Compares the runtime Type against the declared type by reference. This is an exact
        // match, so derived types fail here.
        if ((object)(a.GetType()) != (object)(typeof(ProtoMsg.Data_ShopBack)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_ShopBack), a.GetType());
        c = a.table_Shop;
        // With a null table, no field 1 is written at all.
        if (c != null) {
            foreach (ProtoMsg.T_Shop e in c) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                // The nested Write(e, b) resolves to the T_Shop overload from the static type of
                // e. The surrounding sub-item records how many bytes that call wrote.
                d = ProtoBuf.ProtoWriter.StartSubItem(e, b);
                Write(e, b);
                ProtoBuf.ProtoWriter.EndSubItem(d, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a Data_ShopBack. Field 1 yields T_Shop elements in wire order; every other field goes
    /// to extension data.
    /// </summary>
    private static ProtoMsg.Data_ShopBack Read(ProtoMsg.Data_ShopBack a, ProtoBuf.ProtoReader b) {
        System.Collections.Generic.List<ProtoMsg.T_Shop> c;
        int d;
        ProtoBuf.SubItemToken e;
        while ((d = b.ReadFieldHeader()) > 0) {
            switch (d) {
                case 1:
                    // The instance is created only when needed, so an a passed in by the caller is
                    // filled in place.
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_ShopBack(), b);
                    c = a.table_Shop ?? new System.Collections.Generic.List<ProtoMsg.T_Shop>();
                    d = b.FieldNumber;
                    do {
                        e = ProtoBuf.ProtoReader.StartSubItem(b);
                        // Elements are added in the order they appear on the wire, so list order
                        // matches the order the writer emitted them.
                        c.Add(Read((ProtoMsg.T_Shop)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(e, b);
                    } while (b.TryReadFieldHeader(d));
                    break;
                default:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_ShopBack(), b);
                    b.AppendExtensionData(a);
                    break;
            }
        }
        // Empty input returns a fresh instance rather than null.
        if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_ShopBack(), b);
        return a;
    }

    /// <summary>
    /// Writes a Data_ShopItemBack, with table_ShopItem under field 1 and one entry per T_ShopItem.
    /// </summary>
    private static void Write(ProtoMsg.Data_ShopItemBack a, ProtoBuf.ProtoWriter b) {
        System.Collections.Generic.List<ProtoMsg.T_ShopItem> c;
        ProtoBuf.SubItemToken d;
        if ((object)(a.GetType()) != (object)(typeof(ProtoMsg.Data_ShopItemBack)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_ShopItemBack), a.GetType());
        c = a.table_ShopItem;
        if (c != null) {
            foreach (ProtoMsg.T_ShopItem e in c) {
                // Writer and reader must agree on field number 1. If this number changed without
                // the matching case in Read, every item would land in the default branch as
                // extension data.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                d = ProtoBuf.ProtoWriter.StartSubItem(e, b);
                Write(e, b);
                ProtoBuf.ProtoWriter.EndSubItem(d, b);
            }
        }
        // Re-emits the unknown fields stored on this instance during an earlier Read.
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a Data_ShopItemBack and returns the instance it filled or created.
    /// </summary>
    private static ProtoMsg.Data_ShopItemBack Read(ProtoMsg.Data_ShopItemBack a, ProtoBuf.ProtoReader b) {
        System.Collections.Generic.List<ProtoMsg.T_ShopItem> c;
        int d;
        ProtoBuf.SubItemToken e;
        while ((d = b.ReadFieldHeader()) > 0) {
            switch (d) {
                case 1:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_ShopItemBack(), b);
                    c = a.table_ShopItem ?? new System.Collections.Generic.List<ProtoMsg.T_ShopItem>();
                    // The field number is saved so the inner loop can test whether the next header
                    // is another entry of the same field.
                    d = b.FieldNumber;
                    do {
                        // Elements are nested messages, so each one is read inside its own
                        // sub-item scope.
                        e = ProtoBuf.ProtoReader.StartSubItem(b);
                        c.Add(Read((ProtoMsg.T_ShopItem)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(e, b);
                    } while (b.TryReadFieldHeader(d));
                    break;
                default:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_ShopItemBack(), b);
                    // Fields this type does not declare are kept so a later Write can emit them
                    // again.
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_ShopItemBack(), b);
        return a;
    }

    /// <summary>
    /// Writes a Data_SkillActionBack, with table_SkillAction as repeated field 1 followed by any
    /// extension data.
    /// </summary>
    private static void Write(ProtoMsg.Data_SkillActionBack a, ProtoBuf.ProtoWriter b) {
        System.Collections.Generic.List<ProtoMsg.T_SkillAction> c;
        ProtoBuf.SubItemToken d;
        // An exact-type check: a subtype throws instead of being written with only these fields.
        if ((object)(a.GetType()) != (object)(typeof(ProtoMsg.Data_SkillActionBack)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_SkillActionBack), a.GetType());
        c = a.table_SkillAction;
        // A null list is skipped; a non-null list is walked in order.
        if (c != null) {
            foreach (ProtoMsg.T_SkillAction e in c) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                d = ProtoBuf.ProtoWriter.StartSubItem(e, b);
                // Each element is encoded by the T_SkillAction writer inside the length scope
                // opened just above.
                Write(e, b);
                ProtoBuf.ProtoWriter.EndSubItem(d, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a Data_SkillActionBack, creating it on the first field when a is null, and merges
    /// field-1 elements and unknown fields into it.
    /// </summary>
    private static ProtoMsg.Data_SkillActionBack Read(ProtoMsg.Data_SkillActionBack a, ProtoBuf.ProtoReader b) {
        System.Collections.Generic.List<ProtoMsg.T_SkillAction> c;
        int d;
        ProtoBuf.SubItemToken e;
        while ((d = b.ReadFieldHeader()) > 0) {
            switch (d) {
                case 1:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillActionBack(), b);
                    c = a.table_SkillAction ?? new System.Collections.Generic.List<ProtoMsg.T_SkillAction>();
                    d = b.FieldNumber;
                    // Consumes consecutive field-1 entries in one pass until a different header or
                    // the end of the message is reached.
                    do {
                        e = ProtoBuf.ProtoReader.StartSubItem(b);
                        c.Add(Read((ProtoMsg.T_SkillAction)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(e, b);
                    } while (b.TryReadFieldHeader(d));
                    break;
                default:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillActionBack(), b);
                    // Unknown fields are retained on a for the matching Write.
                    b.AppendExtensionData(a);
                    break;
            }
        }
        // Without this check, an empty message would return null to the caller.
        if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillActionBack(), b);
        return a;
    }

    /// <summary>
    /// Writes a Data_SkillBack: each T_Skill in table_Skill becomes one field-1 entry, then any
    /// extension data.
    /// </summary>
    private static void Write(ProtoMsg.Data_SkillBack a, ProtoBuf.ProtoWriter b) {
        System.Collections.Generic.List<ProtoMsg.T_Skill> c;
        ProtoBuf.SubItemToken d;
        if ((object)(a.GetType()) != (object)(typeof(ProtoMsg.Data_SkillBack)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_SkillBack), a.GetType());
        c = a.table_Skill;
        if (c != null) {
            foreach (ProtoMsg.T_Skill e in c) {
                // The String wire type marks each entry as length-delimited, which the sub-item
                // calls below supply.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                d = ProtoBuf.ProtoWriter.StartSubItem(e, b);
                Write(e, b);
                ProtoBuf.ProtoWriter.EndSubItem(d, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a Data_SkillBack until ReadFieldHeader reports the end of the message.
    /// </summary>
    private static ProtoMsg.Data_SkillBack Read(ProtoMsg.Data_SkillBack a, ProtoBuf.ProtoReader b) {
        System.Collections.Generic.List<ProtoMsg.T_Skill> c;
        int d;
        ProtoBuf.SubItemToken e;
        while ((d = b.ReadFieldHeader()) > 0) {
            switch (d) {
                case 1:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillBack(), b);
                    // An existing list receives the new elements after the ones it already holds.
                    c = a.table_Skill ?? new System.Collections.Generic.List<ProtoMsg.T_Skill>();
                    d = b.FieldNumber;
                    do {
                        e = ProtoBuf.ProtoReader.StartSubItem(b);
                        // Reads one T_Skill as a fresh object, since null is passed, and adds it
                        // to the list.
                        c.Add(Read((ProtoMsg.T_Skill)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(e, b);
                    } while (b.TryReadFieldHeader(d));
                    break;
                default:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillBack(), b);
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillBack(), b);
        return a;
    }

    /// <summary>
    /// Writes a Data_SkillBehaviorBack, with table_SkillBehavior as repeated field 1.
    /// </summary>
    private static void Write(ProtoMsg.Data_SkillBehaviorBack a, ProtoBuf.ProtoWriter b) {
        System.Collections.Generic.List<ProtoMsg.T_SkillBehavior> c;
        ProtoBuf.SubItemToken d;
        if ((object)(a.GetType()) != (object)(typeof(ProtoMsg.Data_SkillBehaviorBack)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_SkillBehaviorBack), a.GetType());
        c = a.table_SkillBehavior;
        if (c != null) {
            foreach (ProtoMsg.T_SkillBehavior e in c) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                d = ProtoBuf.ProtoWriter.StartSubItem(e, b);
                // Recursion into the T_SkillBehavior writer; its output length becomes this
                // entry's length prefix through the sub-item token.
                Write(e, b);
                ProtoBuf.ProtoWriter.EndSubItem(d, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a Data_SkillBehaviorBack. When a is null, the instance is created on the first field,
    /// or at the end if the message is empty.
    /// </summary>
    private static ProtoMsg.Data_SkillBehaviorBack Read(ProtoMsg.Data_SkillBehaviorBack a, ProtoBuf.ProtoReader b) {
        System.Collections.Generic.List<ProtoMsg.T_SkillBehavior> c;
        int d;
        ProtoBuf.SubItemToken e;
        while ((d = b.ReadFieldHeader()) > 0) {
            switch (d) {
                case 1:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillBehaviorBack(), b);
                    c = a.table_SkillBehavior ?? new System.Collections.Generic.List<ProtoMsg.T_SkillBehavior>();
                    // Because d holds the current field number, TryReadFieldHeader stays in this
                    // loop only while headers keep saying field 1.
                    d = b.FieldNumber;
                    do {
                        e = ProtoBuf.ProtoReader.StartSubItem(b);
                        c.Add(Read((ProtoMsg.T_SkillBehavior)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(e, b);
                    } while (b.TryReadFieldHeader(d));
                    break;
                default:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillBehaviorBack(), b);
                    // Unrecognised fields go to extension data instead of being skipped.
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillBehaviorBack(), b);
        return a;
    }

    /// <summary>
    /// Writes a Data_SkillBehaviorLvUpBack: one field-1 entry per T_SkillBehaviorLvUp, then
    /// extension data.
    /// </summary>
    private static void Write(ProtoMsg.Data_SkillBehaviorLvUpBack a, ProtoBuf.ProtoWriter b) {
        System.Collections.Generic.List<ProtoMsg.T_SkillBehaviorLvUp> c;
        ProtoBuf.SubItemToken d;
        // An exact runtime-type match is required before anything is written.
        if ((object)(a.GetType()) != (object)(typeof(ProtoMsg.Data_SkillBehaviorLvUpBack)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_SkillBehaviorLvUpBack), a.GetType());
        c = a.table_SkillBehaviorLvUp;
        if (c != null) {
            foreach (ProtoMsg.T_SkillBehaviorLvUp e in c) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                d = ProtoBuf.ProtoWriter.StartSubItem(e, b);
                Write(e, b);
                ProtoBuf.ProtoWriter.EndSubItem(d, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a Data_SkillBehaviorLvUpBack. A run such as 1, 1, 3, 1 yields two elements, stores
    /// field 3 as extension data, then reads one more element.
    /// </summary>
    private static ProtoMsg.Data_SkillBehaviorLvUpBack Read(ProtoMsg.Data_SkillBehaviorLvUpBack a, ProtoBuf.ProtoReader b) {
        System.Collections.Generic.List<ProtoMsg.T_SkillBehaviorLvUp> c;
        int d;
        ProtoBuf.SubItemToken e;
        while ((d = b.ReadFieldHeader()) > 0) {
            switch (d) {
                case 1:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillBehaviorLvUpBack(), b);
                    c = a.table_SkillBehaviorLvUp ?? new System.Collections.Generic.List<ProtoMsg.T_SkillBehaviorLvUp>();
                    d = b.FieldNumber;
                    do {
                        e = ProtoBuf.ProtoReader.StartSubItem(b);
                        c.Add(Read((ProtoMsg.T_SkillBehaviorLvUp)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(e, b);
                    } while (b.TryReadFieldHeader(d));
                    break;
                default:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillBehaviorLvUpBack(), b);
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillBehaviorLvUpBack(), b);
        return a;
    }

    /// <summary>
    /// Writes a Data_SkillBehaviorParaBack, with table_SkillBehaviorPara as repeated field 1.
    /// </summary>
    private static void Write(ProtoMsg.Data_SkillBehaviorParaBack a, ProtoBuf.ProtoWriter b) {
        System.Collections.Generic.List<ProtoMsg.T_SkillBehaviorPara> c;
        ProtoBuf.SubItemToken d;
        if ((object)(a.GetType()) != (object)(typeof(ProtoMsg.Data_SkillBehaviorParaBack)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_SkillBehaviorParaBack), a.GetType());
        c = a.table_SkillBehaviorPara;
        if (c != null) {
            foreach (ProtoMsg.T_SkillBehaviorPara e in c) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                d = ProtoBuf.ProtoWriter.StartSubItem(e, b);
                Write(e, b);
                ProtoBuf.ProtoWriter.EndSubItem(d, b);
            }
        }
        // Extension data is appended after the known field, matching the other writers in this
        // class.
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a Data_SkillBehaviorParaBack and returns a non-null instance.
    /// </summary>
    private static ProtoMsg.Data_SkillBehaviorParaBack Read(ProtoMsg.Data_SkillBehaviorParaBack a, ProtoBuf.ProtoReader b) {
        System.Collections.Generic.List<ProtoMsg.T_SkillBehaviorPara> c;
        int d;
        ProtoBuf.SubItemToken e;
        while ((d = b.ReadFieldHeader()) > 0) {
            switch (d) {
                case 1:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillBehaviorParaBack(), b);
                    c = a.table_SkillBehaviorPara ?? new System.Collections.Generic.List<ProtoMsg.T_SkillBehaviorPara>();
                    d = b.FieldNumber;
                    do {
                        e = ProtoBuf.ProtoReader.StartSubItem(b);
                        // Each nested read stays inside the element's sub-item bounds.
                        c.Add(Read((ProtoMsg.T_SkillBehaviorPara)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(e, b);
                    } while (b.TryReadFieldHeader(d));
                    break;
                default:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillBehaviorParaBack(), b);
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillBehaviorParaBack(), b);
        return a;
    }

    /// <summary>
    /// Writes a Data_SkillCommondBack, with table_SkillCommond as repeated field 1.
    /// </summary>
    private static void Write(ProtoMsg.Data_SkillCommondBack a, ProtoBuf.ProtoWriter b) {
        System.Collections.Generic.List<ProtoMsg.T_SkillCommond> c;
        ProtoBuf.SubItemToken d;
        if ((object)(a.GetType()) != (object)(typeof(ProtoMsg.Data_SkillCommondBack)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_SkillCommondBack), a.GetType());
        c = a.table_SkillCommond;
        if (c != null) {
            foreach (ProtoMsg.T_SkillCommond e in c) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                d = ProtoBuf.ProtoWriter.StartSubItem(e, b);
                // The nested T_SkillCommond write runs between StartSubItem and EndSubItem so its
                // length can be written as the prefix.
                Write(e, b);
                ProtoBuf.ProtoWriter.EndSubItem(d, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }

    /// <summary>
    /// Reads a Data_SkillCommondBack, merging into a when one is supplied.
    /// </summary>
    private static ProtoMsg.Data_SkillCommondBack Read(ProtoMsg.Data_SkillCommondBack a, ProtoBuf.ProtoReader b) {
        System.Collections.Generic.List<ProtoMsg.T_SkillCommond> c;
        int d;
        ProtoBuf.SubItemToken e;
        while ((d = b.ReadFieldHeader()) > 0) {
            switch (d) {
                case 1:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillCommondBack(), b);
                    c = a.table_SkillCommond ?? new System.Collections.Generic.List<ProtoMsg.T_SkillCommond>();
                    d = b.FieldNumber;
                    do {
                        e = ProtoBuf.ProtoReader.StartSubItem(b);
                        c.Add(Read((ProtoMsg.T_SkillCommond)null, b));
                        ProtoBuf.ProtoReader.EndSubItem(e, b);
                    } while (b.TryReadFieldHeader(d));
                    break;
                default:
                    if (a == null)
                        ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillCommondBack(), b);
                    // Unknown fields are kept for the next Write of this instance.
                    b.AppendExtensionData(a);
                    break;
            }
        }
        if (a == null)
            ProtoBuf.ProtoReader.NoteObject(a = new ProtoMsg.Data_SkillCommondBack(), b);
        return a;
    }

    /// <summary>
    /// Writes a Data_SkillDampBack: each T_SkillDamp in table_SkillDamp becomes one
    /// length-delimited field-1 entry, followed by any stored unknown fields.
    /// </summary>
    private static void Write(ProtoMsg.Data_SkillDampBack a, ProtoBuf.ProtoWriter b) {
        System.Collections.Generic.List<ProtoMsg.T_SkillDamp> c;
        ProtoBuf.SubItemToken d;
        // A derived instance throws here rather than being written as its base type.
        if ((object)(a.GetType()) != (object)(typeof(ProtoMsg.Data_SkillDampBack)))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(ProtoMsg.Data_SkillDampBack), a.GetType());
        c = a.table_SkillDamp;
        // A null table emits no field-1 entries.
        if (c != null) {
            foreach (ProtoMsg.T_SkillDamp e in c) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                d = ProtoBuf.ProtoWriter.StartSubItem(e, b);
                // Each element is written by the T_SkillDamp overload inside its own length scope.
                Write(e, b);
                ProtoBuf.ProtoWriter.EndSubItem(d, b);
            }
        }
        // Writes last any unknown fields kept from reading this message.
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
}
