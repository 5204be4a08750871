/*
 * Player info popup: each activation refreshes the name, level, experience, hero level cap,
 * account id, avatar and guild details. Its buttons open the rename, avatar and guild popups, or
 * quit the game after confirmation. A single toggle controls both sound-effect and sound muting,
 * and the choice is recorded in PlayerPrefs.
 */
using UnityEngine;

public class UIPlayerPanel : UIPopBase 
{
    public TextMesh PlayerName;
    public TextMesh PlayerLevel;
    public TextMesh PlayerExp;
    public TextMesh HeroLevelLimit;
    public TextMesh PlayerID;

    public tk2dUIItem ButtonChangeName;
    public tk2dUIItem ButtonChangeHead;
    public tk2dUIItem ButtonClose;
    public tk2dUIItem ButtonSysConfig;
    public tk2dSprite HeadIcon;

    public GameObject GuildInfo;
    public TextMesh GuildName;
    public TextMesh GuildID;

    public tk2dUIItem OpenGuildBtn;
    public tk2dUIToggleButton SoundControl;
    public tk2dUIItem ExitBtn;
    
	// Use this for initialization
	protected override void _Awake()
    {
        base._Awake();
        ButtonChangeName.OnClickUIItem += OnButtonClick;
        ButtonChangeHead.OnClickUIItem += OnButtonClick;
        ButtonSysConfig.OnClickUIItem += OnButtonClick;
        ButtonClose.OnClick += Close;
	    OpenGuildBtn.OnClickUIItem += OnButtonClick;
	    // The toggle starts off only when both channels are muted; with just one channel muted it
	    // still shows on.
	    SoundControl.IsOn = !(MySoundManager.Instance.IsMuteSE && MySoundManager.Instance.IsMuteSound);
	    SoundControl.OnToggle += OnSoundToggle;
	    ExitBtn.OnClickUIItem += OnButtonClick;
    }

    void OnSoundToggle(tk2dUIToggleButton obj)
    {
        MySoundManager.Instance.MuteSE(!obj.IsOn);
        MySoundManager.Instance.MuteSound(!obj.IsOn);
        // Stored as 1 when muted and 0 when sound is on.
        PlayerPrefs.SetInt("mute_sound", obj.IsOn ? 0:1);
        PlayerPrefs.Save();
    }

    

    protected override void _OnActived()
    {
        base._OnActived();
        // Values are read fresh on each activation, not once in _Awake.
        UpdateInfos();
    }

    void OnButtonClick(tk2dUIItem item)
    {
        if (item == ButtonChangeName)
        {
            mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_ChangeName, 0);
        }
        else if (item == ButtonChangeHead)
        {
            mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_ChangeAvatar, 0);
        }
        else if(item==OpenGuildBtn)
        {
            mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildMine,0);

        }
        else if (item == ButtonSysConfig)
        {
        }
	    else if (item == ExitBtn)
	    {
		    // Application.Quit runs only after the player confirms, and the callback ignores any
		    // other answer.
		    mySingleton<MyUIManager>.Instance.ShowMessageBox(
				    mySingleton<MyLanguageManager>.Instance.GetSysText("player_panel_exitgame"),
				    UIMessageBoxType.OkCancel,
				    type =>
				    {
					    if (type == UIMessageBoxConfirmType.OK)
					    {
						    Application.Quit();
					    }
				    });
	    }
	    
    }

    public void UpdateInfos()
    {
        PlayerName.text = mySingleton<PlayerInfo>.Instance.playerName;
        // Each label is a localized prefix followed directly by the value with no separator;
        // experience reads as the prefix, exp, a slash, then exp_max.
        PlayerLevel.text = mySingleton<MyLanguageManager>.Instance.GetSysText("player_level") + mySingleton<PlayerInfo>.Instance.level;
        PlayerExp.text = mySingleton<MyLanguageManager>.Instance.GetSysText("player_exp") + mySingleton<PlayerInfo>.Instance.exp + "/" + mySingleton<PlayerInfo>.Instance.exp_max;
        HeroLevelLimit.text = mySingleton<MyLanguageManager>.Instance.GetSysText("player_herolevelmax") + mySingleton<PlayerInfo>.Instance.hero_level;
        PlayerID.text = mySingleton<MyLanguageManager>.Instance.GetSysText("player_account_id") + mySingleton<PlayerInfo>.Instance.id;
        // The avatar id is turned into a string to name the sprite in the hero head atlas, the
        // same lookup UIAvatarItem uses.
        HeadIcon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(),""+mySingleton<PlayerInfo>.Instance.head);
        // Guild fields are filled only for a player in a guild; otherwise the whole block is
        // hidden.
        if (mySingleton<MyGuildManage>.Instance.IsGuild)
        {
            GuildInfo.SetActive(true);
            GuildID.text = mySingleton<MyLanguageManager>.Instance.GetSysText("player_guildid") + mySingleton<MyGuildManage>.Instance.MyGuildInfo.guild_id;
            GuildName.text = mySingleton<MyLanguageManager>.Instance.GetSysText("player_guildname") + mySingleton<MyGuildManage>.Instance.MyGuildInfo.guild_name;
        }
        else
        {
            GuildInfo.SetActive(false);
            
        }
    }
}
