/*
 * Sends a required dungeon_id at tag 1, a required nested p_dungeon_formation at tag 2 and a
 * required battle_type at tag 3.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_dungeon_enter_tos")]
    public class m_dungeon_enter_tos : IExtensible
    { 
        private int _dungeon_id;
        [ProtoMember(1, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int dungeon_id
        {
            get { return _dungeon_id; }
            set { _dungeon_id = value; }
        }

        private p_dungeon_formation _formation;
        /// <summary>
        /// Written as key 0x12, then the nested record's byte length, then its bytes, with the
        /// length computed from the formation's own fields.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"formation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public p_dungeon_formation formation
        {
            get { return _formation; }
            set { _formation = value; }
        }

        private int _battle_type;
        /// <summary>
        /// The key is 0x18; with dungeon_id = 12 and battle_type = 1, the integers encode as 08 0C
        /// and 18 01 around the formation record.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"battle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int battle_type
        {
            get { return _battle_type; }
            set { _battle_type = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
