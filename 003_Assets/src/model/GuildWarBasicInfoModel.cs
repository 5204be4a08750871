/*
 * Handles the guild war basic info reply. setData deserializes it into message, and Update reads
 * that field, so it must run after setData. On result 1 it passes basic_info_list to the open
 * defend screen; otherwise it shows the localized server notice for the result code.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarBasicInfoModel : Model
    {
        private proto.m_guild_war_basic_info_toc message;

        public GuildWarBasicInfoModel()
        {

        }


        public override bool Update()
        {
            if (this.message.result == 1)
            {
                // The defend screen is looked up by name in the current layer and used without a
                // null check, so it must be open there when this reply is processed.
                UIGuildWarDefend ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildWarDefend) as UIGuildWarDefend;
                ui.SetBasicInfo(this.message.basic_info_list);
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(this.message.result));
            }
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_basic_info_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24007, this.message, 2);
        }
    }
}
