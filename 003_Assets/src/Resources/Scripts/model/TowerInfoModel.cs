/*
 * Applies tower progress to MyTowerManager and refreshes the tower panel. The stream overload
 * deserializes and then delegates to the m_tower_info_toc overload. Other models call that
 * overload directly with an embedded message, so the manager state changes at once. Update calls
 * SetTowerInfo on a UITower that is on top of the current layer.
 */
using System.IO;
using proto;

namespace model
{
    public class TowerInfoModel : Model
    {
        private m_tower_info_toc message;
        public TowerInfoModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_tower_info_toc();
            MyNetManager.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog( 17002, message, 2);
            setData(message);
        }

        public void setData(m_tower_info_toc info)
        {
            message = info;
            MyTowerManager.Instance.StageIndex = info.stage;
            MyTowerManager.Instance.StageState = info.state;
            MyTowerManager.Instance.ResetTimes = info.reset_times;
            MyTowerManager.Instance.SetReset();
            MyTowerManager.Instance.SetHeroAttrs(info.hero_list);
            MyTowerManager.Instance.SetMonsterAttrs(info.mon_list);
        }

        public override bool Update()
        {
            // The null checks let the model run when no UI is loaded; any other top UI is ignored.
            if (MyUIManager.Instance.UI_Control != null && MyUIManager.Instance.UI_Control.CurrentLayer != null)
            {
                UITower towerPanel = MyUIManager.Instance.UI_Control.CurrentLayer.GetTop() as UITower;
                if (towerPanel != null)
                {
                    towerPanel.SetTowerInfo();
                }
            }
            return false;
        }
    }
}
