/*
 * Protobuf-net message of five required integers under tags 1 to 5: state, activity_id, num,
 * max_num and other. Each is written on every serialization with plain varint encoding, so a
 * default instance still produces ten bytes, one tag byte and one zero byte per field.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_daily_activity")]
  [Serializable]
  public class t_daily_activity : IExtensible
  {
    public t_daily_activity() {}
    
    private int _state;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    private int _activity_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int activity_id
    {
      get { return _activity_id; }
      set { _activity_id = value; }
    }
    /// <summary>
    /// num and max_num are independent integers. This class does not enforce num ≤ max_num, so
    /// values such as 7 and 5 serialize unchanged.
    /// </summary>
    private int _num;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num
    {
      get { return _num; }
      set { _num = value; }
    }
    private int _max_num;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"max_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_num
    {
      get { return _max_num; }
      set { _max_num = value; }
    }
    private int _other;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"other", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int other
    {
      get { return _other; }
      set { _other = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
