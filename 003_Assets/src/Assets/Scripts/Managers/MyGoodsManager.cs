/*
 * Holds the player's inventory. Each owned item is a pooled GoodsNode kept in a linked list inside
 * its type's GoodsTypeCollection, and _baseMap maps the goods id to that list node so lookup and
 * removal need no search. Initialize builds the config pools and type collections from the "goods"
 * config and must run before Init or any Add. Init syncs the bag with a full server list and then
 * starts delayed coroutines. These re-detect heroes and rebuild sorted per-subtype equipment
 * lists, flagging heroes who could wear a better piece for the Heroes track point.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Misc.Core.Util;

public class MyGoodsManager : MonoBehaviour
{
	protected const int MAX_OVERLAP = 999;

	protected const int POOL_CAPACITY = 1000;
	//实例
	private static MyGoodsManager _instance;
	//商品结点，将id和around结点相互映射起来
	protected Dictionary<int, LinkedListNode<GoodsNode>> _baseMap = new Dictionary<int, LinkedListNode<GoodsNode>>();

	/// <summary>
	/// One collection per goods type id, created for every config even before any item of that type
	/// is owned.
	/// </summary>
	protected Dictionary<int, GoodsTypeCollection> _typeMap;

	/// <summary>
	/// Scratch set used by Init to work out which stored ids the server no longer sends.
	/// </summary>
	protected HashSet<int> _excludeSet = new HashSet<int>();
	//对象池
	protected ObjectPool<GoodsNode> _nodePool = new ObjectPool<GoodsNode>(POOL_CAPACITY);

	protected HashSet<int> _equipSubTypeExists = new HashSet<int>();

	/// <summary>
	/// Per equip subtype (10 to 15): owned equips plus placeholder nodes for craftable equips,
	/// sorted ascending so the best entries sit at the end.
	/// </summary>
	protected Dictionary<int, List<GoodsNode>> _equipsList = new Dictionary<int, List<GoodsNode>>();

	protected Dictionary<int, List<GoodsTypeCollection>> _equipTypeCollection = new Dictionary<int, List<GoodsTypeCollection>>();

	private bool _heroesHasEquipAvail = false;

	/// <summary>
	/// Capacities are read from MyHeroManager when this component is created, so the hero manager
	/// must already exist by then.
	/// </summary>
	protected Dictionary<int, bool> _heroHasEquipAvail = new Dictionary<int, bool>(MyHeroManager.Instance.HeroMap.Count);

	protected List<HeroInfo> _heroInfoList = new List<HeroInfo>(MyHeroManager.Instance.HeroMap.Count);

	public MyGoodsManager()
	{
	}

	public static void CreateInstance()
	{
		// Instance stays null until this runs.
		_instance = Misc.Core.Framework.GetComponent<MyGoodsManager>(true);
	}

	public static MyGoodsManager Instance
	{
		get
		{
			return _instance;
		}
	}

	private bool _Initialized = false;

	public bool Initialized
	{
		get
		{
			return _Initialized;
		}
	}

	public void Initialize()
	{
		if (!_Initialized)
		{
			GoodsConfigCollection configCollection = MyConfigManager.Instance.GetCollection<GoodsConfigCollection>("goods");

			// The goods pass must come first, because the compose pass looks up product and
			// material collections in _typeMap.
			InitGoodsConfig(configCollection);
			InitComposeConfig(configCollection);
			// Keys 10 to 15 are the only equip subtypes handled; the loop below throws for an
			// equip config with any other subtype, and hero slot i is matched to subtype i + 10.
			_equipsList.Add(10, new List<GoodsNode>());
			_equipsList.Add(12, new List<GoodsNode>());
			_equipsList.Add(13, new List<GoodsNode>());
			_equipsList.Add(11, new List<GoodsNode>());
			_equipsList.Add(14, new List<GoodsNode>());
			_equipsList.Add(15, new List<GoodsNode>());

			_equipTypeCollection.Add(10, new List<GoodsTypeCollection>());
			_equipTypeCollection.Add(12, new List<GoodsTypeCollection>());
			_equipTypeCollection.Add(13, new List<GoodsTypeCollection>());
			_equipTypeCollection.Add(11, new List<GoodsTypeCollection>());
			_equipTypeCollection.Add(14, new List<GoodsTypeCollection>());
			_equipTypeCollection.Add(15, new List<GoodsTypeCollection>());

			foreach (var item in _typeMap.Values)
			{
				if (item.Config.type == GoodsType.Equip)
				{
					_equipTypeCollection[item.Config.subtype].Add(item);
				}
			}
			_Initialized = true;
		}
	}

	private void InitComposeConfig(GoodsConfigCollection collection)
	{
		_ComposeConfigPool = new Dictionary<int, ComposeConfig>(collection.ComposeConfigList.Count);
		var goods = new List<GoodsTypeCollection>();
		foreach (var item in collection.ComposeConfigList)
		{
			_ComposeConfigPool[item.compose_id] = item;

			// Attaches the recipe to its product's collection, which is how
			// GetComposeConfigByTypeID finds it; an unknown goods_tid throws.
			var tc = _typeMap[item.goods_tid];
			tc.ComposeConfig = item;

			goods.Clear();
			for (int i = 0, n = item.material_id.Length; i < n; i++)
			{
				var goods_type_id = item.material_id[i];

				// A zero id ends the material list. For example, material_id [5, 8, 0] gives two
				// collections, and max_count pairs collections[i] with material_num[i].
				if (goods_type_id == 0)
				{
					break;
				}

				var t = _typeMap[goods_type_id];

				goods.Add(t);
			}

			// The scratch list is reused for each recipe, so the array copy is what each recipe
			// keeps.
			item.collections = goods.ToArray();
		}
	}

	private void InitGoodsConfig(GoodsConfigCollection collection)
	{
		_GoodsConfigPool = new Dictionary<int, GoodsConfig>(collection.GoodsConfigList.Count);
		_typeMap = new Dictionary<int, GoodsTypeCollection>(collection.GoodsConfigList.Count);
		foreach (var item in collection.GoodsConfigList)
		{
			_GoodsConfigPool[item.id] = item;

			_typeMap.Add(item.id, new GoodsTypeCollection { List = new LinkedList<GoodsNode>(), Config = item });
		}
	}

	#region GoodsConfig

	private Dictionary<int, GoodsConfig> _GoodsConfigPool;

	public GoodsConfig GetGoodsConfig(int typeId)
	{
		GoodsConfig cfg = null;
		if (_GoodsConfigPool.ContainsKey(typeId))
			cfg = _GoodsConfigPool[typeId];
		return cfg;
	}

	public List<GoodsConfig> GetGoodsConfigs(GoodsType type, int sub_type)
	{
		var result = new List<GoodsConfig>();
		using (var iter = _GoodsConfigPool.Values.GetEnumerator())
		{
			while (iter.MoveNext())
			{
				if (iter.Current.type == type && iter.Current.subtype == sub_type)
					result.Add(iter.Current);
			}
		}
		return result;
	}

	/// <summary>
	/// Returns the first HeroCard config whose other_data matches. If several match, which one is
	/// found depends on dictionary order.
	/// </summary>
	public GoodsConfig GetGoodsConfigForHero(int hero_tid)
	{
		GoodsConfig cfg = null;
		using (var iter = _GoodsConfigPool.Values.GetEnumerator())
		{
			while (iter.MoveNext())
			{
				if (iter.Current.type == GoodsType.HeroCard && iter.Current.other_data == hero_tid)
				{
					cfg = iter.Current;
					break;
				}
			}
		}
		return cfg;
	}
	#endregion GoodsConfig

	#region ComposeConfig

	private Dictionary<int, ComposeConfig> _ComposeConfigPool;

	public ComposeConfig GetComposeConfig(int id)
	{
		ComposeConfig result = null;
		_ComposeConfigPool.TryGetValue(id, out result);
		return result;
	}

	public ComposeConfig GetComposeConfigByTypeID(int goods_tid)
	{
		GoodsTypeCollection tc = null;
		if (_typeMap.TryGetValue(goods_tid, out tc))
		{
			return tc.ComposeConfig;
		}
		return null;
	}

	/// <summary>
	/// Returns the first recipe listing this material, in dictionary order.
	/// </summary>
	public ComposeConfig GetComposeConfigByMaterialId(int goods_tid)
	{
		ComposeConfig config = null;

		using (var iter = _ComposeConfigPool.Values.GetEnumerator())
		{
			while (iter.MoveNext())
			{
				if (System.Array.IndexOf(iter.Current.material_id, goods_tid) >= 0)
				{
					config = iter.Current;
					break;
				}
			}
		}
		return config;
	}
	#endregion ComposeConfig

	// 背包
	public void Init(List<proto.p_goods_goods_info> list)
	{
		// Collects the incoming ids. After the symmetric difference with the stored keys, the set
		// holds only ids that were stored but not sent, since every sent id was just added. With
		// stored {1,2,3} and list {2,3,4}, the keys become {1,2,3,4}, the set ends as {1}, and
		// item 1 is removed and pooled.
		_excludeSet.Clear();
		bool hasEquip = false;
		foreach (var innerData in list)
		{
			GoodsNode goods = null;

			_excludeSet.Add(innerData.goods_id);
			goods = Add(innerData);

			switch (goods.Config.type)
			{
				case GoodsType.HeroCard:
					MyModelManager.Instance.AddModel(new model.HeroCardShowModel { HeroCardGoods = goods }, false);
					break;
				case GoodsType.Equip:
					hasEquip = true;
					// A HeroID of zero or below means the item is on no hero, the same test used
					// by GetBestEquipOfSubtype.
					if (goods.HeroID <= 0)
					{
						MyTutorialManager.Instance.SendEvent(TutorialEventType.NewEquip, 0);
					}
					break;
				case GoodsType.SoulStones:
					break;
				case GoodsType.Fragments:
					MyTrackPointManager.Instance.EnqueueType(TrackPointType.Equips);
					break;
			}
		}

		_excludeSet.SymmetricExceptWith(_baseMap.Keys);

		using (var iter = _excludeSet.GetEnumerator())
		{
			while (iter.MoveNext())
			{
				var node = GetNode(iter.Current);
				_baseMap.Remove(iter.Current);
				RemoveFromTypeCollection(node);
				_nodePool.Put(node.Value);
			}
		}

		// Stopping before starting restarts the 0.1 s delay, so several Init calls in quick
		// succession lead to a single hero check.
		StopCoroutine("CheckHeroes");
		StartCoroutine("CheckHeroes");
		if (hasEquip)
		{
			StartCheckEquips();
		}
	}

	public bool Contains(int goods_id)
	{
		return _baseMap.ContainsKey(goods_id);
	}

	public GoodsNode Add(proto.p_goods_goods_info info)
	{
		GoodsNode goods = null;
		if (Contains(info.goods_id))
		{
			// An existing node is reinitialized in place, keeping its list position and its cached
			// Config.
			goods = GetNode(info.goods_id).Value;
			goods.Init(info.goods_id,
					info.goods_tid,
					info.num,
					info.stren,
					info.star,
					info.exp,
					goods.Config, info.hero_id);
		}
		else
		{
			goods = _nodePool.Get().Init(info.goods_id,
					info.goods_tid,
					info.num,
					info.stren,
					info.star,
					info.exp,
					MyGoodsManager.Instance.GetGoodsConfig(info.goods_tid), info.hero_id);
			// A new node comes from the pool and is appended to its type's list; the returned list
			// node is what _baseMap stores.
			_baseMap.Add(goods.Id, AddToTypeCollection(goods));
		}
		return goods;
	}

	public void Add(GoodsNode goods_node)
	{
		if (Contains(goods_node.Id))
		{
			var node = GetNode(goods_node.Id);
			// Copies fields into the stored node without passing a hero id, so its HeroID is kept.
			node.Value.Init(goods_node.Id, goods_node.TypeId, goods_node.Number, goods_node.Strengthen, goods_node.Star, goods_node.Exp, node.Value.Config);
		}
		else
		{
			// Stores the given instance itself rather than a copy.
			_baseMap.Add(goods_node.Id, AddToTypeCollection(goods_node));
		}
	}

	public void Remove(int goods_id)
	{
		if (Contains(goods_id))
		{
			var node = GetNode(goods_id);
			_baseMap.Remove(goods_id);
			RemoveFromTypeCollection(node);
			// The node goes back to the pool and may be reused by a later Add, so callers should
			// not keep references to removed items.
			_nodePool.Put(node.Value);
		}
	}

	private void Remove(LinkedListNode<GoodsNode> node)
	{
		if (Contains(node.Value.Id))
		{
			_baseMap.Remove(node.Value.Id);
			RemoveFromTypeCollection(node);
			_nodePool.Put(node.Value);
		}
	}

	public GoodsNode Get(int goods_id)
	{
		GoodsNode result = null;
		if (_baseMap.ContainsKey(goods_id))
		{
			result = _baseMap[goods_id].Value;
		}
		return result;
	}

	private LinkedListNode<GoodsNode> GetNode(int goods_id)
	{
		return _baseMap[goods_id];
	}

	private LinkedListNode<GoodsNode> AddToTypeCollection(GoodsNode node)
	{
		GoodsTypeCollection tc = null;
		if (!_typeMap.TryGetValue(node.TypeId, out tc))
		{
			tc = new GoodsTypeCollection { List = new LinkedList<GoodsNode>(), Config = MyGoodsManager.Instance.GetGoodsConfig(node.TypeId) };
			_typeMap.Add(node.TypeId, tc);
		}

		return tc.Add(node);
	}

	private void RemoveFromTypeCollection(LinkedListNode<GoodsNode> linkedListNode)
	{
		// Removes through node.List, so it needs no knowledge of which type collection owns the
		// node.
		linkedListNode.List.Remove(linkedListNode);
	}

	/// <summary>
	/// Returns the summed Number of all items of that type, not the count of entries, and 0 for an
	/// unknown type.
	/// </summary>
	public int GetCountByTypeID(int type_id)
	{
		GoodsTypeCollection tc = null;
		var count = 0;
		if (_typeMap.TryGetValue(type_id, out tc))
		{
			count = tc.Count;
		}

		return count;
	}

	//物品数量发生变化
	public void ChangeGoodsNumber(int id, int number)
	{
		// Ids of zero or below and unknown ids are ignored; setting the number to exactly 0
		// removes and pools the item.
		if (id > 0 && Contains(id))
		{
			var node = GetNode(id);
			node.Value.Number = number;
			if (number == 0)
			{
				Remove(node);
			}

		}
	}

	/// <summary>
	/// 遍历所有物品
	/// </summary>
	/// <param name="action"></param>
	public void ForEach(System.Action<GoodsNode> action)
	{
		// The action must not add or remove goods, because changing a Dictionary while enumerating
		// it throws InvalidOperationException.
		using (Dictionary<int, LinkedListNode<GoodsNode>>.ValueCollection.Enumerator lator = _baseMap.Values.GetEnumerator())
		{
			while (lator.MoveNext())
			{
				action(lator.Current.Value);
			}
		}
	}

	public List<GoodsNode> FindAll(System.Predicate<GoodsNode> predicate)
	{
		List<GoodsNode> arr = new List<GoodsNode>();
		using (Dictionary<int, LinkedListNode<GoodsNode>>.ValueCollection.Enumerator lator = _baseMap.Values.GetEnumerator())
		{
			while (lator.MoveNext())
			{
				if (predicate(lator.Current.Value))
				{
					arr.Add(lator.Current.Value);
				}
			}
		}
		return arr;
	}

	public GoodsTypeCollection GetCollection(int type_id)
	{
		GoodsTypeCollection tc = null;
		_typeMap.TryGetValue(type_id, out tc);
		return tc;
	}

	public void ForEachCollections(System.Action<GoodsTypeCollection> action)
	{
		using (var iter = _typeMap.Values.GetEnumerator())
		{
			while (iter.MoveNext())
			{
				action(iter.Current);
			}
		}
	}

	public bool EquipSubtypeFreeExists(int subtype)
	{
		return _equipSubTypeExists.Contains(subtype);
	}

	public void InitTrackDetector()
	{
		MyTrackPointManager.Instance.RegisterDetector(TrackPointType.Heroes, TrachHeroEquips);
	}

	/// <summary>
	/// Returns the flag from the last completed equipment check; the parameter is ignored.
	/// </summary>
	private bool TrachHeroEquips(int param)
	{
		return _heroesHasEquipAvail;
	}

	IEnumerator CheckHeroes()
	{
		yield return new WaitForSeconds(0.1f);
		MyHeroManager.Instance.DetectHeroes(0);
	}

	/// <summary>
	/// Work is spread across frames with yield return null. It snapshots the heroes, regroups owned
	/// equips by subtype, adds craftable placeholders, sorts each list, then checks each hero's
	/// slots one hero per frame.
	/// </summary>
	IEnumerator StartCheckEquipsCoroutine()
	{
		yield return new WaitForSeconds(0.1f);
		_heroHasEquipAvail.Clear();
		_heroInfoList.Clear();
		foreach (var item in MyHeroManager.Instance.HeroMap.Values)
		{
			_heroHasEquipAvail.Add(item.id, false);
			_heroInfoList.Add(item);
		}
		yield return null;
		foreach (var item in _equipsList.Values)
		{
			item.Clear();
		}
		foreach (var node in _baseMap.Values)
		{
			if (node.Value.Config.type == GoodsType.Equip)
			{
				_equipsList[node.Value.Config.subtype].Add(node.Value);
			}
		}
		yield return null;

		foreach (var tclist in _equipTypeCollection.Values)
		{
			foreach (var tc in tclist)
			{
				if (tc.ComposeConfig != null && tc.ComposeConfig.max_count > 0)
				{
					// The placeholder has Id 0, star 1 and HeroID 0, so it counts as free and can
					// be picked as a better equip; it is not pooled.
					_equipsList[tc.Config.subtype].Add(new GoodsNode().Init(0, tc.Config.id, 1, 0, 1, 0, tc.Config, 0));
				}
			}
		}
		yield return null;
		foreach (var clist in _equipsList.Values)
		{
			// Sorts ascending by color, config id, star, strengthen and goods id, which puts the
			// strongest candidate last.
			clist.Sort(
				(x, y) => {
					int result = x.Config.color - y.Config.color;
					if (result == 0) result = x.Config.id - y.Config.id;
					if (result == 0) result = x.Star - y.Star;
					if (result == 0) result = x.Strengthen - y.Strengthen;
					if (result == 0) result = x.Id - y.Id;
					return result;
				}
			);
			yield return null;
		}
		yield return null;

		int heroIndex = 0;
		bool hasEquip = false;

		while (heroIndex < _heroInfoList.Count)
		{
			var hinfo = _heroInfoList[heroIndex];
			var info = hinfo.heroData;
			if (info != null)
			{
				int equipIndex = 0;
				_heroHasEquipAvail[hinfo.id] = false;
				// Slot index maps to subtype index + 10. An empty slot (id 0) is flagged whenever
				// any free candidate exists. Otherwise the worn item is flagged only when the
				// candidate outranks it.
				while (equipIndex < info.equips.Count)
				{
					var heroEquip = info.equips[equipIndex];
					var current = Get(heroEquip.id);
					GoodsNode compareEquip = GetBestEquipOfSubtype(equipIndex + 10);
					if (compareEquip != null)
					{
						if (heroEquip.id == 0)
						{
							_heroHasEquipAvail[hinfo.id] = true;
							hasEquip = true;
							break;
						}
						current = Get(heroEquip.id);
						// A worn id that is no longer in the bag gives null and is skipped.
						if (current != null && current.CompareWith(compareEquip) > 0)
						{
							_heroHasEquipAvail[hinfo.id] = true;
							hasEquip = true;
							break;
						}
					}
					equipIndex++;
				}
			}
			heroIndex++;
			yield return null;
		}

		_heroesHasEquipAvail = hasEquip;

		MyTrackPointManager.Instance.EnqueueType(TrackPointType.Heroes);
	}

	/// <summary>
	/// Scans from the end, the highest-ranked entry, and returns the first one not on a hero,
	/// placeholders included. Until the equipment coroutine has filled the lists, this finds
	/// nothing.
	/// </summary>
	public GoodsNode GetBestEquipOfSubtype(int subtype)
	{
		List<GoodsNode> clist = null;
		if (_equipsList.TryGetValue(subtype, out clist) && clist.Count > 0)
		{
			for (int i = clist.Count - 1; i >= 0; i--)
			{
				var item = clist[i];
				if (item.HeroID <= 0)
				{
					return item;
				}
			}
		}
		return null;
	}

	public void StartCheckEquips()
	{
		if (_heroHasEquipAvail == null) return;
		StopCoroutine("StartCheckEquipsCoroutine");
		StartCoroutine("StartCheckEquipsCoroutine");
	}

	/// <summary>
	/// False for unknown heroes and before the first check finishes.
	/// </summary>
	public bool BetterEquipForHero(int hero_id)
	{
		bool result = false;
		_heroHasEquipAvail.TryGetValue(hero_id, out result);
		return result;
	}

	/// <summary>
	/// Throws for a non-equip node. Returns the best free candidate when the slot is empty or the
	/// candidate outranks the current item, and null otherwise.
	/// </summary>
	public GoodsNode BestEquipReplace(int subtype, GoodsNode node)
	{
		if (node != null && node.Config.type != GoodsType.Equip)
		{
			throw new System.Exception("error goods");
		}

		var cmp = GetBestEquipOfSubtype(subtype);
		if (cmp != null)
		{
			if (node == null || node.CompareWith(cmp) > 0)
			{
				return cmp;
			}
		}
		return null;
	}

	public bool IsNewEquip(int goods_id)
	{
		return false;
	}
}

/// <summary>
/// All owned items of one goods type id, together with that type's config and the recipe that
/// produces it, if any.
/// </summary>
public class GoodsTypeCollection : IGridDataHolder
{
	public LinkedList<GoodsNode> List;

	public GoodsConfig Config;

	public ComposeConfig ComposeConfig;

	/// <summary>
	/// Sums Number across stacks; for example, two stacks of 5 and 3 give 8.
	/// </summary>
	public int Count
	{
		get
		{
			if (List.Count > 0)
			{
				int total = 0;
				foreach (var goods in List)
				{
					total += goods.Number;
				}
				return total;
			}
			return 0;
		}
	}

	public LinkedListNode<GoodsNode> Add(GoodsNode node)
	{
		return List.AddLast(node);
	}

	public void Remove(LinkedListNode<GoodsNode> linkedListNode)
	{
		List.Remove(linkedListNode);
	}
}
