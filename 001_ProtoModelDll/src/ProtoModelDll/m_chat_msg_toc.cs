/*
 * Wraps exactly one t_chat_msg under tag 1, marked required; when set, it goes out as a
 * length-delimited record with key 0x0A followed by the nested bytes.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_chat_msg_toc")]
    public class m_chat_msg_toc : IExtensible
    { 
        private t_chat_msg _msg;
        [ProtoMember(1, IsRequired = true, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public t_chat_msg msg
        {
            get { return _msg; }
            set { _msg = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
