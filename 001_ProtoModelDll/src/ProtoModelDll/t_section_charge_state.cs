/*
 * Holds a section charge state as a protobuf-net message of seven required integers: state,
 * goods_tid, goods_num, charge_acc, charge_need, expire_time and tag. Each property stores and
 * returns its field with no checks, so any rule relating these values is left to whatever fills
 * the object. Unknown wire fields are preserved in the extension object.
 */
namespace proto {
    using System;

    [System.Serializable, ProtoBuf.ProtoContract(Name="t_section_charge_state")]
    public class t_section_charge_state : ProtoBuf.IExtensible {
        private int _state;
        private int _goods_tid;
        private int _goods_num;
        private int _charge_acc;
        /// <summary>
        /// Nothing here ties charge_need to charge_acc; for example, charge_acc 120 with
        /// charge_need 100 is stored as is.
        /// </summary>
        private int _charge_need;
        private int _expire_time;
        private int _tag;
        private ProtoBuf.IExtension extensionObject;

        public t_section_charge_state() {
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

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="goods_tid", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int goods_tid {
            get {
                return this._goods_tid;
            }
            set {
                this._goods_tid = value;
            }
        }

        /// <summary>
        /// Tag 6 is declared out of order. The tag number, not the declaration order, identifies
        /// the field, so changing it breaks existing data.
        /// </summary>
        [ProtoBuf.ProtoMember(6, IsRequired=true, Name="expire_time", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int expire_time {
            get {
                return this._expire_time;
            }
            set {
                this._expire_time = value;
            }
        }

        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="goods_num", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int goods_num {
            get {
                return this._goods_num;
            }
            set {
                this._goods_num = value;
            }
        }

        [ProtoBuf.ProtoMember(7, IsRequired=true, Name="tag", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int tag {
            get {
                return this._tag;
            }
            set {
                this._tag = value;
            }
        }

        [ProtoBuf.ProtoMember(4, IsRequired=true, Name="charge_acc", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int charge_acc {
            get {
                return this._charge_acc;
            }
            set {
                this._charge_acc = value;
            }
        }

        [ProtoBuf.ProtoMember(5, IsRequired=true, Name="charge_need", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int charge_need {
            get {
                return this._charge_need;
            }
            set {
                this._charge_need = value;
            }
        }

        /// <summary>
        /// Explicit interface member, reachable only through an IExtensible reference; protobuf-net
        /// calls it to store fields it does not recognise.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
