/*
 * Handles the reply to kicking a player from a defend position. On result 1 it requests fresh
 * details for the reply's defend_id so the defend info screen is refreshed by that later reply;
 * other results show the server notice. Update must run after setData.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarKickModel : Model
    {
        private proto.m_guild_war_kick_toc message;

        public GuildWarKickModel()
        {

        }


        public override bool Update()
        {
            if (this.message.result == 1)
            {
                mySingleton<MyNetManager>.Instance.guildwarcontroller.GetDetailInfo(this.message.defend_id);
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(this.message.result));
            }
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_kick_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24011, this.message, 2);
        }
    }
}
