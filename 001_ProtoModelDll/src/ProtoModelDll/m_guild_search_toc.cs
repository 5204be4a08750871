/*
 * Protobuf-net message with a required string search_str (field 1) and a repeated t_guild_list_one
 * list (field 2).
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_search_toc")]
  [Serializable]
  public class m_guild_search_toc : IExtensible
  {
    public m_guild_search_toc() {}
    
    private string _search_str;
    /// <summary>
    /// UTF-8 with a length prefix under key 0A, so "ab" is written as 0A 02 61 62.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"search_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string search_str
    {
      get { return _search_str; }
      set { _search_str = value; }
    }
    private readonly List<t_guild_list_one> _guild_list = new List<t_guild_list_one>();
    /// <summary>
    /// Matches are appended in wire order under key 12; an empty list adds no bytes after
    /// search_str.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"guild_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_guild_list_one> guild_list
    {
      get { return _guild_list; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
