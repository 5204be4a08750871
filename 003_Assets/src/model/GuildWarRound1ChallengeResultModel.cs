/*
 * Shows the outcome of a round-one challenge. Unlike the other replies, all of the work happens in
 * setData, right after deserializing, and Update does nothing. On result 1 it opens the battle
 * result screen with battle_hurt and coin and queues the player change if exactly one is present.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarRound1ChallengeResultModel : Model
    {
        private proto.m_guild_war_round1_challenge_result_toc message;

        public GuildWarRound1ChallengeResultModel()
        {

        }


        public override bool Update()
        {
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_round1_challenge_result_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24004, this.message, 2);

            if (this.message.result == 1)
            {

                // ShowUI's return is cast and used directly, so opening this screen must yield a
                // UIGuildWarBattleQual.
                UIGuildWarBattleQual ui = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarBattleQual, 0) as UIGuildWarBattleQual;
                ui.SetDPS(this.message.battle_hurt, this.message.coin);

                // A failing result shows neither the screen nor a server notice.
                if (this.message.player_change.Count == 1)
                {
                    GetPlayerInfoModel model = new GetPlayerInfoModel();
                    model.setData(this.message.player_change[0]);
                    mySingleton<MyModelManager>.Instance.AddModel(model, false);
                }
            }
        }
    }
}
