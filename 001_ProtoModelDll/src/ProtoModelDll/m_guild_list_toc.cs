/*
 * Protobuf-net message holding only a repeated list of t_guild_list_one entries as field 1.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  //公会列表
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_list_toc")]
  [Serializable]
  public class m_guild_list_toc : IExtensible
  {
    public m_guild_list_toc() {}
    
    private readonly List<t_guild_list_one> _guild_list = new List<t_guild_list_one>();
    /// <summary>
    /// Optional repeated field: an empty list produces no bytes, and each element is written under
    /// key 0A with its length.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"guild_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_guild_list_one> guild_list
    {
      get { return _guild_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
