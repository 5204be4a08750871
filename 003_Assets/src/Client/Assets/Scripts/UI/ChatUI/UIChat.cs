/*
 * Sliding chat panel with world, guild and whisper tabs, each with its own text input. The tab
 * index selects both the input (GetInput, CheckTextInput) and the channel (SelectedIndex + 1).
 * _channel remembers the last accepted tab's channel; it is used for sending and for reverting a
 * refused guild tab. Showing and closing slide the panel and open or close the server channels.
 * UpdateContent reloads the list and starts a smooth scroll that Update drives, and SetWhisper
 * picks a whisper target and switches to the whisper tab.
 */
using System;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using proto;
using UnityEngine;

public class UIChat : UIPopBase
{
	public tk2dUIToggleButton ControlToggle;
	public tk2dUIToggleButtonGroup TabButton;
	public GridLayout ContentContainer;

	public tk2dUITextInputEx Input_World;
	public tk2dUITextInputEx Input_Guild;
	public tk2dUITextInputEx Input_Whisper;

	public GameObject FreeObject;
	public GameObject CostObject;
	public TextMesh FreeTimes;
	public TextMesh InputCost;
	public TextMesh SendTo;
	public TextMesh SendText;
	public TextMesh BlacklistText;
	public tk2dUIItem ButtonSend;
	public tk2dUIItem ButtonBlacklist;

	/// <summary>
	/// While true, Update eases the scroll position toward _scrollTo and blocks swiping.
	/// </summary>
	private bool _enableScrollTween = false;
	private float _scrollTo = 0;
	private ChatChannel _channel;

	/// <summary>
	/// Message whose sender is the whisper target; null until SetWhisper is called.
	/// </summary>
	private t_chat_msg _sendToPlayer;
	protected override void _Awake()
	{
		base._Awake();
		// Registers this panel with the UI manager so other code can reach it; the reference is
		// cleared again in _OnDestroy.
		mySingleton<MyUIManager>.Instance.UI_Chat = this;
		ControlToggle.OnToggle += new Action<tk2dUIToggleButton>(OnControlToggle);
		TabButton.OnChange += new Action<tk2dUIToggleButtonGroup>(OnTabChange);
		ButtonBlacklist.OnClick += new Action(OnBlacklistClick);
		
		SendText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("chat_send");
		ButtonSend.OnClick += new Action(OnSendClick);

		// For example, a word_limit of 60 allows 30 characters; 25 gives 12.5, which RoundToInt
		// rounds to the even 12.
		Input_World.maxCharacterLength = Mathf.RoundToInt(mySingleton<MyChatManager>.Instance.GetChannelRule(ChatChannel.World).word_limit*0.5f); //利用大约 2* 的系数实现字符限制
		Input_Guild.maxCharacterLength = Mathf.RoundToInt(mySingleton<MyChatManager>.Instance.GetChannelRule(ChatChannel.Guild).word_limit*0.5f);
		Input_Whisper.maxCharacterLength = Mathf.RoundToInt(mySingleton<MyChatManager>.Instance.GetChannelRule(ChatChannel.Whisper).word_limit*0.5f);
		Input_Guild.emptyDisplayLabel.text = Input_World.emptyDisplayLabel.text = Input_Whisper.emptyDisplayLabel.text = Input_Whisper.emptyDisplayText = Input_World.emptyDisplayText = Input_Guild.emptyDisplayText = mySingleton<MyLanguageManager>.Instance.GetSysText("chat_inputdefault");

		TabButton.SelectedIndex = 0;

		BlacklistText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("chat_blacklist");
		SetChannelContent(ChatChannel.World);
	}

