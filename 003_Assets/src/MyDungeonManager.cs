/*
 * Builds per-type chapter and stage chains from the "dungeons" config, applies the player's stage
 * records to them, and answers lookups for stages, battle stages, drops and chapter chests.
 * Initialize must run before InitState, because InitState finds stages through the node pool that
 * InitDungeon fills. All chapters of one type share one linked list of stage nodes, and each
 * chapter marks its own range in that list with First and Last. The current and next arrays hold,
 * per type, the last stage the player has a record for and the stage after it, and SetDungeonState
 * moves them forward.
 */
using UnityEngine;
using System.Collections.Generic;
using proto;

public class MyDungeonManager : mySingleton<MyDungeonManager>
{
    /// <summary>
    /// Size of the per-type progress arrays, which are indexed by (int)DungeonType, so every type
    /// value used must be below 10.
    /// </summary>
    const ushort DUNGEON_TYPE_MAX = (ushort)10;
    int DUNGEON_CHAPTER_MAX;
    readonly Dictionary<int, BattleStage> _stageConfigPool = new Dictionary<int, BattleStage>();
    readonly Dictionary<int, DropConfig> _dropConfigPool = new Dictionary<int, DropConfig>();
    /// <summary>
    /// Stage id to that stage's node in its type's shared list, so callers can reach neighbouring
    /// stages through Previous and Next.
    /// </summary>
    readonly Dictionary<int, LinkedListNode<DungeonState>> _statePool = new Dictionary<int, LinkedListNode<DungeonState>>();
    readonly Dictionary<DungeonType, LinkedList<DungeonChapter>> _chapterPools = new Dictionary<DungeonType, LinkedList<DungeonChapter>>();
    /// <summary>
    /// Per type, the last stage that has a player record, or null if there is none.
    /// </summary>
    readonly LinkedListNode<DungeonState>[] _currentDungeonStates = new LinkedListNode<DungeonState>[DUNGEON_TYPE_MAX];
    /// <summary>
    /// Per type, the stage after the current one; it is null once the last stage of the type has a
    /// record.
    /// </summary>
    readonly LinkedListNode<DungeonState>[] _nextDungeonStates = new LinkedListNode<DungeonState>[DUNGEON_TYPE_MAX];
    List<int> _gettedChests = new List<int>();
    readonly Dictionary<int, DungeonChestConfig> _chestConfigList = new Dictionary<int, DungeonChestConfig>();

    bool _initialized;
    Dictionary<int, List<DungeonState>> _dropQueryPool;

    public void Initialize()
    {
        if (!_initialized)
        {
            DungeonConfigCollection collection = mySingleton<MyConfigManager>.Instance.GetCollection<DungeonConfigCollection>("dungeons");
            InitDungeon(collection);
            InitStage(collection);
            InitDropConfig(collection);
            InitChestConfig(collection);
            _initialized = true;
        }
    }

    private void InitChestConfig(DungeonConfigCollection collection)
    {
        foreach (DungeonChestConfig config in collection.DungeonChestConfigList)
        {
            _chestConfigList[config.id] = config;
        }
    }

    bool _initialized_left;
    public void InitializeLeft()
    {
        if (!_initialized_left)
        {
            _initialized_left = true;
        }
    }

    void InitDropConfig(DungeonConfigCollection collection)
    {
        foreach (DropConfig config in collection.DropConfigList)
        {
            _dropConfigPool[config.id] = config;
        }
    }

    void InitStage(DungeonConfigCollection collection)
    {
        foreach (BattleStage config in collection.BattleStageList)
        {
            _stageConfigPool[config.id] = config;
        }
    }

