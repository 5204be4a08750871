/*
 * Holds a required result code and three repeated lists: p_player at tag 2, p_hero at tag 3 and
 * p_goods_list at tag 4. Each list starts empty and is never replaced, so deserializing adds
 * entries to it.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_use_toc")]
  [Serializable]
  public class m_goods_use_toc : IExtensible
  {
    public m_goods_use_toc() {}
    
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
    /// The lists are independent of each other, and any of them may be empty while the others carry
    /// data.
    /// </summary>
    private readonly List<p_hero> _hero_change = new List<p_hero>();
    [global::ProtoBuf.ProtoMember(3, Name=@"hero_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_hero> hero_change
    {
      get { return _hero_change; }
    }
  
    private readonly List<p_goods_list> _goods_change = new List<p_goods_list>();
    [global::ProtoBuf.ProtoMember(4, Name=@"goods_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_goods_list> goods_change
    {
      get { return _goods_change; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
