/*
 * Defines the protobuf-net contract m_chat_black_list_cancel_toc: required ints result on field 1
 * and player_id on field 2, the same value type sent as field 1 of m_chat_black_list_cancel_tos.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_chat_black_list_cancel_toc")]
  [Serializable]
  public class m_chat_black_list_cancel_toc : IExtensible
  {
    public m_chat_black_list_cancel_toc() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Both fields are varints written even at 0, so an all-default message still encodes as the
    /// four bytes 0x08 0x00 0x10 0x00.
    /// </summary>
    private int _player_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
