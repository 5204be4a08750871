/*
 * With no declared fields, a default instance serializes to nothing, and any incoming fields end
 * up in the extension object.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_chat_channel_close_tos")]
    public class m_chat_channel_close_tos : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