	private void OnSendClick() 
	{
		// Empty input sends nothing; on every early return below the typed text is kept, and it is
		// cleared only after a send.
		if(string.IsNullOrEmpty(GetInput().Text))
		{
			return;
		}
		if(_channel == ChatChannel.Whisper)
		{
			if(_sendToPlayer == null)
			{
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("chat_whisptertarget"));
				return;
			}
			if(mySingleton<MyChatManager>.Instance.InBlacklist(_sendToPlayer.player_id))
			{
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("chat_whispterblocked"));
				return;
			}
			mySingleton<MyNetManager>.Instance.chatController.SendChatMessage(_channel, _sendToPlayer.player_id, GetInput().Text);
			
		}
		else
		{
			// Non-whisper channels send 0 as the target player id.
			mySingleton<MyNetManager>.Instance.chatController.SendChatMessage(_channel, 0, GetInput().Text);
		}

		GetInput().Text = string.Empty;
	}

	private void OnBlacklistClick() 
	{
		mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_ChatBlacklist, 0);
	}

	private tk2dUITextInputEx GetInput()
	{
		tk2dUITextInputEx input = null;
		// Tab order is world, guild, whisper; CheckTextInput uses the same mapping.
		switch (TabButton.SelectedIndex)
		{
			case 0:
				input = Input_World;
				break;
			case 1:
				input = Input_Guild;
				break;
			case 2:
				input = Input_Whisper;
				break;
		}
		return input;
	}
	private void CheckTextInput()
	{
		//切换输入框
		Input_World.gameObject.SetActive(TabButton.SelectedIndex == 0);
		Input_Guild.gameObject.SetActive(TabButton.SelectedIndex == 1);
		Input_Whisper.gameObject.SetActive(TabButton.SelectedIndex == 2);
		//其他操作
		if(TabButton.SelectedIndex == 0)
		{
			ChatChannelRule rule = mySingleton<MyChatManager>.Instance.GetChannelRule(ChatChannel.World);
			int times = mySingleton<MyChatManager>.Instance.GetChatTimes(ChatChannel.World);
			// For example, 5 free sends with 2 used shows 3 remaining; once all free sends are
			// used, the money price is shown instead.
			if(times < rule.free_times)
			{
				FreeObject.SetActive(true);
				CostObject.SetActive(false);
				FreeTimes.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("chat_free"), rule.free_times - times);
			}
			else
			{
				FreeObject.SetActive(false);
				CostObject.SetActive(true);
				InputCost.text = rule.money_price.ToString();
			}
			_channel = ChatChannel.World;
		}
		else if(TabButton.SelectedIndex == 1)
		{
			_channel = ChatChannel.Guild;

		}
		else if(TabButton.SelectedIndex == 2)
		{
			_channel = ChatChannel.Whisper;

			if(_sendToPlayer != null)
			{
				SendTo.text = _sendToPlayer.nick;
			}
			else
			{
				SendTo.text = mySingleton<MyLanguageManager>.Instance.GetSysText("chat_whispertint");
			}
		}
	}
	/// <summary>
	/// 点击Tab时
	/// </summary>
	private void OnTabChange(tk2dUIToggleButtonGroup obj)
	{
		// The channel is the tab index plus one, so the enum order must follow the tab order
		// world, guild, whisper.
		ChatChannel index = (ChatChannel)(TabButton.SelectedIndex + 1);
		if (index == ChatChannel.Guild && !mySingleton<MyGuildManage>.Instance.IsGuild)
		{
			// The handler is detached while the selection is reverted, so the reset does not
			// re-enter OnTabChange.
			TabButton.OnChange -= new Action<tk2dUIToggleButtonGroup>(OnTabChange);
			TabButton.SelectedIndex = (int)_channel - 1;
			TabButton.OnChange += new Action<tk2dUIToggleButtonGroup>(OnTabChange);
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("chat_noguild"));
			return;
		}
		
		_enableScrollTween = true;
		_scrollTo = 0;
		SetChannelContent(index);
	}

    protected override void _OnEnable()
    {
    }

	public override UILayerMask GetMask()
	{
		return null;
	}

	private void OnControlToggle(tk2dUIToggleButton obj)
	{
		if (ControlToggle.IsOn)
		{
			Show();
		}
		else
		{
			Close();
		}
	}

	protected override void _SetShow()
	{
		// Killing running tweens first keeps a show and a close from animating the panel at the
		// same time.
		HOTween.Kill(transform);
		HOTween.To(transform, 0.3f, new TweenParms().Prop("localPosition", new Vector3(670f, 0f, 0f)).OnComplete(_SetShowComplete));
		ContentContainer.gameObject.SetActive(true);
		
		mySingleton<MyNetManager>.Instance.chatController.OpenChannels();
		
	}
	protected override void _SetClose()
	{
		HOTween.Kill(transform);
		HOTween.To(transform, 0.3f, new TweenParms().Prop("localPosition", Vector3.zero).OnComplete(delegate
		{
			ContentContainer.gameObject.SetActive(false);
		}));
		// Resetting the toggle keeps it in step when the panel is closed by other means.
		ControlToggle.IsOn = false;

		mySingleton<MyNetManager>.Instance.chatController.CloseChannels();
	}
	protected override void _OnMaskClick()
	{
		
	}
	protected override void _OnDestroy()
	{
		base._OnDestroy();
		mySingleton<MyUIManager>.Instance.UI_Chat = null;
	}

	private void SetChannelContent(ChatChannel channel)
	{
		if (channel == ChatChannel.Guild && !mySingleton<MyGuildManage>.Instance.IsGuild)
		{
			TabButton.SelectedIndex = 0;
            mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("chat_noguild"));
			return;
		}
		CheckTextInput();
		ContentContainer.SetData(mySingleton<MyChatManager>.Instance.GetMessageList(channel));
	}
	public void UpdateContent(ChatChannel update_channel = ChatChannel.None)
	{
		ChatChannel current_channel = (ChatChannel)(TabButton.SelectedIndex + 1);
		// Updates for another channel are ignored; None refreshes whatever tab is shown.
		if (update_channel != current_channel && update_channel != ChatChannel.None)
		{
			return;
		}
		_enableScrollTween = true;
		_scrollTo = 0;
		SetChannelContent(current_channel);
	}

	
	private void Update()
	{
		if (!_enableScrollTween)
		{
			return;
		}

		ContentContainer.ScrollableArea.allowSwipeScrolling = false;
		// Snaps when the remaining distance, scaled by content length, is at most 3: with a length
		// of 1000, a gap of 0.002 gives 2 and ends the tween.
		if (Mathf.Abs(_scrollTo - ContentContainer.ScrollableArea.Value) * ContentContainer.ScrollableArea.ContentLength <= 3)
		{
			ContentContainer.ScrollableArea.Value = _scrollTo;
			ContentContainer.ScrollableArea.allowSwipeScrolling = true;
			_enableScrollTween = false;
		}
		else
		{
			// Each frame closes a share of the gap equal to deltaTime * 10, about 1/6 at 60 frames
			// per second.
			ContentContainer.ScrollableArea.Value = Mathf.Lerp(ContentContainer.ScrollableArea.Value, _scrollTo, Time.deltaTime * 10);
		}
	}

	public void SetWhisper(t_chat_msg msg)
	{
		_sendToPlayer = msg;
		// Switching tabs goes through OnTabChange, which reloads; when already on the whisper tab,
		// UpdateContent refreshes the target name and list directly.
		if(TabButton.SelectedIndex != 2)
		{
			TabButton.SelectedIndex = 2;
		}
		else
		{
			UpdateContent();
		}
	}

}