    /// <summary>
    /// Expects the config list to group entries by type and then by chapter. A type that shows up
    /// again after another type gets a new chapter list that replaces the earlier one in
    /// _chapterPools. Every chapter of a type is given the same chapterStates list, so chapter
    /// ranges follow each other in one list: for stages 1,2 in chapter 1 and stage 3 in chapter 2,
    /// the list is 1,2,3 and chapter 2 has First = Last = node 3.
    /// </summary>
    void InitDungeon(DungeonConfigCollection collection)
    {
        DungeonType type = DungeonType.Undefined;

        DungeonChapter chapter = null;
        LinkedList<DungeonChapter> chapters = null;
        LinkedListNode<DungeonChapter> chapterNode = null;
        LinkedList<DungeonState> chapterStates = null;

        foreach (DungeonInfo info in collection.DungeonConfigList)
        {
            // A new type starts fresh lists, and chapter is cleared so the check below always
            // opens a new chapter for it.
            if (type != info.type)
            {
                //同一个类型章节切换时记录上一个章节的最大值
                if (chapter != null)
                {
                    DUNGEON_CHAPTER_MAX = Mathf.Max(DUNGEON_CHAPTER_MAX, chapter.ChapterID);
                }

                chapters = new LinkedList<DungeonChapter>();
                type = info.type;
                _chapterPools[type] = chapters;

                chapterStates = new LinkedList<DungeonState>();

                chapter = null;
                chapterNode = null;
            }

            // A new chapter starts whenever the chapter number changes within the type, so entries
            // of one chapter must be next to each other.
            if (chapter == null || info.chapter != chapter.ChapterID)
            {
                chapter = new DungeonChapter();
                chapter.ChapterID = info.chapter;
                chapter.Type = info.type;

                chapter.ChapterStates = chapterStates;
                chapterNode = chapters.AddLast(chapter);
            }

            DungeonChapter currentChapter = chapter;
            LinkedList<DungeonState> currentChapterStates = chapterStates;

            //创建State
            DungeonState state = new DungeonState();
            state.Chapter = chapterNode;
            state.dungeonConfig = info;
            LinkedListNode<DungeonState> stateNode = currentChapterStates.AddLast(state);

            _statePool[info.id] = stateNode;

            currentChapter.Last = stateNode;
            // The first stage added to a chapter is also its First node; each later stage only
            // moves Last.
            if (chapter.Count == 0)
            {
                chapter.First = chapter.Last;
            }
            chapter.Count++;
        }

        //构建掉落查询
        BuildDropQueryPool();
    }



    public DungeonChestConfig GetChestConfig(int id)
    {
        DungeonChestConfig config = null;
        _chestConfigList.TryGetValue(id, out config);
        return config;
    }

    /// <summary>
    /// Returns null for a null chapter. Otherwise it picks the chests whose chapter and type match,
    /// then walks the chapter's stage range and adds each stage to every chest whose dungeons array
    /// lists that stage's id.
    /// </summary>
    public Dictionary<int, DungeonChestState> BuildChapterChests(DungeonChapter chapter)
    {
        Dictionary<int, DungeonChestState> result = null;

        if (chapter != null)
        {
            result = new Dictionary<int, DungeonChestState>();
            foreach (DungeonChestConfig chestConfig in _chestConfigList.Values)
            {
                if (chestConfig.chapter == chapter.ChapterID
                    && chestConfig.type == chapter.Type)
                {
                    result[chestConfig.id] = new DungeonChestState() { config = chestConfig, dungeons = new List<DungeonState>() };
                }
            }

            LinkedListNode<DungeonState> current = chapter.First;
            // The do-while loop needs chapter.First to be non-null. InitDungeon sets First as soon
            // as it adds a chapter's first stage.
            do
            {
                //整理该章节内有不少宝箱，如果该关卡在某个宝箱的计数范围内，记录该关卡到该宝箱上
                foreach (DungeonChestState value in result.Values)
                {
                    DungeonChestConfig config = value.config;
                    if (System.Array.IndexOf<int>(config.dungeons, current.Value.dungeonConfig.id) > -1)
                    {
                        value.dungeons.Add(current.Value);
                    }
                }

                // Stops at the chapter's Last node, because Next would continue into the next
                // chapter's stages in the shared list.
                if (current == chapter.Last) { break; }

                current = current.Next;
            } while (current != null);
        }

        return result;
    }

    public bool ChestIsGetted(int id)
    {
        return _gettedChests.Contains(id);
    }

    public void SetChestGetted(List<int> list)
    {
        // Replaces the list instead of copying it, so ChestIsGetted reads whatever list the caller
        // passed in.
        _gettedChests = list;
    }

