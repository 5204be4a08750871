/*
 * Declares a protobuf-net message that mixes four required ints (result, crit, times and
 * max_times) with a repeated p_player list in field 3. The wire layout is fixed by field numbers,
 * not by the order of the properties, so placing the list between scalars changes nothing in
 * decoding. Unknown fields go to the extension object so they survive a round trip.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_gold_hand_toc")]
  [Serializable]
  public class m_player_gold_hand_toc : IExtensible
  {
    public m_player_gold_hand_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _crit;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"crit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int crit
    {
      get { return _crit; }
      set { _crit = value; }
    }
    /// <summary>
    /// Readonly and created up front, so the property is never null. protobuf-net appends decoded
    /// p_player entries, which means a reused instance keeps its earlier items unless the list is
    /// cleared.
    /// </summary>
    private readonly List<p_player> _player_change = new List<p_player>();
    [global::ProtoBuf.ProtoMember(3, Name=@"player_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player_change
    {
      get { return _player_change; }
    }
  
    /// <summary>
    /// The names match those in m_player_gold_hand_state_toc, but the tags here are 4 and 5,
    /// because each message numbers its own fields.
    /// </summary>
    private int _times;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int times
    {
      get { return _times; }
      set { _times = value; }
    }
    private int _max_times;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"max_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int max_times
    {
      get { return _max_times; }
      set { _max_times = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
