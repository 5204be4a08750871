/*
 * Pairs a required integer notice_id at tag 1 with a repeated string list args at tag 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_chat_notice_toc")]
    public class m_chat_notice_toc : IExtensible
    { 
        private int _notice_id;
        [ProtoMember(1, IsRequired = true, Name=@"notice_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int notice_id
        {
            get { return _notice_id; }
            set { _notice_id = value; }
        }

        private IExtension extensionObject;
        /// <summary>
        /// Each string goes out as its own tag-2 record in list order, so decoding rebuilds the
        /// same order; args {"a", "bc"} encodes as 12 01 61 12 02 62 63.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _args = new global::System.Collections.Generic.List<string>();
        [ProtoMember(2, Name=@"args", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> args
        {
            get { return _args; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
