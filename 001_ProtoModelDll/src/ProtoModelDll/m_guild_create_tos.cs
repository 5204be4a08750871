/*
 * Protobuf-net message with three required fields: guild_name (string, field 1), icon (int, field
 * 2) and notice (string, field 3).
 */
using System;
using ProtoBuf;
namespace proto
{
  //创建公会
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_create_tos")]
  [Serializable]
  public class m_guild_create_tos : IExtensible
  {
    public m_guild_create_tos() {}
    
    private string _guild_name;
    /// <summary>
    /// Strings use key byte 0A here and 1A for notice, each followed by the UTF-8 byte length.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string guild_name
    {
      get { return _guild_name; }
      set { _guild_name = value; }
    }
    private int _icon;
    /// <summary>
    /// Key 10, then the varint; icon = 5 is written as 10 05.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private string _notice;
    /// <summary>
    /// Wire compatibility rests on the tag numbers 1 to 3; renumbering them breaks decoding on the
    /// peer.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string notice
    {
      get { return _notice; }
      set { _notice = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
