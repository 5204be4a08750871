/*
 * Shows the top four guilds of the guild war, the date of the next war, and the goods of the
 * reward tier with start 1. Activation requests the rank, and SetData fills the four slots by
 * rank. Start works out the date and builds the goods grid from awardList. The buttons open the
 * reward tiers, the schedule and the award popup, and the award button is visible only at
 * guild_pos 1. UIGuildWarBestGoodsItem draws one goods cell and creates its tooltip lazily.
 */
using UnityEngine;
using System.Collections.Generic;
using proto;
using System;

public class UIGuildWarBest : UIPanelBase {
	public GridLayout GoodsList;
	public tk2dUIItem CloseBtn;
	/// <summary>
	/// SetData indexes these arrays by rank minus one, so each needs at least four elements.
	/// </summary>
	public tk2dClippedSprite[] Icon;
	/// <summary>
	/// Only the rank 1 slot shows a leader head and level.
	/// </summary>
	public tk2dClippedSprite Head;
	public TextMesh Level;
	public TextMesh[] GuildName;
	public TextMesh[] PosName;
	public TextMesh[] Count;
	public tk2dUIItem AwardRankBtn;
	public tk2dUIItem RaceBtn;
	public tk2dUIItem AwardBtn;
	public TextMesh NextTime;

	private List<IGridDataHolder> goodslist = new List<IGridDataHolder>();
	protected override void _Awake ()
	{
		base._Awake ();
		CloseBtn.OnClick += Close;
		AwardRankBtn.OnClickUIItem += _OnClickUIItem;
		RaceBtn.OnClickUIItem += _OnClickUIItem;
		AwardBtn.OnClickUIItem += _OnClickUIItem;
	}

	/// <summary>
	/// One handler serves all three buttons and tells them apart by the sender.
	/// </summary>
	private void  _OnClickUIItem (tk2dUIItem obj)
	{
		if(obj == AwardRankBtn)
		{
			mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarAwardRank);
		}
		else if(obj == RaceBtn)
		{
			UIGuildSchedule _ui = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildSchedule) as UIGuildSchedule;
			_ui.SetData(mySingleton<MyGuildWarManage>.Instance.agenda_list);
		}
		else if(obj == AwardBtn)
		{
			mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarAward);
		}
	}

	protected override void _OnActived ()
	{
		base._OnActived ();
		mySingleton<MyNetManager>.Instance.guildwarcontroller.GetRank();
		if(mySingleton<MyGuildManage>.Instance.MyGuildInfo.guild_pos == 1)
		{
			AwardBtn.gameObject.SetActive(true);
		}
		else
		{
			AwardBtn.gameObject.SetActive(false);
		}
	}

	void Start ()
	{
		// DayOfWeek counts Sunday as 0, so this yields the number of days to the next Wednesday.
		// Monday (1) gives 2, Saturday (6) gives 4, and Wednesday itself (3) gives 7, the
		// following week.
		int byy = Convert.ToInt32(DateTime.Now.DayOfWeek);
		int bwc;
		if(byy < 3)
		{
			bwc = 3 - byy;
		}
		else
		{
			bwc = 10 - byy;
		}
		NextTime.text = string.Format(mySingleton<MyLanguageManager>.Instance.
			                              GetSysText("guild_war_best_nexttime"),DateTime.Now.AddDays(bwc).Date.ToString("MM.dd"));
		// Uses only the first entry with start 1; the break skips any later ones.
		foreach(GuildWarAwardCommonConfig one in mySingleton<MyGuildWarManage>.Instance.awardList)
		{
			if(one.start == 1)
			{
				for(int i=0;i<one.goods_tid.Length;i++)
				{
					int tid = one.goods_tid[i];
					int num = one.goods_num[i];
					if(tid != 0)
					{
						GoodsNode one2 = new GoodsNode().Init(1,tid,num,0,1,0,
						                                       MyGoodsManager.Instance.GetGoodsConfig(tid));
						goodslist.Add(one2);
					}
					
				}
				break;
			}
		}
		GoodsList.SetData(goodslist);					  
	}

	/// <summary>
	/// Ranks outside 1 to 4 are ignored, and a slot with no matching rank keeps whatever it showed
	/// before.
	/// </summary>
	public void SetData(List<t_guild_war_rank_one> list)
	{
		foreach(t_guild_war_rank_one one in list)
		{
			if(one.rank == 1)
			{
				Icon[0].SetSprite("guild_icon_" + one.icon);
				Head.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(),
				                  "" + one.guild_master_avatar);
				Level.text = one.level.ToString();
				PosName[0].text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_info_creater"),
				                                one.guild_master_name);
				GuildName[0].text = one.guild_name;
				Count[0].text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_info_count"),one.member_num,one.member_max);
			}
			else if(one.rank == 2)
			{
				Icon[1].SetSprite("guild_icon_" + one.icon);
				PosName[1].text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_info_creater"),
				                                one.guild_master_name);
				GuildName[1].text = one.guild_name;
				Count[1].text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_info_count"),one.member_num,one.member_max);
			}
			else if(one.rank == 3)
			{
				Icon[2].SetSprite("guild_icon_" + one.icon);
				PosName[2].text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_info_creater"),
				                                one.guild_master_name);
				GuildName[2].text = one.guild_name;
				Count[2].text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_info_count"),one.member_num,one.member_max);
			}
			else if(one.rank == 4)
			{
				Icon[3].SetSprite("guild_icon_" + one.icon);
				PosName[3].text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_info_creater"),
				                                one.guild_master_name);
				GuildName[3].text = one.guild_name;
				Count[3].text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_info_count"),one.member_num,one.member_max);
			}
		}
	}
}

