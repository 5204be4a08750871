/*
 * Carries one rob-pit pit's state as a protobuf-net message. It holds tree and pit ids, a player's
 * id, avatar, nick and level, time and fight counters, a list of heroes and an award level. All
 * scalar fields are required, and the integers use TwosComplement. hero_list is a repeated
 * p_hero_base message with no setter, so the serializer fills it through the getter. Unknown
 * fields are kept in the extension object for round-tripping.
 */
namespace proto {
    using System;
    using System.Collections.Generic;

    [System.Serializable, ProtoBuf.ProtoContract(Name="t_robpit_pit_state")]
    public class t_robpit_pit_state : ProtoBuf.IExtensible {
        private int _tree_id;
        private int _pit_id;
        private int _player_id;
        private int _avatar;
        private string _nick;
        private int _level;
        private int _rob_time;
        private int _fight_times;
        /// <summary>
        /// Never reassigned, so hero_list is never null. Each element is written as its own field-9
        /// entry, and an empty list writes nothing.
        /// </summary>
        private readonly List<p_hero_base> _hero_list = new List<p_hero_base>();
        private int _award_level;
        private ProtoBuf.IExtension extensionObject;

        public t_robpit_pit_state() {
        }

        /// <summary>
        /// DataFormat.Default here means each p_hero_base is encoded as a nested, length-delimited
        /// message.
        /// </summary>
        [ProtoBuf.ProtoMember(9, Name="hero_list", DataFormat=ProtoBuf.DataFormat.Default)]
        public List<p_hero_base> hero_list {
            get {
                return this._hero_list;
            }
        }

        [ProtoBuf.ProtoMember(3, IsRequired=true, Name="player_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int player_id {
            get {
                return this._player_id;
            }
            set {
                this._player_id = value;
            }
        }

        [ProtoBuf.ProtoMember(4, IsRequired=true, Name="avatar", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int avatar {
            get {
                return this._avatar;
            }
            set {
                this._avatar = value;
            }
        }

        [ProtoBuf.ProtoMember(5, IsRequired=true, Name="nick", DataFormat=ProtoBuf.DataFormat.Default)]
        public string nick {
            get {
                return this._nick;
            }
            set {
                this._nick = value;
            }
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="pit_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int pit_id {
            get {
                return this._pit_id;
            }
            set {
                this._pit_id = value;
            }
        }

        /// <summary>
        /// Field 10 is declared among other members, but its tag, not its position, fixes its
        /// identity on the wire. Tags 1 to 10 are all taken in this class, so a new member needs 11
        /// or higher.
        /// </summary>
        [ProtoBuf.ProtoMember(10, IsRequired=true, Name="award_level", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int award_level {
            get {
                return this._award_level;
            }
            set {
                this._award_level = value;
            }
        }

        /// <summary>
        /// TwosComplement writes a plain varint, so a negative value takes ten bytes, while zero
        /// and small positive values take one.
        /// </summary>
        [ProtoBuf.ProtoMember(7, IsRequired=true, Name="rob_time", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int rob_time {
            get {
                return this._rob_time;
            }
            set {
                this._rob_time = value;
            }
        }

        [ProtoBuf.ProtoMember(8, IsRequired=true, Name="fight_times", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int fight_times {
            get {
                return this._fight_times;
            }
            set {
                this._fight_times = value;
            }
        }

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="tree_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int tree_id {
            get {
                return this._tree_id;
            }
            set {
                this._tree_id = value;
            }
        }

        [ProtoBuf.ProtoMember(6, IsRequired=true, Name="level", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int level {
            get {
                return this._level;
            }
            set {
                this._level = value;
            }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
