/*
 * Shows one goods type, or one item of that type, in a panel with two views: a detail view (off
 * position of the toggle) and a query view that explains how to obtain the type. Both ShowDetails
 * overloads store the hero, item and type state that the views read. They also work out whether
 * the query view is available, then open the detail view. Queries raises OnChange whenever it
 * switches between its drop-source and materials children. OnContentChange then rebinds the action
 * buttons through SetButtonActions, so the bottom buttons always match the visible view. Button
 * clicks find their action in _buttonActions and run it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UICraft : UISubBase, ICraftModule
{
    /// <summary>
    /// Each member name is also a language-table key: SetButtonAction passes action.ToString() to
    /// GetSysText to get the button caption, so renaming a member changes which text is looked up.
    /// </summary>
    public enum ActionType
    {
        craftaction_none,
        craftaction_equip,
        craftaction_unequip,
        craftaction_sell,
        craftaction_compose,
        craftaction_back,
        craftaction_acquire,
    };

    /// <summary>
    /// Off shows Details and on shows Queries; its OnToggle handler calls SetContent.
    /// </summary>
    public tk2dUIToggleButton ToggleButon;
    public UICraftDetail Details;
    public UICraftQueries Queries;

    public tk2dUIItem ButtonLeft;
    public tk2dUIItem ButtonRight;
    public tk2dUIItem ButtonSingle;

    /// <summary>
    /// These three fields are shared with both child views through SetData; a null _goodsInfo means
    /// a type is shown without a specific owned item.
    /// </summary>
    private HeroInfo _heroInfo;
    private GoodsNode _goodsInfo;
    private GoodsTypeCollection _typeCollection;

    /// <summary>
    /// The sub view most recently reported to OnContentChange.
    /// </summary>
    private UISubBase _current;

    /// <summary>
    /// True when the type drops from at least one dungeon or has a compose recipe; it gates
    /// ShowQuery and the toggle's visibility.
    /// </summary>
    private bool _queryAvailable;

    public HeroInfo HeroData { get { return _heroInfo; } }
    public GoodsNode GoodsData { get { return _goodsInfo; } }
    public GoodsTypeCollection GoodsTypeCollection { get { return _typeCollection; } }

    #region Unity
    protected override void _Awake()
    {
        // All three buttons share one handler; the action each one runs is looked up per button in
        // _buttonActions.
        ButtonLeft.OnClickUIItem += OnButtonClick;
        ButtonRight.OnClickUIItem += OnButtonClick;
        ButtonSingle.OnClickUIItem += OnButtonClick;
        ToggleButon.OnToggle += OnToggle;

        // Queries reports its active child (drop query or materials), which decides the back or
        // compose button.
        Queries.OnChange += OnContentChange;

        base._Awake();
    }

    private void OnToggle(tk2dUIToggleButton toggleButton)
    {
        SetContent();
    }

    /// <summary>
    /// The handler is detached while IsOn is set, so a programmatic change does not re-enter
    /// SetContent and show a view a second time.
    /// </summary>
    private void SetToggleButtonWithoutEvent(Boolean isOn)
    {
        ToggleButon.OnToggle -= OnToggle;
        ToggleButon.IsOn = isOn;
        ToggleButon.OnToggle += OnToggle;
    }

    private void SetContent()
    {
        if (ToggleButon.IsOn)
        {
            ShowQuery();
        }
        else
        {
            ShowDetails();
        }
    }

    /// <summary>
    /// Hides the query view, loads and shows Details, and silently turns the toggle off. The toggle
    /// is shown only when a query is available. Finally the buttons are rebound for the detail
    /// context.
    /// </summary>
    public void ShowDetails()
    {
        if (Queries.IsShow)
        {
            Queries.Hide();
        }

        Details.Show();
        Details.SetData(_typeCollection, _goodsInfo, _heroInfo);
        SetToggleButtonWithoutEvent(false);

        ToggleButon.gameObject.SetActive(_queryAvailable);

        OnContentChange(Details);
    }

    /// <summary>
    /// When no query is available this returns and the detail view stays as it is.
    /// </summary>
    public void ShowQuery()
    {
        if (!_queryAvailable)
        {
            return;
        }

        SetToggleButtonWithoutEvent(true);
        if (Details.IsShow)
        {
            Details.Hide();
        }

        Queries.Show();
        // Queries.SetData resets its chain to this type and raises OnChange, which binds the back
        // or compose button.
        Queries.SetData(_typeCollection);
    }

    /// <summary>
    /// Type-only entry: clearing _goodsInfo makes Details show the generic type and the button
    /// offer acquire.
    /// </summary>
    public void ShowDetails(GoodsTypeCollection typeCollection, HeroInfo heroInfo)
    {
        _goodsInfo = null;
        _typeCollection = typeCollection;
        _heroInfo = heroInfo;

        // Example: no dungeon drops and a null ComposeConfig give false, so the toggle is hidden
        // and ShowQuery does nothing.
        _queryAvailable = (mySingleton<MyDungeonManager>.Instance.GetDropQuery(typeCollection.Config.id) as List<DungeonState>).Count > 0
                     || _typeCollection.ComposeConfig != null;

        ShowDetails();
    }

    /// <summary>
    /// Item entry: the type collection is derived from the item's TypeId before availability is
    /// computed.
    /// </summary>
    public void ShowDetails(GoodsNode goodsNode, HeroInfo heroInfo)
    {
        _goodsInfo = goodsNode;
        _heroInfo = heroInfo;
        _typeCollection = MyGoodsManager.Instance.GetCollection(_goodsInfo.TypeId);

        _queryAvailable = _typeCollection.ComposeConfig != null || (mySingleton<MyDungeonManager>.Instance.GetDropQuery(_typeCollection.Config.id) as List<DungeonState>).Count > 0;

        ShowDetails();
    }

    public override void Dispose()
    {
        base.Dispose();
    }


    /// <summary>
    /// Maps each button to the action currently bound to it. It is overwritten by SetButtonAction
    /// whenever the content changes. A button that was never bound is ignored on click.
    /// </summary>
    private readonly Dictionary<tk2dUIItem, ActionType> _buttonActions = new Dictionary<tk2dUIItem, ActionType>(3);

    private void OnButtonClick(tk2dUIItem button)
    {
        if (_buttonActions.ContainsKey(button))
        {
            switch (_buttonActions[button])
            {
                case ActionType.craftaction_compose:
                    if (_typeCollection != null)
                    {
                        ComposeConfig compose = _typeCollection.ComposeConfig;
                        if (compose != null)
                        {
                            // A positive max_count sends a compose request for one unit; otherwise
                            // a localized not-enough-materials tint is shown.
                            if (compose.max_count > 0)
                            {
                                mySingleton<MyNetManager>.Instance.goodsController.GoodsCompose(compose, 1);
                            }
                            else
                            {
                                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("compose_material_notenough"));
                            }
                        }
                    }
                    break;
                case ActionType.craftaction_equip:
                    // Without a hero context the hero list opens so the player can pick who
                    // receives the item; with one, the item is equipped on that hero directly.
                    if (_heroInfo == null)
                    {
                        (mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_ConsumableHeroList) as UIConsumableHerolist).SetGoodsInfo(_goodsInfo);
                    }
                    else
                    {
                        mySingleton<MyNetManager>.Instance.heroController.EquipOn(_goodsInfo.Id, _heroInfo.id);
                    }
                    break;

                case ActionType.craftaction_sell:
                    if (_goodsInfo != null)
                    {
                        (mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GoodsSell) as UIGoodsSell).SetGoodsInfo(_goodsInfo);
                    }
                    break;

                case ActionType.craftaction_unequip:
                    // The unequip request is sent only when the item is currently held by a hero.
                    if (_goodsInfo.HeroID > 0)
                    {
                        mySingleton<MyNetManager>.Instance.heroController.EquipOff(_goodsInfo.Id, _goodsInfo.HeroID);
                    }
                    break;

                case ActionType.craftaction_back:
                    // Backwards pops one step of the query chain. When only the root type is left
                    // it returns false and the panel falls back to details. Nothing happens if the
                    // query view is hidden.
                    if (Queries.IsShow && !Queries.Backwards())
                    {
                        ShowDetails();
                    }
                    break;

                case ActionType.craftaction_acquire:
                    // Switches to the query view; this does nothing when _queryAvailable is false.
                    ShowQuery();
                    break;
            }
        }
    }

    #endregion

    #region Action

    private void OnContentChange(UISubBase subui)
    {
        _current = subui;
        if (_current == null)
        {
            return;
        }

        // Detail view decision table. With an item and a hero, unequip is offered if this hero
        // wears the item and equip if not. With an item and no hero, a worn item gets
        // unequip+equip and a free item gets sell+equip. Without an item only acquire is offered.
        if(_current is UICraftDetail)
        {
            if (_goodsInfo != null)
            {
                if (_heroInfo != null)
                {
                    if (_goodsInfo.HeroID == _heroInfo.id)
                    {
                        SetButtonActions(ActionType.craftaction_unequip);
                    }
                    else
                    {
                        SetButtonActions(ActionType.craftaction_equip);
                    }
                }
                else
                {
                    if (_goodsInfo.HeroID > 0)
                    {
                        SetButtonActions(ActionType.craftaction_unequip, ActionType.craftaction_equip);
                    }
                    else
                    {
                        SetButtonActions(ActionType.craftaction_sell, ActionType.craftaction_equip);
                    }
                }
            }
            else
            {
                SetButtonActions(ActionType.craftaction_acquire);
            }

        }
        else if(_current is UICraftDropQuery)
        {
            SetButtonActions(ActionType.craftaction_back);
            
        }
        else if(_current is UICraftMaterials)
        {
            SetButtonActions(ActionType.craftaction_compose);
            
        }

        
    }

    /// <summary>
    /// One action uses the centered single button; two use left and right. Actions past the second
    /// are ignored, and an empty call leaves the buttons as they were.
    /// </summary>
    private void SetButtonActions(params ActionType[] actions)
    {
        if (actions.Length == 0)
        {
            return;
        }

        if (actions.Length == 1)
        {
            ButtonSingle.gameObject.SetActive(true);
            ButtonLeft.gameObject.SetActive(false);
            ButtonRight.gameObject.SetActive(false);

            SetButtonAction(ButtonSingle, actions[0]);
        }
        else
        {
            ButtonSingle.gameObject.SetActive(false);
            ButtonLeft.gameObject.SetActive(true);
            ButtonRight.gameObject.SetActive(true);

            SetButtonAction(ButtonLeft, actions[0]);
            SetButtonAction(ButtonRight, actions[1]);
        }
    }

    private void SetButtonAction(tk2dUIItem button, ActionType action)
    {
        // The caption is looked up by the enum member name, e.g. craftaction_sell.
        TextMesh tm = button.GetComponentInChildren<TextMesh>();
        if (tm != null)
        {
            tm.text = mySingleton<MyLanguageManager>.Instance.GetSysText(action.ToString());
        }
        _buttonActions[button] = action;
    }
    #endregion

    /// <summary>
    /// Only the child views currently shown are refreshed.
    /// </summary>
    protected override void _RefreshSubUI()
    {
        base._RefreshSubUI();

        if(Details.IsShow)
        {
            Details.Refresh();
        }

        if(Queries.IsShow)
        {
            Queries.Refresh();
        }
    }

    public void Clear()
    {
    }


    public void SetComposeSucc(proto.m_goods_compose_toc message)
    {
    }
}
