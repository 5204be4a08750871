/*
 * Deserializes the arena ranking reply. In Update it passes rank_players to the ranking screen if
 * that screen is on top of the current layer; otherwise the reply is discarded.
 */
using System.IO;
using ProtoBuf;
using proto;
using UnityEngine;

namespace model
{
    public class ArenaRankListModel : Model
    {
        private m_arena_rank_list_toc message;
        public ArenaRankListModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_arena_rank_list_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(19011, message, 2);
        }
        public override bool Update()
        {
            if (mySingleton<MyUIManager>.Instance.UI_Control == null) return false;
            if (mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer == null) return false;
            // The as cast yields null when another screen is on top, which ends Update without
            // effect.
            UIArenaRank UI = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIArenaRank;
            if (UI == null) return false;
            UI.SetRank(message.rank_players);
            return false;
        }
    }
}
