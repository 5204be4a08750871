/*
 * Serializes a single required defend_id under tag 1 as a twos-complement varint, and keeps any
 * unknown incoming fields in the extension slot.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_guild_war_break_tos")]
  [Serializable]
  public class m_guild_war_break_tos : IExtensible
  {
    public m_guild_war_break_tos() {}
    
    /// <summary>
    /// If it is never set, the field keeps the int default of 0, which is still written because it
    /// is required.
    /// </summary>
    private int _defend_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"defend_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int defend_id
    {
      get { return _defend_id; }
      set { _defend_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
