/*
 * Registers the scene with the tutorial manager for the object's lifetime. When a building
 * tutorial is active, it points a trigger at the matching building's button and scrolls the camera
 * to that building. Awake caches the child buildings that GetBuilding searches.
 */
using UnityEngine;

public class SceneControl : MonoBehaviour, ITutorialActivator
{
    public tk2dSlicedSprite Sky;
    public ParticleSystem[] Particles;
    public MainCameraControl CameraControl;

    private SceneBuilding[] _buildings;

    private void Awake()
    {
        // Without includeInactive, only buildings on objects active at Awake are collected.
        _buildings = gameObject.GetComponentsInChildren<SceneBuilding>();
        mySingleton<MyTutorialManager>.Instance.RegisterTutorialUI(this);
    }

    void OnEnable()
    {
    }

    private SceneBuilding GetBuilding(UIConfig ui)
    {
        foreach (SceneBuilding building in _buildings)
        {
            if (building.BindingUI == ui)
            {
                return building;
            }
        }
        return null;
    }

	public TutorialActivatorID ActivatorID
	{
		get
		{
			return TutorialActivatorID.Scenes;
		}
	}

	public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e)
	{
		if (mySingleton<MyTutorialManager>.Instance.IsFinishedTrigger(config.items[0]) == false)
		{
			TutorialTrigger_Building trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_Building>(TutorialTriggerType.Building);
			trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[0]);

			// The trigger's param holds the UIConfig value of the building to highlight, which
			// GetBuilding matches against BindingUI.
			UIConfig ui = (UIConfig)System.Enum.ToObject(typeof(UIConfig), trigger.TriggerConfig.param);
			SceneBuilding building = GetBuilding(ui);
			trigger.UIItem = building.Button;

			// The camera target is the building's x less 545, so a building at 1000 gives 455.
			CameraControl.RollTo(building.transform.localPosition.x - 80 - 465, true);
			mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger);
		}

		// Returns true whether or not a trigger was created.
		return true;
	}

	public void DeactiveTutorialUI()
	{
	}

    void OnDisable()
    {
    }
	
    void OnDestroy() 
	{
        mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
    }
}
