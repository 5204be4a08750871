/*
 * Processes the arena challenge result. setData stores the first arena state when one is present.
 * Update then shows one of three things: the victory panel with the arena challenge formation and
 * a level-based drop count when battle_result is 1, the failure panel for any other battle_result,
 * or the server notice when result is not 1.
 */
using System.IO;
using ProtoBuf;
using proto;

namespace model
{
    public class ArenaChallengeResultModel : Model
    {
        private m_arena_challenge_result_toc message;
        public ArenaChallengeResultModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_arena_challenge_result_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(19003, message, 2);
            // The state list may be empty, in which case the stored arena state is left unchanged.
            if (message.arena_state.Count > 0)
            {
                mySingleton<MyArenaManager>.Instance.SetArenaState(message.arena_state[0]);
            }
        }
        public override bool Update()
        {
            if (message.result == 1)
            {
                if (message.battle_result == 1)
                {
                    UIBattleSucc _ui = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_BattleSucc, UIMode.HideMain) as UIBattleSucc;
                    _ui.SetHeroes(mySingleton<MyHeroManager>.Instance.GetFormation(BattleType.ArenaChallenge));
                    // Only the player level is passed, with both other drop counts set to 0.
                    _ui.SetDropCount(mySingleton<PlayerInfo>.Instance.level, 0, 0);
                }
                else
                {
                    mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_BattleFailed, UIMode.HideMain);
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
