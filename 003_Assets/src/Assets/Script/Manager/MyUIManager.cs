/*
 * Owns the runtime state behind the UI registry. It tracks one mask per layer index and, rebuilt
 * on each refresh, the UI that owns each mask. It also keeps a hide counter per object, a FIFO
 * queue of message boxes and the panel opened from the main menu. Update runs any refresh that was
 * delayed, auto-closes a timed message box and shows the next queued one. ButtonExecute routes HUD
 * and menu button names into UI_Control, and UpdateMaskAndMainMenu keeps masks and the menu
 * selection in step with what is showing.
 */
using System;
using System.Collections.Generic;
using Misc.Core.Signals;
using UnityEngine;

// The UI registry: the persistent UIs and HUD parts register themselves here (UI_*), UIRoot keeps one UIControl
// (layer stack) per scene in uiControlPool. The manager queues message boxes, shows the layer mask of every shown UI
// (a click on a mask goes to the front UI using it), and runs the HUD and main-menu buttons (a menu button stays selected
// until the panel it opened closes).
// Init() puts up the static UI prefab: UIFactory, text/top tints, message box, fatal message and their masks.
public class MyUIManager : mySingleton<MyUIManager>
{
    /// <summary>
    /// Maps a menu button to the panel it opens; buttons not listed here resolve to ui_None in
    /// MainMenuButtonReflect.
    /// </summary>
    private static readonly Dictionary<UIBtnConfig, UIConfig> MenuButtons = new Dictionary<UIBtnConfig, UIConfig>
    {
        { UIBtnConfig.btn_heroes, UIConfig.ui_Heroes },
        { UIBtnConfig.btn_backpack, UIConfig.ui_Backpack },
        { UIBtnConfig.btn_fragments, UIConfig.ui_Fragments },
        { UIBtnConfig.btn_mailbox, UIConfig.ui_Mailbox },
        { UIBtnConfig.btn_sign, UIConfig.ui_Sign },
        { UIBtnConfig.btn_task, UIConfig.ui_TaskTarget },
        { UIBtnConfig.btn_achievement, UIConfig.ui_TaskAchievement },
        { UIBtnConfig.btn_todolist, UIConfig.ui_ToDoList },
        { UIBtnConfig.btn_shop, UIConfig.ui_Shop },
        { UIBtnConfig.btn_chest, UIConfig.ui_Chest },
        { UIBtnConfig.btn_dungeons, UIConfig.ui_Dungeons },
        { UIBtnConfig.btn_material, UIConfig.ui_MaterialDungeon },
        { UIBtnConfig.btn_endless, UIConfig.ui_EndlessChallenge },
        { UIBtnConfig.btn_arena, UIConfig.ui_Arena },
        { UIBtnConfig.btn_tower, UIConfig.ui_Tower },
        { UIBtnConfig.btn_robpit, UIConfig.ui_Robpit },
        { UIBtnConfig.btn_rank, UIConfig.ui_RankInfo },
        { UIBtnConfig.btn_rankactivity, UIConfig.ui_RankActivity },
        { UIBtnConfig.btn_blacksmith, UIConfig.ui_Blacksmith },
        { UIBtnConfig.btn_player, UIConfig.ui_PlayerPanel },
        { UIBtnConfig.btn_vip, UIConfig.ui_Charge_Vip },
        { UIBtnConfig.btn_addcoin, UIConfig.ui_Midas },
        { UIBtnConfig.btn_addgold, UIConfig.ui_Charge },
    };

    public UIControl UI_Control;
    public readonly Dictionary<int, UIControl> uiControlPool = new Dictionary<int, UIControl>();
    public IUIMain UI_Main;
    public UIMainMenu UI_MainMenu;
    public UIHead UI_Head;
    public UIInfos UI_Infos;
    public UITextTint UI_TextTint;
    public UITopTint UI_TopTint;
    public UIMessageBox UI_MessageBox;
    public UIFatalMessage UI_FatalMessage;
    public UISystemNotice UI_SystemNotice;
    public UIChat UI_Chat;
    public UIGroupBattle UI_Battles;
    public StaticGameUI UI_Static;
    public Color ColorCostUnavail = Color.red;

    private readonly Dictionary<UILayerIndex, UILayerMask> _masks = new Dictionary<UILayerIndex, UILayerMask>();
    /// <summary>
    /// Rebuilt from scratch by each UpdateMaskAndMainMenu, so it only reflects UIs that were
    /// showing at the last refresh.
    /// </summary>
    private readonly Dictionary<UILayerMask, UIBase> _maskOwners = new Dictionary<UILayerMask, UIBase>();
    /// <summary>
    /// Counts outstanding hide requests per object. Entries are never removed, and a count of 0
    /// means shown.
    /// </summary>
    private readonly Dictionary<GameObject, int> _hidden = new Dictionary<GameObject, int>();
    private readonly Queue<UIMessageInfo> _messages = new Queue<UIMessageInfo>();
    /// <summary>
    /// Set by DelayUpdateMaskAndMainMenu so that many requests in one frame lead to a single
    /// rebuild in the next Update.
    /// </summary>
    private bool _maskDirty;
    /// <summary>
    /// The panel opened by the currently selected main-menu button. When it stops showing, the
    /// selection is cleared.
    /// </summary>
    private UIBase _menuPanel;

