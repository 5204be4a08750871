/*
 * Shows one defended building in the second round of the guild war and lets the player break it,
 * challenge it, or switch its forbid-attack flag. SetDefend_id must run before activation, because
 * _OnActived requests detail info for _defend_id and SetInfo puts title_str into its text. SetInfo
 * stores the building's record and fills the view. The toggle sends the inverse of the stored
 * flag, and UpdateStop writes the new flag back. _Refesh keeps SetInfo's own changes to
 * StopBtn.IsOn from being sent as requests.
 */
using UnityEngine;
using System.Collections.Generic;
using proto;

public class UIGuildWarAttackInfo : UIPopBase {
	public tk2dSprite Title;
	public TextMesh Desc;
	public TextMesh EvenText;
	public tk2dUIItem ChallengeBtn;
	public tk2dUIToggleButton StopBtn;
	public tk2dUIItem CloseBtn;
	public TextMesh Lable;

	/// <summary>
	/// SetDefend_id maps 1 to cella_house, 2 and 3 to middle_house, and every other value to
	/// out_house.
	/// </summary>
	private int _defend_id;

	private string title_str;

	/// <summary>
	/// Only SetInfo sets this record, from a one-element list; the click and toggle handlers read
	/// it.
	/// </summary>
	private t_guild_war_round2_defend_detail_info_one _defendInfo;

	/// <summary>
	/// While false, StopBtn_OnToggle sends nothing; SetInfo clears it around its IsOn assignment.
	/// </summary>
	private bool _Refesh = true;

	protected override void _Awake ()
	{
		base._Awake ();
		CloseBtn.OnClick += Close;
		ChallengeBtn.OnClickUIItem += _OnClickUIItem;
		StopBtn.OnToggle += StopBtn_OnToggle;
	}

	/// <summary>
	/// Sends the opposite of the stored flag: 1 becomes 0, and any other value becomes 1.
	/// UpdateStop later stores the new value.
	/// </summary>
	void StopBtn_OnToggle (tk2dUIToggleButton obj)
	{
		if(_Refesh)
		{
			if(_defendInfo.forbid_attack == 1)
			{
				mySingleton<MyNetManager>.Instance.guildwarcontroller.SetForbidAttack(_defend_id,0);
			}
			else
			{
				mySingleton<MyNetManager>.Instance.guildwarcontroller.SetForbidAttack(_defend_id,1);
			}
		}
	}

	/// <summary>
	/// An already broken building only shows a message. An unbroken one with no defenders left gets
	/// a break request. Anything else opens the lineup screen.
	/// </summary>
	private void  _OnClickUIItem (tk2dUIItem obj)
	{
		if(_defendInfo.@break == 1)
		{
			mySingleton<MyUIManager>.Instance.UI_TextTint.Show(
				mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_attack_break"));
		}
		else if(_defendInfo.@break == 0 && _defendInfo.defender_num_rest == 0)
		{
			mySingleton<MyNetManager>.Instance.guildwarcontroller.SetBreak(_defend_id);
		}
		else
		{
			UIEmbattle _ui = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Embattle) as UIEmbattle;
			// The callback sends the chosen hero ids with the building id and the record's pos.
			_ui.SetEmbattle(BattleType.GuildWarRound2Challenge, (int[] heroes)=>{
				mySingleton<MyNetManager>.Instance.guildwarcontroller.SetRound2Challenge(_defend_id,_defendInfo.pos,heroes);
			}, 10);
		}

	}


	protected override void _OnActived ()
	{
		base._OnActived ();
		// Only guild_pos 1 sees the forbid toggle.
		if(mySingleton<MyGuildManage>.Instance.MyGuildInfo.guild_pos == 1)
		{
			StopBtn.gameObject.SetActive(true);
		}
		else
		{
			StopBtn.gameObject.SetActive(false);
		}
		Desc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_attackinfo_desc");
		mySingleton<MyNetManager>.Instance.guildwarcontroller.GetRound2WarDetailInfo(_defend_id);
		mySingleton<MyNetManager>.Instance.guildwarcontroller.GetMyHeroAttr ();

	}

	public override void Dispose()
	{
		base.Dispose();
		_Refesh = true;
	}

	public void SetDefend_id(int defend_id)
	{
		_defend_id = defend_id;
		if(_defend_id == 1)
		{
			Title.SetSprite("cella_house");
			title_str = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_house_1");
		}
		else if(_defend_id == 2 || _defend_id == 3)
		{
			Title.SetSprite("middle_house");
			title_str = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_house_2");
		}
		else
		{
			Title.SetSprite("out_house");
			title_str = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_defend_house_3");
		}
	}

	/// <summary>
	/// Lists that are empty or hold more than one record leave the view unchanged.
	/// </summary>
	public void SetInfo(List<t_guild_war_round2_defend_detail_info_one> list)
	{
		if(list.Count == 1)
		{
			_defendInfo = list[0];
			_Refesh = false;
			// Format arguments in order are attack_times, attack_fail_times, title_str,
			// total_attack_times and total_attack_fail_times.
			EvenText.text = string.Format(mySingleton<MyLanguageManager>.Instance.
				GetSysText("guild_war_attackinfo_even"),list[0].attack_times,
			                              list[0].attack_fail_times,title_str,
			                              list[0].total_attack_times,list[0].total_attack_fail_times);
			if(list[0].forbid_attack == 1)
			{
				Lable.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_attackinfo_lable");
				ChallengeBtn.gameObject.SetActive(false);
				StopBtn.IsOn = true;
			}
			else
			{
				Lable.text = string.Empty;
				ChallengeBtn.gameObject.SetActive(true);
				StopBtn.IsOn = false;
			}
			_Refesh = true;
		}
	}

	/// <summary>
	/// Unlike SetInfo, this leaves StopBtn.IsOn as it is and only syncs the label and the challenge
	/// button.
	/// </summary>
	public void  UpdateStop (int forbid_attack)
	{
		_defendInfo.forbid_attack = forbid_attack;
		if(forbid_attack == 1)
		{
			Lable.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_attackinfo_lable");
			ChallengeBtn.gameObject.SetActive(false);
		}
		else
		{
			Lable.text = string.Empty;
			ChallengeBtn.gameObject.SetActive(true);
		}
	}
}
