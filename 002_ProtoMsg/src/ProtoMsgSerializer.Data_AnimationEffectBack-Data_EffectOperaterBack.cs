/*
 * Encodes and decodes wrapper messages, each carrying one repeated list of table rows, in the
 * protobuf wire format using protobuf-net's low-level ProtoWriter and ProtoReader. Each wrapper
 * type has a Write and Read overload pair, and the overload is chosen by the static type of the
 * first argument, so a cast null such as (T_Arena)null selects the row-level Read rather than the
 * wrapper one. Write emits each row as field 1 with wire type String, nesting the row's bytes
 * between StartSubItem and EndSubItem, then re-emits unknown fields kept on the wrapper. Read
 * walks field headers until the reader reports 0. It gathers consecutive field-1 rows through the
 * row overloads and passes every other field to the wrapper's extension data.
 */
using System;
using System.Collections.Generic;
using ProtoMsg;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoMsgSerializer : TypeModel
{
     /// <summary>
     /// Serializes a Data_AnimationEffectBack as one length-delimited field-1 entry per row,
     /// followed by retained unknown fields. A null or an empty table_AnimationEffect writes no
     /// field 1, so the output may hold only extension data or nothing.
     /// </summary>
     private static void Write(Data_AnimationEffectBack message, ProtoWriter writer) {
          // Comparing runtime type handles lets only the exact type through. A subclass instance
          // throws via ThrowUnexpectedSubtype because this routine writes only the members it
          // lists.
          if (message.GetType().TypeHandle.Value != typeof(Data_AnimationEffectBack).TypeHandle.Value) {
               TypeModel.ThrowUnexpectedSubtype(typeof(Data_AnimationEffectBack), message.GetType());  
          }
          List<T_AnimationEffect> list = message.table_AnimationEffect;
          if (list != null) {
               foreach (T_AnimationEffect item in list) {
                   // Field 1 with WireType.String puts a byte-length prefix before each row.
                   // Repeated message rows are not packed, so three rows produce three separate
                   // field-1 entries, each with its own header.
                   ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                   // StartSubItem returns a token that the matching EndSubItem must receive once
                   // the row's fields are written, so the writer can complete that row's length.
                   // Each StartSubItem here is closed before the next header is written, which
                   // keeps the nesting balanced.
                   SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                   // Resolves to the T_AnimationEffect overload of Write, which writes the row's
                   // own fields inside the open sub-item.
                   Write(item, writer);
                   ProtoWriter.EndSubItem(token, writer);
               }
          }
          // Re-emits fields that were not recognised when this message was read, so they survive a
          // read-then-write round trip. The call comes after the rows, so those fields follow
          // field 1 in the output.
          ProtoWriter.AppendExtensionData(message, writer);
     }
     /// <summary>
     /// Decodes a Data_AnimationEffectBack from the current reader position. The caller may pass an
     /// existing instance to merge into, or null. With null, an instance is created as soon as any
     /// field appears, or at the end if none did, so an empty input still yields a non-null empty
     /// message.
     /// </summary>
     private static Data_AnimationEffectBack Read(Data_AnimationEffectBack message, ProtoReader reader) {
          int field;
          // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
          // ends the loop. Any positive value is a field number to handle.
          while ((field = reader.ReadFieldHeader()) > 0) {
               if (1 == field) {
                    // Creating the instance lazily and passing it to NoteObject registers it with
                    // the reader before its child rows are read, as protobuf-net's object tracking
                    // expects.
                    if (message == null) {
                         message = new Data_AnimationEffectBack();
                         ProtoReader.NoteObject(message, reader);
                    }
                    // When the passed message already holds a list, decoded rows are added after
                    // its existing entries and do not replace them.
                    List<T_AnimationEffect> list = message.table_AnimationEffect;
                    if (list == null) {
                         list = new List<T_AnimationEffect>();
                    }
                    // Keeps the number of the header just read, so the inner loop goes on
                    // consuming headers only while they repeat that number.
                    int fieldNumber = reader.FieldNumber;
                    // Example: a stream with rows A, B and C as three field-1 entries enters here
                    // once. A is read, TryReadFieldHeader(1) succeeds for B and then C, and it
                    // fails at the end. The outer ReadFieldHeader then returns 0.
                    do {
                         SubItemToken token = ProtoReader.StartSubItem(reader);
                         // Passing a null message makes the row overload allocate a fresh
                         // T_AnimationEffect. The surrounding StartSubItem and EndSubItem bound
                         // the read to the row's length prefix, so the row reader stops before the
                         // next entry.
                         T_AnimationEffect item = Read((T_AnimationEffect)null, reader);
                         ProtoReader.EndSubItem(token, reader);
                         list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    // Skips the extension-data branch below; the field-1 entries have already been
                    // consumed and must not be handled a second time.
                    continue;
               }
               // A field other than 1 still needs an instance to hold it, so the same lazy
               // creation and registration happen here.
               if (message == null) {
                    message = new Data_AnimationEffectBack();
                    ProtoReader.NoteObject(message, reader);
               }
               // Stores the unrecognised field's raw bytes in the message's extension storage
               // instead of dropping them. The matching Write call emits them again.
               reader.AppendExtensionData(message);
          }
          // Reached only when no message was supplied and the input had no fields at all.
          // Returning a new empty instance means callers never get null back.
          if (message == null) {
               message = new Data_AnimationEffectBack();
               ProtoReader.NoteObject(message, reader);
          }
          return message;
     }
     /// <summary>
     /// Applies the same layout to table_Arena: each T_Arena becomes one length-prefixed field-1
     /// entry, followed by extension data. A null list and an empty list produce identical bytes.
     /// </summary>
     private static void Write(Data_ArenaBack message, ProtoWriter writer) {
          // The exact-type check runs before the list is touched, so a subtype fails before any
          // bytes are written.
          if (message.GetType().TypeHandle.Value != typeof(Data_ArenaBack).TypeHandle.Value) {
               TypeModel.ThrowUnexpectedSubtype(typeof(Data_ArenaBack), message.GetType());  
          }
          List<T_Arena> list = message.table_Arena;
          if (list != null) {
               foreach (T_Arena item in list) {
                   ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                   SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                   Write(item, writer);
                   ProtoWriter.EndSubItem(token, writer);
               }
          }
          ProtoWriter.AppendExtensionData(message, writer);
     }
     /// <summary>
     /// Inverse of the Data_ArenaBack writer. Reading back what it wrote for two rows yields two
     /// T_Arena entries in their original order.
     /// </summary>
     private static Data_ArenaBack Read(Data_ArenaBack message, ProtoReader reader) {
          int field;
          while ((field = reader.ReadFieldHeader()) > 0) {
               if (1 == field) {
                    if (message == null) {
                         message = new Data_ArenaBack();
                         ProtoReader.NoteObject(message, reader);
                    }
                    List<T_Arena> list = message.table_Arena;
                    if (list == null) {
                         list = new List<T_Arena>();
                    }
                    // The run of field-1 headers is drained here without returning to the outer
                    // loop between rows.
                    int fieldNumber = reader.FieldNumber;
                    do {
                         SubItemToken token = ProtoReader.StartSubItem(reader);
                         T_Arena item = Read((T_Arena)null, reader);
                         ProtoReader.EndSubItem(token, reader);
                         list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
               }
               if (message == null) {
                    message = new Data_ArenaBack();
                    ProtoReader.NoteObject(message, reader);
               }
               // Unknown fields, for example a field 2 the wrapper does not declare, end up here
               // and not in the row list.
               reader.AppendExtensionData(message);
          }
          if (message == null) {
               message = new Data_ArenaBack();
               ProtoReader.NoteObject(message, reader);
          }
          return message;
     }
     /// <summary>
     /// Writes a Data_BufferBack by the shared pattern, one field-1 sub-item per T_Buffer, in list
     /// order.
     /// </summary>
     private static void Write(Data_BufferBack message, ProtoWriter writer) {
          if (message.GetType().TypeHandle.Value != typeof(Data_BufferBack).TypeHandle.Value) {
               TypeModel.ThrowUnexpectedSubtype(typeof(Data_BufferBack), message.GetType());  
          }
          List<T_Buffer> list = message.table_Buffer;
          if (list != null) {
               foreach (T_Buffer item in list) {
                   ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                   SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                   Write(item, writer);
                   ProtoWriter.EndSubItem(token, writer);
               }
          }
          ProtoWriter.AppendExtensionData(message, writer);
     }
     /// <summary>
     /// Decodes Data_BufferBack. For a field sequence 1, 1, 3, 1, the first two rows come from one
     /// inner loop and field 3 goes to extension data. The last row is then read on a second pass
     /// through the field-1 branch.
     /// </summary>
     private static Data_BufferBack Read(Data_BufferBack message, ProtoReader reader) {
          int field;
          while ((field = reader.ReadFieldHeader()) > 0) {
               if (1 == field) {
                    if (message == null) {
                         message = new Data_BufferBack();
                         ProtoReader.NoteObject(message, reader);
                    }
                    List<T_Buffer> list = message.table_Buffer;
                    if (list == null) {
                         list = new List<T_Buffer>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do {
                         SubItemToken token = ProtoReader.StartSubItem(reader);
                         T_Buffer item = Read((T_Buffer)null, reader);
                         // EndSubItem checks that the row reader stopped at the row's end and
                         // restores the outer read limit before the next header is examined.
                         ProtoReader.EndSubItem(token, reader);
                         list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
               }
               if (message == null) {
                    message = new Data_BufferBack();
                    ProtoReader.NoteObject(message, reader);
               }
               reader.AppendExtensionData(message);
          }
          // Creates and registers an instance only when the loop ran zero times and no message was
          // supplied.
          if (message == null) {
               message = new Data_BufferBack();
               ProtoReader.NoteObject(message, reader);
          }
          return message;
     }
     /// <summary>
     /// Writes Data_CameraEffectBack rows in list order, which is the order the matching Read
     /// restores them in.
     /// </summary>
     private static void Write(Data_CameraEffectBack message, ProtoWriter writer) {
          if (message.GetType().TypeHandle.Value != typeof(Data_CameraEffectBack).TypeHandle.Value) {
               TypeModel.ThrowUnexpectedSubtype(typeof(Data_CameraEffectBack), message.GetType());  
          }
          List<T_CameraEffect> list = message.table_CameraEffect;
          if (list != null) {
               foreach (T_CameraEffect item in list) {
                   ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                   SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                   Write(item, writer);
                   ProtoWriter.EndSubItem(token, writer);
               }
          }
          ProtoWriter.AppendExtensionData(message, writer);
     }
     /// <summary>
     /// Decodes Data_CameraEffectBack. A non-null argument is filled in place and returned, and
     /// null yields a new instance.
     /// </summary>
     private static Data_CameraEffectBack Read(Data_CameraEffectBack message, ProtoReader reader) {
          int field;
          while ((field = reader.ReadFieldHeader()) > 0) {
               if (1 == field) {
                    if (message == null) {
                         message = new Data_CameraEffectBack();
                         ProtoReader.NoteObject(message, reader);
                    }
                    List<T_CameraEffect> list = message.table_CameraEffect;
                    if (list == null) {
                         list = new List<T_CameraEffect>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do {
                         SubItemToken token = ProtoReader.StartSubItem(reader);
                         // The cast null picks the T_CameraEffect reader among the overloads,
                         // which tells it to build a new row.
                         T_CameraEffect item = Read((T_CameraEffect)null, reader);
                         ProtoReader.EndSubItem(token, reader);
                         list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
               }
               if (message == null) {
                    message = new Data_CameraEffectBack();
                    ProtoReader.NoteObject(message, reader);
               }
               reader.AppendExtensionData(message);
          }
          if (message == null) {
               message = new Data_CameraEffectBack();
               ProtoReader.NoteObject(message, reader);
          }
          return message;
     }
     /// <summary>
     /// Serializes Data_ChapterBack, each T_Chapter as its own length-delimited field-1 entry.
     /// </summary>
     private static void Write(Data_ChapterBack message, ProtoWriter writer) {
          if (message.GetType().TypeHandle.Value != typeof(Data_ChapterBack).TypeHandle.Value) {
               TypeModel.ThrowUnexpectedSubtype(typeof(Data_ChapterBack), message.GetType());  
          }
          List<T_Chapter> list = message.table_Chapter;
          if (list != null) {
               foreach (T_Chapter item in list) {
                   ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                   SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                   Write(item, writer);
                   ProtoWriter.EndSubItem(token, writer);
               }
          }
          ProtoWriter.AppendExtensionData(message, writer);
     }
     /// <summary>
     /// Reads Data_ChapterBack; headers other than 1 never reach the row reader.
     /// </summary>
     private static Data_ChapterBack Read(Data_ChapterBack message, ProtoReader reader) {
          int field;
          while ((field = reader.ReadFieldHeader()) > 0) {
               if (1 == field) {
                    if (message == null) {
                         message = new Data_ChapterBack();
                         ProtoReader.NoteObject(message, reader);
                    }
                    List<T_Chapter> list = message.table_Chapter;
                    if (list == null) {
                         list = new List<T_Chapter>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do {
                         SubItemToken token = ProtoReader.StartSubItem(reader);
                         T_Chapter item = Read((T_Chapter)null, reader);
                         ProtoReader.EndSubItem(token, reader);
                         list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
               }
               if (message == null) {
                    message = new Data_ChapterBack();
                    ProtoReader.NoteObject(message, reader);
               }
               reader.AppendExtensionData(message);
          }
          if (message == null) {
               message = new Data_ChapterBack();
               ProtoReader.NoteObject(message, reader);
          }
          return message;
     }
     /// <summary>
     /// Serializes Data_DialogueBack following the same header, sub-item and extension order as the
     /// writers above.
     /// </summary>
     private static void Write(Data_DialogueBack message, ProtoWriter writer) {
          if (message.GetType().TypeHandle.Value != typeof(Data_DialogueBack).TypeHandle.Value) {
               TypeModel.ThrowUnexpectedSubtype(typeof(Data_DialogueBack), message.GetType());  
          }
          List<T_Dialogue> list = message.table_Dialogue;
          if (list != null) {
               foreach (T_Dialogue item in list) {
                   ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                   SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                   Write(item, writer);
                   ProtoWriter.EndSubItem(token, writer);
               }
          }
          ProtoWriter.AppendExtensionData(message, writer);
     }
     /// <summary>
     /// Reads Data_DialogueBack; an input of zero bytes returns a fresh empty message.
     /// </summary>
     private static Data_DialogueBack Read(Data_DialogueBack message, ProtoReader reader) {
          int field;
          while ((field = reader.ReadFieldHeader()) > 0) {
               if (1 == field) {
                    if (message == null) {
                         message = new Data_DialogueBack();
                         ProtoReader.NoteObject(message, reader);
                    }
                    List<T_Dialogue> list = message.table_Dialogue;
                    if (list == null) {
                         list = new List<T_Dialogue>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do {
                         SubItemToken token = ProtoReader.StartSubItem(reader);
                         T_Dialogue item = Read((T_Dialogue)null, reader);
                         ProtoReader.EndSubItem(token, reader);
                         list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
               }
               if (message == null) {
                    message = new Data_DialogueBack();
                    ProtoReader.NoteObject(message, reader);
               }
               // Keeps fields unknown to this wrapper so the Data_DialogueBack writer can emit
               // them again.
               reader.AppendExtensionData(message);
          }
          if (message == null) {
               message = new Data_DialogueBack();
               ProtoReader.NoteObject(message, reader);
          }
          return message;
     }
     /// <summary>
     /// Serializes Data_DrawBack; a subtype instance throws before any T_Draw is written.
     /// </summary>
     private static void Write(Data_DrawBack message, ProtoWriter writer) {
          if (message.GetType().TypeHandle.Value != typeof(Data_DrawBack).TypeHandle.Value) {
               TypeModel.ThrowUnexpectedSubtype(typeof(Data_DrawBack), message.GetType());  
          }
          List<T_Draw> list = message.table_Draw;
          if (list != null) {
               foreach (T_Draw item in list) {
                   ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                   SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                   Write(item, writer);
                   ProtoWriter.EndSubItem(token, writer);
               }
          }
          ProtoWriter.AppendExtensionData(message, writer);
     }
     /// <summary>
     /// Reads Data_DrawBack, decoding each field-1 entry through the T_Draw overload inside its own
     /// length-bounded sub-item.
     /// </summary>
     private static Data_DrawBack Read(Data_DrawBack message, ProtoReader reader) {
          int field;
          while ((field = reader.ReadFieldHeader()) > 0) {
               if (1 == field) {
                    if (message == null) {
                         message = new Data_DrawBack();
                         ProtoReader.NoteObject(message, reader);
                    }
                    List<T_Draw> list = message.table_Draw;
                    if (list == null) {
                         list = new List<T_Draw>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do {
                         SubItemToken token = ProtoReader.StartSubItem(reader);
                         T_Draw item = Read((T_Draw)null, reader);
                         ProtoReader.EndSubItem(token, reader);
                         list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
               }
               if (message == null) {
                    message = new Data_DrawBack();
                    ProtoReader.NoteObject(message, reader);
               }
               reader.AppendExtensionData(message);
          }
          if (message == null) {
               message = new Data_DrawBack();
               ProtoReader.NoteObject(message, reader);
          }
          return message;
     }
     /// <summary>
     /// Serializes Data_DropGroupBack, one field-1 entry per T_DropGroup.
     /// </summary>
     private static void Write(Data_DropGroupBack message, ProtoWriter writer) {
          if (message.GetType().TypeHandle.Value != typeof(Data_DropGroupBack).TypeHandle.Value) {
               TypeModel.ThrowUnexpectedSubtype(typeof(Data_DropGroupBack), message.GetType());  
          }
          List<T_DropGroup> list = message.table_DropGroup;
          if (list != null) {
               foreach (T_DropGroup item in list) {
                   ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                   SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                   Write(item, writer);
                   ProtoWriter.EndSubItem(token, writer);
               }
          }
          ProtoWriter.AppendExtensionData(message, writer);
     }
     /// <summary>
     /// Reads Data_DropGroupBack. Rows are added in stream order, so their order matches what the
     /// writer produced.
     /// </summary>
     private static Data_DropGroupBack Read(Data_DropGroupBack message, ProtoReader reader) {
          int field;
          while ((field = reader.ReadFieldHeader()) > 0) {
               if (1 == field) {
                    if (message == null) {
                         message = new Data_DropGroupBack();
                         ProtoReader.NoteObject(message, reader);
                    }
                    List<T_DropGroup> list = message.table_DropGroup;
                    if (list == null) {
                         list = new List<T_DropGroup>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do {
                         SubItemToken token = ProtoReader.StartSubItem(reader);
                         T_DropGroup item = Read((T_DropGroup)null, reader);
                         ProtoReader.EndSubItem(token, reader);
                         list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
               }
               if (message == null) {
                    message = new Data_DropGroupBack();
                    ProtoReader.NoteObject(message, reader);
               }
               reader.AppendExtensionData(message);
          }
          if (message == null) {
               message = new Data_DropGroupBack();
               ProtoReader.NoteObject(message, reader);
          }
          return message;
     }
     /// <summary>
     /// Serializes Data_DropSettingBack by the shared pattern; null and empty lists both write no
     /// field 1.
     /// </summary>
     private static void Write(Data_DropSettingBack message, ProtoWriter writer) {
          if (message.GetType().TypeHandle.Value != typeof(Data_DropSettingBack).TypeHandle.Value) {
               TypeModel.ThrowUnexpectedSubtype(typeof(Data_DropSettingBack), message.GetType());  
          }
          List<T_DropSetting> list = message.table_DropSetting;
          if (list != null) {
               foreach (T_DropSetting item in list) {
                   ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                   SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                   Write(item, writer);
                   ProtoWriter.EndSubItem(token, writer);
               }
          }
          ProtoWriter.AppendExtensionData(message, writer);
     }
     /// <summary>
     /// Reads Data_DropSettingBack, merging into the supplied message when one is given.
     /// </summary>
     private static Data_DropSettingBack Read(Data_DropSettingBack message, ProtoReader reader) {
          int field;
          while ((field = reader.ReadFieldHeader()) > 0) {
               if (1 == field) {
                    if (message == null) {
                         message = new Data_DropSettingBack();
                         ProtoReader.NoteObject(message, reader);
                    }
                    List<T_DropSetting> list = message.table_DropSetting;
                    if (list == null) {
                         list = new List<T_DropSetting>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do {
                         SubItemToken token = ProtoReader.StartSubItem(reader);
                         T_DropSetting item = Read((T_DropSetting)null, reader);
                         ProtoReader.EndSubItem(token, reader);
                         list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
               }
               if (message == null) {
                    message = new Data_DropSettingBack();
                    ProtoReader.NoteObject(message, reader);
               }
               reader.AppendExtensionData(message);
          }
          if (message == null) {
               message = new Data_DropSettingBack();
               ProtoReader.NoteObject(message, reader);
          }
          return message;
     }
     /// <summary>
     /// Serializes Data_DynamicTextEffectBack, each T_DynamicTextEffect nested in its own sub-item
     /// token pair.
     /// </summary>
     private static void Write(Data_DynamicTextEffectBack message, ProtoWriter writer) {
          if (message.GetType().TypeHandle.Value != typeof(Data_DynamicTextEffectBack).TypeHandle.Value) {
               TypeModel.ThrowUnexpectedSubtype(typeof(Data_DynamicTextEffectBack), message.GetType());  
          }
          List<T_DynamicTextEffect> list = message.table_DynamicTextEffect;
          if (list != null) {
               foreach (T_DynamicTextEffect item in list) {
                   ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                   SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                   Write(item, writer);
                   ProtoWriter.EndSubItem(token, writer);
               }
          }
          ProtoWriter.AppendExtensionData(message, writer);
     }
     /// <summary>
     /// Reads Data_DynamicTextEffectBack. The lazy instance creation in both branches means a
     /// stream of only unknown fields still returns a message carrying them.
     /// </summary>
     private static Data_DynamicTextEffectBack Read(Data_DynamicTextEffectBack message, ProtoReader reader) {
          int field;
          while ((field = reader.ReadFieldHeader()) > 0) {
               if (1 == field) {
                    if (message == null) {
                         message = new Data_DynamicTextEffectBack();
                         ProtoReader.NoteObject(message, reader);
                    }
                    List<T_DynamicTextEffect> list = message.table_DynamicTextEffect;
                    if (list == null) {
                         list = new List<T_DynamicTextEffect>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do {
                         SubItemToken token = ProtoReader.StartSubItem(reader);
                         T_DynamicTextEffect item = Read((T_DynamicTextEffect)null, reader);
                         ProtoReader.EndSubItem(token, reader);
                         list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
               }
               if (message == null) {
                    message = new Data_DynamicTextEffectBack();
                    ProtoReader.NoteObject(message, reader);
               }
               reader.AppendExtensionData(message);
          }
          if (message == null) {
               message = new Data_DynamicTextEffectBack();
               ProtoReader.NoteObject(message, reader);
          }
          return message;
     }
     /// <summary>
     /// Serializes Data_EffectOperaterBack: the exact-type check, then field-1 rows, then extension
     /// data, in that order.
     /// </summary>
     private static void Write(Data_EffectOperaterBack message, ProtoWriter writer) {
          if (message.GetType().TypeHandle.Value != typeof(Data_EffectOperaterBack).TypeHandle.Value) {
               TypeModel.ThrowUnexpectedSubtype(typeof(Data_EffectOperaterBack), message.GetType());  
          }
          List<T_EffectOperater> list = message.table_EffectOperater;
          if (list != null) {
               foreach (T_EffectOperater item in list) {
                   ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                   SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                   Write(item, writer);
                   ProtoWriter.EndSubItem(token, writer);
               }
          }
          ProtoWriter.AppendExtensionData(message, writer);
     }
     /// <summary>
     /// Reads Data_EffectOperaterBack by the same loop. The outer header loop, the inner
     /// same-number loop and the extension fallback together consume every field in the input.
     /// </summary>
     private static Data_EffectOperaterBack Read(Data_EffectOperaterBack message, ProtoReader reader) {
          int field;
          while ((field = reader.ReadFieldHeader()) > 0) {
               if (1 == field) {
                    if (message == null) {
                         message = new Data_EffectOperaterBack();
                         ProtoReader.NoteObject(message, reader);
                    }
                    List<T_EffectOperater> list = message.table_EffectOperater;
                    if (list == null) {
                         list = new List<T_EffectOperater>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do {
                         SubItemToken token = ProtoReader.StartSubItem(reader);
                         T_EffectOperater item = Read((T_EffectOperater)null, reader);
                         ProtoReader.EndSubItem(token, reader);
                         list.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
               }
               if (message == null) {
                    message = new Data_EffectOperaterBack();
                    ProtoReader.NoteObject(message, reader);
               }
               reader.AppendExtensionData(message);
          }
          // Guarantees a non-null result even for an empty input with no supplied message.
          if (message == null) {
               message = new Data_EffectOperaterBack();
               ProtoReader.NoteObject(message, reader);
          }
          return message;
     }
}
