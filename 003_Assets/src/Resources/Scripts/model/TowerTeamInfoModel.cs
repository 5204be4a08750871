/*
 * Stores stage team data. setData hands the message to MyTowerManager.SetStageInfo under its stage
 * number and keeps the returned TowerStageInfo; Update passes that to a UITower on top of the
 * current layer.
 */
using System.IO;
using proto;

namespace model
{
    public class TowerTeamInfoModel : Model
    {
        private m_tower_team_toc message;
        private TowerStageInfo teamInfo;

        public TowerTeamInfoModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_tower_team_toc();
            MyNetManager.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(17001, message, 2);

            // The returned stage info is kept so Update can show it without another lookup.
            teamInfo = MyTowerManager.Instance.SetStageInfo(message.stage, message);
        }
        public override bool Update()
        {
            if (MyUIManager.Instance.UI_Control != null && MyUIManager.Instance.UI_Control.CurrentLayer != null)
            {
                UITower towerPanel = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() as UITower;
                if (towerPanel != null)
                {
                    towerPanel.SetStageInfo(teamInfo);
                }
            }
            return false;
        }
    }
}
