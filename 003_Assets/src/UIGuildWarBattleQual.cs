/*
 * Shows a guild war battle result (damage and gold, as set by SetDPS); Continue opens the loading
 * screen and loads scene 2.
 */
using UnityEngine;

public class UIGuildWarBattleQual : UIPanelBase {
	public tk2dUIItem ButtonContinue;
	public TextMesh DPS;
	public TextMesh Gold;
	protected override void _Awake ()
	{
		base._Awake ();
		ButtonContinue.OnClick += ButtonContinue_OnClick;

	}

	void ButtonContinue_OnClick ()
	{
		UILoading _ui = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Loading) as UILoading;
		_ui.LoadScene(2);
	}

	public void SetDPS(int dps,int money)
	{
		DPS.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_battle_dps"),dps);
		Gold.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_battle_gold"),money);
	}
}
