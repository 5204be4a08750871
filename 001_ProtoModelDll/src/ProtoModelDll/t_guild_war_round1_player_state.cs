/*
 * Defines the protobuf-net message t_guild_war_round1_player_state, with three required varint
 * ints: last_challenge_time, hurt and rest_times. It is a plain data holder with no logic, and
 * fields are matched by tag number.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_guild_war_round1_player_state")]
  [Serializable]
  public class t_guild_war_round1_player_state : IExtensible
  {
    public t_guild_war_round1_player_state() {}
    
    private int _last_challenge_time;
    /// <summary>
    /// Because the field is required, it is written even when it is 0. The TwosComplement format
    /// makes a negative value cost ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"last_challenge_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int last_challenge_time
    {
      get { return _last_challenge_time; }
      set { _last_challenge_time = value; }
    }
    private int _hurt;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hurt
    {
      get { return _hurt; }
      set { _hurt = value; }
    }
    private int _rest_times;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"rest_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rest_times
    {
      get { return _rest_times; }
      set { _rest_times = value; }
    }
    /// <summary>
    /// Keeps unknown tags read from the wire so that a re-serialization writes them back.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
