/*
 * Pairs an id with a times count as a protobuf-net message of two required varint ints under tags
 * 1 and 2. Unknown tags are kept in the extension object so they survive round trips.
 */
using System;
using ProtoBuf;
namespace proto
{
  [Serializable, ProtoContract(Name=@"t_charge_shop_buy_times")]
  public partial class t_charge_shop_buy_times : IExtensible
  {
    public t_charge_shop_buy_times() {}
    
    private int _id;
    [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    private int _times;
    /// <summary>
    /// With id 5 and times 2, the message encodes as 08 05 10 02, four bytes in all.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"times", DataFormat = DataFormat.TwosComplement)]
    public int times
    {
      get { return _times; }
      set { _times = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
