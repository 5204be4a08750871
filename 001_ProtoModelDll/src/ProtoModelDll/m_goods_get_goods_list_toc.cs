/*
 * Pairs a required integer, location, with a repeated list of p_goods_goods_info entries at tag 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_get_goods_list_toc")]
  [Serializable]
  public class m_goods_get_goods_list_toc : IExtensible
  {
    public m_goods_get_goods_list_toc() {}
    
    private int _location;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int location
    {
      get { return _location; }
      set { _location = value; }
    }
    /// <summary>
    /// Each element is encoded as a separate field 2 entry, and the order on the wire follows the
    /// order of the list. When the list is empty, nothing is emitted.
    /// </summary>
    private readonly List<p_goods_goods_info> _goods_list = new List<p_goods_goods_info>();
    [global::ProtoBuf.ProtoMember(2, Name=@"goods_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_goods_goods_info> goods_list
    {
      get { return _goods_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
