/*
 * Combines an integer result with a repeated list of t_guild_war_defender_level_limit_one entries
 * for protobuf-net. The list field is readonly, so decoding always adds to the instance created by
 * its initializer.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_war_defender_level_limit_list_toc")]
  [Serializable]
  public class m_guild_war_defender_level_limit_list_toc : IExtensible
  {
    public m_guild_war_defender_level_limit_list_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Tag 2 is not marked required, so a message with no limits is valid and leaves this list
    /// empty rather than null.
    /// </summary>
    private readonly List<t_guild_war_defender_level_limit_one> _limit_list = new List<t_guild_war_defender_level_limit_one>();
    [global::ProtoBuf.ProtoMember(2, Name=@"limit_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_guild_war_defender_level_limit_one> limit_list
    {
      get { return _limit_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