public class UIGuildWarBestGoodsItem : UIGridItem
{
	public GameObject CornerMask;
	
	public tk2dSprite FragmentTag;

	public tk2dSprite Icon;

	public tk2dSprite Color;

	public tk2dTextMesh Count;

	public tk2dUIItem UIItem;

	public GameObject Mask;

	/// <summary>
	/// When true, the tooltip hangs under this cell's grandparent instead of under the cell.
	/// </summary>
	public bool _isTrun;

	private GoodsNode _goods;
	
	private string _colorPrefix;

	private GoodsTips _tips;

	private void Awake()
	{
		if (UIItem != null)
		{
			UIItem.OnClick += OnUIItemClick;
		}
		// Registers the tooltip on UIItem as soon as the cell wakes.
		GetTips().Register(this.UIItem);
	}
	
	/// <summary>
	/// The tooltip is created once, cached, and placed 30 units up in its parent's space.
	/// </summary>
	private GoodsTips GetTips()
	{
		if (_tips == null)
		{
			_tips = UIFactory.Instance.CreateTipInstance<GoodsTips>(TipsType.tip_Goods);
			if(_isTrun)
			{
				_tips.transform.parent = this.transform.parent.parent;
			}
			else
			{
				_tips.transform.parent = this.transform;
			}
			_tips.transform.localScale = Vector3.one;
			_tips.transform.localPosition = new Vector3(0,30);
		}
		return _tips;
	}
	
	private void OnUIItemClick()
	{
		if(OnClick != null)
		{
			OnClick(this);
		}
	}
	
