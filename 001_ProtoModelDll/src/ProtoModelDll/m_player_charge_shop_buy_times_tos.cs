/*
 * Has no fields, so serialization gives an empty payload; apart from any extension fields captured
 * on read, the message type alone carries its meaning.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_charge_shop_buy_times_tos")]
  [Serializable]
  public class m_player_charge_shop_buy_times_tos : IExtensible
  {
    public m_player_charge_shop_buy_times_tos() {}
    
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
