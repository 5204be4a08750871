/*
 * Protobuf-net message with no fields; it encodes to zero bytes unless the extension object holds
 * unknown fields.
 */
using System;
using ProtoBuf;
namespace proto
{
  //解散公会
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_disband_tos")]
  [Serializable]
  public class m_guild_disband_tos : IExtensible
  {
    public m_guild_disband_tos() {}
    
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
