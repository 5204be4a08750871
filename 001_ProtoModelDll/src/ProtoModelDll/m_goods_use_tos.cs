/*
 * Holds only a repeated t_goods_use_one list at tag 1. It has no scalar fields, so an empty list
 * yields an empty message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_use_tos")]
  [Serializable]
  public class m_goods_use_tos : IExtensible
  {
    public m_goods_use_tos() {}
    
    private readonly List<t_goods_use_one> _goods_list = new List<t_goods_use_one>();
    [global::ProtoBuf.ProtoMember(1, Name=@"goods_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_goods_use_one> goods_list
    {
      get { return _goods_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
