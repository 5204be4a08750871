/*
 * Protobuf-net message with no fields; an instance serializes to an empty payload unless extension
 * data was kept from an earlier read.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_tower_open_treasure_tos")]
  [Serializable]
  public class m_tower_open_treasure_tos : IExtensible
  {
    public m_tower_open_treasure_tos() {}
    
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
