/*
 * Carries one required int, player_id, on field 1 for the m_chat_black_list_cancel_tos contract.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_chat_black_list_cancel_tos")]
  [Serializable]
  public class m_chat_black_list_cancel_tos : IExtensible
  {
    public m_chat_black_list_cancel_tos() {}
    
    private int _player_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    /// <summary>
    /// Receives any fields the contract does not declare, so the serializer can write them back out
    /// unchanged.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
