/*
 * Holds a single required integer, location, at tag 1. A zero location is still written, because
 * the member is required.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_get_goods_list_tos")]
  [Serializable]
  public class m_goods_get_goods_list_tos : IExtensible
  {
    public m_goods_get_goods_list_tos() {}
    
    private int _location;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int location
    {
      get { return _location; }
      set { _location = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
