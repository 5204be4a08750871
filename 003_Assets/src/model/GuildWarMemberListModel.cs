/*
 * Handles the guild war member list reply. On result 1 it passes member_list to the defend
 * position screen; otherwise it shows the server notice. Update reads the message deserialized by
 * setData, so the order is setData then Update.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarMemberListModel : Model
    {
        private proto.m_guild_war_member_list_toc message;

        public GuildWarMemberListModel()
        {

        }


        public override bool Update()
        {
            // The screen lookup runs before the result check, but its result is only used on
            // success, and there it is not null-checked.
            UIGuildWarDefendPos ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildWarDefendPos) as UIGuildWarDefendPos;
            if (this.message.result == 1)
            {
                ui.SetList(this.message.member_list);
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(this.message.result));
            }
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_member_list_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24009, this.message, 2);
        }
    }
}
