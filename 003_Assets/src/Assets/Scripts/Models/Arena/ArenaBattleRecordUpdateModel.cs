/*
 * Deserializes an arena record update push and marks the arena manager dirty immediately in
 * setData. Update then queues an ArenaUpdateModel, which refreshes the arena screen if it is on
 * top.
 */
using System.IO;
using ProtoBuf;
using proto;

namespace model
{
    public class ArenaBattleRecordUpdateModel : Model
    {
        private m_arena_battle_record_update_toc message;
        public ArenaBattleRecordUpdateModel()
		{
		}
		
		public override void setData(MemoryStream stream)
        {
            message = new m_arena_battle_record_update_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(19009, message, 2);
            mySingleton<MyArenaManager>.Instance.SetDirty();
		}
		
		public override bool Update()
        {
            // The UI refresh is deferred to the queued model's own Update pass.
            mySingleton<MyModelManager>.Instance.AddModel(new ArenaUpdateModel(), false);
            return false;
		}
	}
}
