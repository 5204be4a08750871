/*
 * Handles the reply to setting one defender level limit. On result 1 it passes the whole message,
 * not a single field, to the defend settings screen's UpdateLimitList; other results show the
 * server notice. setData must run before Update.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarDefendLevelLimitModel : Model
    {
        private proto.m_guild_war_defender_level_limit_toc message;

        public GuildWarDefendLevelLimitModel()
        {

        }


        public override bool Update()
        {
            if (this.message.result == 1)
            {
                // Unlike the limit list reply, this one finds the settings screen by name and uses
                // it without a null check, so the screen must be open in the current layer.
                UIGuildWarDefendSetting ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildWarDefendSetting) as UIGuildWarDefendSetting;
                ui.UpdateLimitList(this.message);
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(this.message.result));
            }
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_defender_level_limit_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24016, this.message, 2);
        }
    }
}
