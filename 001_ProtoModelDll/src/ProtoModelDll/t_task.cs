/*
 * Describes a task as a protobuf-net message with required state, task_id and type integers, plus
 * a repeated list of t_task_content entries under field 4. The list has no setter, so the
 * serializer adds decoded entries to the existing list. Unknown fields are kept in the extension
 * object.
 */
namespace proto {
    using System;
    using System.Collections.Generic;

    [System.Serializable, ProtoBuf.ProtoContract(Name="t_task")]
    public class t_task : ProtoBuf.IExtensible {
        private int _state;
        private int _task_id;
        private int _type;
        /// <summary>
        /// Never reassigned, so content is never null. An empty list is omitted on the wire, and
        /// reading into a reused instance appends to the entries it already holds.
        /// </summary>
        private readonly List<t_task_content> _content = new List<t_task_content>();
        private ProtoBuf.IExtension extensionObject;

        public t_task() {
        }

        [ProtoBuf.ProtoMember(4, Name="content", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<t_task_content> content {
            get {
                return this._content;
            }
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="task_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int task_id {
            get {
                return this._task_id;
            }
            set {
                this._task_id = value;
            }
        }

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="state", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int state {
            get {
                return this._state;
            }
            set {
                this._state = value;
            }
        }

        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="type", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
