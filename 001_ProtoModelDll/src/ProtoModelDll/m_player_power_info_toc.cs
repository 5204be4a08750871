/*
 * Holds five required ints as a protobuf-net message: power, power_max, power_last_refresh_time,
 * times and times_max. It is a plain data holder that enforces no relation between the current and
 * maximum values, so a decoded power may exceed power_max.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_power_info_toc")]
  [Serializable]
  public class m_player_power_info_toc : IExtensible
  {
    public m_player_power_info_toc() {}
    
    private int _power;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int power
    {
      get { return _power; }
      set { _power = value; }
    }
    private int _power_max;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"power_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int power_max
    {
      get { return _power_max; }
      set { _power_max = value; }
    }
    /// <summary>
    /// A signed 32-bit value: positive values up to 2147483647 fit, and the varint encoding of a
    /// non-negative value takes at most five bytes.
    /// </summary>
    private int _power_last_refresh_time;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"power_last_refresh_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int power_last_refresh_time
    {
      get { return _power_last_refresh_time; }
      set { _power_last_refresh_time = value; }
    }
    /// <summary>
    /// Fields 4 and 5 form a second count and maximum pair with their own tags, separate from
    /// fields 1 and 2.
    /// </summary>
    private int _times;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int times
    {
      get { return _times; }
      set { _times = value; }
    }
    private int _times_max;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"times_max", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int times_max
    {
      get { return _times_max; }
      set { _times_max = value; }
    }
    private IExtension extensionObject;
  
    /// <summary>
    /// The extension store is created lazily, only when createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
