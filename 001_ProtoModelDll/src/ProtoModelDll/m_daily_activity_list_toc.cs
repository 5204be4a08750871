/*
 * Returns a single repeated t_daily_activity list at tag 1, created empty with the instance.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_daily_activity_list_toc")]
    public class m_daily_activity_list_toc : IExtensible
    {
        private IExtension extensionObject;
        /// <summary>
        /// The list is getter-only, so decoding fills it in place; an instance with no entries
        /// serializes to zero bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<t_daily_activity> _daily_activity_list = new global::System.Collections.Generic.List<t_daily_activity>();
        [ProtoMember(1, Name=@"daily_activity_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<t_daily_activity> daily_activity_list
        {
            get { return _daily_activity_list; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
