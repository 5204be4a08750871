/*
 * Protobuf-net message with no declared fields; apart from any extension data kept in
 * extensionObject, it serializes to zero bytes.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_robpit_giveup_tos")]
  [Serializable]
  public class m_robpit_giveup_tos : IExtensible
  {
    public m_robpit_giveup_tos() {}
    
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
