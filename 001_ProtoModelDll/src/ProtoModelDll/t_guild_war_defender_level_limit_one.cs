/*
 * Pairs a defend_type under tag 1 with a level under tag 2, both required varint ints.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_guild_war_defender_level_limit_one")]
  [Serializable]
  public class t_guild_war_defender_level_limit_one : IExtensible
  {
    public t_guild_war_defender_level_limit_one() {}
    
    private int _defend_type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"defend_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int defend_type
    {
      get { return _defend_type; }
      set { _defend_type = value; }
    }
    private int _level;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Created on demand when unknown tags appear in a message.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
