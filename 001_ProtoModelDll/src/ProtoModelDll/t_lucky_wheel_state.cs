/*
 * Defines the protobuf-net message t_lucky_wheel_state, with three required varint ints: end_time,
 * times and star. It is plain data with no behaviour, and fields are matched by tag number rather
 * than by property name.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_lucky_wheel_state")]
  [Serializable]
  public class t_lucky_wheel_state : IExtensible
  {
    public t_lucky_wheel_state() {}
    
    private int _end_time;
    /// <summary>
    /// Required, so the field is always written, even as 0. A negative value takes ten bytes as a
    /// TwosComplement varint.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    private int _times;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int times
    {
      get { return _times; }
      set { _times = value; }
    }
    private int _star;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int star
    {
      get { return _star; }
      set { _star = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
