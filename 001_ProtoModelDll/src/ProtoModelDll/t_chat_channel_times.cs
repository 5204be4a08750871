/*
 * Pairs a channel number with a times count as a protobuf-net message of two required varint ints
 * under tags 1 and 2.
 */
using System;
using ProtoBuf;
namespace proto
{
  [Serializable, ProtoContract(Name=@"t_chat_channel_times")]
  public partial class t_chat_channel_times : IExtensible
  {
    public t_chat_channel_times() {}
    
    private int _channel;
    [ProtoMember(1, IsRequired = true, Name=@"channel", DataFormat = DataFormat.TwosComplement)]
    public int channel
    {
      get { return _channel; }
      set { _channel = value; }
    }
    private int _times;
    /// <summary>
    /// Both values are always written, so channel 0 with times 0 still produces 08 00 10 00.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"times", DataFormat = DataFormat.TwosComplement)]
    public int times
    {
      get { return _times; }
      set { _times = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
