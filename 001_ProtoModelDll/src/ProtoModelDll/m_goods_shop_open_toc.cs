/*
 * Holds a single required integer, shop_id, at tag 1, along with the usual store for unknown
 * fields.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_shop_open_toc")]
  [Serializable]
  public class m_goods_shop_open_toc : IExtensible
  {
    public m_goods_shop_open_toc() {}
    
    private int _shop_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shop_id
    {
      get { return _shop_id; }
      set { _shop_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