    /// <summary>
    /// For each type, scans back from the end of the type's shared list to the last stage that has
    /// a record. For stages A,B,C with records on A and B, current is B and next is C. With no
    /// records, current is null and next is the type's first stage.
    /// </summary>
    void InitDungeonCurrent()
    {
        Dictionary<DungeonType, LinkedList<DungeonChapter>>.Enumerator iter = _chapterPools.GetEnumerator();
        while (iter.MoveNext())
        {
            // Any chapter node leads to the whole type, since every chapter of a type holds the
            // same ChapterStates list.
            LinkedListNode<DungeonChapter> chapter = iter.Current.Value.First;

            LinkedList<DungeonState> chapterStates = chapter.Value.ChapterStates;

            LinkedListNode<DungeonState> item = chapterStates.Last;

            while (item != null)
            {
                if (item.Value.dungeonState != null)
                {
                    break;
                }

                item = item.Previous;
            }

            _currentDungeonStates[(int)iter.Current.Key] = item;

            if (item == null)
            {
                _nextDungeonStates[(int)iter.Current.Key] = GetDungeonFirst(iter.Current.Key);
            }
            else
            {
                _nextDungeonStates[(int)iter.Current.Key] = item.Next;
            }
        }
    }

    /// <summary>
    /// Runs only once, so its result reflects the stages loaded at that time. A goods id that
    /// appears only in time-limited stages still gets a key, but its list stays empty.
    /// </summary>
    void BuildDropQueryPool()
    {
        if (_dropQueryPool != null) { return; }

        _dropQueryPool = new Dictionary<int, List<DungeonState>>();

        Dictionary<int, LinkedListNode<DungeonState>>.ValueCollection.Enumerator iter = _statePool.Values.GetEnumerator();
        while (iter.MoveNext())
        {
            DungeonState state = iter.Current.Value;

            for (int i = 0, imax = state.dungeonConfig.drops.Length; i < imax; i++)
            {
                int gid = state.dungeonConfig.drops[i];

                List<DungeonState> states = null;
                if (!_dropQueryPool.TryGetValue(gid, out states))
                {
                    states = new List<DungeonState>();
                    _dropQueryPool[gid] = states;
                }

                //非限时关卡 且 不重复
                if (state.dungeonConfig.time_limit == 0 && !states.Contains(state))
                {
                    states.Add(state);
                }
            }
        }

        iter.Dispose();
    }

    /// <summary>
    /// 获得掉落商品查询集合 (非时间掉落关卡)
    /// </summary>
    public List<DungeonState> GetDropQuery(int goods_tid)
    {
        List<DungeonState> result;

        // Builds the pool on first use, in case no query ran before.
        BuildDropQueryPool();

        if (!_dropQueryPool.TryGetValue(goods_tid, out result))
        {
            // An unknown goods id yields a new empty list instead of null.
            result = new List<DungeonState>();
        }

        return result;
    }

    public int GetDropQueryCount(int goods_tid)
    {
        BuildDropQueryPool();

        List<DungeonState> result;

        if (!_dropQueryPool.TryGetValue(goods_tid, out result))
        {
            return 0;
        }

        return result.Count;
    }

    public DungeonInfo GetDungeonInfo(int id)
    {
        DungeonInfo info = null;

        LinkedListNode<DungeonState> stateNode = null;

        _statePool.TryGetValue(id, out stateNode);

        if (stateNode != null)
        {
            info = stateNode.Value.dungeonConfig;
        }

        return info;
    }

    public BattleStage GetBattleStage(int id)
    {
        BattleStage stage = null;
        _stageConfigPool.TryGetValue(id, out stage);
        return stage;
    }

    public string[] GetMonList(int id)
    {
        // The dictionary indexer throws for an unknown id, unlike GetBattleStage, which returns
        // null. A mon_list of "101,102" gives ["101","102"].
        BattleStage stage = _stageConfigPool[id];
        string monlist = stage.mon_list;
        string[] monlistAry = monlist.Split(",".ToCharArray());
        return monlistAry;
    }

