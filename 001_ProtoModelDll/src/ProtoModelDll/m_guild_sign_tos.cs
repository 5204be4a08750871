/*
 * Protobuf-net message without fields; it encodes to zero bytes unless unknown fields are held.
 */
using System;
using ProtoBuf;
namespace proto
{
  //幸运签到
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_sign_tos")]
  [Serializable]
  public class m_guild_sign_tos : IExtensible
  {
    public m_guild_sign_tos() {}
    
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
