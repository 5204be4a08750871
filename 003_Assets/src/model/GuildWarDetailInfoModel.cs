/*
 * Handles the guild war detail info reply. On result 1 it hands basic_info_list to the defend info
 * screen's SetList; otherwise it shows the server notice. The defend, change-hero and kick replies
 * all request this reply by defend_id to refresh that screen.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarDetailInfoModel : Model
    {
        private proto.m_guild_war_detail_info_toc message;

        public GuildWarDetailInfoModel()
        {

        }


        public override bool Update()
        {
            if (this.message.result == 1)
            {
                // The screen is fetched by name rather than from the top of the layer and is not
                // null-checked, so it must be open.
                UIGuildWarDefendInfo ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildWarDefendInfo) as UIGuildWarDefendInfo;
                ui.SetList(this.message.basic_info_list);
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(this.message.result));
            }
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_detail_info_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24008, this.message, 2);
        }
    }
}
