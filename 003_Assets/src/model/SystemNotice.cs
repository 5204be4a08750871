/*
 * Builds a game bulletin from a configured notice template. Update looks up the config by
 * notice_id, fills its content with up to five message arguments, copies the target panel, tab and
 * button label, and queues the notice. If no system notice UI is open, it shows the next queued
 * one. An unknown notice_id produces nothing.
 */
using System.IO;
using ProtoBuf;
using proto;
using UnityEngine;

namespace model
{
    public class SystemNoticeModel : Model
    {
        private m_chat_notice_toc message;
        public SystemNoticeModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_chat_notice_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
        }
        public override bool Update()
        {
            SystemNoticeConfig config = mySingleton<MyChatManager>.Instance.GetNoticeConfig(message.notice_id);
            if (config != null)
            {
                SystemNoticeData data = new SystemNoticeData();
                data.Type = SystemNoticeType.Bulletin_Game;
                // Padding args with empty strings up to five keeps the five indexed reads below in
                // range; for example, two args become [a, b, "", "", ""]. This adds to the
                // message's own list.
                while (message.args.Count < 5)
                {
                    message.args.Add(string.Empty);
                }
                // Each argument is trimmed, then Regex.Unescape turns escape sequences left in the
                // formatted text, such as \n, into real characters.
                data.Content = System.Text.RegularExpressions.Regex.Unescape(string.Format(config.content, message.args[0].Trim(), message.args[1].Trim(), message.args[2].Trim(), message.args[3].Trim(), message.args[4].Trim()));
                data.Link_ui = config.panel;
                data.Link_ui_tab = config.panel_args;
                data.Link_url = string.Empty;
                data.Label = config.btn_text;
                // Game notices last 2 seconds against 20 for GM notices, and pass false as
                // EnqueueNotice's third argument where GM notices pass true.
                data.Duration = 2.0f;
                if (mySingleton<MyChatManager>.Instance.EnqueueNotice(data, true, false) && mySingleton<MyUIManager>.Instance.UI_SystemNotice == null)
                {
                    data = mySingleton<MyChatManager>.Instance.DequeueNotice();
                    if(data != null)
                    { 
                        mySingleton<MyUIManager>.Instance.ShowSystemNotice(data);
                        Debug.Log(data.Content + " " + data.Label + " " + data.Link_ui + " " + data.Link_ui_tab);
                    }
                }
            }
            return false;
        }
    }
}
