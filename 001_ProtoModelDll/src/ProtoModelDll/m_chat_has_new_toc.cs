/*
 * It declares no fields, so a default instance encodes to zero bytes; only unknown incoming fields
 * are kept, in the extension object.
 */
using System;
using ProtoBuf;

namespace proto
{
    [global::System.Serializable, ProtoContract(Name=@"m_chat_has_new_toc")]
    public class m_chat_has_new_toc : IExtensible
    {
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
