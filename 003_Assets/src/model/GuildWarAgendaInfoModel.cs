/*
 * Deserializes the guild war agenda reply and, when result is 1, stores its agenda_list on the
 * shared guild war manager, where GuildWarGetStateModel later reads it to fill the schedule
 * screen. Update does nothing, so the reply takes effect as soon as setData runs.
 */
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarAgendaInfoModel : Model
    {
        private proto.m_guild_war_agenda_info_toc message;

        public GuildWarAgendaInfoModel()
        {

        }


        public override bool Update()
        {
            return false;
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_agenda_info_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());

            // Any other result leaves the agenda list stored from an earlier reply in place and
            // shows no notice.
            if (this.message.result == 1)
            {
                mySingleton<MyGuildWarManage>.Instance.agenda_list = this.message.agenda_list;
            }


            myDebug.ProtoLog(24006, this.message, 2);
        }
    }
}
