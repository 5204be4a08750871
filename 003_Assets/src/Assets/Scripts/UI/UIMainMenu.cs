using System;
using System.Collections.Generic;
using Holoville.HOTween;
using UnityEngine;

public class UIMainMenu : MonoBehaviour, ITutorialActivator
{
    public string[] ButtonNames;
    public tk2dUIToggleButton[] ButtonList;
    public tk2dSlicedSprite Back;
    public tk2dUIToggleButton MainButton;
    public tk2dUIToggleButton TodoList;

    private bool _Show;
    private tk2dUIToggleButton _SelectedItem;
    private Dictionary<string, tk2dUIToggleButton> _ButtonList = new Dictionary<string, tk2dUIToggleButton>();
    /// <summary>
    /// Home positions captured in Awake. Show tweens buttons back to these, and their x value picks
    /// which parked point they return to.
    /// </summary>
    private Dictionary<string, Vector3> _ButtonLocation = new Dictionary<string, Vector3>();
    private Vector3 _StartBg, _EndBg;
    /// <summary>
    /// Parked points for hidden buttons: (100,0,0) for buttons laid out at x &lt;= -50, and
    /// (0,-100,0) for the rest.
    /// </summary>
    private Vector3 _ButtonEndX, _ButtonEndY;

    private void Awake()
    {
        MyUIManager.Instance.UI_MainMenu = this;
        _StartBg = Back.transform.localPosition;
        // The background starts 615 units above its laid-out spot, and Show slides it down to
        // _StartBg.
        _EndBg = new Vector3(_StartBg.x, _StartBg.y + 615f, _StartBg.z);
        Back.transform.localPosition = _EndBg;

        _ButtonEndX = Vector3.zero;
        _ButtonEndX.x += 100;
        _ButtonEndY = Vector3.zero;
        _ButtonEndY.y -= 100;
        // Rebuilt in ButtonList order, so a tutorial param indexes a button by its position in
        // ButtonList.
        ButtonNames = new string[ButtonList.Length];
        for (int i = 0; i < ButtonList.Length; i++)
        {
            tk2dUIToggleButton btn = ButtonList[i];
            // Dictionary.Add throws on a duplicate key, so every button in ButtonList needs a
            // unique GameObject name.
            _ButtonList.Add(btn.name, btn);
            _ButtonLocation.Add(btn.name, btn.transform.localPosition);
            // Buttons named btn_todolist are neither parked nor given the click handler in this
            // loop.
            if (btn.name != UIBtnConfig.btn_todolist.ToString())
            {
                btn.transform.localRotation = Quaternion.AngleAxis(-180, Vector3.forward);
                // Example: a button laid out at x = -120 parks at (100,0,0), while one at x = -30
                // parks at (0,-100,0).
                if (btn.transform.localPosition.x <= -50)
                {
                    btn.transform.localPosition = _ButtonEndX;
                }
                else
                {
                    btn.transform.localPosition = _ButtonEndY;
                }
                btn.uiItem.OnClickUIItem += OnToggleButtonClick;
            }
            ButtonNames[i] = btn.name;
        }
        MainButton.OnToggle += OnMainButtonClick;
        TodoList.transform.localScale = new Vector3(0.65f, 0.65f, 1);
        TodoList.uiItem.OnClickUIItem += OnToggleButtonClick;
    }

    private void Start()
    {
        // Hides the background and the parked buttons. _Show is still false, so the menu begins
        // closed.
        SetInvisible();
    }

    public Dictionary<string, tk2dUIToggleButton>.KeyCollection GetButtonNames()
    {
        return _ButtonList.Keys;
    }

    public bool Show
    {
        get { return _Show; }
        set
        {
            // Setting the same value does nothing, so repeated calls don't restart the tweens.
            if (_Show == value)
            {
                return;
            }

            _Show = value;
            // Keeps the main toggle in step when Show is set from code rather than by clicking it.
            MainButton.IsOn = _Show;
            if (_Show)
            {
                // The objects must be active before they are tweened into view.
                SetVisible();
                // Killing any running tween first stops a half-finished close from fighting the
                // open.
                HOTween.Kill(Back.transform);
                HOTween.To(Back.transform, 0.1f, "localPosition", _StartBg, false, EaseType.Linear, 0.05f);
                float startDelay = 0;
                foreach (string id in _ButtonList.Keys)
                {
                    tk2dUIToggleButton button = _ButtonList[id];
                    if (button.name == UIBtnConfig.btn_todolist.ToString())
                    {
                        continue;
                    }
                    Vector3 target = _ButtonLocation[id];
                    HOTween.Kill(button.transform);
                    // Each later button in dictionary enumeration order gets 0.03 s more duration:
                    // the first takes 0.29 s and the third 0.35 s, so they land one after another.
                    HOTween.To(button.transform, 0.29f + startDelay, new TweenParms()
                        .Prop("localPosition", target)
                        .Prop("localRotation", Quaternion.identity)
                        .Ease(EaseType.EaseOutSine));
                    startDelay += 0.03f;
                }
                HOTween.To(TodoList.transform, 0.25f, new TweenParms().Prop("localScale", Vector3.one).Ease(EaseType.EaseOutBack));
            }
            else
            {
                TweenParms intDown = new TweenParms();
                // SetInvisible runs when the background tween ends, and it deactivates the buttons
                // as well as the background.
                intDown.OnComplete(SetInvisible);
                intDown.Prop("localPosition", _EndBg);
                HOTween.Kill(Back.transform);
                HOTween.To(Back.transform, 0.15f, intDown);
                foreach (string id in _ButtonList.Keys)
                {
                    tk2dUIToggleButton button = _ButtonList[id];
                    if (button.name == UIBtnConfig.btn_todolist.ToString())
                    {
                        continue;
                    }
                    HOTween.Kill(button.transform);
                    // Uses the same x <= -50 rule as Awake, so each button returns to the point it
                    // was parked at.
                    if (_ButtonLocation[id].x <= -50)
                    {
                        HOTween.To(button.transform, 0.22f, new TweenParms()
                            .Prop("localPosition", _ButtonEndX)
                            .Prop("localRotation", Quaternion.AngleAxis(-180, Vector3.forward))
                            .Ease(EaseType.EaseInSine));
                    }
                    else
                    {
                        HOTween.To(button.transform, 0.22f, new TweenParms()
                            .Prop("localPosition", _ButtonEndY)
                            .Prop("localRotation", Quaternion.AngleAxis(-180, Vector3.forward))
                            .Ease(EaseType.EaseInSine));
                    }
                }
                HOTween.To(TodoList.transform, 0.25f, new TweenParms().Prop("localScale", new Vector3(0.65f, 0.65f, 1)).Ease(EaseType.EaseOutBack));
            }

            // Runs after either branch, so MyUIManager can update the main UI mask to match the
            // new open state.
            MyUIManager.Instance.UpdateMainUIMask();
        }
    }

