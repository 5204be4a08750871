/*
 * Runs the guild war guess popup with three step panels, of which ShowStep shows one based on the
 * war state. ShowStep records the chosen panel in state, and CloseButton forwards to that panel.
 * Activation requests the guess list.
 */
using UnityEngine;
using proto;

public class UIGuildWarBingo : UIPopBase {
	public UIGuildWarBingoStep step1;
	public UIGuildWarBingoStep step2;
	public UIGuildWarBingoStep step3;
	public tk2dUIItem RaceBtn;

	/// <summary>
	/// This stays 0 until ShowStep finds a state, and at 0 CloseButton does nothing.
	/// </summary>
	private int state;

	protected override void _Awake ()
	{
		base._Awake ();
		RaceBtn.OnClick += RaceBtn_OnClick;
	}

	void RaceBtn_OnClick ()
	{
		UIGuildSchedule _ui = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildSchedule) as UIGuildSchedule;
		_ui.SetData(mySingleton<MyGuildWarManage>.Instance.agenda_list);
	}

	protected override void _OnActived ()
	{
		base._OnActived ();
		mySingleton<MyNetManager>.Instance.guildwarcontroller.GetGuessList();
	}

	public void ShowStep()
	{
		// States are checked in the order 3, 7, 11 and the first one found wins. If none exists,
		// the panels and state stay unchanged.
		if(mySingleton<MyGuildWarManage>.Instance.ExistsState(3))
		{
			// The step's _Disible runs before it is shown and given Init.
			step1._Disible();
			step1.gameObject.SetActive(true);
			step1.Init();
			step2.gameObject.SetActive(false);
			step3.gameObject.SetActive(false);
			state = 1;
		}
		else if(mySingleton<MyGuildWarManage>.Instance.ExistsState(7))
		{
			step2._Disible();
			step1.gameObject.SetActive(false);
			step2.gameObject.SetActive(true);
			step2.Init();
			step3.gameObject.SetActive(false);
			state = 2;
		}
		else if(mySingleton<MyGuildWarManage>.Instance.ExistsState(11))
		{
			step3._Disible();
			step1.gameObject.SetActive(false);
			step2.gameObject.SetActive(false);
			step3.gameObject.SetActive(true);
			step3.Init();
			state = 3;
		}
	}

	public void CloseButton()
	{
		if(state == 1)
		{
			step1.CloseSelectItemButton();
		}
		else if(state == 2)
		{
			step2.CloseSelectItemButton();
		}
		else if(state == 3)
		{
			step3.CloseSelectItemButton();
		}
	}
}
