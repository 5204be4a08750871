/*
 * Handles the round-two war basic info reply. On result 1 it passes both guild scores and
 * defend_info_list to the attack screen, but only if that screen is topmost; other results show
 * the server notice. Update reads the message that setData deserialized.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarRound2WarBasicInfoModel : Model
    {
        private proto.m_guild_war_round2_war_basic_info_toc message;

        public GuildWarRound2WarBasicInfoModel()
        {

        }


        public override bool Update()
        {

            if (this.message.result == 1)
            {
                // If another screen is on top, the cast yields null and the scores are dropped
                // silently.
                UIGuildWarAttack ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIGuildWarAttack;
                if (ui != null)
                    ui.SetInfo(this.message.score_my_guild, this.message.score_target_guild, this.message.defend_info_list);
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(this.message.result));
            }
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_round2_war_basic_info_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24019, this.message, 2);
        }
    }
}
