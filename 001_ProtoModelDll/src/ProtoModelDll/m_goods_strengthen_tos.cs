/*
 * Holds two required integers, goods_id at tag 1 and stren at tag 2. Both are always written.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_strengthen_tos")]
  [Serializable]
  public class m_goods_strengthen_tos : IExtensible
  {
    public m_goods_strengthen_tos() {}
    
    private int _goods_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }
    /// <summary>
    /// The setter stores the value unchanged, and a negative value is encoded as a ten-byte varint.
    /// </summary>
    private int _stren;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"stren", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stren
    {
      get { return _stren; }
      set { _stren = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
