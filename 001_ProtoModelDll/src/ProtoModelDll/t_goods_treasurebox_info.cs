/*
 * Describes one box's state as six required ints under tags 1 to 6: an id, free-open counters and
 * times, and total, daily and ten-open counts. Nothing here ties the counters to each other, and a
 * value of zero is still written because every member is required.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_goods_treasurebox_info")]
  [Serializable]
  public class t_goods_treasurebox_info : IExtensible
  {
    public t_goods_treasurebox_info() {}
    
    private int _box_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"box_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int box_id
    {
      get { return _box_id; }
      set { _box_id = value; }
    }
    private int _free_now_times;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"free_now_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int free_now_times
    {
      get { return _free_now_times; }
      set { _free_now_times = value; }
    }
    /// <summary>
    /// A 32-bit int written as a varint: 100000, for example, takes three bytes after its tag.
    /// </summary>
    private int _free_next_time;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"free_next_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int free_next_time
    {
      get { return _free_next_time; }
      set { _free_next_time = value; }
    }
    private int _times;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int times
    {
      get { return _times; }
      set { _times = value; }
    }
    private int _today_times;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"today_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int today_times
    {
      get { return _today_times; }
      set { _today_times = value; }
    }
    private int _ten_open_times;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"ten_open_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ten_open_times
    {
      get { return _ten_open_times; }
      set { _ten_open_times = value; }
    }
    /// <summary>
    /// Keeps unknown tags so a later write sends them back out.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
