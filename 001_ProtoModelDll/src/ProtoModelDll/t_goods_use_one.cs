/*
 * Carries three required ints, hero_id, goods_id and num, under tags 1 to 3.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_goods_use_one")]
  [Serializable]
  public class t_goods_use_one : IExtensible
  {
    public t_goods_use_one() {}
    
    private int _hero_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hero_id
    {
      get { return _hero_id; }
      set { _hero_id = value; }
    }
    private int _goods_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }
    /// <summary>
    /// Signed and unchecked here, so 0 or a negative count is carried as is; -1 takes ten bytes on
    /// the wire.
    /// </summary>
    private int _num;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
