/*
 * Defines the protobuf-net contract m_arena_challenge_tos: a required int player_id on field 1 and
 * a required nested p_hero_formation on field 2.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_arena_challenge_tos")]
  [Serializable]
  public class m_arena_challenge_tos : IExtensible
  {
    public m_arena_challenge_tos() {}
    
    private int _player_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int player_id
    {
      get { return _player_id; }
      set { _player_id = value; }
    }
    /// <summary>
    /// The nested message is written as a length-prefixed block under tag byte 0x12; it stays null
    /// until assigned or read.
    /// </summary>
    private p_hero_formation _formation = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"formation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public p_hero_formation formation
    {
      get { return _formation; }
      set { _formation = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
