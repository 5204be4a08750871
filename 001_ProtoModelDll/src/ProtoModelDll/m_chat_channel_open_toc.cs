/*
 * Returns two independent repeated lists: t_chat_msg entries at tag 1 and t_chat_channel_times
 * entries at tag 2. Each list is created empty with the instance and has no setter, so callers
 * fill it with Add.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_chat_channel_open_toc")]
    public class m_chat_channel_open_toc : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// Each element is written as its own length-delimited record with key 0x0A, and an empty
        /// list emits nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<t_chat_msg> _msg = new global::System.Collections.Generic.List<t_chat_msg>();
        [ProtoMember(1, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<t_chat_msg> msg
        {
            get { return _msg; }
        }

        /// <summary>
        /// The key for each element here is 0x12, which is (2 &lt;&lt; 3) | 2.
        /// </summary>
        private readonly global::System.Collections.Generic.List<t_chat_channel_times> _channel_times = new global::System.Collections.Generic.List<t_chat_channel_times>();
        [ProtoMember(2, Name=@"channel_times", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<t_chat_channel_times> channel_times
        {
            get { return _channel_times; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
