/*
 * Carries one shop entry as a protobuf-net message of seven required ints under tags 1 to 7, each
 * stored in a backing field behind a plain property. All seven tags fit one-byte keys, and
 * IsRequired puts every value on the wire, zeros included. Unknown tags read from a stream are
 * kept in the extension object and written back out.
 */
using System;
using ProtoBuf;
namespace proto
{
  [Serializable, ProtoContract(Name=@"p_shop_goods")]
  public partial class p_shop_goods : IExtensible
  {
    public p_shop_goods() {}
    
    private int _shop_goods_id;
    [ProtoMember(1, IsRequired = true, Name=@"shop_goods_id", DataFormat = DataFormat.TwosComplement)]
    public int shop_goods_id
    {
      get { return _shop_goods_id; }
      set { _shop_goods_id = value; }
    }
    private int _goods_tid;
    [ProtoMember(2, IsRequired = true, Name=@"goods_tid", DataFormat = DataFormat.TwosComplement)]
    public int goods_tid
    {
      get { return _goods_tid; }
      set { _goods_tid = value; }
    }
    private int _num;
    [ProtoMember(3, IsRequired = true, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private int _price_type;
    [ProtoMember(4, IsRequired = true, Name=@"price_type", DataFormat = DataFormat.TwosComplement)]
    public int price_type
    {
      get { return _price_type; }
      set { _price_type = value; }
    }
    private int _price;
    /// <summary>
    /// TwosComplement is a plain varint: after its key byte of 40, a price of 0 costs one byte, 150
    /// costs two, and a negative price costs ten.
    /// </summary>
    [ProtoMember(5, IsRequired = true, Name=@"price", DataFormat = DataFormat.TwosComplement)]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }
    private int _vip_limit;
    [ProtoMember(6, IsRequired = true, Name=@"vip_limit", DataFormat = DataFormat.TwosComplement)]
    public int vip_limit
    {
      get { return _vip_limit; }
      set { _vip_limit = value; }
    }
    private int _discount;
    [ProtoMember(7, IsRequired = true, Name=@"discount", DataFormat = DataFormat.TwosComplement)]
    public int discount
    {
      get { return _discount; }
      set { _discount = value; }
    }
    /// <summary>
    /// Null until protobuf-net requests it with createIfMissing set; it holds only unknown fields.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
