/*
 * Applies the rank activity state in setData. On result 1 it passes the message to the rank
 * activity screen if that screen is in the current layer, then sets this activity's flag in
 * ActivityPoint from the first award id. On any other result it clears every flag and closes the
 * screen's tabs. An Activity track point is enqueued either way, and Update does nothing.
 */
using System.IO;
using ProtoBuf;
using proto;
namespace model
{
    public class RankActivityStateModel : Model
    {
        private m_rank_activity_state_toc message;
        public RankActivityStateModel()
        {
        }
        public override bool Update()
        {
            return false;
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_rank_activity_state_toc();
            mySingleton<MyNetManager>.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(18011, message, 2);
            if (message.result == 1)
            {
                if (mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_RankActivity) != null)
                {
                    UIRankActivity ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_RankActivity) as UIRankActivity;
                    ui.SetRankState(message);
                } 
                // activity_id is 1-based, so activity 1 maps to ActivityPoint[0]. The flag is true
                // only when award_ids is non-empty and its first entry is above 0. For example,
                // [0, 5] gives false because only the first entry is checked.
                if (message.award_ids.Count > 0)
                {
                    if (message.award_ids[0] > 0)
                        mySingleton<MyActivityManage>.Instance.ActivityPoint[message.activity_id - 1] = true;
                    else
                        mySingleton<MyActivityManage>.Instance.ActivityPoint[message.activity_id - 1] = false;
                }
                else
                {
                    mySingleton<MyActivityManage>.Instance.ActivityPoint[message.activity_id - 1] = false;
                }

            }
            else
            {
                // A failed result clears the flag of every activity, not only the one named in the
                // message.
                for (int i = 0; i < mySingleton<MyActivityManage>.Instance.ActivityPoint.Count; i++)
                {
                    mySingleton<MyActivityManage>.Instance.ActivityPoint[i] = false;
                }
                if (mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_RankActivity) != null)
                {
                    UIRankActivity ui = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetUIByName(UIConfig.ui_RankActivity) as UIRankActivity;
                    ui.CloseTabs();
                } 
            }
            // This runs after both the success and failure branches.
            mySingleton<MyTrackPointManager>.Instance.EnqueueType(TrackPointType.Activity);
        }
    }
}
