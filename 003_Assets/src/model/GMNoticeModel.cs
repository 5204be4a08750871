/*
 * Turns a GM notice string into a GM bulletin with its link URL and a 20-second duration and
 * queues it. When no system notice UI is open, it shows the next queued notice right away.
 */
using System.IO;
using ProtoBuf;
using proto;
using UnityEngine;

namespace model
{
    public class GMNoticeModel : Model
    {
        private m_chat_notice_string_toc message;
        public GMNoticeModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_chat_notice_string_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
        }
        public override bool Update()
        {
            SystemNoticeData data = new SystemNoticeData();
            data.Type = SystemNoticeType.Bulletin_GM;
            data.Content = message.notice_str;
            data.Link_ui = UIConfig.ui_None;
            data.Link_ui_tab = 0;
            data.Link_url = message.link_str;
            data.Duration = 20f;
            // When a notice UI is already open, the new notice stays queued. The notice shown is
            // whatever DequeueNotice returns next, checked for null.
            if (mySingleton<MyChatManager>.Instance.EnqueueNotice(data, true, true) && mySingleton<MyUIManager>.Instance.UI_SystemNotice == null)
            {
                data = mySingleton<MyChatManager>.Instance.DequeueNotice();
                if (data != null)
                {
                    mySingleton<MyUIManager>.Instance.ShowSystemNotice(data);
                    Debug.Log(data.Content + " " + data.Label + " " + data.Link_url);
                }
            }
            return false;
        }
    }
}
