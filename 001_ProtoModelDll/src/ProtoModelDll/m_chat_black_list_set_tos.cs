/*
 * Carries one required player_id at tag 1 as a plain varint without zigzag, so a negative id would
 * take ten bytes after the key.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_chat_black_list_set_tos")]
    public class m_chat_black_list_set_tos : IExtensible
    { 
        private int _player_id;
        /// <summary>
        /// Zero is still written as 08 00, because IsRequired is set.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
