/*
 * Protobuf-net message with one required string, msg, as field 1.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_change_player_msg_tos")]
  [Serializable]
  public class m_guild_change_player_msg_tos : IExtensible
  {
    public m_guild_change_player_msg_tos() {}
    
    private string _msg;
    /// <summary>
    /// Length-prefixed UTF-8 on the wire; a three-byte msg such as "abc" encodes as 0A 03 61 62 63.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
