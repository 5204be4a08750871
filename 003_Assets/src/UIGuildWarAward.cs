/*
 * Hands out guild war rewards to members. Activation requests the award list and the member
 * contribution list, and SetAwardList and SetMemberList fill the two grids. Selecting a goods cell
 * through SetSelecGoods stores its award_id in the shared MyGuildWarManage.Award_id and highlights
 * it. Each member row's OK button reads that shared id and sends an assignment request. An
 * Award_id of 0 means nothing is selected; it is reset when a new award list arrives and on
 * Dispose.
 */
using UnityEngine;
using System.Collections.Generic;
using proto;

public class UIGuildWarAward : UIPopBase {
	public GridLayout GoodsList;
	public GridLayout MemberList;
	public TextMesh Desc;
	public tk2dUIItem CloseBtn;

	/// <summary>
	/// These backing lists for the grids are cleared together with them.
	/// </summary>
	private List<IGridDataHolder> awardlist = new List<IGridDataHolder>();
	private List<IGridDataHolder> memberlist = new List<IGridDataHolder>();

	private UIGuildWarGoodsItem oldGoodsItem;
	protected override void _Awake ()
	{
		base._Awake ();
		CloseBtn.OnClick += Close;
	}

	protected override void _OnActived ()
	{
		base._OnActived ();
		mySingleton<MyNetManager>.Instance.guildwarcontroller.GetAwardList();
		mySingleton<MyNetManager>.Instance.guildwarcontroller.GetMemberContributionList();
		Desc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_award_desc");
	}

	public override void Dispose()
	{
		base.Dispose();
		GoodsList.Clear();
		MemberList.Clear();
		awardlist.Clear();
		memberlist.Clear();
		mySingleton<MyGuildWarManage>.Instance.Award_id = 0;
		// Hides the last highlight so the next opening starts with no goods marked.
		if(oldGoodsItem != null)
		{
			oldGoodsItem.SelecdIcon.gameObject.SetActive(false);
		}

	}

	/// <summary>
	/// Sorts the caller's list in place before wrapping each record for the grid.
	/// </summary>
	public void SetMemberList(List<t_guild_war_member_contribution_one> list)
	{
		MemberList.Clear();
		memberlist.Clear();
		list.Sort(delegate (t_guild_war_member_contribution_one a, t_guild_war_member_contribution_one b) {
			// Comparing b to a gives descending order, so scores 5, 9, 2 become 9, 5, 2.
			return b.score.CompareTo(a.score);
		});
		foreach(t_guild_war_member_contribution_one one in list)
		{
			memberlist.Add(new GuildWarMembertContributionData{data=one});
		}
		MemberList.SetData(memberlist);
	}

	public void SetAwardList(List<t_guild_war_award_one> list)
	{
		GoodsList.Clear();
		awardlist.Clear();
		// Clears the selection so an id from the previous list can't be assigned.
		mySingleton<MyGuildWarManage>.Instance.Award_id = 0;
		foreach(t_guild_war_award_one one in list)
		{
			GoodsNode _node = new GoodsNode().Init(1,one.goods_tid,one.goods_num,0,1,0,
			                                       MyGoodsManager.Instance.GetGoodsConfig(one.goods_tid));
			awardlist.Add(new GuildWarGoodsData{award_id=one.award_id,goods=_node});
		}
		GoodsList.SetData(awardlist);
	}

	/// <summary>
	/// Highlights the new cell and unhighlights the previous one, unless it is the same cell.
	/// </summary>
	public void SetSelecGoods(int award_id,UIGuildWarGoodsItem UIItem)
	{
		mySingleton<MyGuildWarManage>.Instance.Award_id = award_id;
		UIItem.SelecdIcon.gameObject.SetActive(true);
		if(oldGoodsItem != null && oldGoodsItem != UIItem)
		{
			oldGoodsItem.SelecdIcon.gameObject.SetActive(false);
		}
		oldGoodsItem = UIItem;
	}
}


public class GuildWarMembertContributionData : IGridDataHolder
{
	public t_guild_war_member_contribution_one data;
}

public class GuildWarGoodsData : IGridDataHolder
{
	public int award_id;
	public GoodsNode goods;
}

public class UIGuildWarAwardItem : UIGridItem
{
	public tk2dClippedSprite Icon;
	public TextMesh Level;
	public TextMesh Name;
	public TextMesh Power;
	public tk2dUIItem OK_Btn;

	private GuildWarMembertContributionData _data;

	private int _award_id;

	protected override void DoSetData (IGridDataHolder data)
	{
		base.DoSetData (data);
		_data = data as GuildWarMembertContributionData;
		Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(),
		               "" + _data.data.avatar);
		Level.text = _data.data.level.ToString();
		Name.text = _data.data.nick;
		Power.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_awarditem_score"),_data.data.score);
	}

	void Awake()
	{
		OK_Btn.OnClick += OK_Btn_OnClick;
	}

	/// <summary>
	/// Sends the assignment only when a goods cell has set Award_id above 0; otherwise it shows a
	/// prompt.
	/// </summary>
	void OK_Btn_OnClick ()
	{
		_award_id = mySingleton<MyGuildWarManage>.Instance.Award_id;
		if(_award_id > 0)
		{
			mySingleton<MyNetManager>.Instance.guildwarcontroller.SetAssignAward(_data.data.player_id,_award_id);
		}
		else
		{
			mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_award_noselect"));
		}
	}
}
