/*
 * Manages on-screen UIs as a stack of layers. The current layer is visible, the layers below it
 * are hidden, and a default layer created in Awake sits at the bottom and is never destroyed.
 * ShowUI decides whether a new UI joins the current layer, replaces its top or opens a new layer,
 * while closing and removal pop layers back down. Changes only set a dirty flag; Update handles it
 * once per frame by running UpdateCurrents, which reactivates the top UI and picks the main HUD
 * mode.
 */
using System;
using System.Collections.Generic;
using Misc.Core.Signals;
using UnityEngine;

public class UIControl : MonoBehaviour
{
    /// <summary>
    /// Holds the hidden layers beneath the current one, with the default layer at the bottom once
    /// other layers exist.
    /// </summary>
    private Stack<UILayer> _layerStack;
    private UILayer _current;
    private UILayer _default;

    private List<UIBase> _messageLayer;

    public readonly Signal<UILayer> LayerChangeSignal = new Signal<UILayer>();
    public readonly Signal<UIBase> UIChangeSignal = new Signal<UIBase>();

    private int AwakeSceneID = -1;
    private bool _layerChanged = false;

    public bool CustomDefault = false;
    public bool DefaultShowPanel = false;
    private bool _defaultShowMainMenu = false;
    private bool _removeOnSceneloading;
    
    void Awake()
    {
        AwakeSceneID = Application.loadedLevel;

        _layerStack = new Stack<UILayer>();
        // The first layer created becomes the default, since _current is still null and nothing is
        // pushed.
        _default = CreateLayer();
    }

    void Update()
    {
        // Many layer changes in one frame lead to a single UpdateCurrents and a single tutorial
        // refresh.
        if (_layerChanged)
        {
            UpdateCurrents();
            _layerChanged = false;
            MyTutorialManager.Instance.DelayRefresh(2);
        }
    }

    public void OnSceneLoading()
    {
        foreach (UILayer layer in _layerStack)
        {
            layer.RemoveOnSceneLoading();
        }
        _current.RemoveOnSceneLoading();
    }

    /// <summary>
    /// An empty non-default layer is removed and the method recurses. Several empty layers
    /// therefore collapse until a non-empty layer or the default layer is reached.
    /// </summary>
    public void UpdateCurrents()
    {
        if (_current.NumUI == 0)
        {
            if (!IsDefaultLayer)
            {
                RemoveLayer();
                UpdateCurrents();
                return;
            }
            if (MyUIManager.Instance.UI_Main != null)
            {
                MyUIManager.Instance.UI_Main.SetMode(UIMainMode.Full);
            }
        }
        else
        {
            UIBase top = _current.GetTop();
            if (top != null && !top.IsActived)
            {
                top.ActiveUI();
            }

            if (CustomDefault && IsDefaultLayer)
            {
                if (MyUIManager.Instance.UI_Main != null)
                {
                    MyUIManager.Instance.UI_Main.SetMode(UIMainMode.Full);
                }
            }
            else
            {
                if (MyUIManager.Instance.UI_Main != null)
                {
                    // The list is sorted by descending Index, so walking backward starts at the
                    // top UI. The first UI with a defined main mode sets the HUD.
                    UIBase[] ups = _current.GetUIList();
                    for (int i = ups.Length - 1; i >= 0; i--)
                    {
                        UIBase up = ups[i];
                        if (up.UIMainMode != UIMainMode.Undefined)
                        {
                            MyUIManager.Instance.UI_Main.SetMode(up.UIMainMode);
                            break;
                        }
                    }
                    
                }
            }
            MyUIManager.Instance.UpdateMaskAndMainMenu();
        }
    }

