/*
 * Handles the reply to buying more arena challenges. On result 1, setData applies the first arena
 * state and player change, logs the spend under a fixed label and queues a GetPlayerInfoModel.
 * Update queues an arena refresh on success or shows the server notice otherwise.
 */
using System.IO;
using ProtoBuf;
using proto;

namespace model
{
    public class ArenaChallengeTimesResetModel : Model
    {
		private m_arena_challenge_times_reset_toc message;
        public ArenaChallengeTimesResetModel()
		{
		}
        public override void setData(MemoryStream stream)
        {
            message = new m_arena_challenge_times_reset_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(19005, message, 2);
            // State and player changes are applied only when result is 1, so a failed purchase
            // leaves the stored arena state and player info as they were.
            if (message.result == 1)
            {
                if (message.arena_state.Count > 0)
                {
                    mySingleton<MyArenaManager>.Instance.SetArenaState(message.arena_state[0]);
                }
                if (message.player_change.Count > 0)
                {
                    DC_MONEY_TYPE.DCStatLost("竞技场购买次数", message.player_change[0]);
                    GetPlayerInfoModel _model = new GetPlayerInfoModel();
                    _model.setData(message.player_change[0]);
                    // The queued player model applies the change on its own Update pass.
                    mySingleton<MyModelManager>.Instance.AddModel(_model, false);
                }
            }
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
