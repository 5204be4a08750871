/*
 * Keeps arena state as a protobuf-net message made of required ints for rank, times, last
 * challenge time and two reset counters, plus two repeated fields. The repeated fields are a list
 * of t_arena_target entries and a list of hero ids. Both lists are created with the object and
 * exposed without setters, so deserialization and callers add to the same instances. Reading a
 * stream into an object that already has entries appends to both lists, while the scalar members
 * are overwritten.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace proto
{
  [Serializable, ProtoContract(Name=@"t_arena_state")]
  public partial class t_arena_state : IExtensible
  {
    public t_arena_state() {}
    
    private int _rank;
    [ProtoMember(1, IsRequired = true, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private int _times;
    [ProtoMember(2, IsRequired = true, Name=@"times", DataFormat = DataFormat.TwosComplement)]
    public int times
    {
      get { return _times; }
      set { _times = value; }
    }
    private int _last_challenge_time;
    [ProtoMember(3, IsRequired = true, Name=@"last_challenge_time", DataFormat = DataFormat.TwosComplement)]
    public int last_challenge_time
    {
      get { return _last_challenge_time; }
      set { _last_challenge_time = value; }
    }
    /// <summary>
    /// This list is not IsRequired, so an empty list writes nothing; each target is written as its
    /// own length-delimited nested message under tag 4.
    /// </summary>
    private readonly List<t_arena_target> _arena_targets = new List<t_arena_target>();
    [ProtoMember(4, Name=@"arena_targets", DataFormat = DataFormat.Default)]
    public List<t_arena_target> arena_targets
    {
      get { return _arena_targets; }
    }
  
    private readonly List<int> _defend_hero_ids = new List<int>();
    /// <summary>
    /// Without IsPacked, each id gets its own key, so the ids 3 and 7 are written as 0x28 0x03 0x28
    /// 0x07.
    /// </summary>
    [ProtoMember(5, Name=@"defend_hero_ids", DataFormat = DataFormat.TwosComplement)]
    public List<int> defend_hero_ids
    {
      get { return _defend_hero_ids; }
    }
  
    private int _challenge_time_reset_times;
    [ProtoMember(6, IsRequired = true, Name=@"challenge_time_reset_times", DataFormat = DataFormat.TwosComplement)]
    public int challenge_time_reset_times
    {
      get { return _challenge_time_reset_times; }
      set { _challenge_time_reset_times = value; }
    }
    /// <summary>
    /// This name differs from challenge_time_reset_times by one letter, but the two are separate
    /// tags 6 and 7, so swapping them in code changes which value is sent.
    /// </summary>
    private int _challenge_times_reset_times;
    [ProtoMember(7, IsRequired = true, Name=@"challenge_times_reset_times", DataFormat = DataFormat.TwosComplement)]
    public int challenge_times_reset_times
    {
      get { return _challenge_times_reset_times; }
      set { _challenge_times_reset_times = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
