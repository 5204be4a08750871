/*
 * Two required integers, result at tag 1 and player_id at tag 2, sit alongside a repeated
 * t_chat_player_info list at tag 3. The order of declarations in the class does not set the wire
 * order; the tag numbers do.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_chat_black_list_set_toc")]
    public class m_chat_black_list_set_toc : IExtensible
    { 
        private int _result;
        /// <summary>
        /// IsRequired makes the value go out even when it is zero: result = 0 encodes as bytes 08
        /// 00, where the key 0x08 is (1 &lt;&lt; 3) | 0 for a varint.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private int _player_id;
        [ProtoMember(2, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// The list is getter-only, so decoding adds to the existing list; merging into an instance
        /// that already holds entries keeps them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<t_chat_player_info> _chat_player = new global::System.Collections.Generic.List<t_chat_player_info>();
        [ProtoMember(3, Name=@"chat_player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<t_chat_player_info> chat_player
        {
            get { return _chat_player; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
