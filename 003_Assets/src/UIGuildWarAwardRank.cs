/*
 * Lists the reward tiers from MyGuildWarManage.awardList, each row with a rank icon and that
 * tier's goods. The rows are built in Start, so the list reflects awardList as it was at first
 * display, and Dispose only scrolls back to the top.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIGuildWarAwardRank : UIPopBase {
	public GridLayout RankList;
	public tk2dUIScrollableArea Scrollable;
	public TextMesh Desc;
	public tk2dUIItem CloseBtn;

	private List<GuildWarAwardCommonConfig> award_list;
	private List<IGridDataHolder> ranklist = new List<IGridDataHolder>();

	protected override void _Awake ()
	{
		base._Awake ();
		CloseBtn.OnClick += Close;
	}

	void Start ()
	{
		// Start runs the base activation step itself before building the rows.
		base._OnActived();
		Desc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_awardrank_desc");
		award_list = mySingleton<MyGuildWarManage>.Instance.awardList;
		foreach(GuildWarAwardCommonConfig one in award_list)
		{
			ranklist.Add(new GuildWarAwardData{data=one});
		}
		RankList.SetData(ranklist);
	}

	public override void Dispose()
	{
		base.Dispose();
		Scrollable.Value = 0;
	}
}

public class GuildWarAwardData : IGridDataHolder
{
	public GuildWarAwardCommonConfig data;
}

public class UIGuildWarAwardRankItem : UIGridItem
{
	public tk2dSprite RankIcon;
	public GridLayout GoodsList;

	private GuildWarAwardData _data;

	private List<IGridDataHolder> goodslist = new List<IGridDataHolder>();

	protected override void DoSetData (IGridDataHolder data)
	{
		base.DoSetData (data);
		_data = data as GuildWarAwardData;
		// Only start values 1, 2 and 3 get their own icon; every other value shares other_give.
		if(_data.data.start == 1)
		{
			RankIcon.SetSprite("first_give");
		}
		else if(_data.data.start == 2)
		{
			RankIcon.SetSprite("second_give");
		}
		else if(_data.data.start == 3)
		{
			RankIcon.SetSprite("thired_give");
		}
		else
		{
			RankIcon.SetSprite("other_give");
		}
		// The goods list is cleared first so a reused row doesn't keep goods from its last tier.
		goodslist.Clear();
		// goods_tid and goods_num are parallel arrays, and tid 0 marks an empty slot, so tids {5,
		// 0, 7} give two cells.
		for(int i=0;i<_data.data.goods_tid.Length;i++)
		{
			int tid = _data.data.goods_tid[i];
			if(tid != 0)
			{
				int num = _data.data.goods_num[i];
				GoodsNode _node = new GoodsNode().Init(1,tid,num,0,1,0,
				                                       MyGoodsManager.Instance.GetGoodsConfig(tid));
				goodslist.Add(_node);
			}

		}
		GoodsList.SetData(goodslist);
	}
}
