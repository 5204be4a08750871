/*
 * Handles the round-one hurt list reply. On result 1 it passes guild_hurt_list together with the
 * player's rank to the qualification screen's SetList; otherwise it shows the server notice. The
 * qualification screen is found by name, so it must be open in the current layer, and setData must
 * run first.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarRound1HurtListModel : Model
    {
        private proto.m_guild_war_round1_hurt_list_toc message;

        public GuildWarRound1HurtListModel()
        {

        }


        public override bool Update()
        {
            if (this.message.result == 1)
            {
                UIGuildWarQualification ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildWarQualification) as UIGuildWarQualification;
                ui.SetList(this.message.guild_hurt_list,this.message.rank);
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(this.message.result));
            }
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_round1_hurt_list_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24005, this.message, 2);
        }
    }
}
