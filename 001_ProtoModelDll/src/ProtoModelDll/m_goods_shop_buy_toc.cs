/*
 * Carries four fields: the required integers result, shop_id and goods_tid at tags 1 to 3, and a
 * repeated p_player list at tag 4. Only the list can be left off the wire.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_shop_buy_toc")]
  [Serializable]
  public class m_goods_shop_buy_toc : IExtensible
  {
    public m_goods_shop_buy_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _shop_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"shop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int shop_id
    {
      get { return _shop_id; }
      set { _shop_id = value; }
    }
    /// <summary>
    /// This is a signed 32-bit value with varint encoding. A negative value costs ten bytes on the
    /// wire.
    /// </summary>
    private int _goods_tid;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"goods_tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_tid
    {
      get { return _goods_tid; }
      set { _goods_tid = value; }
    }
    /// <summary>
    /// The list is created once with the object and is never swapped out. A deserializer that reads
    /// into an existing instance adds to it.
    /// </summary>
    private readonly List<p_player> _player_change = new List<p_player>();
    [global::ProtoBuf.ProtoMember(4, Name=@"player_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player_change
    {
      get { return _player_change; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
