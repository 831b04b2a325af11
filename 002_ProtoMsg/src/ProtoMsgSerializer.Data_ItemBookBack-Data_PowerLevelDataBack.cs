/*
 * Serializes and deserializes table wrapper messages with protobuf-net; each wrapper shown holds a
 * single repeated field 1 whose elements are nested messages. Each Write overload checks the exact
 * runtime type, writes every list element as its own length-delimited field-1 record, and hands
 * the element body to the element type's Write overload. It then appends any unknown fields kept
 * on the object. Each Read overload loops over field headers until the reader reports none left,
 * creating the wrapper only when needed, collecting runs of field-1 records through the element
 * Read overloads and storing other fields as extension data. The reader or writer passed in is the
 * only shared state, and every nested body sits between a StartSubItem and EndSubItem pair.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
public sealed partial class ProtoMsgSerializer : ProtoBuf.Meta.TypeModel
{
        /// <summary>
        /// Writes a Data_ItemBookBack as a sequence of field-1 records. obj must be non-null
        /// because its runtime type is read first. A null or an empty table_ItemBook produces no
        /// field-1 records at all, so on the wire the two look the same.
        /// </summary>
        private static void Write(global::ProtoMsg.Data_ItemBookBack obj, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted, because this method is laid out for that type's
            // fields alone; a subclass instance is rejected by ThrowUnexpectedSubtype rather than
            // written as if it were the base type.
            if (((object)(obj)).GetType() != typeof(global::ProtoMsg.Data_ItemBookBack))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_ItemBookBack), ((object)(obj)).GetType());
            if ((obj.table_ItemBook != null))
            {
               global::System.Collections.Generic.List<global::ProtoMsg.T_ItemBook> list = obj.table_ItemBook;
               foreach ( global::ProtoMsg.T_ItemBook item in list)
               {
                   // Field 1 with WireType.String is length-delimited, and its encoded tag is (1
                   // << 3) | 2 = 0x0A. The tag is repeated once per element rather than packed, so
                   // a list of 3 items yields three records that each start with 0x0A.
                   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                   // StartSubItem opens a length-prefixed region for this element. The token it
                   // returns must go back to EndSubItem after the body, so the writer can close
                   // the region with the right length.
                   ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                   // Overload resolution on the static type T_ItemBook picks the element's own
                   // Write, which fills the open region with the element's fields.
                   Write(item, writer);
                   ProtoBuf.ProtoWriter.EndSubItem(token, writer);
               }
            }
            // Writes any unknown fields kept on obj from an earlier read. They come after the
            // known records, so data this model does not recognize still survives a round trip.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads fields until the current message ends and returns the wrapper. obj may be null, in
        /// which case an instance is created on first need. It may also be an existing instance,
        /// into which the records are merged.
        /// </summary>
        private static global::ProtoMsg.Data_ItemBookBack Read(global::ProtoMsg.Data_ItemBookBack obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            // ReadFieldHeader returns 0 once the message or stream has no more fields, which ends
            // the loop; any positive value is a field number handled by the switch.
            while((field = reader.ReadFieldHeader()) > 0)
                switch(field)
                {
                    case 1:
                        {
                            // The wrapper is created only when a field actually arrives, and
                            // NoteObject registers the new instance with the reader as the object
                            // being built.
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_ItemBookBack(), reader);
                            global::System.Collections.Generic.List<global::ProtoMsg.T_ItemBook> list = obj.table_ItemBook;
                            if ((list == null))
                                list = new global::System.Collections.Generic.List<global::ProtoMsg.T_ItemBook>();
                            // The field number is captured so the inner loop keeps consuming
                            // records only while the next header is still field 1.
                            int fieldNumber = reader.FieldNumber;
                            // The first record is read without a check because the outer loop
                            // already consumed its header. TryReadFieldHeader then consumes
                            // further headers only if they match; a different field is left for
                            // the outer loop. Example: headers 1, 1, 1, 5 give three elements in
                            // one pass, then field 5 goes to default.
                            do
                            {
                                // Each element is length-delimited, so StartSubItem limits the
                                // reader to that element's bytes until the matching EndSubItem.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // The typed null selects the T_ItemBook overload at compile time
                                // and supplies no existing instance, so the element comes entirely
                                // from that Read.
                                global::ProtoMsg.T_ItemBook item = Read((global::ProtoMsg.T_ItemBook)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                // Elements are appended in wire order, so the order in which Write
                                // emitted them is kept.
                                list.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    // Any field number other than 1 is unknown to this wrapper.
                    default:
                    {
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_ItemBookBack(), reader);
// Copies the current unknown field into obj's extension storage instead of discarding it, which is
// what the AppendExtensionData call in Write later emits.
reader.AppendExtensionData(obj);
                        }
                        break;
                }
            // An empty message has no fields, so the loop never creates the wrapper, and this
            // check makes sure the method never returns null. Example: a zero-length sub-item
            // yields a new Data_ItemBookBack that has no records.
            if (((object)(obj)) == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_ItemBookBack(), reader);
return obj;
        }
        /// <summary>
        /// Uses the same wrapper layout as above: each T_ItemGroup in table_ItemGroup becomes its
        /// own field-1 record, written in list order, so the reader rebuilds the same order.
        /// </summary>
        private static void Write(global::ProtoMsg.Data_ItemGroupBack obj, ProtoBuf.ProtoWriter writer)
        {
            if (((object)(obj)).GetType() != typeof(global::ProtoMsg.Data_ItemGroupBack))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_ItemGroupBack), ((object)(obj)).GetType());
            // A null list skips straight to AppendExtensionData.
            if ((obj.table_ItemGroup != null))
            {
               global::System.Collections.Generic.List<global::ProtoMsg.T_ItemGroup> list = obj.table_ItemGroup;
               foreach ( global::ProtoMsg.T_ItemGroup item in list)
               {
                   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                   ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                   // The token from StartSubItem must be closed by the EndSubItem below before the
                   // next header is written, because regions nest strictly.
                   Write(item, writer);
                   ProtoBuf.ProtoWriter.EndSubItem(token, writer);
               }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Follows the same merge rule as the other table readers. When obj and its table_ItemGroup
        /// are both non-null, new elements are appended after the existing ones.
        /// </summary>
        private static global::ProtoMsg.Data_ItemGroupBack Read(global::ProtoMsg.Data_ItemGroupBack obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            // A header of 0 ends the message; any number other than 1 falls to the default case.
            while((field = reader.ReadFieldHeader()) > 0)
                switch(field)
                {
                    case 1:
                        {
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_ItemGroupBack(), reader);
                            global::System.Collections.Generic.List<global::ProtoMsg.T_ItemGroup> list = obj.table_ItemGroup;
                            if ((list == null))
                                list = new global::System.Collections.Generic.List<global::ProtoMsg.T_ItemGroup>();
                            // Field-1 records may be interleaved with other fields. Example: for
                            // 1, 7, 1 the do/while stops at 7 and the default case keeps it. The
                            // outer loop then re-enters case 1 for the last record and fetches the
                            // list again.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::ProtoMsg.T_ItemGroup item = Read((global::ProtoMsg.T_ItemGroup)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    default:
                    {
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_ItemGroupBack(), reader);
reader.AppendExtensionData(obj);
                        }
                        break;
                }
            // Makes sure a non-null result is returned even for an empty message.
            if (((object)(obj)) == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_ItemGroupBack(), reader);
return obj;
        }
        /// <summary>
        /// Does a type check, writes each T_Languages element as a length-delimited field-1 record,
        /// then writes extension data. The bytes of each element come from the T_Languages Write
        /// overload.
        /// </summary>
        private static void Write(global::ProtoMsg.Data_LanguagesBack obj, ProtoBuf.ProtoWriter writer)
        {
            if (((object)(obj)).GetType() != typeof(global::ProtoMsg.Data_LanguagesBack))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_LanguagesBack), ((object)(obj)).GetType());
            if ((obj.table_Languages != null))
            {
               global::System.Collections.Generic.List<global::ProtoMsg.T_Languages> list = obj.table_Languages;
               foreach ( global::ProtoMsg.T_Languages item in list)
               {
                   // The tag is 0x0A again: field 1 shifted left three bits, plus wire type 2 for
                   // length-delimited.
                   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                   ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                   Write(item, writer);
                   ProtoBuf.ProtoWriter.EndSubItem(token, writer);
               }
            }
            // Extension data follows the known records, so unknown fields come last in the output.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Returns a non-null Data_LanguagesBack whether the incoming obj was null or an existing
        /// instance.
        /// </summary>
        private static global::ProtoMsg.Data_LanguagesBack Read(global::ProtoMsg.Data_LanguagesBack obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
                switch(field)
                {
                    case 1:
                        {
                            // NoteObject runs only at creation, so each call registers the wrapper
                            // with the reader at most once.
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_LanguagesBack(), reader);
                            global::System.Collections.Generic.List<global::ProtoMsg.T_Languages> list = obj.table_Languages;
                            if ((list == null))
                                list = new global::System.Collections.Generic.List<global::ProtoMsg.T_Languages>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                // StartSubItem reads the element's length prefix and bounds the
                                // nested read to it; EndSubItem then returns to the enclosing
                                // message.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::ProtoMsg.T_Languages item = Read((global::ProtoMsg.T_Languages)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    default:
                    {
                            // An unknown field also forces the wrapper into existence, so a
                            // message made only of unknown fields still yields an object that
                            // carries them.
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_LanguagesBack(), reader);
reader.AppendExtensionData(obj);
                        }
                        break;
                }
            if (((object)(obj)) == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_LanguagesBack(), reader);
return obj;
        }
        /// <summary>
        /// Writes each table_MaterialSet element as one record. The field number and wire type are
        /// fixed here, so they must agree with case 1 in the matching Read.
        /// </summary>
        private static void Write(global::ProtoMsg.Data_MaterialSetBack obj, ProtoBuf.ProtoWriter writer)
        {
            // Precondition: obj is non-null, since GetType is called on it directly.
            if (((object)(obj)).GetType() != typeof(global::ProtoMsg.Data_MaterialSetBack))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_MaterialSetBack), ((object)(obj)).GetType());
            if ((obj.table_MaterialSet != null))
            {
               global::System.Collections.Generic.List<global::ProtoMsg.T_MaterialSet> list = obj.table_MaterialSet;
               foreach ( global::ProtoMsg.T_MaterialSet item in list)
               {
                   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                   ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                   // Resolves to the T_MaterialSet overload because of the loop variable's static
                   // type.
                   Write(item, writer);
                   ProtoBuf.ProtoWriter.EndSubItem(token, writer);
               }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Merges into obj when one is given, otherwise builds a new wrapper; unknown fields are
        /// kept, not dropped.
        /// </summary>
        private static global::ProtoMsg.Data_MaterialSetBack Read(global::ProtoMsg.Data_MaterialSetBack obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
                switch(field)
                {
                    // Reads every adjacent T_MaterialSet record in one pass.
                    case 1:
                        {
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_MaterialSetBack(), reader);
                            global::System.Collections.Generic.List<global::ProtoMsg.T_MaterialSet> list = obj.table_MaterialSet;
                            if ((list == null))
                                list = new global::System.Collections.Generic.List<global::ProtoMsg.T_MaterialSet>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // The element Read returns the object to add; the typed null only
                                // chooses the overload.
                                global::ProtoMsg.T_MaterialSet item = Read((global::ProtoMsg.T_MaterialSet)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    default:
                    {
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_MaterialSetBack(), reader);
reader.AppendExtensionData(obj);
                        }
                        break;
                }
            // Covers input with no fields at all, so callers never receive null.
            if (((object)(obj)) == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_MaterialSetBack(), reader);
return obj;
        }
        /// <summary>
        /// Writes one field-1 record per T_Missile. A list of n elements gives n headers, each
        /// followed by a length and the element body.
        /// </summary>
        private static void Write(global::ProtoMsg.Data_MissileBack obj, ProtoBuf.ProtoWriter writer)
        {
            if (((object)(obj)).GetType() != typeof(global::ProtoMsg.Data_MissileBack))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_MissileBack), ((object)(obj)).GetType());
            // Nothing is written for a null table_Missile, but extension data is still appended
            // below.
            if ((obj.table_Missile != null))
            {
               global::System.Collections.Generic.List<global::ProtoMsg.T_Missile> list = obj.table_Missile;
               foreach ( global::ProtoMsg.T_Missile item in list)
               {
                   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                   // The region is opened per element, so each T_Missile gets its own length
                   // prefix.
                   ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                   Write(item, writer);
                   ProtoBuf.ProtoWriter.EndSubItem(token, writer);
               }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads Data_MissileBack records until the reader reports no further header.
        /// </summary>
        private static global::ProtoMsg.Data_MissileBack Read(global::ProtoMsg.Data_MissileBack obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
                switch(field)
                {
                    case 1:
                        {
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_MissileBack(), reader);
                            global::System.Collections.Generic.List<global::ProtoMsg.T_Missile> list = obj.table_Missile;
                            if ((list == null))
                                list = new global::System.Collections.Generic.List<global::ProtoMsg.T_Missile>();
                            // The field number saved here is 1, so TryReadFieldHeader(1) continues
                            // the run while the next header repeats field 1.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Each iteration produces one T_Missile from exactly one
                                // length-delimited record.
                                global::ProtoMsg.T_Missile item = Read((global::ProtoMsg.T_Missile)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    default:
                    {
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_MissileBack(), reader);
reader.AppendExtensionData(obj);
                        }
                        break;
                }
            // Creates an empty wrapper when the input held no fields.
            if (((object)(obj)) == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_MissileBack(), reader);
return obj;
        }
        /// <summary>
        /// Writes table_music elements in list order, one length-delimited field-1 record each,
        /// then writes extension data.
        /// </summary>
        private static void Write(global::ProtoMsg.Data_musicBack obj, ProtoBuf.ProtoWriter writer)
        {
            if (((object)(obj)).GetType() != typeof(global::ProtoMsg.Data_musicBack))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_musicBack), ((object)(obj)).GetType());
            if ((obj.table_music != null))
            {
               global::System.Collections.Generic.List<global::ProtoMsg.T_music> list = obj.table_music;
               foreach ( global::ProtoMsg.T_music item in list)
               {
                   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                   ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                   // The Write overload for T_music serializes the element inside the open region.
                   Write(item, writer);
                   ProtoBuf.ProtoWriter.EndSubItem(token, writer);
               }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a Data_musicBack; obj may be null or an instance to merge into.
        /// </summary>
        private static global::ProtoMsg.Data_musicBack Read(global::ProtoMsg.Data_musicBack obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
                switch(field)
                {
                    case 1:
                        {
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_musicBack(), reader);
                            global::System.Collections.Generic.List<global::ProtoMsg.T_music> list = obj.table_music;
                            if ((list == null))
                                list = new global::System.Collections.Generic.List<global::ProtoMsg.T_music>();
                            // Keeps the current field number so the do/while below only consumes
                            // headers that repeat it.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                // Each record is bounded by its length prefix, so the T_music read
                                // cannot run into the next record.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::ProtoMsg.T_music item = Read((global::ProtoMsg.T_music)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    default:
                    {
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_musicBack(), reader);
// Unknown fields are moved into extension data so a later Write can reproduce them.
reader.AppendExtensionData(obj);
                        }
                        break;
                }
            if (((object)(obj)) == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_musicBack(), reader);
return obj;
        }
        /// <summary>
        /// Same pattern for Data_NpcSkillItemTemplateBack: exact type check, one field-1 record per
        /// element, then extension data.
        /// </summary>
        private static void Write(global::ProtoMsg.Data_NpcSkillItemTemplateBack obj, ProtoBuf.ProtoWriter writer)
        {
            if (((object)(obj)).GetType() != typeof(global::ProtoMsg.Data_NpcSkillItemTemplateBack))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_NpcSkillItemTemplateBack), ((object)(obj)).GetType());
            if ((obj.table_NpcSkillItemTemplate != null))
            {
               global::System.Collections.Generic.List<global::ProtoMsg.T_NpcSkillItemTemplate> list = obj.table_NpcSkillItemTemplate;
               foreach ( global::ProtoMsg.T_NpcSkillItemTemplate item in list)
               {
                   // WireType.String marks the record as length-delimited, which the reader's
                   // StartSubItem relies on to find where each element ends.
                   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                   ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                   Write(item, writer);
                   ProtoBuf.ProtoWriter.EndSubItem(token, writer);
               }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads until the header loop returns 0, creating the wrapper on first use when obj is
        /// null.
        /// </summary>
        private static global::ProtoMsg.Data_NpcSkillItemTemplateBack Read(global::ProtoMsg.Data_NpcSkillItemTemplateBack obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
                switch(field)
                {
                    case 1:
                        {
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_NpcSkillItemTemplateBack(), reader);
                            global::System.Collections.Generic.List<global::ProtoMsg.T_NpcSkillItemTemplate> list = obj.table_NpcSkillItemTemplate;
                            if ((list == null))
                                list = new global::System.Collections.Generic.List<global::ProtoMsg.T_NpcSkillItemTemplate>();
                            // Example: three adjacent field-1 records produce three list entries
                            // in a single pass through case 1.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::ProtoMsg.T_NpcSkillItemTemplate item = Read((global::ProtoMsg.T_NpcSkillItemTemplate)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    default:
                    {
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_NpcSkillItemTemplateBack(), reader);
reader.AppendExtensionData(obj);
                        }
                        break;
                }
            // Returns a fresh wrapper if no field was read.
            if (((object)(obj)) == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_NpcSkillItemTemplateBack(), reader);
return obj;
        }
        /// <summary>
        /// Each T_NpcTeam is written as a nested message under field 1, so Read must use the same
        /// field number to recover it.
        /// </summary>
        private static void Write(global::ProtoMsg.Data_NpcTeamBack obj, ProtoBuf.ProtoWriter writer)
        {
            // A subclass of Data_NpcTeamBack is rejected here instead of being serialized with
            // this layout.
            if (((object)(obj)).GetType() != typeof(global::ProtoMsg.Data_NpcTeamBack))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_NpcTeamBack), ((object)(obj)).GetType());
            if ((obj.table_NpcTeam != null))
            {
               global::System.Collections.Generic.List<global::ProtoMsg.T_NpcTeam> list = obj.table_NpcTeam;
               foreach ( global::ProtoMsg.T_NpcTeam item in list)
               {
                   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                   ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                   Write(item, writer);
                   ProtoBuf.ProtoWriter.EndSubItem(token, writer);
               }
            }
            // Appends unknown fields preserved on obj after the known records.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a Data_NpcTeamBack, merging into obj when it is non-null.
        /// </summary>
        private static global::ProtoMsg.Data_NpcTeamBack Read(global::ProtoMsg.Data_NpcTeamBack obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
                switch(field)
                {
                    case 1:
                        {
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_NpcTeamBack(), reader);
                            global::System.Collections.Generic.List<global::ProtoMsg.T_NpcTeam> list = obj.table_NpcTeam;
                            if ((list == null))
                                list = new global::System.Collections.Generic.List<global::ProtoMsg.T_NpcTeam>();
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                // StartSubItem and EndSubItem must stay paired around the element
                                // read; their token ties the two calls to the same region.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::ProtoMsg.T_NpcTeam item = Read((global::ProtoMsg.T_NpcTeam)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    default:
                    {
                            // The wrapper may first be created here when the earliest field in the
                            // message is unknown.
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_NpcTeamBack(), reader);
reader.AppendExtensionData(obj);
                        }
                        break;
                }
            if (((object)(obj)) == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_NpcTeamBack(), reader);
return obj;
        }
        /// <summary>
        /// Writes table_NpcUnitAttribute as repeated, non-packed field-1 records.
        /// </summary>
        private static void Write(global::ProtoMsg.Data_NpcUnitAttributeBack obj, ProtoBuf.ProtoWriter writer)
        {
            if (((object)(obj)).GetType() != typeof(global::ProtoMsg.Data_NpcUnitAttributeBack))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_NpcUnitAttributeBack), ((object)(obj)).GetType());
            if ((obj.table_NpcUnitAttribute != null))
            {
               global::System.Collections.Generic.List<global::ProtoMsg.T_NpcUnitAttribute> list = obj.table_NpcUnitAttribute;
               foreach ( global::ProtoMsg.T_NpcUnitAttribute item in list)
               {
                   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                   ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                   // Delegates the element's own fields to the T_NpcUnitAttribute Write overload.
                   Write(item, writer);
                   ProtoBuf.ProtoWriter.EndSubItem(token, writer);
               }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a Data_NpcUnitAttributeBack in the same merging, non-null-returning way as the
        /// other table readers.
        /// </summary>
        private static global::ProtoMsg.Data_NpcUnitAttributeBack Read(global::ProtoMsg.Data_NpcUnitAttributeBack obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
                switch(field)
                {
                    case 1:
                        {
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_NpcUnitAttributeBack(), reader);
                            global::System.Collections.Generic.List<global::ProtoMsg.T_NpcUnitAttribute> list = obj.table_NpcUnitAttribute;
                            if ((list == null))
                                list = new global::System.Collections.Generic.List<global::ProtoMsg.T_NpcUnitAttribute>();
                            // TryReadFieldHeader with this number consumes a following header only
                            // when it is also field 1.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::ProtoMsg.T_NpcUnitAttribute item = Read((global::ProtoMsg.T_NpcUnitAttribute)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    default:
                    {
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_NpcUnitAttributeBack(), reader);
reader.AppendExtensionData(obj);
                        }
                        break;
                }
            // No fields means the wrapper is created here, so an empty input still gives an
            // object.
            if (((object)(obj)) == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_NpcUnitAttributeBack(), reader);
return obj;
        }
        /// <summary>
        /// Writes table_PlayerUnitAttribute elements, one length-delimited record each, in list
        /// order.
        /// </summary>
        private static void Write(global::ProtoMsg.Data_PlayerUnitAttributeBack obj, ProtoBuf.ProtoWriter writer)
        {
            // Requires a non-null obj of exactly Data_PlayerUnitAttributeBack.
            if (((object)(obj)).GetType() != typeof(global::ProtoMsg.Data_PlayerUnitAttributeBack))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_PlayerUnitAttributeBack), ((object)(obj)).GetType());
            if ((obj.table_PlayerUnitAttribute != null))
            {
               global::System.Collections.Generic.List<global::ProtoMsg.T_PlayerUnitAttribute> list = obj.table_PlayerUnitAttribute;
               foreach ( global::ProtoMsg.T_PlayerUnitAttribute item in list)
               {
                   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                   ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                   Write(item, writer);
                   // Closing the region before the next element keeps each record's length limited
                   // to its own body.
                   ProtoBuf.ProtoWriter.EndSubItem(token, writer);
               }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
        /// <summary>
        /// Reads a Data_PlayerUnitAttributeBack; a typed-null element read is used for each record.
        /// </summary>
        private static global::ProtoMsg.Data_PlayerUnitAttributeBack Read(global::ProtoMsg.Data_PlayerUnitAttributeBack obj, ProtoBuf.ProtoReader reader)
        {
            int field;
            while((field = reader.ReadFieldHeader()) > 0)
                switch(field)
                {
                    case 1:
                        {
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_PlayerUnitAttributeBack(), reader);
                            global::System.Collections.Generic.List<global::ProtoMsg.T_PlayerUnitAttribute> list = obj.table_PlayerUnitAttribute;
                            if ((list == null))
                                list = new global::System.Collections.Generic.List<global::ProtoMsg.T_PlayerUnitAttribute>();
                            // Repeated headers for the same field are drained here so the outer
                            // switch only sees the first of each run.
                            int fieldNumber = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                global::ProtoMsg.T_PlayerUnitAttribute item = Read((global::ProtoMsg.T_PlayerUnitAttribute)null, reader);
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                list.Add(item);
                            } while (reader.TryReadFieldHeader(fieldNumber));
                        }
                        break;
                    default:
                    {
                            if (((object)(obj)) == null)
                                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_PlayerUnitAttributeBack(), reader);
// The unknown field is stored on obj so it survives a round trip.
reader.AppendExtensionData(obj);
                        }
                        break;
                }
            if (((object)(obj)) == null)
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::ProtoMsg.Data_PlayerUnitAttributeBack(), reader);
return obj;
        }
        /// <summary>
        /// Writes a Data_PowerLevelDataBack as one field-1 record per T_PowerLevelData, then writes
        /// extension data; obj must be non-null and of exactly this type.
        /// </summary>
        private static void Write(global::ProtoMsg.Data_PowerLevelDataBack obj, ProtoBuf.ProtoWriter writer)
        {
            if (((object)(obj)).GetType() != typeof(global::ProtoMsg.Data_PowerLevelDataBack))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::ProtoMsg.Data_PowerLevelDataBack), ((object)(obj)).GetType());
            if ((obj.table_PowerLevelData != null))
            {
               global::System.Collections.Generic.List<global::ProtoMsg.T_PowerLevelData> list = obj.table_PowerLevelData;
               foreach ( global::ProtoMsg.T_PowerLevelData item in list)
               {
                   // The same 0x0A tag as the other wrappers: field 1, length-delimited.
                   ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                   ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                   Write(item, writer);
                   ProtoBuf.ProtoWriter.EndSubItem(token, writer);
               }
            }
            // Unknown fields kept on obj are written last.
            ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
        }
}
