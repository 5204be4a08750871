/*
 * Declares no members, so its serialized form is empty unless unknown fields were kept from an
 * earlier read.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_treasurebox_info_tos")]
  [Serializable]
  public class m_goods_treasurebox_info_tos : IExtensible
  {
    public m_goods_treasurebox_info_tos() {}
    
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
