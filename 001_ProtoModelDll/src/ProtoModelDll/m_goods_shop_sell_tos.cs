/*
 * Holds only a repeated p_goods_list collection at tag 1. An instance with an empty list
 * serializes to no bytes, apart from any kept unknown fields.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_shop_sell_tos")]
  [Serializable]
  public class m_goods_shop_sell_tos : IExtensible
  {
    public m_goods_shop_sell_tos() {}
    
    private readonly List<p_goods_list> _goods_list = new List<p_goods_list>();
    [global::ProtoBuf.ProtoMember(1, Name=@"goods_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_goods_list> goods_list
    {
      get { return _goods_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
