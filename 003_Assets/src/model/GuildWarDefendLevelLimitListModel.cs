/*
 * Handles the list of defender level limits. On result 1 it passes limit_list to the defend
 * settings screen, but only if that screen is topmost; other results show the server notice.
 * setData must run first because Update reads the deserialized message.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarDefendLevelLimitListModel : Model
    {
        private proto.m_guild_war_defender_level_limit_list_toc message;

        public GuildWarDefendLevelLimitListModel()
        {

        }


        public override bool Update()
        {
            if (this.message.result == 1)
            {
                // GetTop returns the topmost screen; if it is not the settings screen, the cast
                // yields null and the list is dropped without error.
                UIGuildWarDefendSetting ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIGuildWarDefendSetting;
                if (ui != null)
                    ui.SetLimitList(this.message.limit_list);
            }
            else
            {

                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(this.message.result));
            }
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_defender_level_limit_list_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24017, this.message, 2);
        }
    }
}