    public void InitState(List<t_dungeon_state> states)
    {
        // Sorting by dungeon id lets the loop below step to the next node when consecutive records
        // have consecutive stages, and skip the dictionary lookup.
        states.Sort(delegate(t_dungeon_state sx, t_dungeon_state sy)
        {
            return sx.dungeon_id - sy.dungeon_id;
        });

        LinkedListNode<DungeonState> lastUniqueState = null;



        for (int i = 0, imax = states.Count; i < imax; i++)
        {
            t_dungeon_state state = states[i];


            // Fast path: the record belongs to the node right after the previous match.
            if (lastUniqueState != null && lastUniqueState.Next != null && lastUniqueState.Next.Value.dungeonConfig.id == state.dungeon_id)
            {
                lastUniqueState = lastUniqueState.Next;
                lastUniqueState.Value.dungeonState = state;
                continue;
            }

            // Otherwise the record's node comes from the pool. An unknown id sets lastUniqueState
            // to null, so the next record also goes through the lookup.
            _statePool.TryGetValue(state.dungeon_id, out lastUniqueState);

            if (lastUniqueState != null)
            {
                lastUniqueState.Value.dungeonState = state;
            }
        }

        // Progress pointers are worked out only after every record has been attached.
        InitDungeonCurrent();
    }

    public LinkedList<DungeonChapter> GetChapterList(DungeonType type)
    {
        LinkedList<DungeonChapter> chapters = null;

        _chapterPools.TryGetValue(type, out chapters);

        return chapters;
    }

    public LinkedListNode<DungeonChapter> GetChapter(int id, DungeonType type)
    {
        LinkedList<DungeonChapter> chapters = null;

        if (_chapterPools.TryGetValue(type, out chapters))
        {
            LinkedListNode<DungeonChapter> chapter = chapters.First;
            while (chapter != null)
            {
                if (chapter.Value.ChapterID == id)
                {
                    return chapter;

                }

                chapter = chapter.Next;
            }
        }

        //如果找不到就返回为空
        return null;
    }

    public LinkedListNode<DungeonState> GetDungeonState(int id)
    {
        LinkedListNode<DungeonState> state = null;
        _statePool.TryGetValue(id, out state);
        return state == null ? null : state;
    }

    /// <summary>
    /// Ignores null records and records with zero stars. Progress moves forward only when the type
    /// has no current stage yet or this stage comes right after the current one, so replaying an
    /// earlier stage keeps the pointers where they are. Returns null when nothing is stored.
    /// </summary>
    public LinkedListNode<DungeonState> SetDungeonState(int id, t_dungeon_state value)
    {
        LinkedListNode<DungeonState> state = null;

        if (value != null && value.star > 0)
        {
            if (_statePool.TryGetValue(id, out state))
            {
                LinkedListNode<DungeonState> current = GetDungeonCurrent(state.Value.dungeonConfig.type);

                if (current == null || current.Next == state)
                {
                    _currentDungeonStates[(int)state.Value.dungeonConfig.type] = state;
                    _nextDungeonStates[(int)state.Value.dungeonConfig.type] = state.Next;
                }

                state.Value.dungeonState = value;
            }
        }

        return state;
    }

    //获得 已挑战的最后一关
    public LinkedListNode<DungeonState> GetDungeonCurrent(DungeonType type)
    {
        LinkedListNode<DungeonState> result = _currentDungeonStates[(int)type];
        return result;
    }

    //获得 等待 挑战的关卡
    public LinkedListNode<DungeonState> GetDungeonNext(DungeonType type)
    {
        LinkedListNode<DungeonState> result = _nextDungeonStates[(int)type];
        return result;
    }

    public LinkedListNode<DungeonState> GetDungeonFirst(DungeonType type)
    {
        // Throws when the type has no chapter list.
        return _chapterPools[type].First.Value.ChapterStates.First;
    }
}

public class DungeonChestState
{
    public List<DungeonState> dungeons = null;
    public DungeonChestConfig config = null;

