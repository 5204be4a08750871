/*
 * Defines protobuf-net message contracts for hero stats, skills and equipment, bag goods, dungeon
 * drops, formations and per-hero battle skill records. Each class is a plain data holder. Scalar
 * values are private fields behind get/set properties, and repeated values are read-only lists
 * that callers fill with Add. Every class also keeps an IExtension slot for wire fields it has no
 * member for. Messages nest through lists: p_hero holds p_hero_skill and p_hero_equip entries, and
 * both p_dungeon_dungeon_drops and p_dungeon_stage_drops hold p_dungeon_drops entries. Apart from
 * the extension accessor there is no behaviour, so the attributes alone decide the encoding.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace proto
{
	//战斗技能记录
	[Serializable, ProtoContract(Name = @"p_battle_record_skill")]
	public class p_battle_record_skill : IExtensible
	{
		/// <summary>
		/// Field 1 is required, so protobuf-net writes it even when it is zero. With TwosComplement
		/// it is a plain varint: hero_id 300 encodes as tag 0x08 followed by 0xAC 0x02, while a
		/// negative value sign-extends to ten bytes.
		/// </summary>
		private int _hero_id;
		[ProtoMember(1, IsRequired = true, Name = @"hero_id", DataFormat = DataFormat.TwosComplement)]
		public int hero_id
		{
			get { return _hero_id; }
			set { _hero_id = value; }
		}
      
		/// <summary>
		/// Repeated and not packed, so each id is written with its own tag byte 0x10. The list is
		/// created with the object and has no setter, so it is never null and callers add to it
		/// rather than replace it. Reading a second message into the same instance appends to what
		/// is already there.
		/// </summary>
		private readonly List<int> _skill_id= new List<int>();
		[ProtoMember(2, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
		public List<int> skill_id
		{
			get { return _skill_id; }
		}
      
		/// <summary>
		/// FixedSize makes each float a 4-byte little-endian IEEE value under tag 0x1D, so three
		/// times cost 15 bytes, and 1.5f goes out as 00 00 C0 3F. Nothing here keeps this list the
		/// same length as skill_id, so any pairing of the two by index rests on the code that fills
		/// them.
		/// </summary>
		private readonly List<float> _time= new List<float>();
		[ProtoMember(3, Name = @"time", DataFormat = DataFormat.FixedSize)]
		public List<float> time
		{
			get { return _time; }
		}
      
		/// <summary>
		/// Holds wire fields this contract has no member for, so they can be written back out on
		/// the next serialization. Extensible.GetExtensionObject only creates it when
		/// createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    //战斗信息
    [Serializable, ProtoContract(Name = @"p_dungeon_battle_info")]
    public class p_dungeon_battle_info : IExtensible
    {
      
        /// <summary>
        /// With no members this message serializes to zero bytes, and whatever a sender puts in it
        /// is kept only through the extension object.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


	//单个掉落
	[Serializable, ProtoContract(Name = @"p_dungeon_drops")]
	public class p_dungeon_drops : IExtensible
	{
		/// <summary>
		/// All three drop fields are required ints, so a drop with mon_id 0 still writes field 1. A
		/// drop record is therefore at least six bytes: three one-byte tags plus three varints of
		/// at least one byte each.
		/// </summary>
		private int _mon_id;
		[ProtoMember(1, IsRequired = true, Name = @"mon_id", DataFormat = DataFormat.TwosComplement)]
		public int mon_id
		{
			get { return _mon_id; }
			set { _mon_id = value; }
		}
      
		private int _goods_tid;
		[ProtoMember(2, IsRequired = true, Name = @"goods_tid", DataFormat = DataFormat.TwosComplement)]
		public int goods_tid
		{
			get { return _goods_tid; }
			set { _goods_tid = value; }
		}

        /// <summary>
        /// Like the other ints, num is a varint, so a count of 127 takes one byte and 128 takes
        /// two.
        /// </summary>
        private int _num;
        [ProtoMember(3, IsRequired = true, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
      
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    //副本掉落
    [Serializable, ProtoContract(Name = @"p_dungeon_dungeon_drops")]
    public class p_dungeon_dungeon_drops : IExtensible
    {
        /// <summary>
        /// Each drop is written as a length-prefixed sub-message under tag 0x0A, in list order. An
        /// empty list writes nothing for field 1, while exp and coin are still written because they
        /// are required.
        /// </summary>
        private readonly List<p_dungeon_drops> _drops = new List<p_dungeon_drops>();
        [ProtoMember(1, Name = @"drops", DataFormat = DataFormat.Default)]
        public List<p_dungeon_drops> drops
        {
            get { return _drops; }
        }

        private int _exp;
        [ProtoMember(2, IsRequired = true, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }

        private int _coin;
        [ProtoMember(3, IsRequired = true, Name = @"coin", DataFormat = DataFormat.TwosComplement)]
        public int coin
        {
            get { return _coin; }
            set { _coin = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //编队
    [Serializable, ProtoContract(Name = @"p_dungeon_formation")]
    public class p_dungeon_formation : IExtensible
    {
        /// <summary>
        /// Same field numbers and formats as p_hero_formation, so bytes produced by one class read
        /// correctly as the other; changing either layout breaks that match.
        /// </summary>
        private int _type;
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Hero ids keep the order in which they were added, and duplicates survive, since a List
        /// imposes no uniqueness.
        /// </summary>
        private readonly List<int> _heroid = new List<int>();
        [ProtoMember(2, Name = @"heroid", DataFormat = DataFormat.TwosComplement)]
        public List<int> heroid
        {
            get { return _heroid; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //关卡掉落
    [Serializable, ProtoContract(Name = @"p_dungeon_stage_drops")]
    public class p_dungeon_stage_drops : IExtensible
    {
        /// <summary>
        /// The drop entries share the p_dungeon_drops contract with p_dungeon_dungeon_drops, so a
        /// change to that class alters both messages. stateid is required and always written, while
        /// drops may be empty.
        /// </summary>
        private int _stateid;
        [ProtoMember(1, IsRequired = true, Name = @"stateid", DataFormat = DataFormat.TwosComplement)]
        public int stateid
        {
            get { return _stateid; }
            set { _stateid = value; }
        }

        private readonly List<p_dungeon_drops> _drops = new List<p_dungeon_drops>();
        [ProtoMember(2, Name = @"drops", DataFormat = DataFormat.Default)]
        public List<p_dungeon_drops> drops
        {
            get { return _drops; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //背包信息
    [Serializable, ProtoContract(Name = @"p_goods_goods_info")]
    public class p_goods_goods_info : IExtensible
    {
        /// <summary>
        /// Seven required ints at fields 1 to 7, each written even at zero, so an item whose fields
        /// are all zero still costs 14 bytes: one tag byte and one value byte per field.
        /// </summary>
        private int _goods_id;
        [ProtoMember(1, IsRequired = true, Name = @"goods_id", DataFormat = DataFormat.TwosComplement)]
        public int goods_id
        {
            get { return _goods_id; }
            set { _goods_id = value; }
        }

        private int _goods_tid;
        [ProtoMember(2, IsRequired = true, Name = @"goods_tid", DataFormat = DataFormat.TwosComplement)]
        public int goods_tid
        {
            get { return _goods_tid; }
            set { _goods_tid = value; }
        }

        private int _num;
        [ProtoMember(3, IsRequired = true, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        private int _stren;
        [ProtoMember(4, IsRequired = true, Name = @"stren", DataFormat = DataFormat.TwosComplement)]
        public int stren
        {
            get { return _stren; }
            set { _stren = value; }
        }

        private int _star;
        [ProtoMember(5, IsRequired = true, Name = @"star", DataFormat = DataFormat.TwosComplement)]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }

        private int _exp;
        [ProtoMember(6, IsRequired = true, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }

        private int _hero_id;
        [ProtoMember(7, IsRequired = true, Name = @"hero_id", DataFormat = DataFormat.TwosComplement)]
        public int hero_id
        {
            get { return _hero_id; }
            set { _hero_id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //一般物品信息
    [Serializable, ProtoContract(Name = @"p_goods_list")]
    public class p_goods_list : IExtensible
    {
        /// <summary>
        /// Same wire layout as p_goods_type_list: two required varints at fields 1 and 2. The bytes
        /// alone cannot tell the two apart, and goods_id here occupies the slot that goods_tid
        /// fills there.
        /// </summary>
        private int _goods_id;
        [ProtoMember(1, IsRequired = true, Name = @"goods_id", DataFormat = DataFormat.TwosComplement)]
        public int goods_id
        {
            get { return _goods_id; }
            set { _goods_id = value; }
        }

        private int _num;
        [ProtoMember(2, IsRequired = true, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //一种类型物品
    [Serializable, ProtoContract(Name = @"p_goods_type_list")]
    public class p_goods_type_list : IExtensible
    {
        /// <summary>
        /// goods_tid is field 1 here but field 2 in p_goods_goods_info and p_dungeon_drops, so the
        /// same value lands at different positions in those messages.
        /// </summary>
        private int _goods_tid;
        [ProtoMember(1, IsRequired = true, Name = @"goods_tid", DataFormat = DataFormat.TwosComplement)]
        public int goods_tid
        {
            get { return _goods_tid; }
            set { _goods_tid = value; }
        }

        private int _num;
        [ProtoMember(2, IsRequired = true, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //单个英雄信息
    [Serializable, ProtoContract(Name = @"p_hero")]
    public class p_hero : IExtensible
    {
        /// <summary>
        /// Field numbers run from 1 to 30, with star placed at 30 after the two lists. A new member
        /// needs an unused number; reusing one would make the old field's data be read into the new
        /// member.
        /// </summary>
        private int _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
      
		private int _hero_tid;
		[ProtoMember(2, IsRequired = true, Name = @"hero_tid", DataFormat = DataFormat.TwosComplement)]
		public int hero_tid
		{
			get { return _hero_tid; }
			set { _hero_tid = value; }
		}
      
		private int _level;
		[ProtoMember(3, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
      
		private int _exp;
		[ProtoMember(4, IsRequired = true, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
		public int exp
		{
			get { return _exp; }
			set { _exp = value; }
		}
      
		private int _exp_max;
		[ProtoMember(5, IsRequired = true, Name = @"exp_max", DataFormat = DataFormat.TwosComplement)]
		public int exp_max
		{
			get { return _exp_max; }
			set { _exp_max = value; }
		}
      
		/// <summary>
		/// name is the only string in these contracts. Default format writes it as UTF-8 with a
		/// length prefix under tag 0x32, so a five-character ASCII name takes seven bytes: tag,
		/// length 5, then five bytes.
		/// </summary>
		private string _name;
		[ProtoMember(6, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
      
		private int _avatar;
		[ProtoMember(7, IsRequired = true, Name = @"avatar", DataFormat = DataFormat.TwosComplement)]
		public int avatar
		{
			get { return _avatar; }
			set { _avatar = value; }
		}
      
		private int _seq;
		[ProtoMember(8, IsRequired = true, Name = @"seq", DataFormat = DataFormat.TwosComplement)]
		public int seq
		{
			get { return _seq; }
			set { _seq = value; }
		}
      
		private int _color;
		[ProtoMember(9, IsRequired = true, Name = @"color", DataFormat = DataFormat.TwosComplement)]
		public int color
		{
			get { return _color; }
			set { _color = value; }
		}
      
		private int _row;
		[ProtoMember(10, IsRequired = true, Name = @"row", DataFormat = DataFormat.TwosComplement)]
		public int row
		{
			get { return _row; }
			set { _row = value; }
		}
      
		/// <summary>
		/// The stat fields from hp to battle_force (11 to 27) are all required varints. Tags for
		/// field numbers up to 15 take one byte and from 16 on take two, so mag_def onward each
		/// cost one extra byte per message.
		/// </summary>
		private int _hp;
		[ProtoMember(11, IsRequired = true, Name = @"hp", DataFormat = DataFormat.TwosComplement)]
		public int hp
		{
			get { return _hp; }
			set { _hp = value; }
		}
      
		private int _energy;
		[ProtoMember(12, IsRequired = true, Name = @"energy", DataFormat = DataFormat.TwosComplement)]
		public int energy
		{
			get { return _energy; }
			set { _energy = value; }
		}
      
		private int _phy_att;
		[ProtoMember(13, IsRequired = true, Name = @"phy_att", DataFormat = DataFormat.TwosComplement)]
		public int phy_att
		{
			get { return _phy_att; }
			set { _phy_att = value; }
		}
      
		private int _mag_att;
		[ProtoMember(14, IsRequired = true, Name = @"mag_att", DataFormat = DataFormat.TwosComplement)]
		public int mag_att
		{
			get { return _mag_att; }
			set { _mag_att = value; }
		}
      
		private int _phy_def;
		[ProtoMember(15, IsRequired = true, Name = @"phy_def", DataFormat = DataFormat.TwosComplement)]
		public int phy_def
		{
			get { return _phy_def; }
			set { _phy_def = value; }
		}
      
		private int _mag_def;
		[ProtoMember(16, IsRequired = true, Name = @"mag_def", DataFormat = DataFormat.TwosComplement)]
		public int mag_def
		{
			get { return _mag_def; }
			set { _mag_def = value; }
		}
      
		private int _phy_break;
		[ProtoMember(17, IsRequired = true, Name = @"phy_break", DataFormat = DataFormat.TwosComplement)]
		public int phy_break
		{
			get { return _phy_break; }
			set { _phy_break = value; }
		}
      
		private int _mag_break;
		[ProtoMember(18, IsRequired = true, Name = @"mag_break", DataFormat = DataFormat.TwosComplement)]
		public int mag_break
		{
			get { return _mag_break; }
			set { _mag_break = value; }
		}
      
		private int _crit;
		[ProtoMember(19, IsRequired = true, Name = @"crit", DataFormat = DataFormat.TwosComplement)]
		public int crit
		{
			get { return _crit; }
			set { _crit = value; }
		}
      
		private int _crit_avoid;
		[ProtoMember(20, IsRequired = true, Name = @"crit_avoid", DataFormat = DataFormat.TwosComplement)]
		public int crit_avoid
		{
			get { return _crit_avoid; }
			set { _crit_avoid = value; }
		}
      
		private int _dodge;
		[ProtoMember(21, IsRequired = true, Name = @"dodge", DataFormat = DataFormat.TwosComplement)]
		public int dodge
		{
			get { return _dodge; }
			set { _dodge = value; }
		}
      
		private int _hit;
		[ProtoMember(22, IsRequired = true, Name = @"hit", DataFormat = DataFormat.TwosComplement)]
		public int hit
		{
			get { return _hit; }
			set { _hit = value; }
		}
      
		private int _hp_recover;
		[ProtoMember(23, IsRequired = true, Name = @"hp_recover", DataFormat = DataFormat.TwosComplement)]
		public int hp_recover
		{
			get { return _hp_recover; }
			set { _hp_recover = value; }
		}
      
		private int _energy_recover;
		[ProtoMember(24, IsRequired = true, Name = @"energy_recover", DataFormat = DataFormat.TwosComplement)]
		public int energy_recover
		{
			get { return _energy_recover; }
			set { _energy_recover = value; }
		}
      
		private int _att_speed;
		[ProtoMember(25, IsRequired = true, Name = @"att_speed", DataFormat = DataFormat.TwosComplement)]
		public int att_speed
		{
			get { return _att_speed; }
			set { _att_speed = value; }
		}
      
		private int _speed;
		[ProtoMember(26, IsRequired = true, Name = @"speed", DataFormat = DataFormat.TwosComplement)]
		public int speed
		{
			get { return _speed; }
			set { _speed = value; }
		}
      
		private int _battle_force;
		[ProtoMember(27, IsRequired = true, Name = @"battle_force", DataFormat = DataFormat.TwosComplement)]
		public int battle_force
		{
			get { return _battle_force; }
			set { _battle_force = value; }
		}
      
		/// <summary>
		/// Each skill becomes a nested message. A skill id of 5 costs five bytes in all: the
		/// two-byte tag 0xE2 0x01 for field 28, a length of 2, then 0x08 0x05.
		/// </summary>
		private readonly List<p_hero_skill> _skills= new List<p_hero_skill>();
		[ProtoMember(28, Name = @"skills", DataFormat = DataFormat.Default)]
		public List<p_hero_skill> skills
		{
			get { return _skills; }
		}
      
		/// <summary>
		/// Equipment entries are nested p_hero_equip messages written in list order. They share
		/// names such as stren, star and exp with p_goods_goods_info but use different numbers (3,
		/// 4, 5 versus 4, 5, 6), so one contract cannot be read as the other.
		/// </summary>
		private readonly List<p_hero_equip> _equips= new List<p_hero_equip>();
		[ProtoMember(29, Name = @"equips", DataFormat = DataFormat.Default)]
		public List<p_hero_equip> equips
		{
			get { return _equips; }
		}
      
		/// <summary>
		/// star is declared after the lists but numbered 30, and protobuf-net writes members by
		/// field number, so it goes out after equips at 29.
		/// </summary>
		private int _star;
		[ProtoMember(30, IsRequired = true, Name = @"star", DataFormat = DataFormat.TwosComplement)]
		public int star
		{
			get { return _star; }
			set { _star = value; }
		}
      
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    //英雄属性
    [Serializable, ProtoContract(Name = @"p_hero_attr")]
    public class p_hero_attr : IExtensible
    {
        /// <summary>
        /// hp and energy sit at fields 2 and 3 here, not at 11 and 12 as in p_hero, so the two
        /// messages cannot be mixed on the wire.
        /// </summary>
        private int _hero_id;
        [ProtoMember(1, IsRequired = true, Name = @"hero_id", DataFormat = DataFormat.TwosComplement)]
        public int hero_id
        {
            get { return _hero_id; }
            set { _hero_id = value; }
        }
      
		private int _hp;
		[ProtoMember(2, IsRequired = true, Name = @"hp", DataFormat = DataFormat.TwosComplement)]
		public int hp
		{
			get { return _hp; }
			set { _hp = value; }
		}
      
		private int _energy;
		[ProtoMember(3, IsRequired = true, Name = @"energy", DataFormat = DataFormat.TwosComplement)]
		public int energy
		{
			get { return _energy; }
			set { _energy = value; }
		}
      
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    //英雄基础消息
    [Serializable, ProtoContract(Name = @"p_hero_base")]
    public class p_hero_base : IExtensible
    {
        /// <summary>
        /// hero_id, hero_tid and level match p_hero's fields 1 to 3, but color and star use numbers
        /// 4 and 5, where p_hero has exp and exp_max. Reading p_hero_base bytes as p_hero would
        /// therefore put color into exp and star into exp_max.
        /// </summary>
        private int _hero_id;
        [ProtoMember(1, IsRequired = true, Name = @"hero_id", DataFormat = DataFormat.TwosComplement)]
        public int hero_id
        {
            get { return _hero_id; }
            set { _hero_id = value; }
        }

        private int _hero_tid;
        [ProtoMember(2, IsRequired = true, Name = @"hero_tid", DataFormat = DataFormat.TwosComplement)]
        public int hero_tid
        {
            get { return _hero_tid; }
            set { _hero_tid = value; }
        }

        private int _level;
        [ProtoMember(3, IsRequired = true, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }

        private int _color;
        [ProtoMember(4, IsRequired = true, Name = @"color", DataFormat = DataFormat.TwosComplement)]
        public int color
        {
            get { return _color; }
            set { _color = value; }
        }

        private int _star;
        [ProtoMember(5, IsRequired = true, Name = @"star", DataFormat = DataFormat.TwosComplement)]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //装备信息
    [Serializable, ProtoContract(Name = @"p_hero_equip")]
    public class p_hero_equip : IExtensible
    {
        /// <summary>
        /// A p_hero_equip carries no hero id of its own. Its owner is given only by which p_hero
        /// equips list it sits in, so an entry sent apart from its hero loses that link.
        /// </summary>
        private int _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _tid;
        [ProtoMember(2, IsRequired = true, Name = @"tid", DataFormat = DataFormat.TwosComplement)]
        public int tid
        {
            get { return _tid; }
            set { _tid = value; }
        }

        private int _stren;
        [ProtoMember(3, IsRequired = true, Name = @"stren", DataFormat = DataFormat.TwosComplement)]
        public int stren
        {
            get { return _stren; }
            set { _stren = value; }
        }

        private int _star;
        [ProtoMember(4, IsRequired = true, Name = @"star", DataFormat = DataFormat.TwosComplement)]
        public int star
        {
            get { return _star; }
            set { _star = value; }
        }

        private int _exp;
        [ProtoMember(5, IsRequired = true, Name = @"exp", DataFormat = DataFormat.TwosComplement)]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //编队
    [Serializable, ProtoContract(Name = @"p_hero_formation")]
    public class p_hero_formation : IExtensible
    {
        private int _type;
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Unpacked repeated varints under tag 0x10, so a formation of heroes 1, 2 and 3 writes 10
        /// 01 10 02 10 03 after the type field. An empty list writes nothing, but type is still
        /// written because it is required.
        /// </summary>
        private readonly List<int> _heroid = new List<int>();
        [ProtoMember(2, Name = @"heroid", DataFormat = DataFormat.TwosComplement)]
        public List<int> heroid
        {
            get { return _heroid; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //单个技能
    [Serializable, ProtoContract(Name = @"p_hero_skill")]
    public class p_hero_skill : IExtensible
    {
        /// <summary>
        /// Wrapping the single id in a message makes each p_hero.skills entry a length-prefixed
        /// sub-message. Any extra fields a sender adds to it land in the extension object instead
        /// of being lost.
        /// </summary>
        private int _skill_id;
        [ProtoMember(1, IsRequired = true, Name = @"skill_id", DataFormat = DataFormat.TwosComplement)]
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
