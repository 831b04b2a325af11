/*
 * Declares the protobuf-net container for dialogue rows: a single repeated field 1 of T_Dialogue,
 * decoded in input order into a list that is created once and has no setter. Reading into a
 * populated object therefore appends to it. Unknown fields are kept in the extension store and
 * written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoMsg;

namespace ProtoMsg
{

    [global::ProtoBuf.ProtoContract(Name = @"Data_DialogueBack")]
    [Serializable]
    public class Data_DialogueBack : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<T_Dialogue> _table_Dialogue = new global::System.Collections.Generic.List<T_Dialogue>();
        [global::ProtoBuf.ProtoMember(1, Name = @"table_Dialogue", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<T_Dialogue> table_Dialogue
        {
            get { return _table_Dialogue; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