    /// <summary>
    /// Passed if the chest has been collected. Locked if any linked stage has no record or fewer
    /// stars than the chest requires. Otherwise Current. A chest with no linked stages that has not
    /// been collected is Current.
    /// </summary>
    public UIDungeonChapterNodeState state
    {
        get
        {
            UIDungeonChapterNodeState state = UIDungeonChapterNodeState.Current;

            if (mySingleton<MyDungeonManager>.Instance.ChestIsGetted(config.id))
            {
                state = UIDungeonChapterNodeState.Passed;
            }
            else
            {
                for (int i = 0, imax = dungeons.Count; i < imax; i++)
                {
                    DungeonState d = dungeons[i];

                    if (d.dungeonState == null || d.dungeonState.star < config.star)
                    {
                        state = UIDungeonChapterNodeState.Locked;
                        break;
                    }
                }
            }


            return state;

        }
    }
}

//关卡
public class DungeonState : IGridDataHolder
{
    public t_dungeon_state dungeonState = null;
    public DungeonInfo dungeonConfig = null;

    #region IGridDataHolder
    public LinkedListNode<DungeonChapter> Chapter { get; set; }
    #endregion

}

//章节
public class DungeonChapter
{

    public int ChapterID = 0;
    public DungeonType Type = DungeonType.Undefined;
    public LinkedList<DungeonState> ChapterStates = null;
    public LinkedListNode<DungeonState> First = null;
    public LinkedListNode<DungeonState> Last = null;

    //章节宝箱状态
    Dictionary<int, DungeonChestState> _chestStates = null;
    public int Count = 0;
    /// <summary>
    /// Yields only this chapter's range by stopping after Last, because ChapterStates also holds
    /// the other chapters of the same type.
    /// </summary>
    public IEnumerator<DungeonState> GetEnumerator() { for (LinkedListNode<DungeonState> n = First; n != null; n = n == Last ? null : n.Next) yield return n.Value; }

    /// <summary>
    /// 属性，章节宝箱状态
    /// </summary>
    public Dictionary<int, DungeonChestState> ChestStates
    {
        // Built on first read and cached, so chest configs loaded later are not picked up.
        // Collected state is still read live through each DungeonChestState.
        get
        {
            if (_chestStates == null)
            {
                _chestStates = mySingleton<MyDungeonManager>.Instance.BuildChapterChests(this);
            }
            return _chestStates;
        }
    }


    public int Level_Min
    {
        get
        {
            // A chapter with no stages reports int.MaxValue, which sorts it above any real level.
            return First != null ? First.Value.dungeonConfig.lv : int.MaxValue;
        }
    }
}

public class BattleStageList
{
    public List<BattleStage> stages;
}

public class DungeonsList
{
    public List<DungeonInfo> dungeons;
}

public class DropConfigList
{
    public List<DropConfig> drops;
}

public class DungeonChestConfigJsonData
{
    public List<DungeonChestConfig> rules;
}

[System.Serializable]
public class DungeonChestConfig
{
    //宝箱内容
    public int id;
    public DungeonType type;
    public int[] dungeons;
    public int star;
    public int chapter;
    public int[] goods_tid;
    public int[] goods_num;
}

[System.Serializable]
public class DropConfig
{
    public int id;
    public int type;
    public int[] goods_tid;
}

[System.Serializable]
public class BattleStage
{
    public int id;
    public int scene;
    public string mon_list;
    public float time;
    public int revert;//是否回城 （0：否 ，1：回城）
    public int[] drop_ids;
    public int[] drop_nums;
}

[System.Serializable]
public class DungeonInfo
{
    public int id;
    public string name;//副本名称
    public DungeonType type;//副本类型
    public int lv;//解锁等级*
    public int power;//解锁需要战力
    public int power_enter;//建议战力
    public int goods_need;//解锁材料
    public int goods_num;//材料数量
    public int coin;//挑战金币 
    public int[] stages;//副本关卡 
    public int award;//首通奖励礼包 
    public int times;//挑战次数
    public int reset;//重置次数 
    public int[] reset_cost;//重置消耗 
    public int team_exp;//队伍经验 
    public int chapter;//副本图片 
    public int pre_dungeon;//前置副本 
    public int next_dungeon;//解锁副本 
    public int pre_dungeon2;//前置关卡(两个前置副本 只有一个通过就可以解锁)
    public string desc;//描述 
    public int time_limit;//每日开放时间
    public int sweep_times;//扫荡次数 
    public int[] open_week;//每周开放时间*
    public int cd;  //CD
    public int[] drops;//掉落id 
    public int icon;
}
