/*
 * Shows one blacklisted player as a row. UIChatBlacklistData wraps the player info, and DoSetData
 * shows the name, guild, level and avatar. The remove button asks the server to unblock that
 * player id.
 */
using UnityEngine;

public class UIChatBlacklistData : IGridDataHolder
{
	public proto.t_chat_player_info info;
}


public class UIChatBlacklistItem : UIGridItem
{
	public TextMesh NameText;
	public TextMesh GuildText;
	public TextMesh RemoveText;
	public tk2dTextMesh LevelText;
	public tk2dSprite Icon;
	public tk2dUIItem RemoveButton;

	private UIChatBlacklistData _data;

	private void Awake()
	{
		RemoveButton.OnClick += OnRemoveClick;
		RemoveText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("chat_blacklist_remove");
	}

	private void OnRemoveClick() 
	{
		if(_data == null)
		{
			return;
		}
		// Only the request is sent; the row itself is not removed here.
		mySingleton<MyNetManager>.Instance.chatController.CancelChatBlacklist(_data.info.player_id);
	}

	protected override void DoSetData(IGridDataHolder data)
	{
		_data = data as UIChatBlacklistData;
		if(_data == null)
		{
			return;
		}
		
		NameText.text = _data.info.nick;
        GuildText.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("chat_fromguild"), _data.info.guild_name);
		LevelText.text = _data.info.level.ToString();
		// The avatar sprite name is the avatar value converted to text.
		Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), "" + _data.info.avatar);
	}
}
