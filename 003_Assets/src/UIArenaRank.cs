/*
 * Arena leaderboard popup. Activation hides the list and requests it, and SetRank fills the list
 * when it arrives. Entries go to fixed top items first, then a top-10 grid, then a grid for the
 * rest. Each frame, the lower grid is realigned below the top grid whenever that grid reports a
 * layout change. A click on any entry requests that player's details, and ShowPlayerTip shows them
 * in a reused tip.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIArenaRank : UIPopBase
{
    public UIArenaRankItem[] StaticRanks;
    public GameObject RankContainer;
    public GridLayout Top10Ranks;
    public GridLayout LeftRanks;
    public tk2dUIItem ButtonClose;
    public ArenaPlayerTips PrefabTipPlayer;

    ArenaPlayerTips _tip;
    
    protected override void _Awake()
    {
        _tip = Instantiate(PrefabTipPlayer) as ArenaPlayerTips;
        _tip.transform.parent = transform;
        _tip.transform.localPosition = Vector3.zero;
        _tip.Hide();

        foreach (UIArenaRankItem item in StaticRanks)
        {
            item.OnClick = OnRankItemClick;
        }
        Top10Ranks.OnItemClick += OnRankItemClick;
        LeftRanks.OnItemClick += OnRankItemClick;
    }

    /// <summary>
    /// Sends a request for details on the clicked player. ShowPlayerTip displays them.
    /// </summary>
    void OnRankItemClick(UIGridItem obj)
    {
        UIArenaRankItem item = obj as UIArenaRankItem;
        mySingleton<MyNetManager>.Instance.arenaController.RankPlayer(item.RankData.data.player_id);
    }

    protected override void _OnActived()
    {
        base._OnActived();
        RankContainer.SetActive(false);
        Top10Ranks.ScrollableArea.Value = 0;
        mySingleton<MyNetManager>.Instance.arenaController.RankList();
        ButtonClose.OnClick += Close;
    }

    /// <summary>
    /// Clears both lists and grids and hides the container, so the next activation does not show
    /// stale ranks.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _listTop10.Clear();
        _listOthers.Clear();
        LeftRanks.Clear();
        Top10Ranks.Clear();
        RankContainer.SetActive(false);
    }

    /// <summary>
    /// Splits the list by position. With 3 static items and 25 entries, 0 to 2 go to the static
    /// items, 3 to 9 go to the top-10 grid (7 entries), and 10 to 24 go to the lower grid (15
    /// entries). idx carries over between the loops.
    /// </summary>
    public void SetRank(List<proto.t_arena_rank_player> list)
    {
        RankContainer.SetActive(true);
        _listTop10.Clear();
        _listOthers.Clear();
        int arrayLength = StaticRanks.Length;
        int idx = 0;
        for (; idx < arrayLength && idx < list.Count; idx ++)
        {
            StaticRanks[idx].SetData(new ArenaRankData
            {
                data = list[idx]
            });
        }
        for (; idx < 10 && idx < list.Count; idx ++)
        {
            _listTop10.Add(new ArenaRankData
            {
                data = list[idx]
            });
        }
        for (int count = list.Count; idx < count; idx ++)
        {
            _listOthers.Add(new ArenaRankData
            {
                data = list[idx]
            });
        }
        Top10Ranks.SetData(_listTop10);
        LeftRanks.SetData(_listOthers);
    }

    readonly List<IGridDataHolder> _listTop10 = new List<IGridDataHolder>();
    readonly List<IGridDataHolder> _listOthers = new List<IGridDataHolder>();
    /// <summary>
    /// ManualUpdate on the top grid returns whether it changed layout. Only then is the lower grid
    /// moved 30 units below the top grid's bottom edge and laid out again.
    /// </summary>
    void Update()
    {
        bool shouldRealign = Top10Ranks.ManualUpdate();
        if (shouldRealign)
        {
            Vector3 pos = Top10Ranks.transform.localPosition;
            LeftRanks.Offset.y = pos.y - Top10Ranks.AreaSize.y - 30;
            LeftRanks.ManualUpdate();
        }
    }

    /// <summary>
    /// Builds tip data from a target the same way the arena panel does: force shown as score,
    /// heroes ordered by config seq, with hero id as the fallback.
    /// </summary>
    public void ShowPlayerTip(proto.t_arena_target t_arena_target)
    {
        ArenaPlayerTipData data = new ArenaPlayerTipData
        {
            id = t_arena_target.player_id,
            nick = t_arena_target.nick,
            avatar = t_arena_target.avatar,
            level = t_arena_target.level,
            rank = t_arena_target.rank,
            succ_times = t_arena_target.succ_times,
            score = t_arena_target.force,
            guild_name = t_arena_target.guild_name,
            heroes = new List<IGridDataHolder>()
        };
        foreach (proto.p_hero_base hero in t_arena_target.heros)
        {
            data.heroes.Add(new HeroBaseData
            {
                color = (HeroColor)(int)System.Enum.ToObject(typeof(HeroColor), hero.color),
                id = hero.hero_id,
                tid = hero.hero_tid,
                level = hero.level,
                star = hero.star,
                config = mySingleton<MyHeroManager>.Instance.GetHeroConfig(hero.hero_tid)
            });
        }
        data.heroes.Sort((x, y) =>
        {
            HeroBaseData a = x as HeroBaseData;
            HeroBaseData b = y as HeroBaseData;
            if (a.config != null && b.config != null)
            {
                return a.config.seq - b.config.seq;
            }
            return a.id - b.id;
        });
        _tip.Show();
        _tip.SetData(data);
    }
}

/// <summary>
/// Grid data wrapper carrying one leaderboard entry.
/// </summary>
public class ArenaRankData : IGridDataHolder
{
    public proto.t_arena_rank_player data;
}
