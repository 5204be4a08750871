/*
 * Protobuf-net message with a required int result (field 1) and a repeated p_player list (field
 * 2).
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  //幸运签到
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_sign_toc")]
  [Serializable]
  public class m_guild_sign_toc : IExtensible
  {
    public m_guild_sign_toc() {}
    
    private int _result;
    /// <summary>
    /// Required varint under key 08; result = 0 still encodes as 08 00.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private readonly List<p_player> _player_change = new List<p_player>();
    /// <summary>
    /// Repeated p_player entries under key 12; the get-only list is appended to during decoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"player_change", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player_change
    {
      get { return _player_change; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
