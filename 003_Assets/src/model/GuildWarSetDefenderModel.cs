/*
 * Handles the reply to assigning a defender. On result 1 it closes the defend position screen if
 * that screen is topmost; otherwise it shows the server notice. Nothing from the message besides
 * result is used, and setData must run before Update.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarSetDefenderModel : Model
    {
        private proto.m_guild_war_set_defender_toc message;

        public GuildWarSetDefenderModel()
        {

        }


        public override bool Update()
        {
            if (this.message.result == 1)
            {
                // If another screen is on top, the cast yields null and nothing is closed.
                UIGuildWarDefendPos ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIGuildWarDefendPos;
                if (ui != null)
                    ui.Close();
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(this.message.result));
            }
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_set_defender_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24010, this.message, 2);
        }
    }
}
