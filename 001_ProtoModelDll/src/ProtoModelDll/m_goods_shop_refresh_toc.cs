/*
 * Holds a required result code and two repeated lists, p_player entries at tag 2 and
 * t_goods_shop_info entries at tag 3. Both lists are readonly and start empty.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_shop_refresh_toc")]
  [Serializable]
  public class m_goods_shop_refresh_toc : IExtensible
  {
    public m_goods_shop_refresh_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private readonly List<p_player> _player_change = new List<p_player>();
    [global::ProtoBuf.ProtoMember(2, Name=@"player_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player_change
    {
      get { return _player_change; }
    }
  
    /// <summary>
    /// This list is separate from player_change, and the two can be filled in any order. On the
    /// wire, each entry is tagged 3.
    /// </summary>
    private readonly List<t_goods_shop_info> _shop_info = new List<t_goods_shop_info>();
    [global::ProtoBuf.ProtoMember(3, Name=@"shop_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_goods_shop_info> shop_info
    {
      get { return _shop_info; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
