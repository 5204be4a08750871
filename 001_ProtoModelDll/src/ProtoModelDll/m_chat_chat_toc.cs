/*
 * Combines two required integers, result at tag 1 and channel at tag 2, with two repeated lists:
 * p_player entries at tag 3 and t_chat_channel_times at tag 4. Both integers are written every
 * time, but the lists only when they are non-empty. Neither list can be replaced, only filled or
 * read in place.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_chat_chat_toc")]
    public class m_chat_chat_toc : IExtensible
    { 
        private int _result;
        /// <summary>
        /// With result = 2 and channel = 1, the payload starts 08 02 10 01, using the field keys
        /// 0x08 and 0x10.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }

        private int _channel;
        [ProtoMember(2, IsRequired = true, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int channel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// Key 0x1A precedes each p_player record, and because the list is getter-only, decoding
        /// merges into it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<p_player> _player_change = new global::System.Collections.Generic.List<p_player>();
        [ProtoMember(3, Name=@"player_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<p_player> player_change
        {
            get { return _player_change; }
        }

        /// <summary>
        /// Each record is prefixed by key 0x22, which is (4 &lt;&lt; 3) | 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<t_chat_channel_times> _channel_times = new global::System.Collections.Generic.List<t_chat_channel_times>();
        [ProtoMember(4, Name=@"channel_times", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<t_chat_channel_times> channel_times
        {
            get { return _channel_times; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
