/*
 * Returns a required result and pos, then two repeated lists: t_lucky_wheel_state entries under
 * tag 3 and p_player entries under tag 4. The two integers are always written, while each list
 * appears only when it holds elements.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_lucky_wheel_turn_toc")]
  [Serializable]
  public class m_lucky_wheel_turn_toc : IExtensible
  {
    public m_lucky_wheel_turn_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// A zero here cannot be told apart on the wire from an unset value, since the default 0 is
    /// still written.
    /// </summary>
    private int _pos;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int pos
    {
      get { return _pos; }
      set { _pos = value; }
    }
    /// <summary>
    /// Uses the same element type as m_lucky_wheel_state_toc.state, but at tag 3 instead of tag 1,
    /// so the two messages are not interchangeable on the wire.
    /// </summary>
    private readonly List<t_lucky_wheel_state> _state = new List<t_lucky_wheel_state>();
    [global::ProtoBuf.ProtoMember(3, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_lucky_wheel_state> state
    {
      get { return _state; }
    }
  
    /// <summary>
    /// Decoding appends to this list, so if an instance is reused for a second read, the entries
    /// from both reads accumulate.
    /// </summary>
    private readonly List<p_player> _player_change = new List<p_player>();
    [global::ProtoBuf.ProtoMember(4, Name=@"player_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player_change
    {
      get { return _player_change; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
