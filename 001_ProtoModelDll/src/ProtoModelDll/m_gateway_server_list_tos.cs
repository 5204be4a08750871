/*
 * Declares no fields, so it serializes to zero bytes. Only unknown fields kept in extensionObject
 * can add content.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_gateway_server_list_tos")]
  [Serializable]
  public class m_gateway_server_list_tos : IExtensible
  {
    public m_gateway_server_list_tos() {}
    
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
