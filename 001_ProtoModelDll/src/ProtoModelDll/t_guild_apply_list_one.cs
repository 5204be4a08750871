/*
 * Describes one entry in a guild application list: player id, nick, icon, level and apply time, as
 * required tags 1 to 5. The ints are varints and the nick is a length-prefixed string.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_guild_apply_list_one")]
  [Serializable]
  public class t_guild_apply_list_one : IExtensible
  {
    public t_guild_apply_list_one() {}
    
    private int _player_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    /// <summary>
    /// Null until assigned or read from a message.
    /// </summary>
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
    /// A 32-bit int, so a time value stored here must fit in that range.
    /// </summary>
    private int _apply_time;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"apply_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int apply_time
    {
      get { return _apply_time; }
      set { _apply_time = value; }
    }
    /// <summary>
    /// Holds tags outside 1 to 5 so they are not lost on a round trip.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
