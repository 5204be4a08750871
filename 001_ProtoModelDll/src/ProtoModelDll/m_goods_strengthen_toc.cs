/*
 * Carries the required integers result, goods_id and stren at tags 1 to 3, followed by two
 * repeated lists: p_hero entries at tag 4 and p_player entries at tag 5. The scalars are always
 * written. Each list adds one length-delimited entry per element.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_strengthen_toc")]
  [Serializable]
  public class m_goods_strengthen_toc : IExtensible
  {
    public m_goods_strengthen_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _goods_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"goods_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_id
    {
      get { return _goods_id; }
      set { _goods_id = value; }
    }
    /// <summary>
    /// This is a plain int that is serialized even when it is zero. The setter applies no range
    /// checks.
    /// </summary>
    private int _stren;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"stren", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stren
    {
      get { return _stren; }
      set { _stren = value; }
    }
    private readonly List<p_hero> _hero_change = new List<p_hero>();
    [global::ProtoBuf.ProtoMember(4, Name=@"hero_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_hero> hero_change
    {
      get { return _hero_change; }
    }
  
    /// <summary>
    /// Despite its singular name, this member is a list, and it may hold zero, one or several
    /// p_player entries.
    /// </summary>
    private readonly List<p_player> _player = new List<p_player>();
    [global::ProtoBuf.ProtoMember(5, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player
    {
      get { return _player; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
