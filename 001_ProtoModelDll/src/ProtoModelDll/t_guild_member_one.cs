/*
 * Describes one guild member: player id, nick, icon, level, guild position, last login time and a
 * message string, as required tags 1 to 7. The ints go as varints and the two strings as
 * length-prefixed text.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_guild_member_one")]
  [Serializable]
  public class t_guild_member_one : IExtensible
  {
    public t_guild_member_one() {}
    
    private int _player_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private string _nick = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nick
    {
      get { return _nick; }
      set { _nick = value; }
    }
    private int _icon;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private int _level;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// A raw int; this class attaches no meaning to its values.
    /// </summary>
    private int _guild_pos;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"guild_pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int guild_pos
    {
      get { return _guild_pos; }
      set { _guild_pos = value; }
    }
    /// <summary>
    /// A 32-bit int, so a time value here must fit in that range.
    /// </summary>
    private int _last_login_time;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"last_login_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int last_login_time
    {
      get { return _last_login_time; }
      set { _last_login_time = value; }
    }
    /// <summary>
    /// Null until set or read, like nick above.
    /// </summary>
    private string _msg = null;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }
    /// <summary>
    /// Holds any undeclared tags read from the wire.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
