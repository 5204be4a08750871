/*
 * Holds one element of t_task's content list as a protobuf-net message with four required
 * integers: type, complete, num and now_num. Each property stores its value without any check, and
 * unknown fields are kept in the extension object.
 */
namespace proto {
    using System;

    [System.Serializable, ProtoBuf.ProtoContract(Name="t_task_content")]
    public class t_task_content : ProtoBuf.IExtensible {
        private int _type;
        private int _complete;
        private int _num;
        private int _now_num;
        private ProtoBuf.IExtension extensionObject;

        public t_task_content() {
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

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="complete", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int complete {
            get {
                return this._complete;
            }
            set {
                this._complete = value;
            }
        }

        /// <summary>
        /// No link between num and now_num is enforced: now_num 7 with num 5 is kept unchanged, so
        /// any comparison is up to callers.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="num", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int num {
            get {
                return this._num;
            }
            set {
                this._num = value;
            }
        }

        /// <summary>
        /// Because the field is required, now_num is written even at zero; for example, a fresh
        /// entry with now_num 0 still sends field 4.
        /// </summary>
        [ProtoBuf.ProtoMember(4, IsRequired=true, Name="now_num", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int now_num {
            get {
                return this._now_num;
            }
            set {
                this._now_num = value;
            }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
