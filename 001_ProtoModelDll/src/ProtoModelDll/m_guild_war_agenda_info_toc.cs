/*
 * Pairs a required integer result with a repeated list of t_guild_war_agenda_one for protobuf-net.
 * Result is always written, while the list adds one tag-2 entry per element and nothing when it is
 * empty.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_war_agenda_info_toc")]
  [Serializable]
  public class m_guild_war_agenda_info_toc : IExtensible
  {
    public m_guild_war_agenda_info_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// The list is readonly and created with the object, so decoding into the same instance more
    /// than once appends to the existing entries instead of replacing them.
    /// </summary>
    private readonly List<t_guild_war_agenda_one> _agenda_list = new List<t_guild_war_agenda_one>();
    [global::ProtoBuf.ProtoMember(2, Name=@"agenda_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_guild_war_agenda_one> agenda_list
    {
      get { return _agenda_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
