/*
 * Carries one chat message as a protobuf-net message with required tags 1 to 10. The four strings
 * are length-prefixed UTF-8 and the ints are varints, so the size grows with the text length plus
 * a few bytes for each int. Tags 3 to 7 carry the same names and types as t_chat_player_info tags
 * 1 to 5, but under numbers offset by two. Because of that offset, the two layouts cannot be read
 * as each other.
 */
using System;
using ProtoBuf;
namespace proto
{
  [Serializable, ProtoContract(Name=@"t_chat_msg")]
  public partial class t_chat_msg : IExtensible
  {
    public t_chat_msg() {}
    
    private int _msg_id;
    [ProtoMember(1, IsRequired = true, Name=@"msg_id", DataFormat = DataFormat.TwosComplement)]
    public int msg_id
    {
      get { return _msg_id; }
      set { _msg_id = value; }
    }
    private int _channel;
    [ProtoMember(2, IsRequired = true, Name=@"channel", DataFormat = DataFormat.TwosComplement)]
    public int channel
    {
      get { return _channel; }
      set { _channel = value; }
    }
    private int _player_id;
    [ProtoMember(3, IsRequired = true, Name=@"player_id", DataFormat = DataFormat.TwosComplement)]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private int _level;
    [ProtoMember(4, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private string _nick;
    [ProtoMember(5, IsRequired = true, Name=@"nick", DataFormat = DataFormat.Default)]
    public string nick
    {
      get { return _nick; }
      set { _nick = value; }
    }
    private int _avatar;
    [ProtoMember(6, IsRequired = true, Name=@"avatar", DataFormat = DataFormat.TwosComplement)]
    public int avatar
    {
      get { return _avatar; }
      set { _avatar = value; }
    }
    private string _guild_name;
    [ProtoMember(7, IsRequired = true, Name=@"guild_name", DataFormat = DataFormat.Default)]
    public string guild_name
    {
      get { return _guild_name; }
      set { _guild_name = value; }
    }
    private int _send_time;
    [ProtoMember(8, IsRequired = true, Name=@"send_time", DataFormat = DataFormat.TwosComplement)]
    public int send_time
    {
      get { return _send_time; }
      set { _send_time = value; }
    }
    private string _content;
    /// <summary>
    /// content (tag 9, key 74) has its UTF-8 byte length written as a varint before the bytes.
    /// Non-ASCII characters count by their encoded size, and text over 127 bytes needs a two-byte
    /// length.
    /// </summary>
    [ProtoMember(9, IsRequired = true, Name=@"content", DataFormat = DataFormat.Default)]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    private int _type;
    /// <summary>
    /// Tag 10 gives the key 80, which is still a one-byte key.
    /// </summary>
    [ProtoMember(10, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Stays null until protobuf-net asks for it with createIfMissing; it keeps undeclared tags.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
