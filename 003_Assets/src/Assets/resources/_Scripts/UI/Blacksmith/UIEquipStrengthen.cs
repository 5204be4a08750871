/*
 * Lists the player's equipment, lets the user pick one piece, and previews a single strengthen
 * step for it. The preview shows attributes before and after the step, plus the coin cost of one
 * step and of strengthening up to the player's level. _RefreshSubUI rebuilds _list from
 * MyGoodsManager through AddEquips, sorts it with Comparar, and reapplies the current selection
 * through SetEquip. SetEquip sets _equipBefore and _equipAfter before SetProperties reads both of
 * them. The two buttons send strengthen requests, and SetEquipStrenthenResult reloads the piece
 * once the reply arrives.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIEquipStrengthen : UISubBase
{

    #region UNITY PARAMETER
    public TextMesh Property_Desc;
    public TextMesh Property_Before;
    public TextMesh Property_After;
    public GameObject Arrow;
    public UIGoodsItem Equip;
    public tk2dUIItem Button_Strength;
    public tk2dUIItem Button_Onekey;
    public TextMesh Cost_OneTime;
    public TextMesh Cost_OneKey;
    public GridLayout EquipList;
    public TextMesh EquipName;
    public TextMesh EquipLocation;
    public GameObject Container;
    public GameObject Container_None;
    public UIMoving EquipListPanel; 
    public GameObject Available;
    public GameObject Unavailable;
    /// <summary>
    /// _equipBefore is the selected node as held by the goods manager. _equipAfter is a clone with
    /// Strengthen raised by one, and it is null when nothing is selected or no next level exists.
    /// </summary>
    private GoodsNode _equipBefore;
    private GoodsNode _equipAfter;
    private bool _buttonEnabled;
    /// <summary>
    /// Effect shown on a successful strengthen. It is kept so that the next one can destroy it
    /// first.
    /// </summary>
    private UIEffect effect;
    
    #endregion

    #region FIELD
    private readonly List<IGridDataHolder> _list = new List<IGridDataHolder>();
    /// <summary>
    /// Colour strings indexed by the hero's config colour value and used to tint the hero name.
    /// Index 0 is empty.
    /// </summary>
    private string[] _heroColors = new string[] { "", "ffffffff", "199409ff", "0a77a4ff", "990fb2ff", "e9640cff" };
    #endregion
    public UIEquipStrengthen()
    {
    }
    protected override void  _Awake()
    {
         base._Awake();
        Button_Strength.OnClickUIItem += OnButtonClick;
        Button_Onekey.OnClickUIItem += OnButtonClick;

        EquipList.OnItemClick += OnEquipItemClick;
    }

    /// <summary>
    /// Clicks are ignored while the panel is hidden. The clicked item's GoodsNode becomes the
    /// selection.
    /// </summary>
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

    /// <summary>
    /// Each activation slides the equipment list back to its origin and clears the selection, so no
    /// piece stays selected from an earlier visit.
    /// </summary>
    protected override void _OnActived()
    {
        base._OnActived();
        EquipListPanel.Show();
        EquipListPanel.MoveTo(EquipListPanel.OriginPosition);

        SetEquip(null);
    }

    protected override void _OnDeactived()
    {
        base._OnDeactived();
        SetEquip(null);
        _list.Clear();
    }

    protected override void _RefreshSubUI()
    {
        _list.Clear();
        MyGoodsManager.Instance.ForEach(AddEquips);
        
        _list.Sort(Comparar);

        EquipList.SetData(_list);
        SetEquip(_equipBefore);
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
    /// Puts equipped pieces first, then sorts by the owning hero's level, then colour, then TypeId,
    /// each descending. Example: x unequipped and y equipped gives 2 - 1 = 1, a positive result, so
    /// x goes after y. The level step is skipped when both pieces sit on the same hero, so their
    /// order falls through to colour.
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

    void OnButtonClick(tk2dUIItem item)
    {
        // With no selection or no next level, both buttons do nothing.
        if (_equipAfter == null) return;

        // A single step asks for _equipAfter.Strengthen, which is one above the current level.
        if (item == Button_Strength)
        {
            //強化一次

            mySingleton<MyNetManager>.Instance.goodsController.GoodsStrengthen(this._equipAfter.Id, this._equipAfter.Strengthen);
        }
        else if (item == Button_Onekey)
        {
            //強化到人物等級
            //检查是否可以使用一键强化

            VipConfig cfg = mySingleton<MyChargeManager>.Instance.GetVipConfig(mySingleton<PlayerInfo>.Instance.vip_level);

            // r_cfg is the VIP config returned for the stren_one_action feature. Its level is
            // formatted into the prompt.
            VipConfig r_cfg = mySingleton<MyChargeManager>.Instance.GetVipConfigForFunc("stren_one_action",1);

            // When the player's VIP config has stren_one_action at 0 and r_cfg exists, a prompt
            // replaces the request. Choosing Ok opens the charge screen, and the return stops the
            // one-key request in either case.
            if (cfg != null && cfg.stren_one_action == 0 &&   r_cfg != null)
            {

                mySingleton<MyUIManager>.Instance.ShowMessageBox(
                    string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText(@"charge_vip_tint"),
                        mySingleton<MyLanguageManager>.Instance.GetSysText(@"vip_tint_stren_onkey"), 
                        r_cfg.level),UIMessageBoxType.OkCancel,
                        delegate(UIMessageBoxConfirmType type)
                        {
                            if (type == UIMessageBoxConfirmType.Ok)
                            {
                                mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Charge, 0);
                            }
                        });
                return;
                    
            }

            // One-key passes the player's level as the target strengthen.
            mySingleton<MyNetManager>.Instance.goodsController.GoodsStrengthen(this._equipAfter.Id, mySingleton<PlayerInfo>.Instance.level);
        }
    }

    public void SetEquip(GoodsNode equip)
    {
        // Null clears the selection, resets _equipAfter and shows the empty placeholder instead of
        // the details.
        _equipBefore = equip as GoodsNode;
        if (_equipBefore == null)
        {
            _equipAfter = null;
			Container.SetActive(false);
            Container_None.gameObject.SetActive(true);
            Container.gameObject.SetActive(false);
            return;
        }
        this.Container_None.gameObject.SetActive(false);
        Container.gameObject.SetActive(true);
		Container.SetActive(true);

        // GetEquipAfterStrengthen returns null when no config exists for the next level, and that
        // switches the cost area to the Unavailable view.
        _equipAfter = GetEquipAfterStrengthen(equip);
        EquipName.text = _equipBefore.Config.name;
        if (_equipBefore.LocateHero == null)
        {
            EquipLocation.text = mySingleton<MyLanguageManager>.Instance.GetSysText("equip_unequipped");
        }
        else
        {
            // The hero name is wrapped in a colour tag picked from _heroColors by the hero's
            // colour value, then placed into the equipped text.
            EquipLocation.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("equip_equipped"), string.Format("<color=#{0}>{1}</color>", _heroColors[(int)_equipBefore.LocateHero.heroConfig.color], _equipBefore.LocateHero.heroConfig.name));
        }
        Equip.SetData(_equipBefore);
        if (_equipAfter != null)
        {
            // The single-step cost is the coin of the strengthen config for the after level. It
            // turns red when it exceeds the player's coin.
            StrengthenNode node = mySingleton<MyAttributesManager>.Instance.GetStrengthenNode(_equipAfter.Config.subtype, _equipAfter.Config.color, _equipAfter.Strengthen);
            int level = mySingleton<PlayerInfo>.Instance.level;

            Available.SetActive(true);
            Unavailable.SetActive(false);

            int cost = node.coin;
            Cost_OneTime.color = cost > mySingleton<PlayerInfo>.Instance.coin ? Color.red : Color.white;
            Cost_OneTime.text = cost.ToString();

            Cost_OneKey.color = Color.white;
            // The one-key total adds each config from the after level up to the player's level,
            // stopping at the first missing one. Example: a piece at 2 and a player at level 5
            // give an after level of 3, so the coins of levels 3, 4 and 5 are summed. When the
            // after level is above the player's level, the one-key cost shows 0.
            if (this._equipAfter.Strengthen <= level)
            {
                //可以一键强化
                int strengthen = this._equipAfter.Strengthen + 1;
                while (strengthen <= level)
                {
                    node = mySingleton<MyAttributesManager>.Instance.GetStrengthenNode(_equipAfter.Config.subtype, _equipAfter.Config.color, strengthen);
                    if (node == null)
                        break;
                    cost += node.coin;
                    ++strengthen;
                }
                Cost_OneKey.color = cost > mySingleton<PlayerInfo>.Instance.coin ? Color.red : Color.white;
                Cost_OneKey.text = cost.ToString();
            }
            else
            {
                Cost_OneKey.text = "0";
            }
        }
        else
        {
            Available.SetActive(false);
            Unavailable.SetActive(true);

        }
        SetProperties();
    }

    /// <summary>
    /// Builds three newline-joined columns: attribute names with a colon, current values and
    /// next-level values. Rows whose type is 0 are skipped. attrAfter is read at the same index i
    /// as attrType, so both nodes' FinalAttrs are expected to share one layout.
    /// </summary>
    private void SetProperties()
    {
        string key = string.Empty;
        string value = string.Empty;
        string after = string.Empty;
        int[] attrType = _equipBefore.FinalAttrs.attr_type;
        int[] attrValue = _equipBefore.FinalAttrs.attr_value;
        int[] attrAfter = null;
        if (_equipAfter != null)
        {
            attrAfter = _equipAfter.FinalAttrs.attr_value;
        }

        int num = attrType.Length;
        int i = 0;
        for (i = 0; i < num; ++i)
        {
            int type = attrType[i];
            if (type == 0)
                continue;
            int v = attrValue[i];
            // The first row is assigned without a leading newline, and later rows are appended
            // after one.
            if (string.IsNullOrEmpty(key))
            {
                key = mySingleton<MyAttributesManager>.Instance.DescribeAttribute(type) + ":";
                value = mySingleton<MyAttributesManager>.Instance.DescribeAttributeValue(type, v);
                if (attrAfter != null)
                {
                    // A value that grows with the step is wrapped in a green colour tag.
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
                key += "\n" + mySingleton<MyAttributesManager>.Instance.DescribeAttribute(type) + ":";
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

        if (_equipAfter != null)
        {
            Property_After.gameObject.SetActive(true);
            // The arrow is moved down by half the height of the before column so that it sits
            // level with the middle of the listed rows.
            Arrow.transform.localPosition = new Vector3(Arrow.transform.localPosition.x, -Property_Before.renderer.bounds.size.y / 2, Arrow.transform.localPosition.z);
        }
        else
        {
            Property_After.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Looks up the strengthen config for Strengthen + 1, where null means there is no next level.
    /// Otherwise it returns a clone with Strengthen raised, leaving the selected node itself
    /// unchanged.
    /// </summary>
    private GoodsNode GetEquipAfterStrengthen(GoodsNode equip)
    {
        StrengthenNode node = mySingleton<MyAttributesManager>.Instance.GetStrengthenNode(equip.Config.subtype, equip.Config.color, equip.Strengthen + 1);
        if (node == null)
            return null;

        GoodsNode after = equip.Clone();
        after.Strengthen++;
        return after;
    }

    /// <summary>
    /// Reads _equipBefore.Id, so a piece must still be selected when the reply arrives. The piece
    /// is fetched again from the goods manager so the view shows the new values. On result 1, any
    /// previous effect is destroyed before a new one plays on the icon.
    /// </summary>
    public void SetEquipStrenthenResult(proto.m_goods_strengthen_toc message)
    {
        GoodsNode equip = MyGoodsManager.Instance.Get(_equipBefore.Id);

        SetEquip(equip);

        if (message.result == 1)
        {
            if (effect != null)
            {
                effect.Destroy();
                effect = null;
            }
            effect = UIFactory.Instance.CreateUIEffect(UIEffectType.equip_strengthen);
            effect.Play(Equip.transform, new Vector3(0, 0, 0));
        }

        Refresh();
    }
}
