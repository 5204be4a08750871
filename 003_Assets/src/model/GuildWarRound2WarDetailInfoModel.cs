/*
 * Handles the round-two war detail info reply. On result 1 it passes defend_info to the attack
 * info screen if that screen is topmost, otherwise nothing is shown; other results show the server
 * notice. setData must run before Update reads message.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarRound2WarDetailInfoModel : Model
    {
        private proto.m_guild_war_round2_war_detail_info_toc message;

        public GuildWarRound2WarDetailInfoModel()
        {

        }


        public override bool Update()
        {
            if (this.message.result == 1)
            {
                // Same topmost-only pattern as the forbid-attack reply, which updates the same
                // screen.
                UIGuildWarAttackInfo ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIGuildWarAttackInfo;
                if (ui != null)
                    ui.SetInfo(this.message.defend_info);
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(this.message.result));
            }
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_round2_war_detail_info_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24020, this.message, 2);
        }
    }
}
