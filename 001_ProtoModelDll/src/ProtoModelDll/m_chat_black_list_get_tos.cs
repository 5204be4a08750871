/*
 * It declares no fields, so a default instance encodes to zero bytes, and anything received is
 * kept only in the extension object.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_chat_black_list_get_tos")]
    public class m_chat_black_list_get_tos : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
