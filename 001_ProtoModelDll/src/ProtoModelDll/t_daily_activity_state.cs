/*
 * Holds one int under tag 1 and a repeated int list under tag 2 for protobuf-net to read and
 * write. The serializer builds the object through the empty constructor and then fills its
 * members.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_daily_activity_state")]
  [Serializable]
  public class t_daily_activity_state : IExtensible
  {
    public t_daily_activity_state() {}
    
    private int _act_value;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"act_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int act_value
    {
      get { return _act_value; }
      set { _act_value = value; }
    }
    /// <summary>
    /// The list is read-only and has only a getter, so reading a message adds entries into this
    /// same list. It is not packed: each entry gets its own tag-2 varint, and an empty list writes
    /// nothing.
    /// </summary>
    private readonly List<int> _award_id_list = new List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"award_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> award_id_list
    {
      get { return _award_id_list; }
    }
  
    /// <summary>
    /// Stores any tags this class does not declare, so they survive a read followed by a write.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
