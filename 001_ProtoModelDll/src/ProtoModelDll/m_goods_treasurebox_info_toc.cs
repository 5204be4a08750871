/*
 * Wraps a repeated list of t_goods_treasurebox_info entries at tag 1. No scalar fields sit beside
 * it.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_treasurebox_info_toc")]
  [Serializable]
  public class m_goods_treasurebox_info_toc : IExtensible
  {
    public m_goods_treasurebox_info_toc() {}
    
    /// <summary>
    /// This list is never null. Callers should add to it, since the property has no setter.
    /// </summary>
    private readonly List<t_goods_treasurebox_info> _box_list = new List<t_goods_treasurebox_info>();
    [global::ProtoBuf.ProtoMember(1, Name=@"box_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_goods_treasurebox_info> box_list
    {
      get { return _box_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
