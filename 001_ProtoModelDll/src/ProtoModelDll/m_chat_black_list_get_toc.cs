/*
 * Holds a repeated list of t_chat_player_info entries under protobuf tag 1, plus an extension
 * store that keeps any fields this contract does not declare.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_chat_black_list_get_toc")]
    public class m_chat_black_list_get_toc : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// There is no setter, so decoding appends to this same list instead of replacing it, and
        /// an empty list writes nothing for tag 1.
        /// </summary>
        private readonly global::System.Collections.Generic.List<t_chat_player_info> _player_list = new global::System.Collections.Generic.List<t_chat_player_info>();
        [ProtoMember(1, Name=@"player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<t_chat_player_info> player_list
        {
            get { return _player_list; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
