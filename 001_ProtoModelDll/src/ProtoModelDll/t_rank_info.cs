/*
 * Describes one ranking entry as a protobuf-net message with seven required fields, where field 1
 * is the rank. Properties are declared out of tag order, but protobuf-net identifies each value by
 * its ProtoMember number. Renumbering a member therefore breaks compatibility with data written
 * earlier, while reordering the declarations does not. Unknown fields read from the wire are held
 * in the extension object and written back out.
 */
namespace proto {
    using System;

    [System.Serializable, ProtoBuf.ProtoContract(Name="t_rank_info")]
    public class t_rank_info : ProtoBuf.IExtensible {
        private int _rank;
        private int _player_id;
        /// <summary>
        /// Starts as null until it is set, while the integer fields start at zero.
        /// </summary>
        private string _nick;
        private int _level;
        private int _avatar;
        private int _data1;
        private int _data2;
        private ProtoBuf.IExtension extensionObject;

        public t_rank_info() {
        }

        /// <summary>
        /// Because IsRequired is set, the value is written even when it is zero, so a reader always
        /// receives the field.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired=true, Name="avatar", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int avatar {
            get {
                return this._avatar;
            }
            set {
                this._avatar = value;
            }
        }

        [ProtoBuf.ProtoMember(6, IsRequired=true, Name="data1", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int data1 {
            get {
                return this._data1;
            }
            set {
                this._data1 = value;
            }
        }

        [ProtoBuf.ProtoMember(7, IsRequired=true, Name="data2", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int data2 {
            get {
                return this._data2;
            }
            set {
                this._data2 = value;
            }
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="player_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int player_id {
            get {
                return this._player_id;
            }
            set {
                this._player_id = value;
            }
        }

        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="nick", DataFormat=ProtoBuf.DataFormat.Default)]
        public string nick {
            get {
                return this._nick;
            }
            set {
                this._nick = value;
            }
        }

        [ProtoBuf.ProtoMember(4, IsRequired=true, Name="level", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int level {
            get {
                return this._level;
            }
            set {
                this._level = value;
            }
        }

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="rank", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int rank {
            get {
                return this._rank;
            }
            set {
                this._rank = value;
            }
        }

        /// <summary>
        /// Lets protobuf-net fetch the store of unrecognised fields; when createIfMissing is false
        /// it may return null instead of allocating one.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
