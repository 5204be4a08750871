/*
 * Handles the defender limit reply. On result 1 it passes max_player to the defend info screen's
 * UpdateLimit; other results show the localized server notice. Update reads the message that
 * setData deserialized, so setData must be called first.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarDefenderLimitModel : Model
    {
        private proto.m_guild_war_defender_limit_toc message;

        public GuildWarDefenderLimitModel()
        {

        }


        public override bool Update()
        {
            if (this.message.result == 1)
            {
                // The defend info screen is found by name and used without a null check, so it
                // must already be open in the current layer.
                UIGuildWarDefendInfo ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildWarDefendInfo) as UIGuildWarDefendInfo;
                ui.UpdateLimit(this.message.max_player);
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(this.message.result));
            }
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_defender_limit_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24012, this.message, 2);
        }
    }
}
