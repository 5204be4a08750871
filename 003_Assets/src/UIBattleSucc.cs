/*
 * Victory panel shown after a battle: player level, exp gain and coins, a grid of merged item
 * drops, and a grid of heroes with their exp gain. Every SetHeroes overload turns its input into
 * BattleSuccHeroData and passes the list to the last overload, which fills the Heroes grid.
 * UIBattleSuccHeroItem draws each hero cell and works out exp gained from the old and new hero
 * records. Continue loads scene 2 through the loading UI.
 */
using UnityEngine;
using System.Collections.Generic;
using proto;



public class UIBattleSucc : UIPanelBase
{
    public tk2dUIItem ButtonContinue;
    public GridLayout Drops;

    public GridLayout Heroes;

    public TextMesh TextLevel;
    public TextMesh TextExp;
    public TextMesh TextCoin;

    private int _player_level = 0;
    private int _player_exp = 0;
    private int _player_coin = 0;

	#region implemented abstract members of UIPanelBase

	protected override void _Awake ()
	{
			base._Awake();

			ButtonContinue.OnClick += OnButtonBackClick;

	}

    

	#endregion

    void OnButtonBackClick()
    {
			(mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Loading, 0) as UILoading)
               .LoadScene(2, null);
    }

    /// <summary>
    /// Caches the values and writes them straight to the text fields: level as "Lv.N", exp with a
    /// leading "+", coins as a plain number.
    /// </summary>
    public void SetDropCount(int player_level, int player_exp, int player_coin)
    {
        _player_level = player_level;
        _player_exp = player_exp;
        _player_coin = player_coin;

        TextLevel.text = string.Format( "Lv.{0}", _player_level.ToString());
        TextExp.text = "+" + _player_exp.ToString();
        TextCoin.text = _player_coin.ToString();
    }

    /// <summary>
    /// A null list is treated as empty. Drops with the same goods_tid are merged into one GoodsNode
    /// by adding their counts, so two drops of item 1001 with num 2 and 3 show as one 1001 cell
    /// with 5.
    /// </summary>
    public void SetDrops(List<proto.p_dungeon_drops> list)
    {
        if(list == null)
            list = new List<proto.p_dungeon_drops>();
        Dictionary<int, GoodsNode> goods = new Dictionary<int, GoodsNode>();
        foreach(var drops in list)
        {
            GoodsNode node = null;
            if(goods.TryGetValue(drops.goods_tid, out node))
            {
                node.Number += drops.num;
            }
            else
            {
                goods.Add(drops.goods_tid, 
                    new GoodsNode().Init(1, drops.goods_tid, drops.num, 0, 1, 0,
                        MyGoodsManager.Instance.GetGoodsConfig(drops.goods_tid), -1));
            }
        }

        List<IGridDataHolder> holders = new List<IGridDataHolder>();
        foreach(var g in goods.Values)
        {
            holders.Add(g);
        }

        // Orders cells by descending TypeId; the subtraction works as a comparer as long as the
        // ids are far enough apart not to overflow int.
        holders.Sort((IGridDataHolder gx, IGridDataHolder gy) =>
        {
            return (gy as GoodsNode).TypeId - (gx as GoodsNode).TypeId;
        }
        );
        
        Drops.SetData(holders, null);

        // Asks the net manager for the backpack goods list after the drops are shown.
        mySingleton<MyNetManager>.Instance.goodsController.GetGoodsList(GoodsLocation.Backpack);
    }

    public void SetHeroes(List<HeroInfo> heroes)
    {
        List<BattleSuccHeroData> datas = new List<BattleSuccHeroData>();
        foreach(var item in heroes)
        {
            BattleSuccHeroData data = new BattleSuccHeroData();
            data.heroConfig = item.heroConfig;
            data.heroData = item.heroData;
            datas.Add(data);
        }
        SetHeroes(datas);
    }

    /// <summary>
    /// Looks each hero up by id in the hero manager; the result is used without a null check,
    /// unlike the int[] overload.
    /// </summary>
    public void SetHeroes(List<Hero> heroes)
    {
        List<BattleSuccHeroData> datas = new List<BattleSuccHeroData>();
        foreach(var item in heroes)
        {
            HeroInfo info = mySingleton<MyHeroManager>.Instance.getHeroInfo(item.id);
            BattleSuccHeroData data = new BattleSuccHeroData();
            data.heroConfig = info.heroConfig;
            data.heroData = info.heroData;
            datas.Add(data);
        }
        SetHeroes(datas);
    }

    /// <summary>
    /// Keeps the incoming p_hero as new_heroData while the manager's record stays as heroData, so
    /// cells can compare the state before and after the battle.
    /// </summary>
    public void SetHeroes(List<proto.p_hero> list)
    {
        List<BattleSuccHeroData> datas = new List<BattleSuccHeroData>();
        foreach (var item in list)
        {
            HeroInfo info = mySingleton<MyHeroManager>.Instance.getHeroInfo(item.id);
            BattleSuccHeroData data = new BattleSuccHeroData();
            data.heroConfig = info.heroConfig;
            data.heroData = info.heroData;
            data.new_heroData = item;
            datas.Add(data);
        }
        SetHeroes(datas);
    }

    /// <summary>
    /// Ids that the hero manager does not know are skipped, so the grid can have fewer cells than
    /// ids.
    /// </summary>
    public void SetHeroes(int[] p)
    {
        List<BattleSuccHeroData> datas = new List<BattleSuccHeroData>();
        foreach (var item in p)
        {
            HeroInfo info = mySingleton<MyHeroManager>.Instance.getHeroInfo(item);
            if (info != null)
            {
                
                BattleSuccHeroData data = new BattleSuccHeroData();
                data.heroConfig = info.heroConfig;
                data.heroData = info.heroData;
                datas.Add(data);
            }
        }
        SetHeroes(datas);
    }

    /// <summary>
    /// Each BattleSuccHeroData becomes a grid data holder; ManualUpdate is called right after
    /// SetData so the cells redraw now.
    /// </summary>
    public void SetHeroes(List<BattleSuccHeroData> list)
    {
        List<IGridDataHolder> mlist = new List<IGridDataHolder>();
        list.ForEach(delegate(BattleSuccHeroData data) {
                mlist.Add(data);
            });
        Heroes.SetData(mlist, null);
        Heroes.ManualUpdate();
    }
}



