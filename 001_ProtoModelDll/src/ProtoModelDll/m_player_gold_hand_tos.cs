/*
 * Defines a protobuf-net message with no fields of its own; it serializes to zero bytes unless
 * extension data was captured.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_gold_hand_tos")]
  [Serializable]
  public class m_player_gold_hand_tos : IExtensible
  {
    public m_player_gold_hand_tos() {}
    
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
