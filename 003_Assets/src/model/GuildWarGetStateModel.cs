/*
 * Routes the player to the guild war screen that matches the current stage. setData deserializes
 * the state reply. Update first stores the stage id list on the shared manager and requests the
 * agenda when it differs from the stored one, then branches on in_war. Outside a war with no
 * stages it shows a tip with a computed date. Otherwise it opens the first screen whose schedule
 * slot appears in the stage list. ExistsState maps a slot number to a stage id through the
 * manager's scheduleList, so the order of each if-else chain decides which screen wins when
 * several stages are active.
 */
using System;
using System.IO;
using ProtoBuf;
using UnityEngine;

namespace model
{
    public class GuildWarGetStateModel : Model
    {
        private proto.m_guild_war_get_state_toc message;

        public GuildWarGetStateModel()
        {

        }


        public override bool Update()
        {

            // The agenda request is only sent here, before any screen opens, so the agenda list
            // the schedule screen receives below may still be the one stored from an earlier
            // reply.
            if (mySingleton<MyGuildWarManage>.Instance.WarState != this.message.stage_id_list)
            {
                mySingleton<MyGuildWarManage>.Instance.WarState = this.message.stage_id_list;
                mySingleton<MyNetManager>.Instance.guildwarcontroller.GetAgendaInfo();
            }
            
            // in_war 0 takes the path with the tip and the schedule screen; any other value takes
            // the path that opens the combat screens below.
            if (this.message.in_war == 0)
            {

                if (this.message.stage_id_list.Count == 0)
                {

                    // DayOfWeek numbers Sunday as 0 through Saturday as 6, so ind is today's
                    // weekday index.
                    int ind = Convert.ToInt32(System.DateTime.Now.DayOfWeek);

                    int sub;

                    // sub is the day count to the next Wednesday (index 3). Monday (1) gives 3 - 1
                    // = 2; Friday (5) gives 7 - 5 + 3 = 5. On Wednesday itself the else branch
                    // gives 7 - 3 + 3 = 7, a week ahead, so sub is never 0.
                    if (ind < 3)
                    {
                        sub = 3 - ind;
                    }
                    else
                    {
                        sub = 7-ind+3 ;

                    }


                    // The language-table text is formatted with the target date as month.day. For
                    // example, run on a Friday, it shows the date five days later.
                    string tip = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_model_nexttime"), (System.DateTime.Now.AddDays(sub).Date.ToString("MM.dd")));
                    mySingleton<MyUIManager>.Instance.UI_TextTint.Show(tip);



                }
                else
                {

                    // Only the first matching slot acts. Outside a war, the slots tested are 1, 2,
                    // then 3/7/11, then 6, 10 and 14; if none is present, no screen opens.
                    if (ExistsState(1))
                    {
                        mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarBest, 0);
                    }
                    else if (ExistsState(2))
                    {
                        mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarQualification, 0);
                    }
                    else if (ExistsState(3) || ExistsState(7)||ExistsState(11))
                    {
                        mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarBingo, 0);
                    }
                    else if (ExistsState(6))
                    {
                        // The activity text is set on the guild screen only if that screen is on
                        // top. The schedule screen is then opened regardless and filled with the
                        // stored agenda list. The same pattern repeats for slots 10 and 14, with a
                        // different text key and slot number.
                        UIMyGuild ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIMyGuild;
                        if (ui != null)
                            ui.SetActivtiyInfo(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_model_fomat8"), 6);
                        UIGuildSchedule guildui = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildSchedule, 0) as UIGuildSchedule;
                        guildui.SetData(mySingleton<MyGuildWarManage>.Instance.agenda_list);
                    }
                    else if (ExistsState(10))
                    {
                        UIMyGuild ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIMyGuild;
                        if (ui != null)
                            ui.SetActivtiyInfo(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_model_fomat4"), 10);
                        UIGuildSchedule guildui = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildSchedule, 0) as UIGuildSchedule;
                        guildui.SetData(mySingleton<MyGuildWarManage>.Instance.agenda_list);
                    }
                    else if (ExistsState(14))
                    {
                        UIMyGuild ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIMyGuild;
                        if (ui != null)
                            ui.SetActivtiyInfo(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_model_fomat1"), 14);
                        UIGuildSchedule guildui = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildSchedule, 0) as UIGuildSchedule;
                        guildui.SetData(mySingleton<MyGuildWarManage>.Instance.agenda_list);
                    }
                    
                }

            }
            else
            {
              
                // During a war, slot 1 is still tested first. Slots 4, 8 and 12 and slots 5, 9 and
                // 13 both open the defend screen and differ only in the master type passed, 2 and
                // 1 respectively. If no tested slot matches, nothing opens.
                if (ExistsState(1))
                {
                    mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarBest, 0);
                }
                else if (ExistsState(4) || ExistsState(8) || ExistsState(12))
                {
                    UIGuildWarDefend ui = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarDefend, 0) as UIGuildWarDefend;
                    ui.SetMasterType(2);
                }
                else if (ExistsState(5) || ExistsState(9) || ExistsState(13))
                {
                    UIGuildWarDefend ui = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarDefend, 0) as UIGuildWarDefend;
                    ui.SetMasterType(1);
                }
                else if (ExistsState(6) || ExistsState(10) || ExistsState(14))
                {
                    // Slots 6, 10 and 14 open the attack screen here, while outside a war the same
                    // slots show the schedule screen.
                    mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarAttack, 0);
                }
                else if (ExistsState(3) || ExistsState(7) || ExistsState(11))
                {
                    mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_GuildWarBingo, 0);
                }

            }
            return false;
        }

        /// <summary>
        /// Returns whether any entry in the reply's stage_id_list equals the stage_id held under
        /// uid in the manager's scheduleList. uid is a slot number, such as 1 to 14 above, not a
        /// stage id, so scheduleList must hold an entry for every slot tested.
        /// </summary>
        private bool ExistsState(int uid)
        {
            return this.message.stage_id_list.Exists(x => x == mySingleton<MyGuildWarManage>.Instance.scheduleList[uid].stage_id);
        }

        public override void setData(System.IO.MemoryStream stream)
        {
            this.message = new proto.m_guild_war_get_state_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, this.message, this.message.GetType());
            myDebug.ProtoLog(24001, this.message, 2);
        }
    }
}
