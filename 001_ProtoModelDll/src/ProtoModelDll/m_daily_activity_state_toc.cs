/*
 * Wraps one required t_daily_activity_state at tag 1; when set, it is written as key 0x0A, then a
 * length, then the nested record's bytes. The backing fields sit together before the property,
 * which does not change the wire layout.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_daily_activity_state_toc")]
    public class m_daily_activity_state_toc : IExtensible
    { 
        private t_daily_activity_state _daily_activity_state;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = true, Name=@"daily_activity_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public t_daily_activity_state daily_activity_state
        {
            get { return _daily_activity_state; }
            set { _daily_activity_state = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
