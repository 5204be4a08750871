/*
 * Popup shown after a long press on a chat row, offering to whisper to or blacklist that message's
 * sender. SetPlayer must run first, since both button handlers do nothing while no message is
 * stored.
 */
using proto;
using UnityEngine;

public class UIChatPop : UIPopBase
{
    public TextMesh WhidperText;
    public TextMesh BlacklistText;
    public TextMesh NameText;
    public TextMesh GuildText;
    public tk2dTextMesh Level;
    public tk2dUIItem Whisper;
    public tk2dUIItem Blacklist;
    public tk2dSprite Icon;

    private ChatMessageData _data;

    protected override void _Awake()
    {
        base._Awake();

        Whisper.OnClick += OnWhisperClick;
        Blacklist.OnClick += OnBlacklistClick;
    }

    private void OnBlacklistClick()
    {
        if(_data != null)
        {
            mySingleton<MyNetManager>.Instance.chatController.AddChatBlacklist(_data.data.player_id);
        }
    }

    private void OnWhisperClick()
    {
        if(_data != null)
        {
            mySingleton<MyUIManager>.Instance.UI_Chat.SetWhisper(_data.data);
            // Only whispering closes the popup; the blacklist handler sends its request and leaves
            // it open.
            Close();
        }
    }

    public void SetPlayer(ChatMessageData data)
    {
        _data = data;

        WhidperText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("chat_whisperstart");
        BlacklistText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("chat_whisperblock");

        NameText.text = _data.data.nick;
        // Players without a guild get an empty line instead of the formatted guild label.
        GuildText.text = string.IsNullOrEmpty(_data.data.guild_name) ? string.Empty : string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("chat_fromguild"),
                                                                                     _data.data.guild_name);
        Level.text = _data.data.level.ToString();
        Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _data.data.avatar);
    }
}
