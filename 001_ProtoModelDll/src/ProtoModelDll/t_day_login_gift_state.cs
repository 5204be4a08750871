/*
 * Carries day under tag 1 and state under tag 2 as one message. Both are required, so both are
 * written even when zero, and state stays a raw int with no fixed set of values here.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_day_login_gift_state")]
  [Serializable]
  public class t_day_login_gift_state : IExtensible
  {
    public t_day_login_gift_state() {}
    
    private int _day;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int day
    {
      get { return _day; }
      set { _day = value; }
    }
    private int _state;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    /// <summary>
    /// Created only when protobuf-net asks with createIfMissing true, so it stays null until an
    /// unknown tag is met.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
