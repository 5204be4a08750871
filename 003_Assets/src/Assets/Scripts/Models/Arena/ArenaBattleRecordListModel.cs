/*
 * Deserializes the arena battle record list reply in setData. On the later Update pass it hands
 * battle_records to the record screen, but only when that screen is the top UI of the current
 * layer; otherwise the data is dropped.
 */
using System.IO;
using ProtoBuf;
using proto;
using UnityEngine;

namespace model
{
    public class ArenaBattleRecordListModel : Model
    {
        private m_arena_battle_record_list_toc message;
        public ArenaBattleRecordListModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_arena_battle_record_list_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(19006, message, 2);
        }
        public override bool Update()
        {
            // Each guard returns early, so a reply that arrives when the record screen is not
            // frontmost changes nothing.
            if (mySingleton<MyUIManager>.Instance.UI_Control == null) return false;
            if (mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer == null) return false;
            UIArenaRecord UI = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIArenaRecord;
            if (UI == null) return false;
            UI.SetRecord(message.battle_records);
            return false;
        }
    }
}
