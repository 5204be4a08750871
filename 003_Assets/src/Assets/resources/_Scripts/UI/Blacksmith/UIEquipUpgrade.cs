/*
 * Lets the user pick an equipment piece and feed other goods into it to raise its star level.
 * Picking a piece in SetEquip slides the equipment list out and the material list in, works out
 * how much exp the piece can still take, and fills the material grid through SetUpgradeMaterials.
 * Each material click adds its entry to _goodsUsed. SetUpgradeProgress then simulates the star
 * climb on the clone _equipAfter, and SetProperties shows the attributes before and after. Update
 * animates the progress bar toward that result one star at a time. OnButtonClick sends the chosen
 * materials, and SetEquipUpgradeResult reloads the piece with the star-up effect.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIEquipUpgrade : UISubBase
{
    /// <summary>
    /// Set in _OnActived and cleared in _OnDeactived, so it is null while the panel is inactive.
    /// </summary>
    public static UIEquipUpgrade Instance;
    #region UNITY PARAMETER
    public UIStars Stars;
    public TextMesh Property_Desc;
    public TextMesh Property_Before;
    public TextMesh Property_After;
    public UIGoodsItem EquipIcon;
    public TextMesh EquipName;
    public GridLayout Materials;
    public tk2dUIProgressBar Progress;
    public tk2dTextMesh ProgressText;
    public TextMesh CostText;
    public tk2dUIItem ButtonUpgrade;
    public GameObject Container;
    public GameObject Container_None;
    public GridLayout EquipList;
    public UIMoving EquipListPanel;
    public UIMoving MaterialListPanel;
    public tk2dUIItem ButtonCancel;
    public GameObject Arrow;
    public TextMesh EquipLocation;
    #endregion
    /// <summary>
    /// _equipBefore is the selected node. _equipAfter is its clone, whose Star SetUpgradeProgress
    /// raises to preview the result.
    /// </summary>
    private GoodsNode _equipBefore;
    private GoodsNode _equipAfter;

    #region FIELD
    /// <summary>
    /// _data holds every entry in the material grid. _goodsUsed holds the entries clicked so far,
    /// and their UsedCount gives how many units each contributes.
    /// </summary>
    private readonly List<IGridDataHolder> _data = new List<IGridDataHolder>();
    private readonly List<UIBlacksmithUpgradeData> _goodsUsed = new List<UIBlacksmithUpgradeData>();
    private readonly List<IGridDataHolder> _list = new List<IGridDataHolder>();
    private string[] _heroColors = new string[] { "", "ffffffff", "199409ff", "0a77a4ff", "990fb2ff", "e9640cff" };
    /// <summary>
    /// Exp the chosen materials give, summed in SetUpgradeProgress.
    /// </summary>
    private int _expAdded;
    /// <summary>
    /// _expAdded plus the piece's current Exp.
    /// </summary>
    private int _expTotal;
    /// <summary>
    /// Exp still needed to reach the highest star that has an upgrade config. It is computed in
    /// SetEquip.
    /// </summary>
    private int _expAddable;
    /// <summary>
    /// Target fill of the progress bar for the previewed star, from 0 to 1.
    /// </summary>
    private float _progress;
    private int _cost;
    /// <summary>
    /// _effectStar and _effectProgress are the star and fill currently drawn. Update moves them
    /// toward _equipAfter.Star and _progress.
    /// </summary>
    private int _effectStar;
    private float _effectProgress;
    /// <summary>
    /// Highest star that has an upgrade config for the selected piece's colour.
    /// </summary>
    private int _starMax;
    private UIEffect effect;

    #endregion
    public UIEquipUpgrade()
    {
    }
    protected override void _Awake()
    {
        base._Awake();
        this._starMax = Stars.MaxValue = 5;
        Stars.SetValueWithoutAnimation(0);
        Stars.SetValue(5);
        Materials.OnItemClick += OnMaterialClick;
        ButtonUpgrade.OnClick += OnButtonClick;
        EquipList.OnItemClick += OnEquipItemClick;
        ButtonCancel.OnClick += OnCancelClick;

    }

    /// <summary>
    /// Cancel drops the selection, which slides the equipment list back in.
    /// </summary>
    private void OnCancelClick()
    {
        SetEquip(null);
    }

    void OnEquipItemClick(UIGridItem obj)
    {
        if (IsShow)
        {
            var item = obj as UIBlacksmithEquipItem;
            SetEquip(item.GoodsNode);
        }
    }

    protected override void _SetShow()
    {
        this.gameObject.SetActive(true);
        ActiveUI();
    }

    protected override void _SetHide()
    {
        this.gameObject.SetActive(false);
        DeactiveUI();
    }

    protected override void _OnActived()
    {
        base._OnActived();

        EquipListPanel.Show();
        EquipListPanel.MoveTo(EquipListPanel.OriginPosition);
        MaterialListPanel.Hide();
        // The material panel starts hidden, 1000 units right of its origin, which is the spot
        // SetEquip slides it in from.
        MaterialListPanel.transform.localPosition = new Vector3(MaterialListPanel.OriginPosition.x + 1000, MaterialListPanel.OriginPosition.y);
        SetEquip(null);
        Instance = this;
    }

    protected override void _OnDeactived()
    {
        base._OnDeactived();
        Instance = null;
    }

    public void SetEquip(GoodsNode equip)
    {
        SetEquip(equip, false);
    }
    /// <summary>
    /// Null clears the selection, slides the material panel out and hides it when the move ends,
    /// and brings the equipment list back. Otherwise it fills in the details of the given piece.
    /// </summary>
    public void SetEquip(GoodsNode equip,bool animation)
    {
        _equipBefore = equip as GoodsNode;
        if (_equipBefore == null)
        {
            this._equipAfter = null;
            this.Container.SetActive(false);
            if (MaterialListPanel.IsShow)
            {
                Vector3 hide = MaterialListPanel.OriginPosition;
                hide.x += 1000;
                MaterialListPanel.MoveTo(hide, delegate
                {
                    MaterialListPanel.Hide();
                });
            }

            if (EquipListPanel.IsShow == false)
            {
                EquipListPanel.Show();
                EquipListPanel.MoveTo(EquipListPanel.OriginPosition, null);
            }
            ButtonCancel.gameObject.SetActive(false);
            Container_None.gameObject.SetActive(true);
            Container.gameObject.SetActive(false);
            return;
        }
        this.Container_None.gameObject.SetActive(false);
        Container.gameObject.SetActive(true);
        ButtonCancel.gameObject.SetActive(true);
        Container.SetActive(true);

        // The preview works on a clone, so the Star changes made in SetUpgradeProgress never touch
        // the node held by the goods manager.
        _equipAfter = _equipBefore.Clone();

        EquipIcon.SetData(_equipBefore);

        EquipName.text = _equipBefore.Config.name;
        if (_equipBefore.LocateHero == null)
        {
            EquipLocation.text = mySingleton<MyLanguageManager>.Instance.GetSysText("equip_unequipped");
        }
        else
        {
            EquipLocation.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("equip_equipped"), string.Format("<color=#{0}>{1}</color>", _heroColors[(int)_equipBefore.LocateHero.heroConfig.color], _equipBefore.LocateHero.heroConfig.name));
        }

        // Sums config.num for each star above the current one until a star has no config, then
        // subtracts the exp already held. Example: Star 2 with configs for stars 3, 4 and 5
        // needing 100, 200 and 300, plus Exp 50, gives _expAddable = 600 - 50 = 550. The loop ends
        // at star 6, so _starMax is 5.
        _expAddable = 0;
        int star = _equipBefore.Star + 1;
        _effectStar = _equipBefore.Star;
        GoodsUpgradeConfig config;
        while ((config = mySingleton<MyAttributesManager>.Instance.GetGoodsUpgradeConfig(_equipBefore.Config.color, star)) != null)
        {
            _expAddable += config.num;
            ++star;
        }
        _starMax = star - 1;
        _expAddable -= _equipBefore.Exp;

        EquipName.text = _equipBefore.Config.name;

        // The starting fill is Exp over the next star's need, for example 50 / 100 = 0.5. It is 1
        // when there is no next star.
        config = mySingleton<MyAttributesManager>.Instance.GetGoodsUpgradeConfig(_equipBefore.Config.color, _equipBefore.Star + 1);
        _effectProgress = (config == null ? 1f : ((float)_equipBefore.Exp / (float)config.num));
        // The Stars widget is driven with Star - 1 throughout, so its maximum is _starMax - 1.
        Stars.MaxValue = _starMax - 1;
        Progress.Value = _effectProgress;
        // With animation on, the star-up effect replaces any earlier one on the icon.
        if (animation)
        {
            Stars.SetValueWithoutAnimation(_equipBefore.Star - 1);

            if (effect != null)
            {
                effect.Destroy();
                effect = null;
            }
            effect = UIFactory.Instance.CreateUIEffect(UIEffectType.equip_starup);
            effect.Play(EquipIcon.transform, new Vector3(0, 0, 0));
        }
        else
        {
            Stars.SetValueWithoutAnimation(_equipBefore.Star - 1);
        }
        // This order matters. SetUpgradeMaterials empties _goodsUsed, then SetUpgradeProgress sets
        // _equipAfter.Star and _progress, and only then does SetProperties read _equipAfter's
        // attributes.
        SetUpgradeMaterials();
        SetUpgradeProgress();
        SetProperties();


        // Slides the material panel in from 1000 units right of its origin, and sends the
        // equipment list 1000 units right before hiding it when the move ends.
        if (MaterialListPanel.IsShow == false)
        {
            MaterialListPanel.Show();
            MaterialListPanel.transform.localPosition = new Vector3(MaterialListPanel.OriginPosition.x + 1000, MaterialListPanel.OriginPosition.y,0f);
            MaterialListPanel.MoveTo(MaterialListPanel.OriginPosition, null);
        }

        if (EquipListPanel.IsShow)
        {
            Vector3 hide = new Vector3(EquipListPanel.OriginPosition.x + 1000, EquipListPanel.OriginPosition.y, 0f);
            EquipListPanel.MoveTo(hide,delegate{
                EquipListPanel.Hide();
            });
        }
    }

    protected override void _RefreshSubUI()
    {

        _list.Clear();
        MyGoodsManager.Instance.ForEach(AddEquips);

        _list.Sort(Comparar);

        EquipList.SetData(_list);
    }

    /// <summary>
    /// Only Equip goods are listed, and subtypes 14 and 15 are left out of those.
    /// </summary>
    void AddEquips(GoodsNode node)
    {
        if (node.Config.type != GoodsType.Equip)
            return;
        
        if (node.Config.subtype == 15 || node.Config.subtype == 14)
            return;

        _list.Add(node);
    }

    /// <summary>
    /// Puts equipped pieces first, then sorts by hero level, colour and TypeId, each descending.
    /// Two pieces on the same hero fall through to colour.
    /// </summary>
    private int Comparar(IGridDataHolder xx, IGridDataHolder yy)
    {
        GoodsNode x = xx as GoodsNode;
        GoodsNode y = yy as GoodsNode;

        int result = (y.LocateHero == null ? 1 : 2) - (x.LocateHero == null ? 1 : 2);
        if (result == 0 && y.LocateHero != null && x.LocateHero != y.LocateHero)
        {
            result = y.LocateHero.heroData.level - x.LocateHero.heroData.level;
        }
        if (result == 0)
        {
            result = (int)(y.Config.color - x.Config.color);
        }
        if (result == 0)
        {
            result = y.TypeId - x.TypeId;
        }
        return result;
    }

    /// <summary>
    /// Nothing happens until at least one material has been clicked and a piece is selected. Only
    /// entries with UsedCount above 0 go into the request.
    /// </summary>
    void OnButtonClick()
    {
        if (_goodsUsed.Count == 0)
        {
            return;
        }
        if (_equipBefore == null)
        {
            return;
        }

        proto.m_goods_upgrade_star_tos sendmsg = new proto.m_goods_upgrade_star_tos();
        sendmsg.goods_id = _equipBefore.Id;
        foreach (var good in _goodsUsed)
        {
            if (good.UsedCount > 0)
            {
                sendmsg.goods_list.Add(new proto.p_goods_list() { goods_id = good.Goods.Id, num = good.UsedCount });
            }
        }
        // _goodsUsed is emptied before the request is sent, so the next request needs fresh
        // clicks.
        this._goodsUsed.Clear();
        // A goods_id of 0 or an empty material list shows a message instead of sending the
        // request.
        if (sendmsg.goods_id == 0)
        {
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("equip_upgrade_invaildequip"));
        }
        else if (sendmsg.goods_list.Count == 0)
        {
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("equip_upgrade_invaildmaterial"));
        }
        else
        {
            mySingleton<MyNetManager>.Instance.goodsController.GoodsUpgrade(sendmsg);
        }
    }

    /// <summary>
    /// Each entry is added only once, compared by reference because the class does not override
    /// Equals. Repeat clicks only recompute the preview from the entries' UsedCount.
    /// </summary>
    void OnMaterialClick(UIGridItem item)
    {
        UIBlacksmithUpgradeData data = (item as UIBlacksmithUpgradeItem).GoodsData as UIBlacksmithUpgradeData;
        if (_goodsUsed.Contains(data) == false)
        {
            _goodsUsed.Add(data);
        }
        SetUpgradeProgress();
        SetProperties();
    }

    private void SetUpgradeProgress()
    {
        GoodsUpgradeConfig config;

        _expAdded = 0;
        // Each unit of an Equip material gives the upgrade need of its own star plus its own Exp.
        // Each unit of any other good gives its Config.exp.
        foreach (var use in _goodsUsed)
        {
            if (use.UsedCount > 0)
            {
                switch (use.Goods.Config.type)
                {
                    case GoodsType.Equip:
                        {
                            config = mySingleton<MyAttributesManager>.Instance.GetGoodsUpgradeConfig(use.Goods.Config.color, use.Goods.Star);
                            _expAdded += (config.num + use.Goods.Exp) * use.UsedCount;
                        }
                        break;
                    default:
                        {
                            _expAdded += use.Goods.Config.exp * use.UsedCount;
                        }
                        break;
                }
            }
        }

        // Climbs stars on _equipAfter while the next config exists and the remaining exp covers
        // it, adding each crossed star's consume_value to _cost. Example: Exp 50 plus 300 added
        // makes 350. With needs of 100, 200 and 300, 350 drops to 250 and then to 50, and Star
        // goes from 2 to 4. The loop stops because 50 < 300, leaving the bar at 50/300.
        _expTotal = _expAdded + _equipBefore.Exp;
        _equipAfter.Star = _equipBefore.Star;
        int left = _expTotal;
        _cost = 0;

        while ((config = mySingleton<MyAttributesManager>.Instance.GetGoodsUpgradeConfig(_equipAfter.Config.color, _equipAfter.Star + 1)) != null && left >= config.num)
        {
            left -= config.num;
            _cost += config.consume_value;
            _equipAfter.Star++;
        }

        // The widget animates only when the star rises. A drop, from fewer materials, is applied
        // at once.
        if (Stars.Value < _equipAfter.Star - 1)
        {
            Stars.SetValue(_equipAfter.Star - 1);
        }
        else if (Stars.Value > _equipAfter.Star - 1)
        {
            Stars.SetValueWithoutAnimation(_equipAfter.Star - 1);
        }

        // The cost turns red when it exceeds the player's coin.
        CostText.text = _cost > mySingleton<PlayerInfo>.Instance.coin ? string.Format("<color=#ee1111ff>{0}</color>", _cost) : _cost.ToString();

        // Called after Star has changed and before SetProperties reads _equipAfter.FinalAttrs.
        _equipAfter.SetBaseDirty();

        // config is left holding the next star's config after the loop. Null means the top star is
        // reached, so the bar shows full and reads MAX.
        if (config != null)
        {
            _progress = (float)left / (float)config.num;
            ProgressText.text = string.Concat(left, "/", config.num);
        }
        else
        {
            _progress = 1f;
            ProgressText.text = "MAX";
        }
    }

    private void SetUpgradeMaterials()
    {
        _data.Clear();
        // Rebuilding the materials also drops the chosen ones, so picking a piece starts with
        // nothing used.
        this._goodsUsed.Clear();
        if (_equipBefore == null)
        {
            return;
        }
        MyGoodsManager.Instance.ForEach(delegate(GoodsNode node)
        {
            // Goods with HeroID above 0 are not offered as materials.
            if (node.HeroID > 0)
            {
                return;
            }
            // Offered: consumables of subtype 13, all fragments, and equipment other than the
            // selected piece and subtypes 14 and 15.
            if (node.Config.type == GoodsType.Consumable && node.Config.subtype == 13)
            {
                _data.Add(new UIBlacksmithUpgradeData { Goods = node });
            }
            else if (node.Config.type == GoodsType.Fragments)
            {
                _data.Add(new UIBlacksmithUpgradeData { Goods = node });
            }
            else if (node.Config.type == GoodsType.Equip && node.Id != _equipBefore.Id && node.Config.subtype != 14 && node.Config.subtype != 15)
            {
                _data.Add(new UIBlacksmithUpgradeData { Goods = node });
            }
        });

        //按照类型，星级，Id排序
        _data.Sort(delegate(IGridDataHolder x, IGridDataHolder y)
        {
            // Colour is compared after type, and strengthen comes before star only for equipment.
            // TypeId breaks any remaining tie.
            UIBlacksmithUpgradeData xx = x as UIBlacksmithUpgradeData;
            UIBlacksmithUpgradeData yy = y as UIBlacksmithUpgradeData;

            int result = (int)xx.Goods.Config.type - (int)yy.Goods.Config.type;
            if (result == 0)
            {
                result = (int)xx.Goods.Config.color - (int)yy.Goods.Config.color;
            }
            if (result == 0 && xx.Goods.Config.type == GoodsType.Equip)
            {
                result = xx.Goods.Strengthen - yy.Goods.Strengthen;
                if (result == 0)
                {
                    result = xx.Goods.Star - yy.Goods.Star;
                }
            }
            if (result == 0)
            {
                result = xx.Goods.TypeId - yy.Goods.TypeId;
            }
            return result;
        });

        Materials.SetData(_data);
    }

    /// <summary>
    /// Uses the same three-column layout as the strengthen panel, but names carry no colon and
    /// types of 0 or below are skipped. Values that grow are shown in green.
    /// </summary>
    private void SetProperties()
    {
        string key = string.Empty;
        string value = string.Empty;
        string after = string.Empty;
        int[] attrType = _equipBefore.FinalAttrs.attr_type;
        int[] attrValue = _equipBefore.FinalAttrs.attr_value;
        int[] attrAfter = null;

        attrAfter = _equipAfter.FinalAttrs.attr_value;
        int num = attrType.Length;
        int i = 0;
        for (i = 0; i < num; ++i)
        {
            int type = attrType[i];
            if (type <= 0)
                continue;
            int v = attrValue[i];
            if (string.IsNullOrEmpty(key))
            {
                key = mySingleton<MyAttributesManager>.Instance.DescribeAttribute(type);
                value = mySingleton<MyAttributesManager>.Instance.DescribeAttributeValue(type, v);
                if (attrAfter != null)
                {
                    if (attrAfter[i] > v)
                    {
                        after = @"<color=#1d7506ff>" + mySingleton<MyAttributesManager>.Instance.DescribeAttributeValue(type, attrAfter[i]) + @"</color>";
                    }
                    else
                    {
                        after = mySingleton<MyAttributesManager>.Instance.DescribeAttributeValue(type, attrAfter[i]);
                    }
                }
            }
            else
            {
                key += "\n" + mySingleton<MyAttributesManager>.Instance.DescribeAttribute(type);
                value += "\n" + mySingleton<MyAttributesManager>.Instance.DescribeAttributeValue(type, v);
                if (attrAfter != null)
                {
                    if (attrAfter[i] > v)
                    {
                        after += "\n<color=#1d7506ff>" + mySingleton<MyAttributesManager>.Instance.DescribeAttributeValue(type, attrAfter[i]) + "</color>";
                    }
                    else
                    {
                        after += "\n" + mySingleton<MyAttributesManager>.Instance.DescribeAttributeValue(type, attrAfter[i]);
                    }
                }
            }

        }

        Property_Desc.text = key;
        Property_Before.text = value;
        Property_After.text = after;
        Property_After.gameObject.SetActive(_equipAfter.Star != _equipBefore.Star);

        if (_equipAfter != null)
        {
            Property_After.gameObject.SetActive(true);
            Arrow.transform.localPosition = new Vector3(Arrow.transform.localPosition.x, -Property_Before.renderer.bounds.size.y / 2, Arrow.transform.localPosition.z);
        }
        else
        {
            Property_After.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Each frame moves the bar toward the preview. While the drawn star is below _equipAfter.Star,
    /// the bar fills to 1, then the star steps up and the fill restarts at 0, except at _starMax,
    /// where it stays full. While the drawn star is above, the bar empties to 0 (it stays at 1 at
    /// _starMax), then steps down and restarts at 1. Once the two stars are equal, the bar heads to
    /// _progress.
    /// </summary>
    private void Update()
    {
        if (_equipAfter == null)
            return;
        float p = 1f;
        if (_effectStar < _equipAfter.Star)
        {
            p = 1f;
            // Exact comparison works here because the snap further down sets _effectProgress to
            // exactly p.
            if (_effectProgress == p)
            {
                ++_effectStar;
				if(_effectStar!=_starMax){
                	_effectProgress = 0f;
				}
                Progress.Value = _effectProgress;
                return;
            }
        }
        else if (_effectStar > _equipAfter.Star)
        {
			if(_effectStar != _starMax){
            	p = 0f;
			}
            if (_effectProgress == p)
            {
                p = 1f;
                _effectProgress = 1f;
                --_effectStar;
                Progress.Value = _effectProgress;
                return;
            }
        }
        else
        {
            p = _progress;
        }
        // Within 0.01 the fill snaps to the target. Otherwise it lerps at a rate that grows with
        // the stars left to cross, so being two stars behind gives deltaTime * 12.
        if (Mathf.Abs(p - _effectProgress) <= 0.01f)
        {
            _effectProgress = p;
        }
        else
        {
            _effectProgress = Mathf.Lerp(_effectProgress, p, Time.deltaTime * (Mathf.Abs(this._effectStar - _equipAfter.Star) + 1) * 4f);
        }
        if (Progress.Value != _effectProgress)
        {
            Progress.Value = _effectProgress;
        }
    }

    /// <summary>
    /// Reloads the piece by the reply's goods_id with animation on. That plays the star-up effect
    /// and rebuilds the materials.
    /// </summary>
    public void SetEquipUpgradeResult(proto.m_goods_upgrade_star_toc message)
    {
        SetEquip(MyGoodsManager.Instance.Get(message.goods_id), true);
        Refresh();
    }

    /// <summary>
    /// Clears the material grid and both material lists.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        Materials.Clear();
        _data.Clear();
        _goodsUsed.Clear();
    }

    /// <summary>
    /// MaterialAddable stays true while the chosen exp is below what the piece can still take.
    /// MaterialAdded becomes true once any exp is chosen.
    /// </summary>
    public bool MaterialAddable { get { return _expAddable - _expAdded > 0; } }
    public bool MaterialAdded { get { return _expAdded > 0; } }
}

/// <summary>
/// One material grid entry: a goods node and the number of its units chosen for the upgrade.
/// </summary>
public class UIBlacksmithUpgradeData : IGridDataHolder
{
    public GoodsNode Goods;
    public int UsedCount;
}
