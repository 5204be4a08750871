/*
 * Floating tip for one guild member, offering kick and leadership-transfer actions. _SetData
 * stores the member as ManageItemData. Each button opens a confirmation box showing the member's
 * nick and sends kickGuild or changeMaster with play_id only on OK. The tip hides right after
 * opening the box, and the callback reads the player field when the answer arrives, not when the
 * button was pressed.
 */
using System;

public class TipGuildManage : FloatingTips
{
    ManageItemData player;
    public tk2dUIItem KickBtn;
    public tk2dUIItem ConvertBtn;
	protected override void _Awake ()
	{
        base._Awake();
        KickBtn.OnClickUIItem += new Action<tk2dUIItem>(KickBtn_OnClickUIItem);
        ConvertBtn.OnClickUIItem += new Action<tk2dUIItem>(ConvertBtn_OnClickUIItem);
	}

    void ConvertBtn_OnClickUIItem(tk2dUIItem obj)
    {
        mySingleton<MyUIManager>.Instance.ShowMessageBox(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_change_master"), player.nick),UIMessageBoxType.OkCancel, (type) => {
            if (type == UIMessageBoxConfirmType.OK)
            {
                mySingleton<MyNetManager>.Instance.guildController.changeMaster(player.play_id);
            }
        });
        Hide();
    }

    void KickBtn_OnClickUIItem(tk2dUIItem obj)
    {
        mySingleton<MyUIManager>.Instance.ShowMessageBox(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_messagebox_kick"), player.nick), UIMessageBoxType.OkCancel, (type) =>
        {
            if (type == UIMessageBoxConfirmType.OK)
            {
                mySingleton<MyNetManager>.Instance.guildController.kickGuild(player.play_id);
            }
        });
        Hide();
    }

	protected override void _SetData (ITipData value)
	{
        player = value as ManageItemData;
	}
}
