/*
 * Carries one required integer, has_complete, at tag 1, and sends it even when it is zero.
 */
using System;
using ProtoBuf;

namespace proto
{
    // 活动完成或活动完成条件变化时提醒
    [global::System.Serializable, ProtoContract(Name=@"m_daily_activity_update_toc")]
    public class m_daily_activity_update_toc : IExtensible
    { 
        private int _has_complete;
        /// <summary>
        /// The key is 0x08; 0 encodes as 08 00 and 1 as 08 01, and because the field is an int, any
        /// other integer is accepted too.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name=@"has_complete", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int has_complete
        {
            get { return _has_complete; }
            set { _has_complete = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
