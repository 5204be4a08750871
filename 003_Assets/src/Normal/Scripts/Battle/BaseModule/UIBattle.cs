/*
 * Serves as the battle screen's main UI. On Awake it registers itself with the UI manager as
 * UI_Main, and OnDestroy clears that reference. SetMode stores a UIMainMode flag set and shows the
 * timer, drops, stages and pause button according to its bits. While enabled it is registered as
 * the BattleUI tutorial activator, so UI tutorials can point at the next-wave button. Each enable
 * also moves Stages horizontally to fit the adapted resolution.
 */
using UnityEngine;

public class UIBattle : MonoBehaviour,ITutorialActivator,IUIMain
{
    public GameObject Stages;
    public GameObject Drops;
    public GameObject Timer;
    public tk2dUIItem ButtonPause;
    public tk2dUIItem ButtonNextWave;
    /// <summary>
    /// Holds the flag combination last passed to SetMode; the Mode property reads it.
    /// </summary>
    UIMainMode _Mode;

    void Awake()
    {
        mySingleton<MyUIManager>.Instance.UI_Main = this;
        // Which parts show at first depends on which flags UIMainMode.Full contains.
        SetMode(UIMainMode.Full);
    }

    void OnEnable()
    {
        mySingleton<MyTutorialManager>.Instance.RegisterTutorialUI(this);
        // Runs on every enable so it follows the current resolution: with an adapted width of
        // 1136, Stages goes to x = 568 and keeps its y and z.
        Vector2 _adpatSize=GameUtility.GetUIAdaptResolution(this.gameObject);
        Vector3 _pos=Stages.transform.localPosition;
        _pos.x=_adpatSize.x/2;
        Stages.transform.localPosition=_pos;
    }

    void OnDisable()
    {
        mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
    }

    /// <summary>
    /// Assumes that ShowUI for ui_Loading returns a UILoading, which then loads scene index 2.
    /// </summary>
    void OnReturnClick()
    {
        (mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Loading) as UILoading)
        .LoadScene(2, null);
    }

    void _OnBtnClicked(tk2dUIItem item)
    {
        // Buttons are told apart by comparing the GameObject's name with the btn_pause enum name;
        // clicks on any other item do nothing here.
        if (item.name == UIBtnConfig.btn_pause.ToString())
        {
            mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_BattleMenu);
        }
    }

    public void SetMode(UIMainMode mode)
    {
        _Mode = mode;
        
        // Each part is active only when its bit is set. For example, Battle_Timer | Battle_Pause
        // shows the timer and pause button and hides drops and stages. ButtonNextWave is never
        // toggled here.
        Timer.SetActive((_Mode & UIMainMode.Battle_Timer) != 0);
        Drops.SetActive((_Mode & UIMainMode.Battle_Drops) != 0);
        Stages.SetActive((_Mode & UIMainMode.Battle_Stage) != 0);
        ButtonPause.gameObject.SetActive((_Mode & UIMainMode.Battle_Pause) != 0);

    }


    public UIMainMode Mode
    {
        get { return _Mode; }
    }

    void OnDestroy()
    {
        mySingleton<MyUIManager>.Instance.UI_Main = null;
    }





    #region ITutorialActivator implementation

    public TutorialActivatorID ActivatorID
    {
        get { return TutorialActivatorID.BattleUI; }
    }

    /// <summary>
    /// Looks only at the first item of the config. When that item is already finished, nothing is
    /// registered and true is returned. Otherwise a UI trigger is built from its trigger config.
    /// </summary>
    public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e)
    {
        if (!mySingleton<MyTutorialManager>.Instance.IsFinishedTrigger(config.items[0]))
        {
            TutorialTrigger_UI trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
            trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[0]);
            bool  _show = true;
            switch (trigger.TriggerConfig.param)
            {
                default:
                    break;
                // Param 1 points the trigger at the next-wave button. If that button is inactive
                // in the hierarchy, the whole tutorial is finished and false is returned. Any
                // other param registers a trigger with no UIItem.
                case 1:
                    trigger.UIItem = ButtonNextWave;
                    if(ButtonNextWave.gameObject.activeInHierarchy==false)
                    {
                        mySingleton<MyTutorialManager>.Instance.FinishTutorial();
                        return false;
                    }
                    break;
            }
            
            mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger);
        }
        return true;
    }

    public void DeactiveTutorialUI()
    {

    }
    #endregion
}