    /// <summary>
    /// Unsubscribes itself so it runs once per change-name dialog, and opens the arena only if a
    /// name was actually set.
    /// </summary>
    void OnChangeNameClose(UIBase ui)
    {
        (ui as UIChangeName).OnClose -= OnChangeNameClose;
        if (!string.IsNullOrEmpty(PlayerInfo.Instance.playerName))
        {
            MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_Arena);
        }
    }

    // HideMain hides the HUD for that UI; HideOther shows it over the current layer's UIs (its caller looks them up
    // in the current layer next).
    public UIBase ShowUI(UIConfig key, UIMode mode)
    {
        UIBase ui = ShowUI(key, 0, mode == UIMode.HideOther);
        if (ui != null && mode == UIMode.HideMain) ui.UIMainMode = UIMainMode.None;
        return ui;
    }

    public UIBase ShowUI(UIConfig key, int index = 0)
    {
        return ShowUI(key, index, false);
    }

    // over: shown over the current layer's UIs, in that layer.
    UIBase ShowUI(UIConfig key, int index, bool over)
    {
        // Opening any other UI first closes an open chat window. Only the chat's own blacklist and
        // pop-up UIs can open over it.
        if (key != UIConfig.ui_ChatBlacklist && key != UIConfig.ui_ChatPop && MyUIManager.Instance.UI_Chat != null && MyUIManager.Instance.UI_Chat.IsShow)
        {
            MyUIManager.Instance.UI_Chat.Close();
        }

        if (!MyFeatureManager.Instance.CheckFeatureEnabled(key, index))
        {
            FeatureConfig featureConfig = MyFeatureManager.Instance.GetFeatureConfig(key);
            MyUIManager.Instance.UI_TextTint.Show(string.Format(MyLanguageManager.Instance.GetSysText("feature_locked_tint"), featureConfig.desc, featureConfig.level));
            return null;
        }

        // Opening the arena without a player name shows a prompt instead. The prompt then opens
        // the change-name UI, whose close handler reopens the arena.
        if (key == UIConfig.ui_Arena && string.IsNullOrEmpty(PlayerInfo.Instance.playerName))
        {
            MyUIManager.Instance.ShowMessageBox(MyLanguageManager.Instance.GetSysText("changename_tint_null"),
                UIMessageBoxType.SingleOK,
                delegate(UIMessageBoxConfirmType type)
                {
                    (MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_ChangeName) as UIChangeName).OnClose += OnChangeNameClose;
                    
                });
            return null;
        }
            

        GameObject go = UIFactory.Instance.CreateUI(key);
        UIBase target = go.GetComponent<UIBase>();

        // This layer choice is skipped when over is set; top is the UI with the smallest Index. On
        // an empty layer, a panel opens a new layer unless DefaultShowPanel is set. A UI with a
        // higher Index than top opens a new layer. An equal-Index panel opens a new layer if top
        // is irreplaceable, or otherwise closes top. A UI with a lower Index just joins the layer.
        UIBase top = _current.GetTop();
        if (top == null && !over)
        {
            if (target.Type == UIType.Panel && !DefaultShowPanel)
            {
                CreateLayer();
            }
        }
        else if (!over)
        {
            if (target.Index > top.Index)
            {
                CreateLayer();
            }
            else if (target.Index == top.Index && target.Type == UIType.Panel)
            {
                if ((top as UIPanelBase).Irreplaceable)
                {
                    CreateLayer();
                }
                else
                {
                    top.Close();
                }
            }
        }

        _current.Add(target);
        // The tab is set before Show so the UI opens on the chosen tab; index 0 leaves the default
        // tab.
        if (index > 0 && target is ITabbed)
        {
            (target as ITabbed).SetTab(index);
        }
        target.Show();

        _layerChanged = true;
        return target;
    }

    /// <summary>
    /// A shown UI is closed through its own Close. A UI that is not shown is dropped straight from
    /// the current layer's list.
    /// </summary>
    public void Remove(UIBase ui)
    {
        if (ui.IsShow)
        {
            ui.Close();
        }
        else
        {
            _current.RemoveFromList(ui);
            _layerChanged = true;
        }
    }

    /// <summary>
    /// Pushes and hides the current layer after deactivating its top UI. When leaving the default
    /// layer with CustomDefault set, the main menu's visibility is saved so RemoveLayer and
    /// RemoveAll can restore it. Layers are named by depth: the default is UILayer_1, and the next
    /// is UILayer_2.
    /// </summary>
    public UILayer CreateLayer()
    {
        if (_current != null)
        {
            _layerStack.Push(_current);
            UIBase top = _current.GetTop();
            if (top != null && top.IsActived)
            {
                top.DeactiveUI();
            }
            _current.gameObject.SetActive(false);
        }
        if (MyUIManager.Instance.UI_MainMenu != null && IsDefaultLayer && CustomDefault)
        {
            _defaultShowMainMenu = MyUIManager.Instance.UI_MainMenu.Show;
        }
        GameObject go = new GameObject("UILayer_" + (1 + _layerStack.Count), typeof(UILayer));
        go.transform.parent = transform;
        go.transform.localPosition = Vector3.zero;
        _current = go.GetComponent<UILayer>();

        LayerChangeSignal.Emit(_current);
        _layerChanged = true;
        return _current;
    }

    /// <summary>
    /// The default layer is only emptied, never destroyed or popped. Any other layer is destroyed
    /// and the one below is reactivated; that layer's top UI is reactivated later, when Update runs
    /// UpdateCurrents.
    /// </summary>
    public void RemoveLayer()
    {
        if (_current != null)
        {
            if (_current == _default)
            {
                _current.RemoveAll();
            }
            else
            {
                _current.RemoveAll();
                Destroy(_current.gameObject);
                _current = null;
                _current = _layerStack.Pop();
                _current.gameObject.SetActive(true);

                MyUIManager.Instance.UpdateMaskAndMainMenu();

                LayerChangeSignal.Emit(_current);
                // Back on the default layer, the saved main-menu visibility returns; on any other
                // layer, the main menu is hidden.
                if (MyUIManager.Instance.UI_MainMenu != null && CustomDefault)
                {
                    if (IsDefaultLayer)
                    {
                        MyUIManager.Instance.UI_MainMenu.Show = _defaultShowMainMenu;
                    }
                    else
                    {
                        MyUIManager.Instance.UI_MainMenu.Show = false;
                    }
                }
                _layerChanged = true;
            }
        }
    }

    /// <summary>
    /// Pops and destroys every layer above the default, empties the default, and then restores the
    /// main menu the same way RemoveLayer does. It emits one layer-change signal for the whole
    /// unwind.
    /// </summary>
    public void RemoveAll()
    {
        if (_current == null)
            return;

        while (_current != _default)
        {
            _current.RemoveAll();
            Destroy(_current.gameObject);
            _current = null;
            _current = _layerStack.Pop();
            _current.gameObject.SetActive(true);
        }
        _current.RemoveAll();

        MyUIManager.Instance.UpdateMaskAndMainMenu();

        LayerChangeSignal.Emit(_current);
        if (MyUIManager.Instance.UI_MainMenu != null && CustomDefault)
        {
            if (IsDefaultLayer)
            {
                MyUIManager.Instance.UI_MainMenu.Show = _defaultShowMainMenu;
            }
            else
            {
                MyUIManager.Instance.UI_MainMenu.Show = false;
            }
        }
        _layerChanged = true;
    }

    public UILayer CurrentLayer
    {
        get { return _current; }
    }

    public bool IsDefaultLayer
    {
        get { return _current == _default; }
    }
}
