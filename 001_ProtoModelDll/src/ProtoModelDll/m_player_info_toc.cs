/*
 * Wraps a p_player sub-message in field 1 together with two required ints, timestamp and is_first,
 * as a protobuf-net message.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_info_toc")]
  [Serializable]
  public class m_player_info_toc : IExtensible
  {
    public m_player_info_toc() {}
    
    /// <summary>
    /// Null until it is assigned or decoded. The nested p_player is written as a length-prefixed
    /// embedded message under tag 1.
    /// </summary>
    private p_player _player = null;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public p_player player
    {
      get { return _player; }
      set { _player = value; }
    }
    /// <summary>
    /// Held as a 32-bit int; this class fixes no unit or epoch for the value.
    /// </summary>
    private int _timestamp;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    /// <summary>
    /// An int rather than a bool, and this class does not restrict it to particular values.
    /// </summary>
    private int _is_first;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"is_first", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int is_first
    {
      get { return _is_first; }
      set { _is_first = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
