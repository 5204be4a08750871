/*
 * Defines the protobuf-net message t_guild_war_round2_defend_basic_info_one: five required ints
 * under tags 1 to 5. All fields use varint encoding, and all are written even at their default of
 * 0. It is a plain data holder, and its fields are identified on the wire by tag number.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_guild_war_round2_defend_basic_info_one")]
  [Serializable]
  public class t_guild_war_round2_defend_basic_info_one : IExtensible
  {
    public t_guild_war_round2_defend_basic_info_one() {}
    
    private int _defend_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"defend_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int defend_id
    {
      get { return _defend_id; }
      set { _defend_id = value; }
    }
    private int _defender_num_rest;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"defender_num_rest", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int defender_num_rest
    {
      get { return _defender_num_rest; }
      set { _defender_num_rest = value; }
    }
    private int _forbid_attack;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"forbid_attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int forbid_attack
    {
      get { return _forbid_attack; }
      set { _forbid_attack = value; }
    }
    private int _can_attack;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"can_attack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int can_attack
    {
      get { return _can_attack; }
      set { _can_attack = value; }
    }
    private int _break;
    /// <summary>
    /// The wire name is "break". C# needs the @ prefix to use that keyword as a property name, and
    /// the @ is not part of the name.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"break", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int @break
    {
      get { return _break; }
      set { _break = value; }
    }
    /// <summary>
    /// Created only when protobuf-net asks with createIfMissing true. It keeps tags this class does
    /// not declare.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
