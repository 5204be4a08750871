/*
 * Carries two required integers, hero_id and skill_id, under tags 1 and 2. Protobuf-net serializes
 * both on every write.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"m_hero_upgrade_skill_tos")]
  [Serializable]
  public class m_hero_upgrade_skill_tos : IExtensible
  {
    public m_hero_upgrade_skill_tos() {}
    
    private int _hero_id;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"hero_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hero_id
    {
      get { return _hero_id; }
      set { _hero_id = value; }
    }
    /// <summary>
    /// If only hero_id is set, skill_id is still sent as 0, because required fields are written
    /// whatever their value. The class does not check that the two ids belong together.
    /// </summary>
    private int _skill_id;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skill_id
    {
      get { return _skill_id; }
      set { _skill_id = value; }
    }
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
