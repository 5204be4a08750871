/*
 * Holds three required integers, shop_id, shop_goods_id and goods_tid, at tags 1 to 3. Each is
 * written even when it is zero, so a receiver always sees all three.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_shop_buy_tos")]
  [Serializable]
  public class m_goods_shop_buy_tos : IExtensible
  {
    public m_goods_shop_buy_tos() {}
    
    private int _shop_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shop_id
    {
      get { return _shop_id; }
      set { _shop_id = value; }
    }
    /// <summary>
    /// Tag 2 sits between shop_id and goods_tid. Changing its number would make peers read the
    /// wrong field.
    /// </summary>
    private int _shop_goods_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"shop_goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shop_goods_id
    {
      get { return _shop_goods_id; }
      set { _shop_goods_id = value; }
    }
    private int _goods_tid;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"goods_tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_tid
    {
      get { return _goods_tid; }
      set { _goods_tid = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
