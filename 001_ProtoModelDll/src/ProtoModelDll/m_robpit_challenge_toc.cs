/*
 * Models a protobuf-net message with result at tag 1 and the required ints tree_id and pit_id at
 * tags 2 and 3, each one tag higher than in m_robpit_challenge_tos. It adds a repeated int list
 * hero_ids, a repeated p_hero list target_heros, and the required ints challenge_time and seed.
 * The lists are owned by the instance and filled with Add, while the scalars go through their
 * setters.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_robpit_challenge_toc")]
  [Serializable]
  public class m_robpit_challenge_toc : IExtensible
  {
    public m_robpit_challenge_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _tree_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"tree_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tree_id
    {
      get { return _tree_id; }
      set { _tree_id = value; }
    }
    private int _pit_id;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"pit_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pit_id
    {
      get { return _pit_id; }
      set { _pit_id = value; }
    }
    /// <summary>
    /// Unpacked repeated ints: each id is written with its own tag, so three single-byte ids cost
    /// six bytes in all.
    /// </summary>
    private readonly List<int> _hero_ids = new List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"hero_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> hero_ids
    {
      get { return _hero_ids; }
    }
  
    /// <summary>
    /// Each p_hero is a nested length-prefixed message under tag 5; no link to hero_ids is kept or
    /// checked.
    /// </summary>
    private readonly List<p_hero> _target_heros = new List<p_hero>();
    [global::ProtoBuf.ProtoMember(5, Name=@"target_heros", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_hero> target_heros
    {
      get { return _target_heros; }
    }
  
    /// <summary>
    /// A plain required int, written even when 0, with no time base defined in this class.
    /// </summary>
    private int _challenge_time;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"challenge_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int challenge_time
    {
      get { return _challenge_time; }
      set { _challenge_time = value; }
    }
    /// <summary>
    /// Stored as a plain int; this class only carries the value and does not use it.
    /// </summary>
    private int _seed;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"seed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int seed
    {
      get { return _seed; }
      set { _seed = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
