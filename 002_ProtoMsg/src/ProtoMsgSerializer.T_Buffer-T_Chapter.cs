public sealed partial class ProtoMsgSerializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Serializes a T_Buffer into dest as protobuf fields 1 to 23, in ascending field-number
        /// order. Fields 1 to 20, 22 and 23 are strings written length-delimited. Field 21 is a
        /// list of ints written as one varint per element, each with its own header. A string field
        /// is written only when it is neither null nor empty, so an all-default object writes no
        /// known fields. The field numbers here are the wire contract and must stay in step with
        /// the case labels of the matching Read method below.
        /// </summary>
        private static void Write(global::ProtoMsg.T_Buffer obj, global::ProtoBuf.ProtoWriter dest) {
            // Only the exact type T_Buffer is accepted. A derived instance makes protobuf-net
            // throw through ThrowUnexpectedSubtype, so the subclass's data is never silently
            // dropped. Because GetType is called on obj, a null obj throws NullReferenceException
            // here, before anything is written.
            if (((object) obj).GetType() != typeof (global::ProtoMsg.T_Buffer)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::ProtoMsg.T_Buffer), ((object) obj).GetType());
            // val is a scratch variable reused by every string block below; its initial empty
            // string is overwritten at once by m_ID.
            string val = ("");
            val = obj.m_ID;
            // Null and empty strings are both skipped, so they cannot be told apart on the wire.
            // When the output is read back, such a field keeps whatever a freshly constructed
            // T_Buffer holds, or its previous value when Read merges into an existing object.
            bool flag = val == null || val == "";
            if (!flag) {
                // The header packs field number and wire type into one varint. Here that is (1 <<
                // 3) | 2 = 10, so field 1 starts with the byte 0x0A; fields 1 to 15 need only a
                // single header byte.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // The string is written as a varint byte length followed by its UTF-8 bytes, so
                // "abc" after the header becomes 03 61 62 63.
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            // Each block clears val and then loads the next member, so a skipped field never
            // reuses the previous member's text.
            val = (string) null;
            val = obj.m_BuffAddSuceefullAnimation;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_BuffAddSuceefullDymicText;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_BuffAddSuceefullEffect;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_BuffDestroySuceefullAnimation;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_BuffDestroySuceefullEffect;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_BuffEffectType;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_BuffGroupID;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_BuffTime;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_BuffType;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_DOTDetonateEffect;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_DOTEffect;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_DestroyBuffLayer;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_DestroyType;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_DestroyTypePar;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_IsBuff;
            flag = val == null || val == "";
            if (!flag) {
                // Field 16 is the first whose header needs two bytes: (16 << 3) | 2 = 130, which
                // encodes as the varint 0x82 0x01.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_LoopEffectId;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            // m_MaxLayers is a string member, so it goes out with wire type String like the other
            // text fields, not as a varint.
            val = obj.m_MaxLayers;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_NodeName;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_OtCount;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }

            // Field 21 is written unpacked: every element gets its own header with wire type
            // Variant instead of sharing one length-delimited block. A null list and an empty list
            // both emit nothing, so both read back the same way.
            System.Collections.Generic.List<int> param = null;
            param = obj.m_Param;
            if (param != null) {
                foreach (int val1 in param) {
                    // The header for field 21 with wire type Variant is (21 << 3) | 0 = 168. That
                    // takes two varint bytes, 0xA8 0x01, and they are repeated before each
                    // element.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
                    // Int32 values use plain varint encoding, so 300 becomes 0xAC 0x02. Any
                    // negative value is sign-extended to 64 bits and always takes ten bytes.
                    global::ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
                }
            }

            // String fields resume after the list so that field numbers stay in ascending order on
            // the wire. Read does not depend on this order, because its switch handles fields in
            // any sequence.
            val = (string) null;
            val = obj.m_Priority;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_SamePriorityRefresh;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }

            // Unknown fields that Read stored on this object are written back after all known
            // fields. This lets data under field numbers this code does not handle survive a
            // read-then-write round trip.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Deserializes T_Buffer fields from source until the current message ends. When obj is
        /// passed in, decoded fields are merged into it, and fields absent from the data keep their
        /// values. When obj is null, an instance is created the first time one is needed. Repeated
        /// occurrences of a string field overwrite each other, so the last one in the data wins.
        /// The method never returns null.
        /// </summary>
        private static global::ProtoMsg.T_Buffer Read(global::ProtoMsg.T_Buffer obj, global::ProtoBuf.ProtoReader source) {
            int token;
            // ReadFieldHeader returns the field number of the next header, and 0 when the message
            // or stream has no more fields, which ends the loop.
            while ((token = source.ReadFieldHeader()) > 0) {
                string val;
                switch (token) {
                    case 1:
                        // Every case begins with this same lazy creation, so a T_Buffer is
                        // constructed only once data arrives, or at the end if there was none.
                        // After the first field obj is non-null and this block is skipped.
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            // The new instance is registered with the reader before any member is
                            // set; protobuf-net uses this for its object-reference tracking.
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        // Only a null result is ignored. An empty string read from the data is
                        // stored and replaces any earlier value.
                        if (val != null) obj.m_ID = val;
                        continue;
                    case 2:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_BuffAddSuceefullAnimation = val;
                        continue;
                    case 3:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_BuffAddSuceefullDymicText = val;
                        continue;
                    case 4:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_BuffAddSuceefullEffect = val;
                        continue;
                    case 5:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_BuffDestroySuceefullAnimation = val;
                        continue;
                    case 6:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_BuffDestroySuceefullEffect = val;
                        continue;
                    case 7:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_BuffEffectType = val;
                        continue;
                    case 8:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_BuffGroupID = val;
                        continue;
                    case 9:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_BuffTime = val;
                        continue;
                    case 10:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_BuffType = val;
                        continue;
                    case 11:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_DOTDetonateEffect = val;
                        continue;
                    case 12:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_DOTEffect = val;
                        continue;
                    case 13:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_DestroyBuffLayer = val;
                        continue;
                    case 14:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_DestroyType = val;
                        continue;
                    case 15:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_DestroyTypePar = val;
                        continue;
                    case 16:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_IsBuff = val;
                        continue;
                    case 17:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_LoopEffectId = val;
                        continue;
                    case 18:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_MaxLayers = val;
                        continue;
                    case 19:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_NodeName = val;
                        continue;
                    case 20:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_OtCount = val;
                        continue;
                    case 21:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }

                        System.Collections.Generic.List<int> param = null;
                        // When m_Param already holds a list, decoded values are appended to it.
                        // Elements already present and those from earlier occurrences of field 21
                        // are kept rather than replaced.
                        param = obj.m_Param;
                        if (param == null) param = new System.Collections.Generic.List<int>();
                        // Both encodings of a repeated int are accepted. Wire type String means a
                        // packed block: one length prefix followed by bare varints. Any other wire
                        // type means the unpacked form that Write produces, with one header per
                        // value.
                        if (source.WireType != global::ProtoBuf.WireType.String) {
                            // The current field number is remembered so that the loop below
                            // continues only while the next header is again field 21.
                            int num2 = source.FieldNumber;
                            // TryReadFieldHeader consumes the next header only if it carries field
                            // number num2; otherwise it leaves it for the outer ReadFieldHeader.
                            // For the bytes A8 01 05 A8 01 07, this loop adds 5 and 7 in one pass.
                            // A field 21 value that appears later, after other fields, comes back
                            // through this case separately.
                            do {
                                param.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(num2));
                        } else {
                            // StartSubItem reads the block's length prefix and limits the reader
                            // to it. For the packed bytes AA 01 02 05 07, the length is 2 and the
                            // block holds the values 5 and 7.
                            global::ProtoBuf.SubItemToken token1 =
                                global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // HasSubValue stays true while bytes remain inside the block, and it
                            // sets the wire type to Variant for each ReadInt32.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                                param.Add(source.ReadInt32());
                            }
                            // EndSubItem closes the block and returns the reader to the enclosing
                            // T_Buffer message; it must be paired with the token from StartSubItem
                            // above.
                            global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
                        }
                        continue;
                    case 22:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_Priority = val;
                        continue;
                    case 23:
                        if (obj == null) {
                            global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_SamePriorityRefresh = val;
                        continue;

                }
                // Field numbers with no case fall out of the switch to here. An object is still
                // created if none exists, so the unknown data has somewhere to go.
                if (obj == null) {
                    global::ProtoMsg.T_Buffer val1 = new global::ProtoMsg.T_Buffer();
                    global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                    obj = val1;
                }
                // The unrecognized field is kept as extension data on obj, which Write later emits
                // again through ProtoWriter.AppendExtensionData.
                source.AppendExtensionData(obj);
            }
            // A message with no fields at all, such as zero bytes, still yields a new default
            // T_Buffer instead of null.
            if (obj == null) {
                global::ProtoMsg.T_Buffer res = new global::ProtoMsg.T_Buffer();
                global::ProtoBuf.ProtoReader.NoteObject(res, source);
                obj = res;
            }
            return obj;
        }

        /// <summary>
        /// Serializes a T_CameraEffect as two string fields, m_ID as field 1 and m_CameraPath as
        /// field 2, each skipped when null or empty. Any stored unknown fields follow. It applies
        /// the same exact-type check and encoding rules as the T_Buffer writer.
        /// </summary>
        private static void Write(global::ProtoMsg.T_CameraEffect obj, global::ProtoBuf.ProtoWriter dest) {
            if (((object) obj).GetType() != typeof (global::ProtoMsg.T_CameraEffect)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::ProtoMsg.T_CameraEffect), ((object) obj).GetType());
            string val = ("");
            val = obj.m_ID;
            bool flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_CameraPath;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            // Extension data goes last, after field 2, and carries unknown fields kept from an
            // earlier read.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Reads fields 1 and 2 of a T_CameraEffect into obj, creating the instance lazily or
        /// merging into an existing one when given. Any other field number is preserved as
        /// extension data. An empty message returns a new default instance, never null.
        /// </summary>
        private static global::ProtoMsg.T_CameraEffect Read(global::ProtoMsg.T_CameraEffect obj, global::ProtoBuf.ProtoReader source) {
            int token;
            while ((token = source.ReadFieldHeader()) > 0) {
                string val;
                switch (token) {
                    case 1:
                        if (obj == null) {
                            global::ProtoMsg.T_CameraEffect val1 = new global::ProtoMsg.T_CameraEffect();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        // A later field 1 in the same data overwrites this value; only a null read
                        // is ignored.
                        if (val != null) obj.m_ID = val;
                        continue;
                    case 2:
                        if (obj == null) {
                            global::ProtoMsg.T_CameraEffect val1 = new global::ProtoMsg.T_CameraEffect();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_CameraPath = val;
                        continue;

                }
                // Reached only for field numbers other than 1 and 2.
                if (obj == null) {
                    global::ProtoMsg.T_CameraEffect val1 = new global::ProtoMsg.T_CameraEffect();
                    global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                    obj = val1;
                }
                source.AppendExtensionData(obj);
            }
            if (obj == null) {
                global::ProtoMsg.T_CameraEffect res = new global::ProtoMsg.T_CameraEffect();
                global::ProtoBuf.ProtoReader.NoteObject(res, source);
                obj = res;
            }
            return obj;
        }

        /// <summary>
        /// Serializes a T_Chapter. Fields 1 to 3 and 8 are strings, skipped when null or empty.
        /// Fields 4, 5, 6, 7, 9 and 10 are int lists written unpacked, with one Variant header per
        /// element. Fields go out in ascending number order, so the Name string sits between the
        /// two groups of lists. Every number here must match the case labels in the T_Chapter Read
        /// method.
        /// </summary>
        private static void Write(global::ProtoMsg.T_Chapter obj, global::ProtoBuf.ProtoWriter dest) {
            // Rejects subclasses of T_Chapter via ThrowUnexpectedSubtype before any output. A null
            // obj throws NullReferenceException at the GetType call.
            if (((object) obj).GetType() != typeof (global::ProtoMsg.T_Chapter)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::ProtoMsg.T_Chapter), ((object) obj).GetType());
            string val = ("");
            val = obj.m_ID;
            bool flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_ChapterMode;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }
            val = (string) null;
            val = obj.m_Description;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }

            // Each element of m_HardGate is written under field 4. Its header, (4 << 3) | 0 = 32,
            // is the single byte 0x20, so the list [5, 7] becomes 20 05 20 07. A null or empty
            // list writes nothing.
            System.Collections.Generic.List<int> hardGate = null;
            hardGate = obj.m_HardGate;
            if (hardGate != null) {
                foreach (int val3 in hardGate) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
                }
            }

            System.Collections.Generic.List<int> hardUnlockStar = null;
            hardUnlockStar = obj.m_HardUnlockStar;
            if (hardUnlockStar != null) {
                foreach (int val3 in hardUnlockStar) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
                }
            }

            System.Collections.Generic.List<int> masterGate = null;
            masterGate = obj.m_MasterGate;
            if (masterGate != null) {
                foreach (int val3 in masterGate) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
                }
            }

            System.Collections.Generic.List<int> masterUnlockStar = null;
            masterUnlockStar = obj.m_MasterUnlockStar;
            if (masterUnlockStar != null) {
                foreach (int val3 in masterUnlockStar) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
                }
            }

            // m_Name is field 8 and is placed between the lists of fields 7 and 9 so the output
            // stays in field-number order.
            val = (string) null;
            val = obj.m_Name;
            flag = val == null || val == "";
            if (!flag) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(val, dest);
            }

            System.Collections.Generic.List<int> normalGate = null;
            normalGate = obj.m_NormalGate;
            if (normalGate != null) {
                foreach (int val3 in normalGate) {
                    // Field 9 with wire type Variant has the header byte (9 << 3) | 0 = 72, which
                    // is 0x48; field 10 below uses 80, which is 0x50.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
                }
            }

            System.Collections.Generic.List<int> normalUnlockStar = null;
            normalUnlockStar = obj.m_NormalUnlockStar;
            if (normalUnlockStar != null) {
                foreach (int val3 in normalUnlockStar) {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
                }
            }

            // Unknown fields kept by Read are appended after field 10.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
        }

        /// <summary>
        /// Deserializes T_Chapter fields until the message ends, merging into obj when it is
        /// supplied and creating it lazily otherwise. The six list fields each accept both packed
        /// and unpacked encodings. The string fields, including Name, keep the last value seen.
        /// Unknown field numbers are kept as extension data, and the result is never null.
        /// </summary>
        private static global::ProtoMsg.T_Chapter Read(global::ProtoMsg.T_Chapter obj, global::ProtoBuf.ProtoReader source) {
            int token;
            while ((token = source.ReadFieldHeader()) > 0) {
                string val;
                switch (token) {
                    case 1:
                        if (obj == null) {
                            global::ProtoMsg.T_Chapter val1 = new global::ProtoMsg.T_Chapter();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_ID = val;
                        continue;
                    case 2:
                        if (obj == null) {
                            global::ProtoMsg.T_Chapter val1 = new global::ProtoMsg.T_Chapter();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_ChapterMode = val;
                        continue;
                    case 3:
                        if (obj == null) {
                            global::ProtoMsg.T_Chapter val1 = new global::ProtoMsg.T_Chapter();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        if (val != null) obj.m_Description = val;
                        continue;
                    case 4:
                        if (obj == null) {
                            global::ProtoMsg.T_Chapter val1 = new global::ProtoMsg.T_Chapter();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }

                        System.Collections.Generic.List<int> hardGate = null;
                        // When m_HardGate already holds a list, new values are appended to it, so
                        // existing elements and earlier occurrences of field 4 are kept.
                        hardGate = obj.m_HardGate;
                        if (hardGate == null) hardGate = new System.Collections.Generic.List<int>();
                        // A String wire type means a packed block, for example 22 02 05 07 for the
                        // values 5 and 7. Anything else is the unpacked form that Write emits, 20
                        // 05 20 07 for the same values.
                        if (source.WireType != global::ProtoBuf.WireType.String) {
                            int num2 = source.FieldNumber;
                            // Consecutive field 4 headers are consumed by this loop; a header with
                            // a different field number is left for the outer loop.
                            do {
                                hardGate.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(num2));
                        } else {
                            global::ProtoBuf.SubItemToken token1 =
                                global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                                hardGate.Add(source.ReadInt32());
                            }
                            // EndSubItem must receive the token from StartSubItem, so the reader
                            // resumes in the T_Chapter message after the packed block.
                            global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
                        }
                        continue;
                    case 5:
                        if (obj == null) {
                            global::ProtoMsg.T_Chapter val1 = new global::ProtoMsg.T_Chapter();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }

                        System.Collections.Generic.List<int> hardUnlockStar = null;
                        // Field 5 follows the same rules as field 4: existing elements of
                        // m_HardUnlockStar are kept, and both encodings are read.
                        hardUnlockStar = obj.m_HardUnlockStar;
                        if (hardUnlockStar == null)
                            hardUnlockStar = new System.Collections.Generic.List<int>();
                        if (source.WireType != global::ProtoBuf.WireType.String) {
                            int num2 = source.FieldNumber;
                            do {
                                hardUnlockStar.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(num2));
                        } else {
                            global::ProtoBuf.SubItemToken token2 =
                                global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                                hardUnlockStar.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                        }
                        continue;
                    case 6:
                        if (obj == null) {
                            global::ProtoMsg.T_Chapter val1 = new global::ProtoMsg.T_Chapter();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }

                        System.Collections.Generic.List<int> masterGate = null;
                        // Field 6 reads into the list from m_MasterGate with the same packed or
                        // unpacked handling.
                        masterGate = obj.m_MasterGate;
                        if (masterGate == null) masterGate = new System.Collections.Generic.List<int>();
                        if (source.WireType != global::ProtoBuf.WireType.String) {
                            int num2 = source.FieldNumber;
                            do {
                                masterGate.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(num2));
                        } else {
                            global::ProtoBuf.SubItemToken token1 =
                                global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                                masterGate.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
                        }
                        continue;
                    case 7:
                        if (obj == null) {
                            global::ProtoMsg.T_Chapter val1 = new global::ProtoMsg.T_Chapter();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }

                        System.Collections.Generic.List<int> masterUnlockStar = null;
                        // Field 7 works the same way for m_MasterUnlockStar, using a fresh token
                        // name for its packed block.
                        masterUnlockStar = obj.m_MasterUnlockStar;
                        if (masterUnlockStar == null)
                            masterUnlockStar = new System.Collections.Generic.List<int>();
                        if (source.WireType != global::ProtoBuf.WireType.String) {
                            int num2 = source.FieldNumber;
                            do {
                                masterUnlockStar.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(num2));
                        } else {
                            global::ProtoBuf.SubItemToken token2 =
                                global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                                masterUnlockStar.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                        }
                        continue;
                    case 8:
                        if (obj == null) {
                            global::ProtoMsg.T_Chapter val1 = new global::ProtoMsg.T_Chapter();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }
                        val = source.ReadString();
                        // As with the other strings, only null is ignored, and a later field 8
                        // overwrites an earlier one.
                        if (val != null) obj.m_Name = val;
                        continue;
                    case 9:
                        if (obj == null) {
                            global::ProtoMsg.T_Chapter val1 = new global::ProtoMsg.T_Chapter();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }

                        System.Collections.Generic.List<int> normalGate = null;
                        // Fields 9 and 10 complete the lists, with the same append and
                        // dual-encoding behaviour as field 4.
                        normalGate = obj.m_NormalGate;
                        if (normalGate == null) normalGate = new System.Collections.Generic.List<int>();
                        if (source.WireType != global::ProtoBuf.WireType.String) {
                            int num2 = source.FieldNumber;
                            do {
                                normalGate.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(num2));
                        } else {
                            global::ProtoBuf.SubItemToken token1 =
                                global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                                normalGate.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
                        }
                        continue;
                    case 10:
                        if (obj == null) {
                            global::ProtoMsg.T_Chapter val1 = new global::ProtoMsg.T_Chapter();
                            global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                            obj = val1;
                        }

                        System.Collections.Generic.List<int> normalUnlockStar = null;
                        normalUnlockStar = obj.m_NormalUnlockStar;
                        if (normalUnlockStar == null)
                            normalUnlockStar = new System.Collections.Generic.List<int>();
                        if (source.WireType != global::ProtoBuf.WireType.String) {
                            int num2 = source.FieldNumber;
                            do {
                                normalUnlockStar.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(num2));
                        } else {
                            global::ProtoBuf.SubItemToken token2 =
                                global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) {
                                normalUnlockStar.Add(source.ReadInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
                        }
                        continue;

                }
                // Field numbers with no case here reach this point and are stored as extension
                // data on a T_Chapter, created if needed.
                if (obj == null) {
                    global::ProtoMsg.T_Chapter val1 = new global::ProtoMsg.T_Chapter();
                    global::ProtoBuf.ProtoReader.NoteObject(val1, source);
                    obj = val1;
                }
                source.AppendExtensionData(obj);
            }
            // With no fields in the data, a default T_Chapter is created and registered, so the
            // caller always gets an instance.
            if (obj == null) {
                global::ProtoMsg.T_Chapter res = new global::ProtoMsg.T_Chapter();
                global::ProtoBuf.ProtoReader.NoteObject(res, source);
                obj = res;
            }
            return obj;
        }
    }
