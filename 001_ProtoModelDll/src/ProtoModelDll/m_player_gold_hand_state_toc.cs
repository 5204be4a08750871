/*
 * Carries two required ints in a protobuf-net message, times in field 1 and max_times in field 2;
 * nothing here relates the two or checks them.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_gold_hand_state_toc")]
  [Serializable]
  public class m_player_gold_hand_state_toc : IExtensible
  {
    public m_player_gold_hand_state_toc() {}
    
    private int _times;
    /// <summary>
    /// TwosComplement means a plain varint: 5 takes one byte, 300 takes two bytes (0xAC 0x02), and
    /// any negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int times
    {
      get { return _times; }
      set { _times = value; }
    }
    private int _max_times;
    /// <summary>
    /// Being required, a max_times of 0 is still written rather than omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"max_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
