/*
 * Goods type definitions are read into GoodsConfig, and each owned item is a GoodsNode that finds
 * its config through TypeId. A node builds three attribute sets only when they are read. Base
 * comes from the config's attr_type and attr_value. Strengthen comes from MyAttributesManager.
 * Both are scaled by the upgrade multiple for the config color and the node's Star. Final is base
 * with strengthen added. Dirty flags keep each set cached until Init or a SetDirty method marks it
 * stale, so code that changes Star, Strengthen or TypeId directly must mark it.
 */
using System.Collections.Generic;
using System.Linq;

public class GoodsJSONData
{
	public List<GoodsConfig> goods;
}

[System.Serializable]
public class GoodsConfig : ITipData, IGridDataHolder
{
	public int id;

	public string name;

	public GoodsColor color;

	public GoodsType type;

	public int subtype;

	public int icon;

	public string desc;

	public List<int> attr_type;

	public List<int> attr_value;

	public int other_data;

	public int is_sell;

	public int sell_type;

	public int price;

	public int lv;

	public int exp;

	public int max_overlap;

	//属性描述
	public string attr_desc;

    public int[] hero_type;

	public UIHandbook_WaysItem.Type[] query;

    public bool FitForCareer(int career)
    {
        // True when career appears anywhere in hero_type.
        return System.Array.IndexOf(hero_type, career) >= 0;
    }
}

public class GoodsNode : IGridDataHolder
{
	public int Id;

	public int TypeId;

	public int Number;

	public int Strengthen;

	public int Star;

	public int Exp;

	public int HeroID;

	/// <summary>
	/// Looked up from MyHeroManager on every read; nothing is cached here.
	/// </summary>
	public HeroInfo LocateHero
	{
		get
		{
			return MyHeroManager.Instance.getHeroInfo(HeroID);
		}
	}

	private GoodsConfig _Config;

	//强化属性附加值
	private AttributePairs _strengthenedAttrs = new AttributePairs();
	//基础成长属性*升星倍数
	private AttributePairs _baseAttrs = new AttributePairs();
	//最终属性
	private AttributePairs _finalAttrs = new AttributePairs();

	/// <summary>
	/// All flags start true, so the first read of any attribute property builds that set.
	/// </summary>
	bool _stren_attr_dirty = true;
	bool _final_attr_dirty = true;
	bool _base_attr_dirty = true;

	void MakeStrens()
	{
		if (_stren_attr_dirty)
		{
			_stren_attr_dirty = false;
			MyAttributesManager.Instance.GetStrengthenValues(this, out _strengthenedAttrs.attr_type, out _strengthenedAttrs.attr_value);

			GoodsUpgradeConfig gcfg = MyAttributesManager.Instance.GetGoodsUpgradeConfig(Config.color, Star);
			_strengthenedAttrs.Multiple(gcfg.multiple, new int[] { 3, 1 });
		}
	}

	void MakeBase()
	{
		if (_base_attr_dirty)
		{
			_base_attr_dirty = false;
			_baseAttrs.attr_type = Config.attr_type.ToArray();
			_baseAttrs.attr_value = Config.attr_value.ToArray();

			GoodsUpgradeConfig gcfg = MyAttributesManager.Instance.GetGoodsUpgradeConfig(Config.color, Star);
			_baseAttrs.Multiple(gcfg.multiple, new int[] { 3, 1 });
		}
	}

	void MakeFinals()
	{
		if (_final_attr_dirty)
		{
			_final_attr_dirty = false;
			MakeBase();
			MakeStrens();
			// Final shares the type array with base but clones the value array, so adding
			// strengthen values leaves base values untouched.
			_finalAttrs.attr_type = this._baseAttrs.attr_type;
			_finalAttrs.attr_value = (int[])this._baseAttrs.attr_value.Clone();
			_finalAttrs.Add(_strengthenedAttrs);
		}
	}

	public AttributePairs StrengthenedAttrs
	{
		get
		{
			MakeStrens();
			return _strengthenedAttrs;
		}
	}

	public AttributePairs FinalAttrs
	{
		get
		{
			MakeFinals();
			return _finalAttrs;
		}
	}

	public AttributePairs BaseAttrs
	{
		get
		{
			MakeBase();
			return _baseAttrs;
		}
	}

	public void SetStrengthenDirty()
	{
		_stren_attr_dirty = true;
		_final_attr_dirty = true;
	}

	/// <summary>
	/// A base change forces the other two sets to rebuild, because strengthen also scales by Star
	/// and final is built from base.
	/// </summary>
	public void SetBaseDirty()
	{
		_stren_attr_dirty = true;
		_final_attr_dirty = true;
		_base_attr_dirty = true;
	}

	public GoodsConfig Config
	{
		get
		{
			// A null lookup result is not cached, so the manager is asked again on the next read.
			if (_Config == null)
			{
				_Config = MyGoodsManager.Instance.GetGoodsConfig(TypeId);
			}
			return _Config;
		}
		set
		{
			_Config = value;
		}
	}

	public GoodsNode Clone()
	{
		// The copy is a fresh node, not one taken from the manager's pool, and it reuses this
		// node's config so no lookup is needed.
		var node = new GoodsNode().Init(this.Id, this.TypeId, this.Number, this.Strengthen, this.Star, this.Exp, this.Config, this.HeroID);
		return node;
	}

	public GoodsNode Init(int id, int type_id, int number, int strengthen, int star, int exp, GoodsConfig config, int hero_id = -1)
	{
		_stren_attr_dirty = true;
		_base_attr_dirty = true;
		_final_attr_dirty = true;
		Id = id;
		TypeId = type_id;
		Number = number;
		Strengthen = strengthen;
		Star = star;
		_Config = config;
		Exp = exp;
		// A negative hero_id, the default, leaves HeroID as it was.
		if (hero_id >= 0)
			HeroID = hero_id;
		return this;
	}

	/// <summary>
	/// Returns a positive value when the argument outranks this item, comparing color, then type
	/// id, star and strengthen. For example, this color 2 against argument color 3 gives 1. Any
	/// pair other than two equips of the same subtype yields 0, the same as a tie.
	/// </summary>
	public int CompareWith(GoodsNode goods)
	{
		if (goods.Config.type == GoodsType.Equip && this.Config.type == GoodsType.Equip
			&& this.Config.subtype == goods.Config.subtype)
		{
			int result = goods.Config.color - this.Config.color;
			if (result == 0) result = goods.TypeId - this.TypeId;
			if (result == 0) result = (goods).Star - this.Star;
			if (result == 0) result = goods.Strengthen - this.Strengthen;
			return result;
		}
		return 0;
	}
}
