/*
 * Shows a tooltip for one arena-ranked player. On result 1, Update checks the Name of the top UI
 * in the current layer and sends the first arena_rank_player entry to either the arena ranking
 * screen or the general rank info screen. Any other top screen gets nothing. A non-success result
 * shows the server notice.
 */
using System.IO;
using ProtoBuf;
using proto;
using UnityEngine;

namespace model
{
    public class ArenaRankPlayerModel : Model
    {
        private m_arena_rank_player_toc message;
        public ArenaRankPlayerModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_arena_rank_player_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(19012, message, 2);
        }
        public override bool Update()
        {
            if (message.result == 1)
            {
                if (mySingleton<MyUIManager>.Instance.UI_Control == null) return false;
                if (mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer == null) return false;
                UIBase UI = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop();
                // Dispatch is by UI name, not type, and each cast after a match relies on that
                // name belonging to the matching class.
                switch (UI.Name)
                {
                    // Only the first player entry is shown in either case.
                    case UIConfig.ui_ArenaRank:
                        (UI as UIArenaRank).ShowPlayerTip(message.arena_rank_player[0]);
                        break;
                    case UIConfig.ui_RankInfo:
                        (UI as UIRankInfo).ShowPlayerTip(message.arena_rank_player[0]);
                        break;
                }
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
            }
            return false;
        }
    }
}
