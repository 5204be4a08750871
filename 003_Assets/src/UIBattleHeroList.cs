/*
 * Lays out the battle hero portraits in a row and, while the panel is active, acts as the tutorial
 * target that points a UI trigger at one hero's portrait. AddHeroUI parents each portrait under
 * Container, stores it in games by index and re-runs layout. ActiveTutorialUI finds the portrait
 * whose UIBattleHero typeId matches the event parameter and hooks a trigger to its UIItem. The
 * panel registers with the tutorial manager on activation and unregisters on deactivation.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIBattleHeroList : UIPanelBase,ITutorialActivator
{

    public GameObject Container;
    public GameObject gameObj;
    public tk2dUIItem item;
    /// <summary>
    /// Keyed by the index passed to AddHeroUI; layout reads keys 0 to Count-1, so the indices must
    /// run from 0 without gaps.
    /// </summary>
    private Dictionary<int,GameObject> games = new Dictionary<int, GameObject>();
	public UIBattleHeroList ()
	{
	}
    protected override void _OnActived()
    {
        mySingleton<MyTutorialManager>.Instance.RegisterTutorialUI(this);
    }
    protected override void _OnDeactived()
    {
        mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
    }
    public override void Dispose()
    {
        base.Dispose();
    }
    public void AddHeroUI(GameObject gameObj,int i)
    {
        gameObj.transform.parent = Container.transform;
        // Dictionary.Add throws on a repeated index, so each index can be added only once.
        games.Add(i, gameObj);
        layout();
    }
    /// <summary>
    /// Centres the row in a 790-unit span with 150 units per slot, highest index on the left; with
    /// three heroes pad is 170, and indices 2, 1, 0 land at x = -150, 0, 150.
    /// </summary>
    void layout()
    {
        int length = games.Count;
        float max=790;
        float width = length*150;
        float half = max * 0.5f;
        float pad = (max - width) * 0.5f;
        for (int i = length - 1; i >= 0; i--)
        {
            GameObject gameObj = games[i];
            gameObj.transform.localPosition = new Vector3((length - 1 - i) * 150 - half + 75 + pad, 0, 0);
        }
    }
    #region ITutorialActivator implementation
    
    public TutorialActivatorID ActivatorID {
        get {
            return TutorialActivatorID.BattleHeroList;
        }
    }
    
    /// <summary>
    /// Returns true on every path, even when no portrait matches, in which case it only logs an
    /// error; a trigger is registered only while the config's first trigger item is unfinished.
    /// </summary>
    public bool ActiveTutorialUI (TutorialConfig config, TutorialEvent e)
    {
        UIBattleHero heroUI=null;
        foreach (var item in games)
        {

            heroUI=item.Value.GetComponent<UIBattleHero>();
            if (heroUI.typeId==e.Params)
                break;
            // Reset on each non-matching portrait, so heroUI is null after the loop only when
            // nothing matched.
            heroUI=null;
        }
        if (heroUI==null)
        {
            Debug.LogError("UIBattleHeroList:hero item not found "+e.Params);
            return true;
        }
        if (!mySingleton<MyTutorialManager>.Instance.IsFinishedTrigger(config.items[0]))
        {
            TutorialTrigger_UI trigger=mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
            trigger.TriggerConfig=mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[0]);
            trigger.UIItem=heroUI.UIItem;
            mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger);
        }
        return true;
    }
    
        public void DeactiveTutorialUI ()
        {
        }
        
        #endregion
}
