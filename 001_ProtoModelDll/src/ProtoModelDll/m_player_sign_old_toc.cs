/*
 * Models a protobuf-net message with result, goods_tid and goods_num as required ints and two
 * repeated lists, p_player at tag 2 and t_player_sign_state at tag 5. Its shape matches
 * m_player_sign_get_treasure_toc except for the goods pair and the tags the lists use.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_sign_old_toc")]
  [Serializable]
  public class m_player_sign_old_toc : IExtensible
  {
    public m_player_sign_old_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Readonly and never null; decoded p_player entries are appended to whatever the list already
    /// holds.
    /// </summary>
    private readonly List<p_player> _player_change = new List<p_player>();
    [global::ProtoBuf.ProtoMember(2, Name=@"player_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player_change
    {
      get { return _player_change; }
    }
  
    /// <summary>
    /// goods_tid and goods_num are independent ints here: nothing ties the count to the id or
    /// rejects a zero or negative count.
    /// </summary>
    private int _goods_tid;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"goods_tid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_tid
    {
      get { return _goods_tid; }
      set { _goods_tid = value; }
    }
    private int _goods_num;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"goods_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int goods_num
    {
      get { return _goods_num; }
      set { _goods_num = value; }
    }
    /// <summary>
    /// Tag 5 here against tag 3 in m_player_sign_get_treasure_toc, so the two messages cannot be
    /// decoded as one another.
    /// </summary>
    private readonly List<t_player_sign_state> _sign_state = new List<t_player_sign_state>();
    [global::ProtoBuf.ProtoMember(5, Name=@"sign_state", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<t_player_sign_state> sign_state
    {
      get { return _sign_state; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