    private void SetInvisible()
    {
        Back.gameObject.SetActive(false);
        foreach (tk2dUIToggleButton button in _ButtonList.Values)
        {
            if (button.name == UIBtnConfig.btn_todolist.ToString())
            {
                continue;
            }
            button.gameObject.SetActive(false);
        }
    }

    private void SetVisible()
    {
        Back.gameObject.SetActive(true);
        foreach (tk2dUIToggleButton button in _ButtonList.Values)
        {
            button.gameObject.SetActive(true);
        }
    }

    public string SelectedButton
    {
        get
        {
            return _SelectedItem != null ? _SelectedItem.name : null;
        }
    }

    public void SetSelectedButton(string name, bool dispatchEvent)
    {
        // Name of the previous selection, restored if the new button's action fails. It stays
        // empty when nothing was selected.
        string backup = String.Empty;
        if (_SelectedItem != null)
        {
            // Re-selecting the current button only reasserts its on state and runs no action.
            if (_SelectedItem.name == name)
            {
                _SelectedItem.IsOn = true;
                return;
            }

            backup = _SelectedItem.name;
            _SelectedItem.IsOn = false;
            _SelectedItem = null;
        }

        // A null, empty or unknown name leaves nothing selected, because the old selection has
        // already been cleared above.
        if (string.IsNullOrEmpty(name))
        {
            return;
        }
        if (!_ButtonList.ContainsKey(name))
        {
            return;
        }

        _SelectedItem = _ButtonList[name];
        _SelectedItem.IsOn = true;
        if (dispatchEvent)
        {
            // A false result rolls back through a recursive call with dispatch off. For example,
            // switching from A to B when B fails reselects A without running A's action. With no
            // prior selection, backup is empty and the selection simply clears.
            if (!MyUIManager.Instance.ButtonExecute(name))
            {
                SetSelectedButton(backup, false);
            }
        }
    }

    public void SetSelectedButton(string name)
    {
        SetSelectedButton(name, true);
    }

    private void OnMainButtonClick(tk2dUIToggleButton button)
    {
        Show = MainButton.IsOn;
    }

    private void OnToggleButtonClick(tk2dUIItem button)
    {
        if (button.name == UIBtnConfig.btn_todolist.ToString() && !Show)
        {
            Show = true;
            return;
        }
        SetSelectedButton(button.name);
    }


    #region ITutorialActivator 成员

    public TutorialActivatorID ActivatorID
    {
        get { return TutorialActivatorID.MainMenu; }
    }

    public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e)
    {
        if (MyUIManager.Instance.UI_Control != null 
            && MyUIManager.Instance.UI_Control.CurrentLayer != null
            && MyUIManager.Instance.UI_Control.CurrentLayer.NumUI > 0)
        {
            UIBase cur = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop();
            // config.items[1] names its target button by index in ButtonNames. If the UI mapped to
            // that button is already on top, the tutorial is finished and no triggers are placed.
            UIConfig target = MyUIManager.Instance.MainMenuButtonReflect(ButtonNames[MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[1]).param]);            
            if (cur.Name == target)
            {
                MyTutorialManager.Instance.FinishTutorial();
                return false;
            }

            // A top UI above Type3 postpones the tutorial with DelayRefresh(50) instead of placing
            // triggers.
            if (cur.Type > UIType.Type3)
            {
                Debug.Log("MyTutorialManager:DelayRefresh");
                MyTutorialManager.Instance.DelayRefresh(50);
                return false;
            }
        }

        int i = 0;

        // items[0] guides the player to open the menu and is registered only while the menu is
        // closed. items[1] always targets the chosen button.
        if(!Show)
        {
            TutorialTrigger_UI trigger = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
            trigger.TriggerConfig = MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[i]);
            trigger.UIItem = MainButton.uiItem;
            MyTutorialManager.Instance.RegisterTrigger(trigger);
        }
        i++;
        TutorialTrigger_UI trigger2 = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
        trigger2.TriggerConfig = MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[i]);
        trigger2.UIItem = _ButtonList[ButtonNames[trigger2.TriggerConfig.param]].uiItem;
        MyTutorialManager.Instance.RegisterTrigger(trigger2);
        return true;
    }

    public void DeactiveTutorialUI()
    {
    }

    #endregion

    private void OnEnable()
    {
        // Registration follows the enabled state, so a disabled menu is never offered tutorial
        // activation.
        MyTutorialManager.Instance.RegisterTutorialUI(this);
    }

    private void OnDisable()
    {
        MyTutorialManager.Instance.UnregisterTutorialUI(this);
    }
}
