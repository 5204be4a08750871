/*
 * Registers with the tutorial manager while enabled, and on activation creates, configures and
 * registers one UI trigger per entry in config.items, leaving each trigger's UIItem null;
 * deactivation does nothing.
 */
using UnityEngine;

public class GlobalTutorial : MonoBehaviour, ITutorialActivator
{

    void OnEnable()
    {
        mySingleton<MyTutorialManager>.Instance.RegisterTutorialUI(this);
    }

    void OnDisable()
    {
        mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
    }

    public TutorialActivatorID ActivatorID { get { return TutorialActivatorID.GlobalActivator; } }

    public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e) 
    {
        for (int i = 0, imax = config.items.Length; i < imax; i ++)
        {
            TutorialTrigger_UI trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
            trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[i]);
            trigger.UIItem = null;
            mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger);
        }

        // Returns true whatever the item count, including an empty items array where no trigger is
        // made.
        return true;
    }

    public void DeactiveTutorialUI()
    {
    }

}