    public void Init()
    {
        // This method does not assign UI_Static, so each call instantiates the prefab again until
        // something else sets it.
        if (UI_Static == null)
        {
            UnityEngine.Object.Instantiate(Resources.Load(NativePath.Pkg_UIPath + "ui_Static"));
        }
    }

    public void Update()
    {
        if (_maskDirty)
        {
            UpdateMaskAndMainMenu();
        }
        if (UI_MessageBox != null && UI_MessageBox.IsShow)
        {
            UIMessageInfo info = UI_MessageBox.MessageInfo;
            // The short-circuit lets the += run only for boxes with a positive close time, so a
            // close time of 0 never auto-closes.
            if (info.m_fCloseTime > 0 && (info.m_accTime += Time.deltaTime) >= info.m_fCloseTime)
            {
                UI_MessageBox.Close();
            }
        }
        // Called every frame so a queued message appears as soon as the previous box is fully
        // gone.
        ShowNextMessage();
    }

    public void ShowMessageBox(string message, UIMessageBoxType type, Action<UIMessageBoxConfirmType> handler = null, float closeTime = 0)
    {
        // A null handler stays null instead of being wrapped in a Slot.
        Enqueue(message, type, handler != null ? new Slot<UIMessageBoxConfirmType>(handler) : null, closeTime);
    }

    public void ShowMessageBox(string message, UIMessageBoxType type, Slot<UIMessageBoxConfirmType> handler)
    {
        // This overload never auto-closes the box, since its close time is 0.
        Enqueue(message, type, handler, 0);
    }

    private void Enqueue(string message, UIMessageBoxType type, Slot<UIMessageBoxConfirmType> handler, float closeTime)
    {
        _messages.Enqueue(new UIMessageInfo { m_message = message, m_eType = type, m_Handler = handler, m_fCloseTime = closeTime });
        ShowNextMessage();
    }

    // One box at a time: the next one waits until the current box has closed and left the view.
    private void ShowNextMessage()
    {
        // Messages queued while UI_MessageBox is null stay in the queue and are shown in arrival
        // order once it is set.
        if (_messages.Count > 0 && UI_MessageBox != null && !UI_MessageBox.IsShow && !UI_MessageBox.gameObject.activeSelf)
        {
            UI_MessageBox.Message(_messages.Dequeue());
            UI_MessageBox.Show();
        }
    }

    public void ShowSystemNotice(SystemNoticeData data)
    {
        // Notices are not queued. Each call creates a new instance at once and parents it under
        // UI_Static when that exists.
        GameObject go = UIFactory.Instance.CreateUI(UIConfig.ui_SystemNotice);
        if (UI_Static != null)
        {
            go.transform.parent = UI_Static.transform;
        }
        go.GetComponent<UISystemNotice>().Show(data);
    }

    public void DelayUpdateMaskAndMainMenu()
    {
        _maskDirty = true;
    }

    public void UpdateMaskAndMainMenu()
    {
        // The flag is cleared first, so this direct call also satisfies any delayed request
        // pending for this frame.
        _maskDirty = false;
        _maskOwners.Clear();
        if (UI_Control != null && UI_Control.CurrentLayer != null)
        {
            // UIs of the current layer are visited before the static UIs, and that order decides
            // ties in SetMaskOwner.
            foreach (UIBase ui in UI_Control.CurrentLayer.GetUIList())
            {
                SetMaskOwner(ui);
            }
        }
        if (UI_Static != null)
        {
            foreach (UIBase ui in UI_Static.UIList)
            {
                SetMaskOwner(ui);
            }
        }
        foreach (UILayerMask mask in _masks.Values)
        {
            if (mask != null)
            {
                // A mask is active only if some showing UI claimed it in this rebuild; the rest
                // are hidden.
                mask.gameObject.SetActive(_maskOwners.ContainsKey(mask));
            }
        }
        // Any layer other than the default one hides the main menu.
        if (UI_MainMenu != null && UI_Control != null && !UI_Control.IsDefaultLayer)
        {
            UI_MainMenu.Show = false;
        }
        // Once the panel opened from the menu has closed, its button is deselected and the panel
        // reference dropped.
        if (UI_MainMenu != null && _menuPanel != null && !_menuPanel.IsShow)
        {
            _menuPanel = null;
            UI_MainMenu.SetSelectedButton(null, false);
        }
    }

    private void SetMaskOwner(UIBase ui)
    {
        if (ui == null || !ui.IsShow)
        {
            return;
        }
        UILayerMask mask = ui.GetMask();
        UIBase owner;
        // The UI with the lowest Index wins the mask, and on equal Index the one visited later
        // wins. For example, UIs with Index 3 and 1 sharing a mask leave Index 1 as owner.
        if (mask != null && (!_maskOwners.TryGetValue(mask, out owner) || ui.Index <= owner.Index))
        {
            _maskOwners[mask] = ui;
        }
    }

