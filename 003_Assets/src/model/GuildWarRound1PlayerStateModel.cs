/*
 * Handles the round-one player state reply. On result 1 it passes state to the qualification
 * screen's SetMyDPS, and that screen must be open in the current layer. Any other result is
 * ignored without a notice, unlike the hurt list reply. Update must follow setData.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarRound1PlayerStateModel : Model
    {
        private proto.m_guild_war_round1_player_state_toc message;

        public GuildWarRound1PlayerStateModel()
        {

        }


        public override bool Update()
        {

            if (this.message.result == 1)
            {
                UIGuildWarQualification ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildWarQualification) as UIGuildWarQualification;
                ui.SetMyDPS(this.message.state);
                
            }
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_round1_player_state_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24002, this.message, 2);
        }
    }
}
