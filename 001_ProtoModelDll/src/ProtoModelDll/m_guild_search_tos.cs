/*
 * Protobuf-net message with one required string, search_str, as field 1.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_search_tos")]
  [Serializable]
  public class m_guild_search_tos : IExtensible
  {
    public m_guild_search_tos() {}
    
    private string _search_str;
    /// <summary>
    /// Written as key 0A, a varint length and the UTF-8 bytes; a one-character "a" becomes 0A 01
    /// 61.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"search_str", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string search_str
    {
      get { return _search_str; }
      set { _search_str = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
