/*
 * Carries two required strings, notice_str at tag 1 and link_str at tag 2, each written as
 * length-prefixed UTF-8.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_chat_notice_string_toc")]
    public class m_chat_notice_string_toc : IExtensible
    { 
        private string _notice_str;
        [ProtoMember(1, IsRequired = true, Name=@"notice_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string notice_str
        {
            get { return _notice_str; }
            set { _notice_str = value; }
        }

        private string _link_str;
        /// <summary>
        /// The key byte is 0x12; a five-byte UTF-8 value encodes as 12 05 followed by those bytes,
        /// so the length counts bytes, not characters.
        /// </summary>
        [ProtoMember(2, IsRequired = true, Name=@"link_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string link_str
        {
            get { return _link_str; }
            set { _link_str = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
