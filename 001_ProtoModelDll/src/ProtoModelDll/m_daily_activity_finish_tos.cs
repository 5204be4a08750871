/*
 * Sends one required activity_id at tag 1. The extension field declared between the backing field
 * and its property does not affect the wire layout, which only the tag numbers set.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_daily_activity_finish_tos")]
    public class m_daily_activity_finish_tos : IExtensible
    { 
        private int _activity_id;
        private IExtension extensionObject;
        [ProtoMember(1, IsRequired = true, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
