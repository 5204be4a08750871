/*
 * Handles a reply that may carry a player change. On result 1 with at least one change, setData
 * records the spend through DC_MONEY_TYPE.DCStatLost and prepares a GetPlayerInfoModel from the
 * first change. Update queues that model through MyModelManager, or shows the notice text for a
 * failing result.
 */
using System.IO;

namespace model
{
    public class HeroBuySkillPointModel : Model
    {
        private proto.m_hero_buy_skill_point_toc note;
        private GetPlayerInfoModel playerModel;

        public HeroBuySkillPointModel()
        {
        }
        // 读取网络数据
        public override void setData(MemoryStream stream)
        {
            note = new proto.m_hero_buy_skill_point_toc();
            MyNetManager.Instance.serizlizer.Deserialize(stream, note, note.GetType());
            myDebug.ProtoLog(12009, note, 2);

            if (note.result == 1 && note.player_change.Count > 0)
            {
                DC_MONEY_TYPE.DCStatLost("购买英雄技能点", note.player_change[0]);
                playerModel = new GetPlayerInfoModel();
                playerModel.setData(note.player_change[0]);
            }
        }
        // 模块逻辑
        public override bool Update()
        {
            if (note.result == 1)
            {
                // playerModel exists only when setData saw a player change, so the same count
                // check guards the queueing.
                if (note.player_change.Count > 0)
                {
                    MyModelManager.Instance.AddModel(playerModel, false);
                }
            }
            else
            {
                MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetServerNotice((int)note.result));
            }
            return false;
        }
    }
}
