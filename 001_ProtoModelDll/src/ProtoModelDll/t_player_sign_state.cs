/*
 * Holds a player's sign-in state as a protobuf-net message made of two required integers and two
 * repeated integer lists. The serializer reads and writes through the properties by field number.
 * The lists have no setters, so the serializer fills them through their getters. Fields it does
 * not recognise are kept in the extension object, so they survive a read followed by a rewrite.
 */
namespace proto {
    using System;
    using System.Collections.Generic;

    [System.Serializable, ProtoBuf.ProtoContract(Name="t_player_sign_state")]
    public class t_player_sign_state : ProtoBuf.IExtensible {
        private int _month;
        private int _sign_times;
        /// <summary>
        /// Initialised here and never reassigned, so the getter never returns null, and a merge
        /// into a reused instance adds to the existing entries.
        /// </summary>
        private readonly List<int> _sign_days = new List<int>();
        private readonly List<int> _gift_got_list = new List<int>();
        private ProtoBuf.IExtension extensionObject;

        public t_player_sign_state() {
        }

        [ProtoBuf.ProtoMember(1, IsRequired=true, Name="month", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int month {
            get {
                return this._month;
            }
            set {
                this._month = value;
            }
        }

        [ProtoBuf.ProtoMember(4, Name="gift_got_list", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public List<int> gift_got_list {
            get {
                return this._gift_got_list;
            }
        }

        [ProtoBuf.ProtoMember(3, Name="sign_days", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public List<int> sign_days {
            get {
                return this._sign_days;
            }
        }

        [ProtoBuf.ProtoMember(2, IsRequired=true, Name="sign_times", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int sign_times {
            get {
                return this._sign_times;
            }
            set {
                this._sign_times = value;
            }
        }

        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
    }
}
