/*
 * Holds two required integers, channel at tag 1 and player_id at tag 2, plus a required string
 * content at tag 3. All three are marked required, so zero integer values still go on the wire.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_chat_chat_tos")]
    public class m_chat_chat_tos : IExtensible
    { 
        private int _channel;
        [ProtoMember(1, IsRequired = true, Name=@"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int channel
        {
            get { return _channel; }
            set { _channel = value; }
        }

        private int _player_id;
        [ProtoMember(2, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int player_id
        {
            get { return _player_id; }
            set { _player_id = value; }
        }

        private IExtension extensionObject;
        private string _content;
        /// <summary>
        /// Written as key 0x1A, then a varint byte length, then the UTF-8 bytes; "hi" encodes as 1A
        /// 02 68 69.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
