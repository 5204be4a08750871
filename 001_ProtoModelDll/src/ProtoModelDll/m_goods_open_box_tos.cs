/*
 * Holds a single required integer, goods_id, at tag 1. The value is encoded as a varint and
 * written even when it is zero.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_open_box_tos")]
  [Serializable]
  public class m_goods_open_box_tos : IExtensible
  {
    public m_goods_open_box_tos() {}
    
    private int _goods_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
