/*
 * Protobuf-net message with no declared members; it carries no data beyond any extension fields
 * preserved in extensionObject.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_tower_reset_tos")]
  [Serializable]
  public class m_tower_reset_tos : IExtensible
  {
    public m_tower_reset_tos() {}
    
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
