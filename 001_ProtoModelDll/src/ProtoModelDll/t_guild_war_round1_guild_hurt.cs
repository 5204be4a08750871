/*
 * Defines the protobuf-net message t_guild_war_round1_guild_hurt: four ints and two strings under
 * tags 1 to 6, all required. protobuf-net fills it through the setters and reads it through the
 * getters, and the type has no logic of its own. Fields are matched by tag number, not by name, so
 * changing a tag breaks compatibility with the other side.
 */
using System;
using ProtoBuf;
namespace proto
{
  [global::ProtoBuf.ProtoContract(Name=@"t_guild_war_round1_guild_hurt")]
  [Serializable]
  public class t_guild_war_round1_guild_hurt : IExtensible
  {
    public t_guild_war_round1_guild_hurt() {}
    
    private int _guild_id;
    /// <summary>
    /// IsRequired makes protobuf-net write the field even when it is 0. TwosComplement encodes it
    /// as a plain varint, so a negative value takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int guild_id
    {
      get { return _guild_id; }
      set { _guild_id = value; }
    }
    private int _icon;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    /// <summary>
    /// Both strings start as null, unlike the ints, which start at 0; set them before serializing.
    /// </summary>
    private string _guild_name = null;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string guild_name
    {
      get { return _guild_name; }
      set { _guild_name = value; }
    }
    private string _master_name = null;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"master_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string master_name
    {
      get { return _master_name; }
      set { _master_name = value; }
    }
    private int _hurt;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true, Name=@"hurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hurt
    {
      get { return _hurt; }
      set { _hurt = value; }
    }
    private int _rank;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// Keeps fields read from the wire under tags this class does not declare, so they survive a
    /// read-then-write round trip.
    /// </summary>
    private IExtension extensionObject;
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
