/*
 * Reports a required result and id under tags 1 and 2, followed by two repeated lists: p_player
 * entries under tag 3 and t_charge_state entries under tag 4. The integers are always written,
 * while each list writes one record per element and nothing when empty.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_charge_cont_award_toc")]
  [Serializable]
  public class m_player_charge_cont_award_toc : IExtensible
  {
    public m_player_charge_cont_award_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The list is getter-only and never null, so a handler can loop over it directly after
    /// decoding, even when no tag-3 records arrived.
    /// </summary>
    private readonly List<p_player> _player = new List<p_player>();
    [global::ProtoBuf.ProtoMember(3, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player
    {
      get { return _player; }
    }
  
    /// <summary>
    /// Here t_charge_state appears as a list, whereas m_player_charge_state_toc carries a single
    /// required one at tag 1.
    /// </summary>
    private readonly List<t_charge_state> _charge_state = new List<t_charge_state>();
    [global::ProtoBuf.ProtoMember(4, Name=@"charge_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_charge_state> charge_state
    {
      get { return _charge_state; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
