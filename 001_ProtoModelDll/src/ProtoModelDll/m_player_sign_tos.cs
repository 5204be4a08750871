/*
 * Declares a protobuf-net message with no fields; its encoded body is empty unless unknown fields
 * were captured on an earlier read.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_sign_tos")]
  [Serializable]
  public class m_player_sign_tos : IExtensible
  {
    public m_player_sign_tos() {}
    
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
