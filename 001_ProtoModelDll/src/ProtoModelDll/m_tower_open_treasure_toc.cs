/*
 * Protobuf-net message reporting a result code, a repeated p_player list and four required
 * integers: coin, score, goods_tid and goods_num. Tags run 1 to 6 in declaration order with the
 * list at tag 2, so the list sits between result and coin on the wire. Every integer is written
 * even when zero, so a result with no goods still carries goods_tid 0 and goods_num 0.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_tower_open_treasure_toc")]
  [Serializable]
  public class m_tower_open_treasure_toc : IExtensible
  {
    public m_tower_open_treasure_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Getter-only and never null. Each p_player is written as its own tag-2 length-delimited
    /// record, and deserialization appends to the existing contents.
    /// </summary>
    private readonly List<p_player> _player = new List<p_player>();
    [global::ProtoBuf.ProtoMember(2, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player
    {
      get { return _player; }
    }
  
    private int _coin;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int coin
    {
      get { return _coin; }
      set { _coin = value; }
    }
    private int _score;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int score
    {
      get { return _score; }
      set { _score = value; }
    }
    private int _goods_tid;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"goods_tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_tid
    {
      get { return _goods_tid; }
      set { _goods_tid = value; }
    }
    private int _goods_num;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"goods_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_num
    {
      get { return _goods_num; }
      set { _goods_num = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
