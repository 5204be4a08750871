/*
 * Grid cell for one hero in the hero list. An unowned hero shows fragment progress toward
 * summoning; an owned hero shows level, stars and six equipment slots. HeroEquipHolder pairs each
 * slot's equipment record with its hero to feed the nested Equips grid. On click, an unowned hero
 * offers summoning or opens drop sources, and an owned hero opens or reuses the hero details view.
 */
using UnityEngine;
using proto;
using System.Collections.Generic;

public class UIHeroListItem : UIGridItem
{
	public tk2dUIItem UIItem;
	public TextMesh HeroName;
	public TextMesh HeroLevel;
	public tk2dSprite HeroType;
	public tk2dSprite HeroIcon;
	public tk2dSlicedSprite HeroColor;
	public tk2dUIProgressBar FragmentProgress;
	public TextMesh FragmentCount;
	public GridLayout Equips;
	public UIStars Stars;
	public GameObject Mask;
	public GameObject Tint;
	private HeroInfo _Info;
	private readonly List<IGridDataHolder> _equipsData = new List<IGridDataHolder>();

	private void Awake ()
	{
		UIItem.OnClick += OnItemClick;
	}
	
	private void Start ()
	{}
	// Update is called once per frame
	private void Update ()
	{}

	protected override void DoSetData (IGridDataHolder data)
	{
		_Info = data as HeroInfo;
		if (_Info == null) {
			return;
		}
		HeroIcon.SetSprite(MyResourceManager.Instance.GetArtMiniAtlas(),"art" + _Info.heroConfig.icon);
		HeroColor.color = OutlineColors.hero[(int)_Info.heroConfig.color];
		HeroName.text = _Info.heroConfig.name;
		HeroType.SetSprite ("hero_type_" + (int)_Info.heroConfig.cicon);
		// A null heroData marks a hero that is not yet owned.
		if (_Info.heroData == null) {
			Mask.SetActive(true);
			FragmentProgress.gameObject.SetActive(true);
			Equips.gameObject.SetActive(false);
			Stars.SetValueWithoutAnimation(_Info.heroConfig.star);
			FragmentCount.text = _Info.MaterialCurrent + "/" + _Info.MaterialNeeded;
			// Float division gives the bar fraction: 30 of 50 fragments shows "30/50" and a value
			// of 0.6.
			FragmentProgress.Value = (float)_Info.MaterialCurrent / (float)_Info.MaterialNeeded;
			HeroLevel.gameObject.SetActive(false);
			HeroLevel.text = string.Empty;
		}else {
			Mask.SetActive(false);
			FragmentProgress.gameObject.SetActive(false);
			Equips.gameObject.SetActive(true);
			_equipsData.Clear();
			p_hero_equip _data;
			// Reads exactly six slots, so equips must hold at least six entries. The holders are
			// rebuilt into the reused _equipsData on every call.
			for (int i = 0,max = 6; i < max; i++) {
				_data = _Info.heroData.equips[i];
				_equipsData.Add(new HeroEquipHolder{equip = _data,hero = _Info});
			}
			Equips.SetData(_equipsData);
			Stars.SetValueWithoutAnimation(_Info.heroData.star);
			HeroLevel.text = _Info.heroData.level.ToString();
			HeroLevel.gameObject.SetActive(true);
		}
		// The tint highlights a hero that has enough fragments (with a nonzero requirement, so 0/0
		// does not count) or, if owned, has better equipment available according to
		// BetterEquipForHero.
		if ((_Info.MaterialCurrent >= _Info.MaterialNeeded && _Info.MaterialNeeded != 0) || (_Info.heroData != null && MyGoodsManager.Instance.BetterEquipForHero(_Info.id))) {
			Tint.SetActive(true);
		} else {
			Tint.SetActive(false);
		}
		
	}

	private void OnItemClick ()
	{
		if (_Info == null) {
			return;
		}
		// For an unowned hero, it compares the held count of star_goods with materials[star - 1];
		// star 2 reads materials[1]. With enough fragments it asks for confirmation; with too few
		// it opens the drop query for star_goods.
		if (_Info.heroData == null) {
			int _targetCount = MyGoodsManager.Instance.GetCountByTypeID(_Info.heroConfig.star_goods);
			int _count = _Info.heroConfig.materials[_Info.heroConfig.star - 1];
			if (_targetCount >= _count) {
				// On Ok it sends a compose request with count 1. If there is no compose config or
				// max_count is not positive, it shows a text tint instead.
				MyUIManager.Instance.ShowMessageBox(string.Format(MyLanguageManager.Instance.GetSysText("hero_summon_tint"),_count,_Info.heroConfig.name),UIMessageBoxType.OkCancel,delegate(UIMessageBoxConfirmType type) {
					if (type == UIMessageBoxConfirmType.Ok) {
						GoodsConfig _config = MyGoodsManager.Instance.GetGoodsConfigForHero(_Info.heroConfig.id);
						ComposeConfig _compose = MyGoodsManager.Instance.GetComposeConfigByTypeID(_config.id);
						if (_compose != null && _compose.max_count > 0) {
							MyNetManager.Instance.goodsController.GoodsCompose(_compose,1);
						} else {
							MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetSysText("hero_summon_stone_tint"));
						}
					}
				});
			}else {
				(MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_DropQuery) as UIDropQuery).SetData(_Info.heroConfig.star_goods);
			}
			
		}else {
			// Reuses a details view already on top of the current layer, otherwise opens a new
			// one, then points it at this hero.
			UIHeroDetails _details = null;
			_details = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() as UIHeroDetails;
			if (_details == null) {
				_details = MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_HeroDetail) as UIHeroDetails;
			}
			_details.SetHero(_Info as HeroInfo);
		}
	}

	public HeroInfo HeroInfo
	{
		get
		{
			return _Info;
		}
	}
}

public class HeroEquipHolder : IGridDataHolder
{
	public p_hero_equip equip;
	public HeroInfo hero;
}
