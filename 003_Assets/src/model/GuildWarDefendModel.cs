/*
 * Handles the reply to taking a defend position. On result 1 it requests fresh details for the
 * reply's defend_id and marks the player as defending on the shared guild war manager; any other
 * result shows the server notice and changes nothing.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarDefendModel : Model
    {
        private proto.m_guild_war_defend_toc message;

        public GuildWarDefendModel()
        {

        }


        public override bool Update()
        {
            if (this.message.result == 1)
            {
                mySingleton<MyNetManager>.Instance.guildwarcontroller.GetDetailInfo(this.message.defend_id);
                // The flag is set after the detail request is sent; a failed reply leaves it as it
                // was.
                mySingleton<MyGuildWarManage>.Instance.IsDefend = true;
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(this.message.result));
            }
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_defend_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24014, this.message, 2);
        }
    }
}
