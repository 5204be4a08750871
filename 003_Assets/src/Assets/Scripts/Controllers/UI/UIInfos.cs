/*
 * Displays the player's coin, gold and energy counters and pulses any counter whose value changed
 * since the last refresh. Awake binds the energy tip to its UI item, registers the panel with the
 * UI manager, and finds the counters and add buttons by child name. While enabled the panel is
 * registered with the tutorial manager, which can call ActiveTutorialUI to attach a UI trigger to
 * the add-coin button.
 */
using Holoville.HOTween;
using UnityEngine;

public class UIInfos : MonoBehaviour,ITutorialActivator
{
	public EnergyTips Tips;
	public tk2dUIItem TipUIItem;

	private TextMesh _Coin;
	private TextMesh _Gold;
	private TextMesh _Energy;
	private tk2dUIItem _button_gold;
	private tk2dUIItem _button_coin;
	private tk2dUIItem _button_energy;

	/// <summary>
	/// -1 means no value has been seen yet, so the first refresh sets the counters without a pulse.
	/// </summary>
	private int _numcoin=-1;
	private int _numgolds=-1;
	private int _numenergy=-1;

	Vector3 _originSize=Vector3.one;
	Vector3 _scaleSize=new Vector3(1.3f,1.3f,1f);
	
	private void Awake()
	{
		Tips.Register(TipUIItem);
		mySingleton<MyUIManager>.Instance.UI_Infos = this;
		// Only direct children named Coin, Energy or Gold match, and each takes the first TextMesh
		// found under it.
		foreach (Transform transTemp in transform) 
		{
			if(null != transTemp )
			{
				switch(transTemp.name)
				{
				case "Coin":
					_Coin = transTemp.GetComponentInChildren<TextMesh>();
					break;
				case "Energy":
					_Energy = transTemp.GetComponentInChildren<TextMesh>();
					break;
				case "Gold":
					_Gold = transTemp.GetComponentInChildren<TextMesh>();
					break;
				default:
					break;
				}
			}
		}

		// Buttons are matched by name against UIBtnConfig values; any other tk2dUIItem is ignored.
		tk2dUIItem[] items = base.gameObject.GetComponentsInChildren<tk2dUIItem> ();
		foreach(tk2dUIItem item in items) 
		{
			if(item.name == UIBtnConfig.btn_addcoin.ToString()){
				_button_coin=item;
				continue;
			}else if(item.name == UIBtnConfig.btn_addgold.ToString()){
				_button_gold=item;
				continue;
			}else if(item.name == UIBtnConfig.btn_addenergy.ToString()){
				_button_energy=item;
				continue;
			}
		}
	}

	public void UpdatePlayerInfo()
	{
		_Coin.text = mySingleton<PlayerInfo>.Instance.coin.ToString();
		_Gold.text = mySingleton<PlayerInfo>.Instance.gold.ToString();
		_Energy.text = mySingleton<PlayerInfo>.Instance.energy.ToString()+"/"+mySingleton<PlayerInfo>.Instance.energy_max;

		// Pulses only on a change after the first refresh, e.g. coin 100 then 150 pulses, while
		// 100 then 100 does not.
		if(_numcoin!=mySingleton<PlayerInfo>.Instance.coin && _numcoin>=0)
		{
			ShowEffect(_Coin);
		}
		if(_numgolds != mySingleton<PlayerInfo>.Instance.gold && _numgolds>=0)
		{
			ShowEffect(_Gold);
		}
		if(_numenergy != mySingleton<PlayerInfo>.Instance.energy && _numenergy>=0)
		{
			ShowEffect(_Energy);
		}
		
		// Stored after the comparisons, so the next call compares against this call's values.
		_numcoin=mySingleton<PlayerInfo>.Instance.coin;
		_numenergy=mySingleton<PlayerInfo>.Instance.energy;
		_numgolds=mySingleton<PlayerInfo>.Instance.gold;
	}
	
	private void ShowEffect(TextMesh target){
		// Killing the tween and resetting the scale first keeps a quick second change from leaving
		// the text enlarged.
		HOTween.Kill (target.transform);
		target.transform.localScale=_originSize;
		if (target.gameObject.activeInHierarchy)
		{
			// Scales to 1.3 over 0.15s and yoyos back, about 0.3s in total; skipped while the text
			// is inactive in the hierarchy.
			HOTween.To (target.transform, 0.15f, new TweenParms ()
			            .Prop ("localScale", _scaleSize)
			            .Loops(2,LoopType.Yoyo));
		}
	}

	private void OnEnable()
	{
		UpdatePlayerInfo ();
		mySingleton<MyTutorialManager>.Instance.RegisterTutorialUI (this);
	}

	private void OnDisable()
	{
		mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI (this);
	}
	
	private void OnDestroy()
	{
		mySingleton<MyTutorialManager>.Instance.UnregisterTutorialUI(this);
	}

	#region ITutorialActivator implementation

	public TutorialActivatorID ActivatorID {
		get{
			return TutorialActivatorID.Infos;
		}
	}

	/// <summary>
	/// Declines while the current layer's top UI has a Type above 2; otherwise returns true, even
	/// when the trigger is already finished.
	/// </summary>
	public bool ActiveTutorialUI (TutorialConfig config, TutorialEvent e)
	{
		//只有在主城的buffer列表才接受新手
		if(mySingleton<MyUIManager>.Instance.UI_Control!=null &&
		   mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer!=null &&
		   mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.NumUI>0 &&
		   (int)mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop().Type>2){
			return false;
		}
		// Only config.items[0] is used; a new trigger is created and registered on each activation
		// until the manager reports it finished.
		if (!mySingleton<MyTutorialManager>.Instance.IsFinishedTrigger (config.items [0])) {
			TutorialTrigger_UI trigger = mySingleton<MyTutorialManager>.Instance.CreateTrigger<TutorialTrigger_UI> (TutorialTriggerType.UI);
			trigger.TriggerConfig = mySingleton<MyTutorialManager>.Instance.GetTutorialTriggerConfig (config.items [0]);
			int property = trigger.TriggerConfig.param;
			// Param 1 points the trigger at the add-coin button; any other param registers it with
			// no UI item set here.
			switch (property) {
			case 1:
					//金币点击
					trigger.UIItem=_button_coin;
				break;
			}
			mySingleton<MyTutorialManager>.Instance.RegisterTrigger (trigger);
		}
		return true;
	}

	public void DeactiveTutorialUI ()
	{
	}

	#endregion


}
