/*
 * Wraps a single repeated list of t_charge_shop_buy_times entries under tag 1 for protobuf-net.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_charge_shop_buy_times_toc")]
  [Serializable]
  public class m_player_charge_shop_buy_times_toc : IExtensible
  {
    public m_player_charge_shop_buy_times_toc() {}
    
    /// <summary>
    /// The list is readonly and initialised inline, so it is never null. An empty message decodes
    /// to an empty list, and each tag-1 record adds one element.
    /// </summary>
    private readonly List<t_charge_shop_buy_times> _buy_times = new List<t_charge_shop_buy_times>();
    [global::ProtoBuf.ProtoMember(1, Name=@"buy_times", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_charge_shop_buy_times> buy_times
    {
      get { return _buy_times; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
