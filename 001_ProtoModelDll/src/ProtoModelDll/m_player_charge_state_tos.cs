/*
 * Declares a protobuf-net message with no fields of its own; it encodes to an empty body, and any
 * unknown fields read into it are kept in extensionObject.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_charge_state_tos")]
  [Serializable]
  public class m_player_charge_state_tos : IExtensible
  {
    public m_player_charge_state_tos() {}
    
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