    public void UpdateMainUIMask()
    {
        // Only a concrete UIMain has a Mask; other IUIMain implementations are skipped.
        UIMain main = UI_Main as UIMain;
        if (main != null && main.Mask != null && UI_MainMenu != null)
        {
            main.Mask.SetActive(UI_MainMenu.Show);
        }
    }

    public void RegisterLayerMask(UILayerMask mask)
    {
        // One mask per layer index: registering another mask under the same index replaces the
        // entry.
        _masks[mask.Index] = mask;
        tk2dUIItem item = mask.UIItem != null ? mask.UIItem : mask.GetComponent<tk2dUIItem>();
        if (item != null)
        {
            // Adds a new click subscription on every call. UnregisterLayerMask only removes the
            // dictionary entry and leaves this subscription in place.
            item.OnClick += () => OnMaskClick(mask);
        }
    }

    public void UnregisterLayerMask(UILayerIndex index)
    {
        _masks.Remove(index);
    }

    internal UILayerMask GetLayerMask(UILayerIndex index)
    {
        UILayerMask mask;
        // An entry whose Unity object was destroyed compares equal to null and is returned as
        // null.
        return _masks.TryGetValue(index, out mask) && mask != null ? mask : null;
    }

    private void OnMaskClick(UILayerMask mask)
    {
        UIBase owner;
        // A click is ignored if the mask had no owner at the last rebuild or if that owner has
        // since stopped showing.
        if (_maskOwners.TryGetValue(mask, out owner) && owner != null && owner.IsShow)
        {
            owner.MaskClick();
        }
    }

    // Hides an object for as long as anyone asks it hidden (masks of full-screen panels hide the scene behind).
    public void SetActive(GameObject go, bool active)
    {
        int hidden;
        _hidden.TryGetValue(go, out hidden);
        // For example, two hide calls raise the count to 2. One show call brings it to 1, so the
        // object stays hidden, and a second show call makes it visible. Extra show calls stay
        // clamped at 0.
        hidden = Math.Max(0, hidden + (active ? -1 : 1));
        _hidden[go] = hidden;
        go.SetActive(hidden == 0);
    }

    public GameObject FindChild(GameObject go, string name)
    {
        // Searches depth-first: each child is compared before its own subtree, then the next
        // sibling. The first match is returned, and go itself is never compared.
        foreach (Transform child in go.transform)
        {
            if (child.name == name)
            {
                return child.gameObject;
            }
            GameObject found = FindChild(child.gameObject, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    public UIConfig MainMenuButtonReflect(string name)
    {
        UIBtnConfig button;
        UIConfig ui;
        // Enum.TryParse is case-sensitive and also accepts numeric strings. Names outside
        // MenuButtons, such as btn_back, give ui_None.
        return Enum.TryParse(name, out button) && MenuButtons.TryGetValue(button, out ui) ? ui : UIConfig.ui_None;
    }

    // A HUD or main-menu button by its object name: the back button, buying energy, or the panel it opens.
    public bool ButtonExecute(string name)
    {
        // Back and energy are handled before the menu map, since neither opens a panel.
        if (name == UIBtnConfig.btn_back.ToString())
        {
            return Backwards();
        }
        if (name == UIBtnConfig.btn_addenergy.ToString())
        {
            BuyEnergy();
            return true;
        }
        UIConfig ui = MainMenuButtonReflect(name);
        UIBase shown = ui != UIConfig.ui_None && UI_Control != null ? UI_Control.ShowUI(ui) : null;
        // The panel is remembered only if the menu currently has this same button selected. That
        // lets UpdateMaskAndMainMenu deselect it when the panel closes.
        if (shown != null && UI_MainMenu != null && UI_MainMenu.SelectedButton == name)
        {
            _menuPanel = shown;
        }
        // Returns false for unknown names, when there is no UI_Control, or when ShowUI returned
        // null.
        return shown != null;
    }

    private bool Backwards()
    {
        UIBase top = UI_Control != null && UI_Control.CurrentLayer != null ? UI_Control.CurrentLayer.GetTop() : null;
        if (top == null)
        {
            return false;
        }
        IBackwards backwards = top as IBackwards;
        // The top UI may consume the back press itself by returning true from Backwards. Otherwise
        // it is closed, and the method reports true whenever a top UI exists.
        if (backwards == null || !backwards.Backwards())
        {
            top.Close();
        }
        return true;
    }

    private void BuyEnergy()
    {
        // The localized text is formatted with the cost as {0} and the amount as {1}. Only OK
        // sends the purchase, and no affordability check is made here.
        ShowMessageBox(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("energy_buy_tint"), MyEnergyManager.Instance.GetBuyEnergyCost(), MyEnergyManager.Instance.GetBuyEnergyNum()),
            UIMessageBoxType.OkCancel, type =>
            {
                if (type == UIMessageBoxConfirmType.OK)
                {
                    mySingleton<MyNetManager>.Instance.playerController.BuyEnergy();
                }
            });
    }
}
