/*
 * Handles the reply to a guild war guess. On result 1 with exactly one player change, it queues
 * that change as a GetPlayerInfoModel and closes the bingo screen. Otherwise it shows the server
 * notice and drops the last entry of the manager's UnClickGuild list.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarGuessModel : Model
    {
        private proto.m_guild_war_guess_toc message;

        public GuildWarGuessModel()
        {

        }


        public override bool Update()
        {
            // The else branch also covers a result of 1 whose player_change count is not exactly
            // one.
            if(this.message.result == 1 && this.message.player_change.Count == 1)
            {
                GetPlayerInfoModel model = new GetPlayerInfoModel();
                // The player change is not applied here; it is wrapped in a new model and handed
                // to the model manager.
                model.setData(this.message.player_change[0]);
                mySingleton<MyModelManager>.Instance.AddModel(model, false);

                UIGuildWarBingo ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_GuildWarBingo) as UIGuildWarBingo;
                ui.CloseButton();
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(this.message.result));
                // Removes the most recently added entry, so the list is assumed to be non-empty
                // when a guess reply fails.
                mySingleton<MyGuildWarManage>.Instance.UnClickGuild.RemoveAt(mySingleton<MyGuildWarManage>.Instance.UnClickGuild.Count - 1);
            }



            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_guess_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
        }
    }
}
