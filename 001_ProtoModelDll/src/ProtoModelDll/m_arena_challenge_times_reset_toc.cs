/*
 * Defines the protobuf-net contract m_arena_challenge_times_reset_toc: a required int result on
 * field 1, a repeated t_arena_state list on field 2 and a repeated p_player list on field 3.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_arena_challenge_times_reset_toc")]
  [Serializable]
  public class m_arena_challenge_times_reset_toc : IExtensible
  {
    public m_arena_challenge_times_reset_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private readonly List<t_arena_state> _arena_state = new List<t_arena_state>();
    [global::ProtoBuf.ProtoMember(2, Name=@"arena_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_arena_state> arena_state
    {
      get { return _arena_state; }
    }
  
    /// <summary>
    /// Like the other lists it is created empty with the object and filled by the deserializer
    /// through the getter; with no setter, callers add or clear entries rather than replace the
    /// list.
    /// </summary>
    private readonly List<p_player> _player_change = new List<p_player>();
    [global::ProtoBuf.ProtoMember(3, Name=@"player_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player_change
    {
      get { return _player_change; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
