/*
 * Encodes and decodes three record types, T_Skill, T_SkillAction and T_SkillBehavior, to and from
 * the protobuf wire format using protobuf-net's ProtoWriter and ProtoReader, as part of the
 * ProtoMsgSerializer type model. Each type has a Write and Read pair. Write emits every non-null,
 * non-empty string member as a length-delimited field in ascending field-number order, then
 * appends any unknown fields kept from earlier reads. Read loops over field headers, assigning
 * each known number to its member and storing anything else as extension data. Read creates and
 * registers the target object when the caller passes none, so it always returns an instance. Every
 * member is a string, and the only repeated one is T_SkillAction's m_Para.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

#pragma warning disable CS1591, CS0612, CS3021, IDE1006

    public sealed partial class ProtoMsgSerializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Writes a T_SkillAction's sibling type T_Skill as up to 23 optional string fields
        /// numbered 1 to 23, followed by any extension data captured when it was read. Only the
        /// fields of the message body are written here, with no length prefix or enclosing tag for
        /// the message itself. The instance must not be null, because the first statement calls
        /// GetType on it and a null reference would throw a NullReferenceException before anything
        /// is written.
        /// </summary>
        private static void Write(global::ProtoMsg.T_Skill instance, global::ProtoBuf.ProtoWriter dest)
        {
            // The type must match exactly. An object of a class derived from T_Skill could carry
            // members this method knows nothing about, so ThrowUnexpectedSubtype raises an
            // exception rather than quietly writing only the base members.
            if (instance.GetType() != typeof(global::ProtoMsg.T_Skill)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_Skill), instance.GetType());
            // A field is written only when it holds a non-empty string, and the (object) cast
            // makes the null test a plain reference comparison. Null and "" both produce no bytes,
            // so a reader cannot tell them apart. After a round trip, such a member keeps whatever
            // value the target object already had.
            if ((object)instance.m_ID != null && instance.m_ID != "")
            {
                // Field 1 with wire type String gets the tag byte (1 << 3) | 2 = 0x0A, followed by
                // the UTF-8 byte length as a varint and then the bytes. For example, m_ID = "42"
                // is written as 0A 02 34 32.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_ID, dest);
            }
            // Each member repeats the same omit-if-empty test with its own field number. The
            // numbers must match the case labels in Read below, or decoded values land in the
            // wrong member.
            if ((object)instance.m_AIData != null && instance.m_AIData != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_AIData, dest);
            }
            if ((object)instance.m_CDTime != null && instance.m_CDTime != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_CDTime, dest);
            }
            if ((object)instance.m_CommandID != null && instance.m_CommandID != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_CommandID, dest);
            }
            if ((object)instance.m_Condition != null && instance.m_Condition != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_Condition, dest);
            }
            if ((object)instance.m_Cost != null && instance.m_Cost != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_Cost, dest);
            }
            if ((object)instance.m_Desc != null && instance.m_Desc != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_Desc, dest);
            }
            if ((object)instance.m_Icon != null && instance.m_Icon != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_Icon, dest);
            }
            // Only "" counts as absent, so strings such as "0" or "false" are written like any
            // other non-empty value.
            if ((object)instance.m_IsPassiveSkill != null && instance.m_IsPassiveSkill != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_IsPassiveSkill, dest);
            }
            if ((object)instance.m_IsRigidBody != null && instance.m_IsRigidBody != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_IsRigidBody, dest);
            }
            // Fields are tested and written in ascending number order. Decoders accept any order,
            // but a fixed order means equal objects always produce identical bytes.
            if ((object)instance.m_NextSkill != null && instance.m_NextSkill != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_NextSkill, dest);
            }
            if ((object)instance.m_Option != null && instance.m_Option != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_Option, dest);
            }
            if ((object)instance.m_OptionData != null && instance.m_OptionData != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_OptionData, dest);
            }
            if ((object)instance.m_PreviousSkill != null && instance.m_PreviousSkill != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_PreviousSkill, dest);
            }
            if ((object)instance.m_ShowAnimClip != null && instance.m_ShowAnimClip != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_ShowAnimClip, dest);
            }
            // From field 16 onward the tag no longer fits in one byte. The tag (16 << 3) | 2 = 130
            // becomes the two-byte varint 82 01, so each of fields 16 to 23 costs one byte more
            // than fields 1 to 15.
            if ((object)instance.m_ShowCamera != null && instance.m_ShowCamera != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_ShowCamera, dest);
            }
            if ((object)instance.m_SkillMark != null && instance.m_SkillMark != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_SkillMark, dest);
            }
            if ((object)instance.m_SkillName != null && instance.m_SkillName != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_SkillName, dest);
            }
            if ((object)instance.m_SkillOverBehavior != null && instance.m_SkillOverBehavior != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_SkillOverBehavior, dest);
            }
            if ((object)instance.m_SkillRank != null && instance.m_SkillRank != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_SkillRank, dest);
            }
            if ((object)instance.m_SkillStartBehavior != null && instance.m_SkillStartBehavior != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_SkillStartBehavior, dest);
            }
            if ((object)instance.m_SkillType != null && instance.m_SkillType != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_SkillType, dest);
            }
            // Field 23 is the last. Its tag (23 << 3) | 2 = 186 is encoded as BA 01. A new member
            // would need a new number both here and in Read, because reusing a number would make
            // older data decode into the wrong member.
            if ((object)instance.m_IsCanAtcDownActor != null && instance.m_IsCanAtcDownActor != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_IsCanAtcDownActor, dest);
            }
            // Fields with unknown numbers, stored on the instance by an earlier Read, are emitted
            // again after all known fields. Decoding and re-encoding therefore keeps data this
            // code does not map. Their position relative to the known fields may shift, which
            // protobuf decoders tolerate since field order carries no meaning.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        } private static global::ProtoMsg.T_Skill Read(global::ProtoMsg.T_Skill instance, ProtoBuf.ProtoReader source)
        {
            // Read merges wire data into instance, which may be null. When it is null, a new
            // T_Skill is created as soon as the first field arrives, or after the loop if the
            // message has no fields. If the caller passes an existing object, members absent from
            // the stream keep their current values.
            int fieldNumber;
            // ReadFieldHeader returns the next field number, or zero when the current message or
            // stream has no more fields, which ends the loop. If a singular field appears twice,
            // it is assigned twice and the last occurrence wins.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                // The val local is shared by every case and holds only the string just read for
                // the current field.
                string val;
                switch (fieldNumber)
                {
                    case 1:
                        // The object is created on demand, and NoteObject is called before any
                        // member is set. This registers the object with the reader so that
                        // protobuf-net's reference tracking can resolve later references to it in
                        // the same stream. The guard repeats in every case because any field may
                        // be the first one seen.
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        // ReadString has already consumed the length prefix and bytes of this
                        // field. A null result leaves the member as it was instead of clearing it.
                        if ((object)val != null) instance.m_ID = val;
                        break;
                    case 2:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_AIData = val;
                        break;
                    case 3:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_CDTime = val;
                        break;
                    case 4:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_CommandID = val;
                        break;
                    case 5:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_Condition = val;
                        break;
                    case 6:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_Cost = val;
                        break;
                    case 7:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_Desc = val;
                        break;
                    case 8:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_Icon = val;
                        break;
                    case 9:
                        // Values are stored exactly as read, with no parsing or validation, so any
                        // conversion of this text happens outside this method.
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_IsPassiveSkill = val;
                        break;
                    case 10:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_IsRigidBody = val;
                        break;
                    case 11:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_NextSkill = val;
                        break;
                    case 12:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_Option = val;
                        break;
                    case 13:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_OptionData = val;
                        break;
                    case 14:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_PreviousSkill = val;
                        break;
                    case 15:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_ShowAnimClip = val;
                        break;
                    case 16:
                        // Fields 16 to 23 arrive with two-byte tags, but ReadFieldHeader has
                        // already decoded them to plain numbers, so the switch needs no special
                        // handling.
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_ShowCamera = val;
                        break;
                    case 17:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_SkillMark = val;
                        break;
                    case 18:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_SkillName = val;
                        break;
                    case 19:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_SkillOverBehavior = val;
                        break;
                    case 20:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_SkillRank = val;
                        break;
                    case 21:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_SkillStartBehavior = val;
                        break;
                    case 22:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_SkillType = val;
                        break;
                    // Field 23 is the highest number this type maps. Any larger number falls
                    // through to the default branch.
                    case 23:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_IsCanAtcDownActor = val;
                        break;
                    // A field number that no case maps is not discarded. AppendExtensionData
                    // copies its raw bytes onto the instance, which lets Write emit the field
                    // again later.
                    default:
                        if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // Reached with a null instance only when the message contained no fields. An empty
            // message therefore still yields a new, registered T_Skill rather than null.
            if (instance == null) { global::ProtoMsg.T_Skill __newInstance = new global::ProtoMsg.T_Skill(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
            return instance;
        }
        /// <summary>
        /// Writes a T_SkillAction as ten optional string fields numbered 1 to 10, then the repeated
        /// string field 11 taken from m_Para, then any extension data. As with T_Skill, instance
        /// must be non-null and of exactly this type.
        /// </summary>
        private static void Write(global::ProtoMsg.T_SkillAction instance, global::ProtoBuf.ProtoWriter dest)
        {
            // A subclass instance is rejected for the same reason as in the T_Skill writer: its
            // extra members would be dropped silently.
            if (instance.GetType() != typeof(global::ProtoMsg.T_SkillAction)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_SkillAction), instance.GetType());
            // The scalar fields 1 to 10 follow the same rule as T_Skill, where null and "" are
            // both left out of the output.
            if ((object)instance.m_ID != null && instance.m_ID != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_ID, dest);
            }
            if ((object)instance.m_Count != null && instance.m_Count != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_Count, dest);
            }
            if ((object)instance.m_Damp != null && instance.m_Damp != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_Damp, dest);
            }
            if ((object)instance.m_MotionCurveType != null && instance.m_MotionCurveType != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_MotionCurveType, dest);
            }
            if ((object)instance.m_MoveSpeed != null && instance.m_MoveSpeed != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_MoveSpeed, dest);
            }
            if ((object)instance.m_MoveType != null && instance.m_MoveType != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_MoveType, dest);
            }
            if ((object)instance.m_Name != null && instance.m_Name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_Name, dest);
            }
            if ((object)instance.m_Physical != null && instance.m_Physical != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_Physical, dest);
            }
            if ((object)instance.m_Rate != null && instance.m_Rate != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_Rate, dest);
            }
            // Field 10 is the last scalar field. Its tag is (10 << 3) | 2 = 0x52, still a single
            // byte.
            if ((object)instance.m_TargetLock != null && instance.m_TargetLock != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_TargetLock, dest);
            }
            // Each element of m_Para is written with its own field-11 header, since
            // length-delimited strings cannot be packed. The tag is (11 << 3) | 2 = 0x5A, so the
            // list ["a","b"] becomes 5A 01 61 5A 01 62. A null or empty list writes nothing, and
            // the two cannot be told apart after reading. Unlike the scalar members, an empty
            // string inside the list is still written, with length 0, so the element count is
            // preserved.
            if (instance.m_Para != null) foreach (string val in instance.m_Para)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(val, dest);
                }
            // Unknown fields captured on an earlier Read are emitted after field 11.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        } private static global::ProtoMsg.T_SkillAction Read(global::ProtoMsg.T_SkillAction instance, ProtoBuf.ProtoReader source)
        {
            // Follows the same merge-into-instance pattern as the T_Skill reader. The one
            // difference is field 11, whose values are collected into a list instead of replacing
            // a single member.
            int fieldNumber;
            // The loop ends when ReadFieldHeader returns zero. Field-11 headers may also be
            // consumed inside case 11 itself, so not every header passes through this call.
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                string val;
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null) { global::ProtoMsg.T_SkillAction __newInstance = new global::ProtoMsg.T_SkillAction(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_ID = val;
                        break;
                    case 2:
                        if (instance == null) { global::ProtoMsg.T_SkillAction __newInstance = new global::ProtoMsg.T_SkillAction(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_Count = val;
                        break;
                    case 3:
                        if (instance == null) { global::ProtoMsg.T_SkillAction __newInstance = new global::ProtoMsg.T_SkillAction(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_Damp = val;
                        break;
                    case 4:
                        if (instance == null) { global::ProtoMsg.T_SkillAction __newInstance = new global::ProtoMsg.T_SkillAction(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_MotionCurveType = val;
                        break;
                    case 5:
                        if (instance == null) { global::ProtoMsg.T_SkillAction __newInstance = new global::ProtoMsg.T_SkillAction(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_MoveSpeed = val;
                        break;
                    case 6:
                        if (instance == null) { global::ProtoMsg.T_SkillAction __newInstance = new global::ProtoMsg.T_SkillAction(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_MoveType = val;
                        break;
                    case 7:
                        if (instance == null) { global::ProtoMsg.T_SkillAction __newInstance = new global::ProtoMsg.T_SkillAction(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_Name = val;
                        break;
                    case 8:
                        if (instance == null) { global::ProtoMsg.T_SkillAction __newInstance = new global::ProtoMsg.T_SkillAction(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_Physical = val;
                        break;
                    case 9:
                        if (instance == null) { global::ProtoMsg.T_SkillAction __newInstance = new global::ProtoMsg.T_SkillAction(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_Rate = val;
                        break;
                    case 10:
                        if (instance == null) { global::ProtoMsg.T_SkillAction __newInstance = new global::ProtoMsg.T_SkillAction(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_TargetLock = val;
                        break;

                    // Repeated field 11 may arrive as a run of consecutive entries.
                    // ReadFieldHeader has already consumed the first header, so the loop reads one
                    // value, then continues only while the next header carries the same number. If
                    // other fields separate occurrences of field 11, a later pass of the outer
                    // loop enters this case again.
                    case 11:
                        if (instance == null) { global::ProtoMsg.T_SkillAction __newInstance = new global::ProtoMsg.T_SkillAction(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        System.Collections.Generic.List<string> paraList = instance.m_Para;
                        if (paraList == null) paraList = new System.Collections.Generic.List<string>();
                        // source.FieldNumber is the number of the header just read, which is 11
                        // here. It is captured so TryReadFieldHeader can compare each following
                        // header against it.
                        int readerFieldNumber = source.FieldNumber;
                        do
                        {
                            // Values are added in wire order, so the first field-11 entry on the
                            // wire becomes element 0 of the list.
                            paraList.Add(source.ReadString());
                        } while (source.TryReadFieldHeader(readerFieldNumber));
                        break;
                    // As in the T_Skill reader, unmapped field numbers are kept on the instance as
                    // extension data for Write to emit again.
                    default:
                        if (instance == null) { global::ProtoMsg.T_SkillAction __newInstance = new global::ProtoMsg.T_SkillAction(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // An empty T_SkillAction message still produces a new, registered object, so callers
            // never receive null from this method.
            if (instance == null) { global::ProtoMsg.T_SkillAction __newInstance = new global::ProtoMsg.T_SkillAction(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
            return instance;
        }
        /// <summary>
        /// Writes a T_SkillBehavior as nine optional string fields numbered 1 to 9, then any
        /// extension data. The same exact-type check, omit-if-empty rule and ascending field order
        /// apply as in the other two writers.
        /// </summary>
        private static void Write(global::ProtoMsg.T_SkillBehavior instance, global::ProtoBuf.ProtoWriter dest)
        {
            // The same exact-type rule applies: an instance of any class derived from
            // T_SkillBehavior causes ThrowUnexpectedSubtype to raise instead of writing partial
            // data.
            if (instance.GetType() != typeof(global::ProtoMsg.T_SkillBehavior)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.T_SkillBehavior), instance.GetType());
            // Field 1 again uses tag byte 0x0A. Field numbers are scoped to each message type, so
            // they do not clash with the T_Skill or T_SkillAction numbers.
            if ((object)instance.m_ID != null && instance.m_ID != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_ID, dest);
            }
            if ((object)instance.m_Expansion != null && instance.m_Expansion != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_Expansion, dest);
            }
            if ((object)instance.m_Shape != null && instance.m_Shape != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_Shape, dest);
            }
            if ((object)instance.m_ShapeAnimationEffect != null && instance.m_ShapeAnimationEffect != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_ShapeAnimationEffect, dest);
            }
            if ((object)instance.m_SourceAnimationEffect != null && instance.m_SourceAnimationEffect != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_SourceAnimationEffect, dest);
            }
            if ((object)instance.m_Target != null && instance.m_Target != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_Target, dest);
            }
            if ((object)instance.m_TargetAnimationEffect != null && instance.m_TargetAnimationEffect != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_TargetAnimationEffect, dest);
            }
            if ((object)instance.m_TargetLimited != null && instance.m_TargetLimited != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_TargetLimited, dest);
            }
            // Field 9 is the last member. Its tag (9 << 3) | 2 = 0x4A fits in one byte, as do the
            // tags of all nine fields.
            if ((object)instance.m_TargetSelectLogic != null && instance.m_TargetSelectLogic != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(instance.m_TargetSelectLogic, dest);
            }
            // Extension data from an earlier Read is written last, so unmapped fields survive a
            // decode and re-encode.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        } private static global::ProtoMsg.T_SkillBehavior Read(global::ProtoMsg.T_SkillBehavior instance, ProtoBuf.ProtoReader source)
        {
            // Decodes into instance, creating a new T_SkillBehavior on the first field, or at the
            // end when the message is empty. Members absent from the stream keep their existing
            // values, and repeated singular fields keep the last value read.
            int fieldNumber;
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                string val;
                switch (fieldNumber)
                {
                    case 1:
                        // Creating the object and calling NoteObject before assigning members
                        // keeps reference tracking consistent, just as in the other two readers.
                        if (instance == null) { global::ProtoMsg.T_SkillBehavior __newInstance = new global::ProtoMsg.T_SkillBehavior(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        // A null result from ReadString leaves m_ID unchanged. The same holds for
                        // every scalar case below.
                        if ((object)val != null) instance.m_ID = val;
                        break;
                    case 2:
                        if (instance == null) { global::ProtoMsg.T_SkillBehavior __newInstance = new global::ProtoMsg.T_SkillBehavior(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_Expansion = val;
                        break;
                    case 3:
                        if (instance == null) { global::ProtoMsg.T_SkillBehavior __newInstance = new global::ProtoMsg.T_SkillBehavior(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_Shape = val;
                        break;
                    case 4:
                        if (instance == null) { global::ProtoMsg.T_SkillBehavior __newInstance = new global::ProtoMsg.T_SkillBehavior(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_ShapeAnimationEffect = val;
                        break;
                    case 5:
                        if (instance == null) { global::ProtoMsg.T_SkillBehavior __newInstance = new global::ProtoMsg.T_SkillBehavior(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_SourceAnimationEffect = val;
                        break;
                    case 6:
                        if (instance == null) { global::ProtoMsg.T_SkillBehavior __newInstance = new global::ProtoMsg.T_SkillBehavior(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_Target = val;
                        break;
                    case 7:
                        if (instance == null) { global::ProtoMsg.T_SkillBehavior __newInstance = new global::ProtoMsg.T_SkillBehavior(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_TargetAnimationEffect = val;
                        break;
                    case 8:
                        if (instance == null) { global::ProtoMsg.T_SkillBehavior __newInstance = new global::ProtoMsg.T_SkillBehavior(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_TargetLimited = val;
                        break;
                    // Field 9 is the highest number mapped for this type. Anything above it goes
                    // to the default branch.
                    case 9:
                        if (instance == null) { global::ProtoMsg.T_SkillBehavior __newInstance = new global::ProtoMsg.T_SkillBehavior(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        val = source.ReadString();
                        if ((object)val != null) instance.m_TargetSelectLogic = val;
                        break;
                    // Unmapped field numbers are stored as extension data on the instance rather
                    // than skipped, so Write can reproduce them.
                    default:
                        if (instance == null) { global::ProtoMsg.T_SkillBehavior __newInstance = new global::ProtoMsg.T_SkillBehavior(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
                        source.AppendExtensionData(instance);
                        break;
                }
            }
            // Only an empty message reaches this line with a null instance. A fresh, registered
            // T_SkillBehavior is returned in that case.
            if (instance == null) { global::ProtoMsg.T_SkillBehavior __newInstance = new global::ProtoMsg.T_SkillBehavior(); ProtoBuf.ProtoReader.NoteObject(__newInstance, source); instance = __newInstance; }
            return instance;
        }
    }
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
