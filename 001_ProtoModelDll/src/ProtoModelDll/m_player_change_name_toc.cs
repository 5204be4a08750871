/*
 * Pairs a required integer result with a repeated list of p_player entries under tag 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_player_change_name_toc")]
  [Serializable]
  public class m_player_change_name_toc : IExtensible
  {
    public m_player_change_name_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// This is a repeated field even though its name is singular. Readers should not assume it
    /// holds exactly one element, since decoding can leave it empty or fill it with several.
    /// </summary>
    private readonly List<p_player> _player = new List<p_player>();
    [global::ProtoBuf.ProtoMember(2, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<p_player> player
    {
      get { return _player; }
    }
  
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
