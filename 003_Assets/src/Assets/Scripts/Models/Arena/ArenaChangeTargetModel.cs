/*
 * Handles the reply to changing arena opponents. On result 1, setData stores the first arena
 * state, and Update tells the arena screen to refresh its challenge targets with true, if that
 * screen is the top UI of the current layer. Other results show the server notice.
 */
using System.IO;
using ProtoBuf;
using proto;

namespace model
{
    public class ArenaChangeTargetModel : Model
    {
		private m_arena_change_target_toc message;
        public ArenaChangeTargetModel()
		{
		}
        public override void setData(MemoryStream stream)
        {
            message = new m_arena_change_target_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(19008, message, 2);
            if (message.result == 1)
            { 
                // A successful reply must carry at least one state; an empty list throws here.
                mySingleton<MyArenaManager>.Instance.SetArenaState(message.arena_state[0]);
            }
        }
        public override bool Update()
        {
            if (message.result == 1)
            {
                // A successful reply still changes no UI when the arena screen is not frontmost.
                if (mySingleton<MyUIManager>.Instance.UI_Control == null) return false;
                if (mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer == null) return false;
                UIArena UI = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop() as UIArena;
                if (UI == null) return false;
                UI.SetChallengeTargets(true);
            }
            else
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetServerNotice(message.result));
            }
            return false;
		}
	}
}
