/*
 * Models a protobuf-net message that combines a required int, a required string and two repeated
 * sub-message lists, one of p_goods_type_list and one of p_player. The scalars are set through
 * their setters, while the lists are reached through getter-only properties and filled with Add.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_gift_card_toc")]
  [Serializable]
  public class m_player_gift_card_toc : IExtensible
  {
    public m_player_gift_card_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Starts null. A string field is written length-prefixed as UTF-8, so "ab" costs one tag byte,
    /// one length byte of 2 and two data bytes.
    /// </summary>
    private string _gift_name = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"gift_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gift_name
    {
      get { return _gift_name; }
      set { _gift_name = value; }
    }
    private readonly List<p_goods_type_list> _goods_type_list = new List<p_goods_type_list>();
    [global::ProtoBuf.ProtoMember(3, Name=@"goods_type_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_goods_type_list> goods_type_list
    {
      get { return _goods_type_list; }
    }
  
    /// <summary>
    /// Each p_player is written as its own length-prefixed entry under tag 4, and an empty list
    /// adds nothing to the output.
    /// </summary>
    private readonly List<p_player> _player_change = new List<p_player>();
    [global::ProtoBuf.ProtoMember(4, Name=@"player_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player_change
    {
      get { return _player_change; }
    }
  
    private IExtension extensionObject;
  
    /// <summary>
    /// Extensible.GetExtensionObject creates the store only when createIfMissing is true, so an
    /// instance that has no unknown fields carries no extra object.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