/// <summary>
/// Grid cell for one hero on the victory panel: level, colour frame, head icon, stars, exp bar and
/// exp gained.
/// </summary>
public class UIBattleSuccHeroItem : UIGridItem
{
    public tk2dUIItem       UIItem;
    public tk2dSprite       Icon;
    public tk2dSprite       Color;
    public TextMesh         Level;
    public UIStars          Stars;
    public tk2dUIProgressBar        ProgressBar;
    public TextMesh         ExpChange;

    private BattleSuccHeroData  _Info;

    void Awake () {
        UIItem.OnClick += _OnListHeroClick;
    }

    /// <summary>
    /// Data that is not a BattleSuccHeroData is ignored and the cell keeps what it showed before.
    /// </summary>
    protected override void DoSetData (IGridDataHolder data)
    {
        _Info = data as BattleSuccHeroData;
        if( _Info == null ) return;

        Level.text = _Info.heroData.level.ToString();

        Color.SetSprite("hero_icon_frame_" + (ushort)_Info.heroConfig.color);

        Icon.SetSprite( mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _Info.heroConfig.id.ToString() );

        // MaxValue is set to the current star count, so every shown star is filled.
        Stars.MaxValue = _Info.heroData.star;
        Stars.SetValueWithoutAnimation( _Info.heroData.star );

        // The exp bar shows the after-battle record when there is one, otherwise the stored one.
        p_hero finalHeroInfo = _Info.new_heroData == null ? _Info.heroData : _Info.new_heroData;
        ProgressBar.Value = (float)finalHeroInfo.exp / (float)finalHeroInfo.exp_max;

        if( _Info.new_heroData == null ) {
            ExpChange.text = "Exp +0";
        }
        else {
            // Gain is the growth exp of each level crossed plus new exp minus old exp; from level
            // 3 with 40 exp to level 5 with 10 exp, where levels 3 and 4 need 100 and 150, the
            // gain is 100 + 150 + 10 - 40 = 220.
            int exp = 0;
            HeroGrowthConfig growthConfig = null;
            for( int i = _Info.heroData.level; i < _Info.new_heroData.level; i ++) {
                growthConfig = mySingleton<MyHeroManager>.Instance.GetGrowthConfig( _Info.heroConfig.color, i );
                exp += growthConfig.exp;
            }

            exp += _Info.new_heroData.exp;
            exp -= _Info.heroData.exp;

            ExpChange.text = string.Format( "Exp +{0}", exp );
        }
    }

    private void _OnListHeroClick () {
    }

    public BattleSuccHeroData HeroInfo {
        get { return _Info; }
    }

    public void Show () {
    }

    public void Hide () {
    }
}


/// <summary>
/// Row for one hero cell; new_heroData stays null when there is no after-battle record, which shows
/// "Exp +0".
/// </summary>
public class BattleSuccHeroData : IGridDataHolder
{
    public HeroConfig   heroConfig;
    public p_hero       heroData;
    public p_hero       new_heroData;
}
