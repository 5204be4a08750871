/*
 * Records the buffs set on a defend position. On result 1, Update rebuilds the buff id list stored
 * under defend_id in the manager's Defend_Have_buff from buff_id and buff_id2. It then refreshes
 * the buff screen if it is on top and queues the player change when exactly one is present.
 * Failing results show the server notice and leave the stored buffs unchanged.
 */
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarSetBuffModel : Model
    {
        private proto.m_guild_war_set_buff_toc message;

        public GuildWarSetBuffModel()
        {

        }


        public override bool Update()
        {
            if (this.message.result == 1)
            {
                // Both branches keep only non-zero ids. For example, buff_id 5 and buff_id2 0
                // store [5], and both zero store an empty list rather than removing the entry.
                List<int> buff = null;
                if (mySingleton<MyGuildWarManage>.Instance.Defend_Have_buff.TryGetValue(this.message.defend_id, out buff))
                {
                    // The existing list is cleared and refilled in place, so anything holding the
                    // same list reference sees the new buffs.
                    buff.Clear();
                    if (this.message.buff_id != 0)
                    {
                        buff.Add(this.message.buff_id);
                    }
                    if (this.message.buff_id2 != 0)
                    {
                        buff.Add(this.message.buff_id2);
                    }
                    // Reassigns the same list under the same key; the contents were already
                    // replaced above.
                    mySingleton<MyGuildWarManage>.Instance.Defend_Have_buff[this.message.defend_id] = buff;
                }
                else
                {
                    // A defend_id not seen before gets a new list added under that key.
                    buff = new List<int>();
                    if (this.message.buff_id != 0)
                    {
                        buff.Add(this.message.buff_id);
                    }
                    if (this.message.buff_id2 != 0)
                    {
                        buff.Add(this.message.buff_id2);
                    }
                    mySingleton<MyGuildWarManage>.Instance.Defend_Have_buff.Add(this.message.defend_id, buff);
                }
                // The screen is only refreshed if it is topmost; either way the stored data has
                // already changed.
                UIGuildWarDefendBuff ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIGuildWarDefendBuff;
                if (ui != null)
                    ui.GridList.Refresh();
                // The player change is queued as a separate model, as in the guess and challenge
                // replies.
                if (this.message.player_change.Count == 1)
                {
                    GetPlayerInfoModel model = new GetPlayerInfoModel();
                    model.setData(this.message.player_change[0]);
                    mySingleton<MyModelManager>.Instance.AddModel(model, false);
                }
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(this.message.result));
            }
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_set_buff_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24013, this.message, 2);
        }
    }
}
