/*
 * Sends a required integer id and two required strings, order_id and check_data, under tags 1 to 3
 * through protobuf-net. The strings are encoded as length-prefixed UTF-8.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_charge_shop_buy_tos")]
  [Serializable]
  public class m_player_charge_shop_buy_tos : IExtensible
  {
    public m_player_charge_shop_buy_tos() {}
    
    private int _id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Both string fields start as null with no default, so callers must set them to build a
    /// complete message before serializing.
    /// </summary>
    private string _order_id = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string order_id
    {
      get { return _order_id; }
      set { _order_id = value; }
    }
    /// <summary>
    /// The class stores check_data exactly as given and does not validate or transform it.
    /// </summary>
    private string _check_data = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"check_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string check_data
    {
      get { return _check_data; }
      set { _check_data = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
