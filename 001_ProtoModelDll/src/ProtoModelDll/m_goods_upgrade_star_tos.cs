/*
 * Holds a required integer, goods_id, at tag 1 and a repeated p_goods_list collection at tag 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_upgrade_star_tos")]
  [Serializable]
  public class m_goods_upgrade_star_tos : IExtensible
  {
    public m_goods_upgrade_star_tos() {}
    
    private int _goods_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }
    /// <summary>
    /// This list is exposed without a setter, so callers fill it in place. When it is empty, only
    /// goods_id is written.
    /// </summary>
    private readonly List<p_goods_list> _goods_list = new List<p_goods_list>();
    [global::ProtoBuf.ProtoMember(2, Name=@"goods_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_goods_list> goods_list
    {
      get { return _goods_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
