/*
 * Carries four required integers, result, goods_id, star and exp, at tags 1 to 4. It also carries
 * three repeated lists: p_goods_list at tag 5, p_hero at tag 6 and p_player at tag 7. The scalars
 * are always written. An empty list contributes no bytes, so a receiver sees a missing list as
 * empty.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_goods_upgrade_star_toc")]
  [Serializable]
  public class m_goods_upgrade_star_toc : IExtensible
  {
    public m_goods_upgrade_star_toc() {}
    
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
    /// These are two independent plain ints with no checks linking them.
    /// </summary>
    private int _star;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int star
    {
      get { return _star; }
      set { _star = value; }
    }
    private int _exp;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    /// <summary>
    /// The list is readonly and never null. Its entries are tagged 5 and keep the order of the
    /// list.
    /// </summary>
    private readonly List<p_goods_list> _goods_change = new List<p_goods_list>();
    [global::ProtoBuf.ProtoMember(5, Name=@"goods_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_goods_list> goods_change
    {
      get { return _goods_change; }
    }
  
    private readonly List<p_hero> _hero_change = new List<p_hero>();
    [global::ProtoBuf.ProtoMember(6, Name=@"hero_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_hero> hero_change
    {
      get { return _hero_change; }
    }
  
    /// <summary>
    /// Despite its singular name, this member is a list and may carry any number of p_player
    /// entries, including none.
    /// </summary>
    private readonly List<p_player> _player = new List<p_player>();
    [global::ProtoBuf.ProtoMember(7, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player
    {
      get { return _player; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
