/*
 * Pairs a type with a has_complete integer in a protobuf-net message. Both fields are required,
 * and unknown wire fields are preserved in the extension object.
 */
namespace proto {
    using System;

    [System.Serializable, ProtoBuf.ProtoContract(Name="t_task_update_item")]
    public class t_task_update_item : ProtoBuf.IExtensible {
        private int _type;
        private int _has_complete;
        private ProtoBuf.IExtension extensionObject;

        public t_task_update_item() {
        }

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="type", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int type {
            get {
                return this._type;
            }
            set {
                this._type = value;
            }
        }

        /// <summary>
        /// Stored as an int rather than a bool, so any value is kept. With TwosComplement, a value
        /// such as 1 takes one byte and -1 takes ten.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="has_complete", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int has_complete {
            get {
                return this._has_complete;
            }
            set {
                this._has_complete = value;
            }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
