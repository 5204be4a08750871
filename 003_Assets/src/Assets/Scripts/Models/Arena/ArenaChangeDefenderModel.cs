/*
 * Deserializes the reply to a defender change and stores its hero_ids in the arena manager. Update
 * then queues an arena refresh on result 1, or shows the server notice.
 */
using System.IO;
using ProtoBuf;
using proto;

namespace model
{
    public class ArenaChangeDefenderModel : Model
    {
		private m_arena_change_defender_toc message;
        public ArenaChangeDefenderModel()
		{
		}
        public override void setData(MemoryStream stream)
        {
            message = new m_arena_change_defender_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(19010, message, 2);
            // The defender list is stored in setData before result is checked, so the hero_ids of
            // a failed reply are applied too.
            mySingleton<MyArenaManager>.Instance.SetDefender(message.hero_ids);
        }
        public override bool Update()
        {
            if (message.result == 1)
            {
                mySingleton<MyModelManager>.Instance.AddModel(new ArenaUpdateModel(), false);
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
            }
            return false;
		}
	}
}
