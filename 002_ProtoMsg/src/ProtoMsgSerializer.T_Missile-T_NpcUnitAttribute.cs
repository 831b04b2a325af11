/*
 * Reads T_Missile and reads and writes T_music, T_NpcSkillItemTemplate, T_NpcTeam and
 * T_NpcUnitAttribute in protocol buffer format, as part of a protobuf-net TypeModel. Each Write
 * emits fields in ascending field-number order, skips null or empty strings, writes int lists
 * unpacked with one header per element, then appends any stored extension data. Each Read loops
 * over field headers until ReadFieldHeader returns zero, creates the instance lazily on the first
 * field, fills members by field number and keeps unknown fields as extension data. The field
 * numbers in each Write must stay equal to the case labels in its Read, or values land in the
 * wrong member on a round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using ProtoMsg;

public sealed partial class ProtoMsgSerializer : TypeModel
{
    /// <summary>
    /// Fills obj, or a new T_Missile when obj is null, from the current message: fields 1 to 5 and
    /// 7 to 10 are strings and field 6 collects floats. Passing a non-null obj merges the incoming
    /// fields into it.
    /// </summary>
    private static T_Missile Read(T_Missile obj, ProtoReader source)
    {
        // key holds the field number of the current header; the wire type of that header stays
        // available as source.WireType for the list cases.
        int key;
        try
        {
            // ReadFieldHeader returns 0 at the end of the current message or sub-message, which
            // ends the loop; field number 0 never occurs in valid input.
            while ((key = source.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                        // The instance is created only when the first field arrives and is
                        // registered with NoteObject so the reader's object tracking knows it
                        // before its members are filled; every case repeats this because any field
                        // may come first.
                        if (obj == null) ProtoReader.NoteObject(obj = new T_Missile(),source);
                        // If field 1 appears twice, the second string overwrites the first, so the
                        // last value read wins, as protobuf requires for scalar fields.
                        obj.m_ID  =  source.ReadString();
                        break;

                    case 2:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_Missile(),source);
                        obj.m_AnimationEffect  =  source.ReadString();
                        break;

                    case 3:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_Missile(),source);
                        obj.m_DirectionMode  =  source.ReadString();
                        break;

                    case 4:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_Missile(),source);
                        obj.m_IsReboundShot  =  source.ReadString();
                        break;

                    case 5:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_Missile(),source);
                        obj.m_MovePath  =  source.ReadString();
                        break;

                    case 6:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_Missile(),source);
                        // Field 6 appends to the existing list, so reading into an obj whose
                        // m_Param already holds floats adds to them rather than replacing them.
                        List<float> tmp6 = obj.m_Param;
                        if(tmp6 == null) tmp6 = new List<float>();
                        {if(source.WireType != WireType.String)
					    {
						    // Unpacked form: each float carries its own header, and the loop keeps
						    // reading while the next header has the same field number, so three
						    // consecutive field-6 entries become three items in one pass; a
						    // different header is left for the outer loop.
						    int fieldNumber6 = source.FieldNumber;												
						    do{ tmp6.Add(source.ReadSingle()); } while(source.TryReadFieldHeader(fieldNumber6));
					    }
						else
						{	SubItemToken tmpToken6Net1 = ProtoReader.StartSubItem(source);						
                              while(ProtoReader.HasSubValue(WireType.Fixed32, source))	tmp6.Add(source.ReadSingle());						     
						    // In the packed branch HasSubValue reads 4-byte Fixed32 values until
						    // the block length is used up, so a 12-byte block yields three floats;
						    // EndSubItem must pair with StartSubItem to return the reader to the
						    // outer message.
						    ProtoReader.EndSubItem(tmpToken6Net1, source);
					    } 
                        }
                        break;

                    case 7:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_Missile(),source);
                        obj.m_Penetrate  =  source.ReadString();
                        break;

                    case 8:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_Missile(),source);
                        obj.m_Radius  =  source.ReadString();
                        break;

                    case 9:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_Missile(),source);
                        obj.m_ReboundBehavior  =  source.ReadString();
                        break;

                    case 10:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_Missile(),source);
                        obj.m_ReboundCount  =  source.ReadString();
                        break;

                    default:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_Missile(),source);
                        // Unknown field numbers are stored in obj's extension data rather than
                        // dropped, so a later Write that calls ProtoWriter.AppendExtensionData can
                        // emit them again.
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            // With an empty message and a null obj no case ran, so this still returns a fresh
            // T_Missile instead of null; a caller passing a non-null obj gets that same instance
            // back.
            if (obj == null) ProtoReader.NoteObject(obj = new T_Missile(), source);
            return obj;
        }
        catch
        {
            // The catch rethrows unchanged, so a ProtoException or stream error from the reader
            // reaches the caller with its original stack trace.
            throw;
        }
    }
    /// <summary>
    /// Writes the eight string members of T_music as fields 1 to 8; obj must be non-null, because
    /// GetType is called on it before anything is written.
    /// </summary>
    private static  void Write(T_music obj, ProtoWriter dest)
    {
        // Only the exact type is accepted: a subclass could carry members this writer does not
        // emit, so ThrowUnexpectedSubtype raises an error instead of writing partial data.
        if (obj.GetType() != typeof(T_music))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(T_music), obj.GetType());
        }
        // string
        {
            string tmp1 = obj._ID;
            // Null and empty strings are both omitted, so after a round trip an empty _ID comes
            // back as whatever a new T_music holds, not necessarily as an empty string.
            if (tmp1 != null && tmp1 != "")
            {
                    // WireType.String marks a length-delimited field, and WriteString writes the
                    // UTF-8 byte length before the bytes; the header must precede the value.
                    ProtoWriter.WriteFieldHeader( 1,WireType.String,dest);
                    ProtoWriter.WriteString(tmp1, dest);
            }
        }
        // string
        {
            string tmp2 = obj._characterName;
            if (tmp2 != null && tmp2 != "")
            {
                    ProtoWriter.WriteFieldHeader( 2,WireType.String,dest);
                    ProtoWriter.WriteString(tmp2, dest);
            }
        }
        // string
        {
            string tmp3 = obj._Ishit;
            if (tmp3 != null && tmp3 != "")
            {
                    ProtoWriter.WriteFieldHeader( 3,WireType.String,dest);
                    ProtoWriter.WriteString(tmp3, dest);
            }
        }
        // string
        {
            string tmp4 = obj._Name;
            if (tmp4 != null && tmp4 != "")
            {
                    ProtoWriter.WriteFieldHeader( 4,WireType.String,dest);
                    ProtoWriter.WriteString(tmp4, dest);
            }
        }
        // string
        {
            string tmp5 = obj._animName;
            if (tmp5 != null && tmp5 != "")
            {
                    ProtoWriter.WriteFieldHeader( 5,WireType.String,dest);
                    ProtoWriter.WriteString(tmp5, dest);
            }
        }
        // string
        {
            string tmp6 = obj._playdot;
            if (tmp6 != null && tmp6 != "")
            {
                    ProtoWriter.WriteFieldHeader( 6,WireType.String,dest);
                    ProtoWriter.WriteString(tmp6, dest);
            }
        }
        // string
        {
            string tmp7 = obj._IsLoop;
            if (tmp7 != null && tmp7 != "")
            {
                    ProtoWriter.WriteFieldHeader( 7,WireType.String,dest);
                    ProtoWriter.WriteString(tmp7, dest);
            }
        }
        // string
        {
            string tmp8 = obj._Volume;
            if (tmp8 != null && tmp8 != "")
            {
                    ProtoWriter.WriteFieldHeader( 8,WireType.String,dest);
                    ProtoWriter.WriteString(tmp8, dest);
            }
        }
		// Fields that Read kept in its default branch are written after all known fields, so
		// unknown data read earlier is carried through unchanged.
		ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Mirrors the T_music Write: case labels 1 to 8 must match the field numbers it writes, and
    /// every member is a plain string.
    /// </summary>
    private static T_music Read(T_music obj, ProtoReader source)
    {
        int key;
        try
        {
            while ((key = source.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_music(),source);
                        obj._ID  =  source.ReadString();
                        break;

                    case 2:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_music(),source);
                        obj._characterName  =  source.ReadString();
                        break;

                    case 3:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_music(),source);
                        obj._Ishit  =  source.ReadString();
                        break;

                    case 4:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_music(),source);
                        obj._Name  =  source.ReadString();
                        break;

                    case 5:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_music(),source);
                        obj._animName  =  source.ReadString();
                        break;

                    case 6:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_music(),source);
                        obj._playdot  =  source.ReadString();
                        break;

                    case 7:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_music(),source);
                        obj._IsLoop  =  source.ReadString();
                        break;

                    case 8:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_music(),source);
                        obj._Volume  =  source.ReadString();
                        break;

                    default:
                        // Any field number other than 1 to 8 lands here and is kept as extension
                        // data instead of failing the read.
                        if (obj == null) ProtoReader.NoteObject(obj = new T_music(),source);
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null) ProtoReader.NoteObject(obj = new T_music(), source);
            return obj;
        }
        catch
        {
            throw;
        }
    }
    /// <summary>
    /// Writes two strings, an int list and a third string; m_LevelCap goes out as field 4 although
    /// its local is named tmp5, and Read expects it under case 4.
    /// </summary>
    private static  void Write(T_NpcSkillItemTemplate obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(T_NpcSkillItemTemplate))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(T_NpcSkillItemTemplate), obj.GetType());
        }
        // string
        {
            string tmp1 = obj.m_ID;
            if (tmp1 != null && tmp1 != "")
            {
                    ProtoWriter.WriteFieldHeader( 1,WireType.String,dest);
                    ProtoWriter.WriteString(tmp1, dest);
            }
        }
        // string
        {
            string tmp2 = obj.m_ItemCountClient;
            if (tmp2 != null && tmp2 != "")
            {
                    ProtoWriter.WriteFieldHeader( 2,WireType.String,dest);
                    ProtoWriter.WriteString(tmp2, dest);
            }
        }
        // repeated , int32
        {
            // A null list writes nothing and an empty list also writes nothing, so Read cannot
            // tell the two apart.
            List<int> tmp3 = obj.m_Item;
            if (tmp3 != null)            {
                foreach (int item in tmp3)
                {
                    // Each element gets its own field-3 header with Variant wire type, the
                    // unpacked form that Read's non-String branch consumes; a negative int such as
                    // -1 is sign-extended to 64 bits and takes ten bytes as a varint.
                    ProtoWriter.WriteFieldHeader( 3, WireType.Variant , dest);            ProtoWriter.WriteInt32(item, dest);                }
            }
        }
        // string
        {
            string tmp5 = obj.m_LevelCap;
            if (tmp5 != null && tmp5 != "")
            {
                    ProtoWriter.WriteFieldHeader( 4,WireType.String,dest);
                    ProtoWriter.WriteString(tmp5, dest);
            }
        }
		ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads T_NpcSkillItemTemplate: fields 1, 2 and 4 are strings and field 3 accepts ints in
    /// either packed or unpacked form.
    /// </summary>
    private static T_NpcSkillItemTemplate Read(T_NpcSkillItemTemplate obj, ProtoReader source)
    {
        int key;
        try
        {
            while ((key = source.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcSkillItemTemplate(),source);
                        obj.m_ID  =  source.ReadString();
                        break;

                    case 2:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcSkillItemTemplate(),source);
                        obj.m_ItemCountClient  =  source.ReadString();
                        break;

                    case 3:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcSkillItemTemplate(),source);
                        // Items are appended to obj.m_Item when it already exists, so merging into
                        // a filled obj extends the list rather than resetting it.
                        List<int> tmp3 = obj.m_Item;
                        if(tmp3 == null) tmp3 = new List<int>();
						{
                        // WireType.String signals a packed block of varints; any other wire type
                        // is one element with its own header, so data from either encoder style
                        // decodes.
                        if(source.WireType != WireType.String) { 
							int fieldNumber3 = source.FieldNumber;												
						    do{
                            // The do-while reads the value whose header the outer ReadFieldHeader
                            // already consumed before it checks for further field-3 headers.
                            tmp3.Add(source.ReadInt32());                        }
                            while(source.TryReadFieldHeader(fieldNumber3));
                        }
                        else{ SubItemToken tmpToken3Net2 = ProtoReader.StartSubItem(source);
						
                            // Packed varints vary in length, so HasSubValue checks the remaining
                            // block length rather than counting items: the bytes 01 96 01 decode
                            // to 1 and then 150.
                            while(ProtoReader.HasSubValue(WireType.Variant, source))
						
                        {tmp3.Add(source.ReadInt32());                        }
                                // EndSubItem checks that the packed block was consumed exactly and
                                // returns the reader to the enclosing message.
                                ProtoReader.EndSubItem(tmpToken3Net2, source);
                            } 
                        }
                        break;

                    case 4:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcSkillItemTemplate(),source);
                        obj.m_LevelCap  =  source.ReadString();
                        break;

                    default:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcSkillItemTemplate(),source);
                        // Unknown fields in a T_NpcSkillItemTemplate are preserved the same way as
                        // in the other types, for the Write above to append again.
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null) ProtoReader.NoteObject(obj = new T_NpcSkillItemTemplate(), source);
            return obj;
        }
        catch
        {
            throw;
        }
    }
    /// <summary>
    /// Writes m_ID and then three int lists as fields 2, 3 and 4, each unpacked; the lists stay
    /// separate on the wire only because their field numbers differ.
    /// </summary>
    private static  void Write(T_NpcTeam obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(T_NpcTeam))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(T_NpcTeam), obj.GetType());
        }
        // string
        {
            string tmp1 = obj.m_ID;
            if (tmp1 != null && tmp1 != "")
            {
                    ProtoWriter.WriteFieldHeader( 1,WireType.String,dest);
                    ProtoWriter.WriteString(tmp1, dest);
            }
        }
        // repeated , int32
        {
            List<int> tmp2 = obj.m_Boss;
            if (tmp2 != null)            {
                foreach (int item in tmp2)
                {
                    // For m_Boss holding [5, 7] this writes a field-2 header, 5, another field-2
                    // header, 7; Read's TryReadFieldHeader loop gathers both back into m_Boss in
                    // the same order.
                    ProtoWriter.WriteFieldHeader( 2, WireType.Variant , dest);            ProtoWriter.WriteInt32(item, dest);                }
            }
        }
        // repeated , int32
        {
            List<int> tmp3 = obj.m_Elite;
            if (tmp3 != null)            {
                foreach (int item in tmp3)
                {
                    ProtoWriter.WriteFieldHeader( 3, WireType.Variant , dest);            ProtoWriter.WriteInt32(item, dest);                }
            }
        }
        // repeated , int32
        {
            List<int> tmp4 = obj.m_Normal;
            if (tmp4 != null)            {
                foreach (int item in tmp4)
                {
                    ProtoWriter.WriteFieldHeader( 4, WireType.Variant , dest);            ProtoWriter.WriteInt32(item, dest);                }
            }
        }
		ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads T_NpcTeam: field 1 is a string and fields 2, 3 and 4 fill m_Boss, m_Elite and
    /// m_Normal.
    /// </summary>
    private static T_NpcTeam Read(T_NpcTeam obj, ProtoReader source)
    {
        int key;
        try
        {
            while ((key = source.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcTeam(),source);
                        obj.m_ID  =  source.ReadString();
                        break;

                    case 2:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcTeam(),source);
                        // The three list cases share one shape and differ only in target list and
                        // field number, so an edit to one usually needs the same edit to the other
                        // two.
                        List<int> tmp2 = obj.m_Boss;
                        if(tmp2 == null) tmp2 = new List<int>();
						{
                        // If field-2 items arrive in several runs, for example field 2, field 3,
                        // field 2, each run appends to the same list, so m_Boss ends with all of
                        // them in input order.
                        if(source.WireType != WireType.String) { 
							int fieldNumber2 = source.FieldNumber;												
						    do{
                            tmp2.Add(source.ReadInt32());                        }
                            while(source.TryReadFieldHeader(fieldNumber2));
                        }
                        else{ SubItemToken tmpToken2Net1 = ProtoReader.StartSubItem(source);
						
                            while(ProtoReader.HasSubValue(WireType.Variant, source))
						
                        {tmp2.Add(source.ReadInt32());                        }
                                ProtoReader.EndSubItem(tmpToken2Net1, source);
                            } 
                        }
                        break;

                    case 3:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcTeam(),source);
                        List<int> tmp3 = obj.m_Elite;
                        if(tmp3 == null) tmp3 = new List<int>();
						{
                        if(source.WireType != WireType.String) { 
							int fieldNumber3 = source.FieldNumber;												
						    do{
                            tmp3.Add(source.ReadInt32());                        }
                            while(source.TryReadFieldHeader(fieldNumber3));
                        }
                        else{ SubItemToken tmpToken3Net2 = ProtoReader.StartSubItem(source);
						
                            while(ProtoReader.HasSubValue(WireType.Variant, source))
						
                        {tmp3.Add(source.ReadInt32());                        }
                                ProtoReader.EndSubItem(tmpToken3Net2, source);
                            } 
                        }
                        break;

                    case 4:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcTeam(),source);
                        List<int> tmp4 = obj.m_Normal;
                        if(tmp4 == null) tmp4 = new List<int>();
						{
                        if(source.WireType != WireType.String) { 
							int fieldNumber4 = source.FieldNumber;												
						    do{
                            tmp4.Add(source.ReadInt32());                        }
                            while(source.TryReadFieldHeader(fieldNumber4));
                        }
                        else{ SubItemToken tmpToken4Net3 = ProtoReader.StartSubItem(source);
						
                            while(ProtoReader.HasSubValue(WireType.Variant, source))
						
                        {tmp4.Add(source.ReadInt32());                        }
                                ProtoReader.EndSubItem(tmpToken4Net3, source);
                            } 
                        }
                        break;

                    default:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcTeam(),source);
                        // Unknown fields between or after the lists are kept as extension data and
                        // do not interrupt the list cases.
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            // An empty T_NpcTeam message still yields an instance, so callers of this Read never
            // receive null.
            if (obj == null) ProtoReader.NoteObject(obj = new T_NpcTeam(), source);
            return obj;
        }
        catch
        {
            throw;
        }
    }
    /// <summary>
    /// Writes eight strings and one int list as fields 1 to 9; the local names tmp11 to tmp17 do
    /// not follow the field numbers, which come only from the WriteFieldHeader calls.
    /// </summary>
    private static  void Write(T_NpcUnitAttribute obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(T_NpcUnitAttribute))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(T_NpcUnitAttribute), obj.GetType());
        }
        // string
        {
            string tmp1 = obj.m_ID;
            if (tmp1 != null && tmp1 != "")
            {
                    ProtoWriter.WriteFieldHeader( 1,WireType.String,dest);
                    ProtoWriter.WriteString(tmp1, dest);
            }
        }
        // string
        {
            string tmp11 = obj.m_AI;
            if (tmp11 != null && tmp11 != "")
            {
                    ProtoWriter.WriteFieldHeader( 2,WireType.String,dest);
                    ProtoWriter.WriteString(tmp11, dest);
            }
        }
        // string
        {
            string tmp12 = obj.m_ActorPrefab;
            if (tmp12 != null && tmp12 != "")
            {
                    ProtoWriter.WriteFieldHeader( 3,WireType.String,dest);
                    ProtoWriter.WriteString(tmp12, dest);
            }
        }
        // string
        {
            string tmp13 = obj.m_Name;
            if (tmp13 != null && tmp13 != "")
            {
                    ProtoWriter.WriteFieldHeader( 4,WireType.String,dest);
                    ProtoWriter.WriteString(tmp13, dest);
            }
        }
        // string
        {
            string tmp14 = obj.m_Portrait;
            if (tmp14 != null && tmp14 != "")
            {
                    ProtoWriter.WriteFieldHeader( 5,WireType.String,dest);
                    ProtoWriter.WriteString(tmp14, dest);
            }
        }
        // repeated , int32
        {
            List<int> tmp15 = obj.m_SkillTemplate;
            if (tmp15 != null)            {
                foreach (int item in tmp15)
                {
                    // Skill template ids go out unpacked as field 6, one Variant header per id,
                    // keeping list order.
                    ProtoWriter.WriteFieldHeader( 6, WireType.Variant , dest);            ProtoWriter.WriteInt32(item, dest);                }
            }
        }
        // string
        {
            string tmp16 = obj.m_UnitCamp;
            if (tmp16 != null && tmp16 != "")
            {
                    ProtoWriter.WriteFieldHeader( 7,WireType.String,dest);
                    ProtoWriter.WriteString(tmp16, dest);
            }
        }
        // string
        {
            string tmp17 = obj.m_UnitTemplate;
            if (tmp17 != null && tmp17 != "")
            {
                    ProtoWriter.WriteFieldHeader( 8,WireType.String,dest);
                    ProtoWriter.WriteString(tmp17, dest);
            }
        }
        // string
        {
            string tmp = obj.m_UnitType;
            if (tmp != null && tmp != "")
            {
                    ProtoWriter.WriteFieldHeader( 9,WireType.String,dest);
                    ProtoWriter.WriteString(tmp, dest);
            }
        }
		// Extension data is appended last, after field 9, matching the other writers.
		ProtoWriter.AppendExtensionData(obj, dest);
    }
    /// <summary>
    /// Reads T_NpcUnitAttribute: fields 1 to 5 and 7 to 9 are strings and field 6 is the only
    /// repeated member.
    /// </summary>
    private static T_NpcUnitAttribute Read(T_NpcUnitAttribute obj, ProtoReader source)
    {
        int key;
        try
        {
            while ((key = source.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcUnitAttribute(),source);
                        obj.m_ID  =  source.ReadString();
                        break;

                    case 2:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcUnitAttribute(),source);
                        obj.m_AI  =  source.ReadString();
                        break;

                    case 3:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcUnitAttribute(),source);
                        obj.m_ActorPrefab  =  source.ReadString();
                        break;

                    case 4:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcUnitAttribute(),source);
                        obj.m_Name  =  source.ReadString();
                        break;

                    case 5:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcUnitAttribute(),source);
                        obj.m_Portrait  =  source.ReadString();
                        break;

                    case 6:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcUnitAttribute(),source);
                        // Field 6 follows the same packed-or-unpacked handling as the T_NpcTeam
                        // lists and appends to an existing m_SkillTemplate.
                        List<int> tmp6 = obj.m_SkillTemplate;
                        if(tmp6 == null) tmp6 = new List<int>();
						{
                        if(source.WireType != WireType.String) { 
							int fieldNumber6 = source.FieldNumber;												
						    do{
                            tmp6.Add(source.ReadInt32());                        }
                            while(source.TryReadFieldHeader(fieldNumber6));
                        }
                        else{ SubItemToken tmpToken6Net2 = ProtoReader.StartSubItem(source);
						
                            while(ProtoReader.HasSubValue(WireType.Variant, source))
						
                        {tmp6.Add(source.ReadInt32());                        }
                                ProtoReader.EndSubItem(tmpToken6Net2, source);
                            } 
                        }
                        break;

                    case 7:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcUnitAttribute(),source);
                        obj.m_UnitCamp  =  source.ReadString();
                        break;

                    case 8:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcUnitAttribute(),source);
                        obj.m_UnitTemplate  =  source.ReadString();
                        break;

                    case 9:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcUnitAttribute(),source);
                        obj.m_UnitType  =  source.ReadString();
                        break;

                    default:
                        if (obj == null) ProtoReader.NoteObject(obj = new T_NpcUnitAttribute(),source);
                        // Field numbers outside 1 to 9 are kept as extension data on the
                        // T_NpcUnitAttribute.
                        source.AppendExtensionData(obj);
                        break;
                }
            }
            if (obj == null) ProtoReader.NoteObject(obj = new T_NpcUnitAttribute(), source);
            return obj;
        }
        catch
        {
            // Rethrows any read failure unchanged; a partly filled obj passed in by the caller
            // keeps the members already assigned before the error.
            throw;
        }
    }
}
