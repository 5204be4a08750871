/*
 * Drives the main HUD. On Awake it registers itself with MyUIManager and MyTutorialManager,
 * applies the current mode and sets the sound toggle from MySoundManager. SetMode treats
 * UIMainMode as a bit set: a zero mode hides the whole object, and any other mode shows each child
 * panel whose flag is set. Toggling sound mutes or unmutes effects and sound together and stores
 * the choice in PlayerPrefs, and OnDestroy undoes both registrations. As a tutorial activator it
 * can attach a UI trigger to the back button.
 */
using System;
using Holoville.HOTween;
using UnityEngine;

public class UIMain : MonoBehaviour, ITutorialActivator, IUIMain
{
    public GameObject UI_Back;
    public GameObject UI_MainMenu;
    public GameObject UI_Infos;
	public GameObject UI_InfoExtra;
    public GameObject UI_Head;
	public tk2dUIToggleButton SoundControl;
    public tk2dUIItem UI_Lucky;
	public tk2dUIItem DayLogin;
    public GameObject Mask;
	
	private UIMainMode _Mode;
    private TrackPoint _trackFirstCharge;

    private void Awake()
    {
        UI_Lucky.OnClickUIItem += UI_Lucky_OnClick;
		// DayLogin shares the handler, and UI_Lucky_OnClick tells the two apart by comparing the
		// sender.
		DayLogin.OnClickUIItem += UI_Lucky_OnClick;
        if (Mask != null)
        {
            Mask.gameObject.SetActive(true);            
        }

        MyUIManager.Instance.UI_Main = this;
        // Applies whatever _Mode already holds; SetMode ignores Undefined and leaves the object as
        // it is.
        SetMode(_Mode);
        MyTutorialManager.Instance.RegisterTutorialUI(this);

        // The toggle reads off only when both channels are muted; with just one of them muted it
        // reads on.
        SoundControl.IsOn = !(MySoundManager.Instance.IsMuteSE && MySoundManager.Instance.IsMuteSound);
        SoundControl.OnToggle += OnSoundToggle;
    }

    private void UI_Lucky_OnClick(tk2dUIItem obj)
    {
		if(obj == UI_Lucky)
        	MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_Thanksgiving, 0); 
		else if (obj == DayLogin)
			MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_DayLogin, 0);
    }

    private void OnSoundToggle(tk2dUIToggleButton obj)
    {
        MySoundManager.Instance.MuteSE(!obj.IsOn);
        MySoundManager.Instance.MuteSound(!obj.IsOn);

        // Stored as 1 when muted and 0 when sound is on.
        PlayerPrefs.SetInt("mute_sound", (!obj.IsOn ? 1 : 0));
        PlayerPrefs.Save();
    }

    private void OnEnable()
    {
    }

    public UIMainMode Mode
    {
        get { return _Mode; }
    }

    public void SetMode(UIMainMode mode)
    {
        // Undefined leaves both _Mode and visibility unchanged.
        if (mode == UIMainMode.Undefined)
        {
            return;
        }

        _Mode = mode;
        // Zero means no flags are set, so the whole HUD is hidden and the per-panel updates are
        // skipped.
        if (_Mode == 0)
        {
            gameObject.SetActive(false);
            return;
        }
        else
        {
            gameObject.SetActive(true);
        }

		// Each panel is active only when its flag bit is set. For example, a mode of Head|Menu
		// shows UI_Head and UI_MainMenu and hides the other three.
		UI_InfoExtra.SetActive((_Mode & UIMainMode.Info_Extra) != 0);
        UI_Infos.SetActive((_Mode & UIMainMode.Infos) != 0);        
        UI_Head.SetActive((_Mode & UIMainMode.Head) != 0);
        UI_MainMenu.SetActive((_Mode & UIMainMode.Menu) != 0);
        UI_Back.SetActive((_Mode & UIMainMode.Back) != 0);
    }

    private void _OnBtnClicked(tk2dUIItem item)
    {
        MyUIManager.Instance.ButtonExecute(item.name);
    }

    private void _OnMaskClicked(tk2dUIItem item)
    {
        MyUIManager.Instance.UI_MainMenu.Show = false;
    }

    private void OnDestroy()
    {
        MyUIManager.Instance.UI_Main = null;
        MyTutorialManager.Instance.UnregisterTutorialUI(this);
    }



    #region ITutorialActivator 成员

    public TutorialActivatorID ActivatorID
    {
        get { return TutorialActivatorID.MainUI; }
    }

    public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e)
    {
        // Refuses when the top UI of the current layer has a type above Type3, so the tutorial
        // waits. A missing or empty layer passes this check.
        if (MyUIManager.Instance.UI_Control != null
            && MyUIManager.Instance.UI_Control.CurrentLayer != null
            && MyUIManager.Instance.UI_Control.CurrentLayer.NumUI > 0)
        {
            if (MyUIManager.Instance.UI_Control.CurrentLayer.GetTop().Type > UIType.Type3)
            {
                return false;
            }
        }

        // A trigger is created only when the first item is unfinished. Param 1 binds it to the
        // back button, and other params leave UIItem unset. The method returns true either way.
        if (!MyTutorialManager.Instance.IsFinishedTrigger(config.items[0]))
        {
            TutorialTrigger_UI t = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
            t.TriggerConfig = MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[0]);
            switch (t.TriggerConfig.param)
            {
                case 1:
                    t.UIItem = UI_Back.GetComponent<tk2dUIItem>();
                    break;
            }
            MyTutorialManager.Instance.RegisterTrigger(t);
        }
        return true;
    }

    public void DeactiveTutorialUI()
    {
    }

    #endregion
}
