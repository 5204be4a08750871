/*
 * Handles the reply to forbidding attacks. On result 1 it passes forbid_attack to the attack info
 * screen's UpdateStop, but only if that screen is topmost; otherwise the value is dropped
 * silently. Other results show the server notice.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarForbidAttackModel : Model
    {
        private proto.m_guild_war_forbid_attack_toc message;

        public GuildWarForbidAttackModel()
        {

        }


        public override bool Update()
        {

            if (this.message.result == 1)
            {
                // GetTop plus the cast yields null whenever another screen is on top, and the null
                // check then skips the update.
                UIGuildWarAttackInfo ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIGuildWarAttackInfo;
                if (ui != null)
                    ui.UpdateStop(this.message.forbid_attack);
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(this.message.result));
            }
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_forbid_attack_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24021, this.message, 2);
        }
    }
}
