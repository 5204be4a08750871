/*
 * Models a protobuf-net message of five required ints (result, activity_id, activity_state,
 * end_time and rank) plus a repeated int list award_ids at tag 4. The scalars are set through
 * their properties, and award_ids is filled with Add on the list the class owns.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_rank_activity_state_toc")]
  [Serializable]
  public class m_rank_activity_state_toc : IExtensible
  {
    public m_rank_activity_state_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _activity_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int activity_id
    {
      get { return _activity_id; }
      set { _activity_id = value; }
    }
    /// <summary>
    /// A plain int; this class assigns no meaning to particular states and does not validate them.
    /// </summary>
    private int _activity_state;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"activity_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int activity_state
    {
      get { return _activity_state; }
      set { _activity_state = value; }
    }
    /// <summary>
    /// Not packed, so each id gets its own tag byte and varint: ids 3 and 200 encode as 0x20 0x03
    /// 0x20 0xC8 0x01. Duplicate ids are kept as they are.
    /// </summary>
    private readonly List<int> _award_ids = new List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"award_ids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> award_ids
    {
      get { return _award_ids; }
    }
  
    /// <summary>
    /// A plain int: nothing here defines its time base, and it cannot hold values above 2147483647.
    /// </summary>
    private int _end_time;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int end_time
    {
      get { return _end_time; }
      set { _end_time = value; }
    }
    /// <summary>
    /// Required, so a rank of 0 is still written to the stream rather than omitted.
    /// </summary>
    private int _rank;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
