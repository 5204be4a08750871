/*
 * Wraps a single required task id as a protobuf-net message; unknown fields read with it are kept
 * in the extension object and written back.
 */
namespace proto {
    using System;

    [System.Serializable, ProtoBuf.ProtoContract(Name="t_task_update")]
    public class t_task_update : ProtoBuf.IExtensible {
        private int _task_id;
        private ProtoBuf.IExtension extensionObject;

        public t_task_update() {
        }

        /// <summary>
        /// Written even when it is zero, because IsRequired is set.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="task_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int task_id {
            get {
                return this._task_id;
            }
            set {
                this._task_id = value;
            }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
