/*
 * With no declared fields, this message serializes to an empty payload, and any incoming fields
 * land in the extension object.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_daily_activity_get_award_tos")]
    public class m_daily_activity_get_award_tos : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
