/*
 * Describes one dungeon entry as five required ints under tags 1 to 5, each read and written
 * through its property. Each value is a plain varint: 3 takes one byte after its tag, 300 takes
 * two, and a negative value such as -1 is sign-extended and takes ten.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_dungeon_state")]
  [Serializable]
  public class t_dungeon_state : IExtensible
  {
    public t_dungeon_state() {}
    
    private int _dungeon_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"dungeon_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dungeon_id
    {
      get { return _dungeon_id; }
      set { _dungeon_id = value; }
    }
    private int _star;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int star
    {
      get { return _star; }
      set { _star = value; }
    }
    private int _reset;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"reset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int reset
    {
      get { return _reset; }
      set { _reset = value; }
    }
    private int _times;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int times
    {
      get { return _times; }
      set { _times = value; }
    }
    /// <summary>
    /// This is a 32-bit int, so any time value stored here must fit between -2147483648 and
    /// 2147483647.
    /// </summary>
    private int _last_finish_time;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"last_finish_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int last_finish_time
    {
      get { return _last_finish_time; }
      set { _last_finish_time = value; }
    }
    private IExtension extensionObject;
  
    /// <summary>
    /// With createIfMissing true this makes extensionObject on the first call. With false it
    /// returns the current value, which may still be null.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
