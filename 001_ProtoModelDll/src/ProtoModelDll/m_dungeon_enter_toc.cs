/*
 * Reports an outcome with three required integers, result at tag 1, dungeon_id at tag 2 and
 * battle_type at tag 4, and three repeated lists: p_dungeon_stage_drops at tag 3, p_player at tag
 * 5 and t_dungeon_state at tag 6. The tags interleave scalars and lists, and the serializer orders
 * its output by tag, not by declaration. Each list is created empty with the instance and can only
 * be filled, never replaced.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_dungeon_enter_toc")]
    public class m_dungeon_enter_toc : IExtensible
    { 
        private int _result;
        /// <summary>
        /// result = 0 and dungeon_id = 12 still start the payload as 08 00 10 0C, because both
        /// fields are required.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private int _dungeon_id;
        [ProtoMember(2, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dungeon_id
        {
            get { return _dungeon_id; }
            set { _dungeon_id = value; }
        }

        /// <summary>
        /// Each drop record is keyed 0x1A and written in list order, between dungeon_id and
        /// battle_type.
        /// </summary>
        private readonly global::System.Collections.Generic.List<p_dungeon_stage_drops> _drops = new global::System.Collections.Generic.List<p_dungeon_stage_drops>();
        [ProtoMember(3, Name=@"drops", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<p_dungeon_stage_drops> drops
        {
            get { return _drops; }
        }

        private int _battle_type;
        /// <summary>
        /// The key is 0x20, which is (4 &lt;&lt; 3) | 0, and a negative value would take ten bytes
        /// because no zigzag is applied.
        /// </summary>
        [ProtoMember(4, IsRequired = true, Name=@"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battle_type
        {
            get { return _battle_type; }
            set { _battle_type = value; }
        }

        /// <summary>
        /// Key 0x2A precedes each p_player record, and an empty list adds nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<p_player> _player = new global::System.Collections.Generic.List<p_player>();
        [ProtoMember(5, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<p_player> player
        {
            get { return _player; }
        }

        /// <summary>
        /// Key 0x32, which is (6 &lt;&lt; 3) | 2, precedes each state record.
        /// </summary>
        private readonly global::System.Collections.Generic.List<t_dungeon_state> _dungeon_state = new global::System.Collections.Generic.List<t_dungeon_state>();
        [ProtoMember(6, Name=@"dungeon_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<t_dungeon_state> dungeon_state
        {
            get { return _dungeon_state; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
