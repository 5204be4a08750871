/*
 * One guild event: an int type under tag 1, an int event_time under tag 2 and a nick string under
 * tag 3. The type is a raw int with no enum attached in this class.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_guild_event_one")]
  [Serializable]
  public class t_guild_event_one : IExtensible
  {
    public t_guild_event_one() {}
    
    private int _type;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private int _event_time;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"event_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int event_time
    {
      get { return _event_time; }
      set { _event_time = value; }
    }
    private string _nick = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"nick", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string nick
    {
      get { return _nick; }
      set { _nick = value; }
    }
    /// <summary>
    /// Filled only when a message has tags this class does not declare.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
