/*
 * Sends one required integer, msg_id_start, at tag 1.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_chat_channel_open_tos")]
    public class m_chat_channel_open_tos : IExtensible
    {
        private IExtension extensionObject;
        private int _msg_id_start;
        /// <summary>
        /// It is encoded as a varint without zigzag: 150 becomes 08 96 01, while -1 would cost ten
        /// bytes after the key.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"msg_id_start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int msg_id_start
        {
            get { return _msg_id_start; }
            set { _msg_id_start = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
