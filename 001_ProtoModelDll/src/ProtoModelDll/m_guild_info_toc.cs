/*
 * Protobuf-net message whose only field is a repeated t_guild_info list, number 1.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  //公会信息
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_info_toc")]
  [Serializable]
  public class m_guild_info_toc : IExtensible
  {
    public m_guild_info_toc() {}
    
    private readonly List<t_guild_info> _guild_info = new List<t_guild_info>();
    /// <summary>
    /// The only field, and not required: with an empty list the whole message encodes to zero
    /// bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"guild_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_guild_info> guild_info
    {
      get { return _guild_info; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