	/// <summary>
	/// Data that isn't a GoodsNode is ignored. A missing config only logs, which leaves the
	/// previous visuals in place.
	/// </summary>
	protected override void DoSetData (IGridDataHolder data)
	{
		_goods = data as GoodsNode;
		if (_goods == null)
		{
			return;
		}
		
		if (_goods.Config == null)
		{
			Debug.Log("物品配置不存在:" + _goods.TypeId);
			return;
		}
		
		// Fragments and soul stones use the fragment frame and show the corner mask. Hero cards
		// and all other goods use the equip frame and hide it.
		if (_goods.Config.type == GoodsType.Fragments)
		{
			_colorPrefix = "fragment_frame_";
			if (FragmentTag != null)
			{
				FragmentTag.SetSprite("fragment_tag");
			}
			if (CornerMask != null)
			{
				CornerMask.gameObject.SetActive(true);
			}
		}
		else if (_goods.Config.type == GoodsType.SoulStones)
		{
			if (FragmentTag != null)
			{
				FragmentTag.SetSprite("equip_soulstone_tag");
			}
			_colorPrefix = "fragment_frame_";
			if (CornerMask != null)
			{
				CornerMask.gameObject.SetActive(true);
			}
		}
		else if (_goods.Config.type == GoodsType.HeroCard)
		{
			_colorPrefix = "equip_frame_";
			if (CornerMask != null)
			{
				CornerMask.gameObject.SetActive(false);
			}
		}
		else
		{
			_colorPrefix = "equip_frame_";
			if (CornerMask != null)
			{
				CornerMask.gameObject.SetActive(false);
			}
		}
		// The frame sprite name is the prefix plus the numeric color, so color 3 on an equip gives
		// equip_frame_3.
		Color.SetSprite(_colorPrefix + (ushort)_goods.Config.color);
		// Soul stones and hero cards take a hero head at 0.7 scale. Other goods take "Item" plus
		// the icon from the goods atlas at full scale.
		if (_goods.Config.type == GoodsType.SoulStones)
		{
			Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), "" + _goods.Config.icon);
			Icon.transform.localScale = new Vector3(0.7f, 0.7f, 1);
		}
		else if (_goods.Config.type == GoodsType.HeroCard)
		{
			Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), "" + _goods.Config.icon);
			Icon.transform.localScale = new Vector3(0.7f, 0.7f, 1);
		}
		else
		{
			Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetGoodsAtlas(), "Item" + _goods.Config.icon);
			Icon.transform.localScale = Vector3.one;
		}
		if (Count != null)
		{
			// A count is shown only above 1, so a single item shows no number.
			if (_goods.Number > 1)
			{
				Count.text = _goods.Number.ToString();
				Count.gameObject.SetActive(true);
			}
			else
			{
				Count.gameObject.SetActive(false);
			}
		}

		// The tooltip gets the config looked up again by TypeId.
		GetTips().SetData(MyGoodsManager.Instance.GetGoodsConfig(_goods.TypeId));
		GetTips().TipEnabled = true;
	}

	/// <summary>
	/// Runs the same steps as DoSetData but can be called directly, outside the grid.
	/// </summary>
	public void _SetGoods(IGridDataHolder data)
	{
		_goods = data as GoodsNode;
		if (_goods == null)
		{
			return;
		}
		
		if (_goods.Config == null)
		{
			Debug.Log("物品配置不存在:" + _goods.TypeId);
			return;
		}
		
		if (_goods.Config.type == GoodsType.Fragments)
		{
			_colorPrefix = "fragment_frame_";
			if (FragmentTag != null)
			{
				FragmentTag.SetSprite("fragment_tag");
			}
			if (CornerMask != null)
			{
				CornerMask.gameObject.SetActive(true);
			}
		}
		else if (_goods.Config.type == GoodsType.SoulStones)
		{
			if (FragmentTag != null)
			{
				FragmentTag.SetSprite("equip_soulstone_tag");
			}
			_colorPrefix = "fragment_frame_";
			if (CornerMask != null)
			{
				CornerMask.gameObject.SetActive(true);
			}
		}
		else if (_goods.Config.type == GoodsType.HeroCard)
		{
			_colorPrefix = "equip_frame_";
			if (CornerMask != null)
			{
				CornerMask.gameObject.SetActive(false);
			}
		}
		else
		{
			_colorPrefix = "equip_frame_";
			if (CornerMask != null)
			{
				CornerMask.gameObject.SetActive(false);
			}
		}
		Color.SetSprite(_colorPrefix + (ushort)_goods.Config.color);
		if (_goods.Config.type == GoodsType.SoulStones)
		{
			Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), "" + _goods.Config.icon);
			Icon.transform.localScale = new Vector3(0.7f, 0.7f, 1);
		}
		else if (_goods.Config.type == GoodsType.HeroCard)
		{
			Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), "" + _goods.Config.icon);
			Icon.transform.localScale = new Vector3(0.7f, 0.7f, 1);
		}
		else
		{
			Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetGoodsAtlas(), "Item" + _goods.Config.icon);
			Icon.transform.localScale = Vector3.one;
		}
		if (Count != null)
		{
			if (_goods.Number > 1)
			{
				Count.text = _goods.Number.ToString();
				Count.gameObject.SetActive(true);
			}
			else
			{
				Count.gameObject.SetActive(false);
			}
		}
		
		GetTips().SetData(MyGoodsManager.Instance.GetGoodsConfig(_goods.TypeId));
		GetTips().TipEnabled = true;
	}
	
	public void ShowMask()
	{
		if (Mask != null)
		{
			Mask.SetActive(true);
		}
	}
	
	public void HideMask()
	{
		if (Mask != null)
		{
			Mask.SetActive(false);
		}
	}
	
	public GoodsNode GoodsData
	{
		get
		{
			return this._goods;
		}
	}
	
	/// <summary>
	/// Raises OnClick only if a listener is set, then redraws the current goods.
	/// </summary>
	private void OnGoodsClick()
	{
		if (this.OnClick != null)
		{
			OnClick(this);
			DoSetData(this._goods);
		}
	}
}
