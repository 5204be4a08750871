/*
 * Blacksmith panel that switches between sub-panels with a tab group and forwards equipment and
 * server results to the sub-panel shown. _index keeps a tab asked for before activation and
 * _goodsToOperation keeps an equip chosen before its sub-panel can take it; SetContent hands the
 * pending equip to a strengthen or upgrade panel and clears it. Result messages reach the
 * strengthen panel only on tab 0 and the upgrade panel only on tab 1. As a tutorial target, it
 * registers triggers on the strengthen button or on the second tab.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIBlacksmith : UIPanelBase,ITutorialActivator,ITabbed {

    public UISubBase[]              SubPanels;
    public tk2dUIToggleButtonGroup	TabButton;
	 
    /// <summary>
    /// Sub-panel now shown; SubPanels[index] with Index equal to the tab index.
    /// </summary>
    private UISubBase               _current;
	private int						_index;
	private GoodsNode					_goodsToOperation;

	protected override void _Awake ()
	{
			TabButton.OnChange += OnTabChange;
	}

	/// <summary>
	/// The tab handler is removed while SelectedIndex is set and SetContent is called directly, so
	/// the content is not built a second time by OnChange. _index is then reset to 0, so the next
	/// activation opens the first tab unless SetTab is called again.
	/// </summary>
	protected override void _OnActived ()
	{
		TabButton.OnChange -= OnTabChange;
		TabButton.SelectedIndex = _index;
		_index = 0;
		SetContent(TabButton.SelectedIndex);
		TabButton.OnChange += OnTabChange;
		// The second tab button is shown only when the feature check for this panel and index 1
		// passes.
		TabButton.ToggleBtns[1].gameObject.SetActive( mySingleton<MyFeatureManager>.Instance.CheckFeatureEnabled( UIConfig.ui_Blacksmith, 1 ) );
        mySingleton<MyTutorialManager>.Instance.RegisterTutorialUI(this);
	}

    protected override void _OnDeactived()
    {
        base._OnDeactived();
        mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
    }

	/// <summary>
	/// Hides the shown sub-panel and drops it, so the next SetContent shows a panel again, then
	/// unregisters from the tutorial manager.
	/// </summary>
	public override void Dispose ()
	{
			base.Dispose();
			if( _current != null )
		    {
		        _current.Hide();
		        _current = null;
		    }
        mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
	}

    void OnTabChange(tk2dUIToggleButtonGroup obj)
    {
        SetContent(obj.SelectedIndex);
    }

    /// <summary>
    /// Choosing the tab already shown only refreshes it; any other tab hides the old panel before
    /// showing the new one. In both cases a pending equip is passed to a strengthen or upgrade
    /// panel and then cleared, so it is applied once.
    /// </summary>
    private void SetContent( int index )
    {
        if( _current != null && _current.Index == index )
        {
			_current.Refresh();
			if( _goodsToOperation != null )
			{
				if( _current is UIEquipStrengthen )
					(_current as UIEquipStrengthen).SetEquip( _goodsToOperation );
				else if( _current is UIEquipUpgrade )
					(_current as UIEquipUpgrade).SetEquip( _goodsToOperation );
				_goodsToOperation = null;
			}
            return;
        }

        if( _current != null )
        {
            _current.Hide();
            _current = null;
        }

        _current = SubPanels[index];
        _current.Show();
		_current.Refresh();
		if( _goodsToOperation != null )
		{
			if( _current is UIEquipStrengthen )
				(_current as UIEquipStrengthen).SetEquip( _goodsToOperation );
			else if( _current is UIEquipUpgrade )
				(_current as UIEquipUpgrade).SetEquip( _goodsToOperation );
			_goodsToOperation = null;
		}
    }

    /// <summary>
    /// Passed on only when tab 1 is shown; the cast expects the panel at that index to be a
    /// UIEquipUpgrade.
    /// </summary>
    public void SetEquipUpgradeResult(proto.m_goods_upgrade_star_toc message)
    {
        if (_current.Index == 1)
        {
            (_current as UIEquipUpgrade).SetEquipUpgradeResult(message);
        }
    }

    /// <summary>
    /// Passed on only when tab 0 is shown; the cast expects that panel to be a UIEquipStrengthen.
    /// </summary>
    public void SetEquipStrenthenResult(proto.m_goods_strengthen_toc message)
    {
        if (_current.Index == 0)
        {
            (_current as UIEquipStrengthen).SetEquipStrenthenResult(message);
        }
    }

	/// <summary>
	/// While inactive the index only waits for the next activation; while active, setting
	/// SelectedIndex lets the tab group's change event switch content.
	/// </summary>
	public void SetTab(int index)
	{
		_index = index;
        if (IsActived)
        {
            TabButton.SelectedIndex = _index;
        }

	}

	/// <summary>
	/// While inactive, or if the shown panel is neither type, the node stays pending until
	/// SetContent runs again; while active it is handed over at once and cleared.
	/// </summary>
	public void SetEquip( GoodsNode node )
	{
		_goodsToOperation = node;
		if( IsActived && _goodsToOperation != null )
		{
			if( _current is UIEquipStrengthen )
				(_current as UIEquipStrengthen).SetEquip( _goodsToOperation );
			else if( _current is UIEquipUpgrade )
				(_current as UIEquipUpgrade).SetEquip( _goodsToOperation );
			_goodsToOperation = null;
		}
	}

    #region ITutorialActivator implementation
    
    public TutorialActivatorID ActivatorID {
        get {
            return TutorialActivatorID.Blacksmith;
        }
    }
    
    /// <summary>
    /// When the event is the end of an earlier tutorial, the head tutorial's event and parameter
    /// are checked in its place, and with no head tutorial the tutorial is finished at once.
    /// Returns false only when the strengthen list is empty in the first case; every other path
    /// returns true.
    /// </summary>
    public bool ActiveTutorialUI (TutorialConfig config, TutorialEvent e)
    {
        TutorialEventType chk = e.Type;
        int param = e.Params;
        if (e.Type == TutorialEventType.PrevioutTutorialFinish)
        {
            TutorialConfig head = mySingleton<MyTutorialManager>.Instance.GetHeadTutorialConfig(config.id);
            if (head == null)
            {
                mySingleton<MyTutorialManager>.Instance.FinishTutorial();
                return true;
            }
            chk = head.evt;
            param = head.evt_param;
        }
        if (chk == TutorialEventType.FeatureEnabled && param == 4)
        { //strength
            if ((SubPanels[0] as UIEquipStrengthen).EquipList.Items.Count == 0)
            {
                Debug.Log((SubPanels[0] as UIEquipStrengthen).EquipList.Items.Count);
                return false;
            }
            List<UIBlacksmithEquipItem> sortingList = new List<UIBlacksmithEquipItem>();
            (SubPanels[0] as UIEquipStrengthen).EquipList.Items.ForEach(delegate(UIGridItem item)
            {
                sortingList.Add(item as UIBlacksmithEquipItem);
            });
            sortingList.Sort(delegate(UIBlacksmithEquipItem x, UIBlacksmithEquipItem y) {
                return (int) y.GoodsNode.Config.color -  (int)x.GoodsNode.Config.color;
            });
            // The first three trigger items of the config are each hooked to the same strengthen
            // button.
            TutorialTrigger_UI trigger0=mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
            trigger0.TriggerConfig=mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[0]);
            trigger0.UIItem=(SubPanels[0] as UIEquipStrengthen).Button_Strength;
            mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger0);

            TutorialTrigger_UI trigger1=mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
            trigger1.TriggerConfig=mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[1]);
            trigger1.UIItem=(SubPanels[0] as UIEquipStrengthen).Button_Strength;
            mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger1);

            TutorialTrigger_UI trigger2=mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
            trigger2.TriggerConfig=mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[2]);
            trigger2.UIItem=(SubPanels[0] as UIEquipStrengthen).Button_Strength;
            mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger2);
            return true;
        }
        else if (chk == TutorialEventType.FeatureEnabled && param == 7)
        {
            TutorialTrigger_UI trigger0=mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
            trigger0.TriggerConfig=mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig(config.items[0]);
            // Points the single trigger at the second tab's button.
            trigger0.UIItem=TabButton.ToggleBtns[1].uiItem;
            mySingleton<MyTutorialManager>.Instance.RegisterTrigger(trigger0);
            return true;
        }
        return true;
    }
    
        public void DeactiveTutorialUI ()
        {
        }
        
        #endregion

}
