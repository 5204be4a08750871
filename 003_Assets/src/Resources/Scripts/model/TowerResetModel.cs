/*
 * Handles a tower reset reply; setData only deserializes. On result 1 Update builds a
 * TowerInfoModel from the first tower_info entry, which applies the new state to MyTowerManager
 * right away, and queues it so the tower panel refreshes. Other results show their notice text.
 */
using System.IO;
using proto;

namespace model
{
    public class TowerResetModel : Model
    {
        private m_tower_reset_toc message;

        public TowerResetModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_tower_reset_toc();
            MyNetManager.Instance.serizlizer.Deserialize(stream, message, message.GetType());
           myDebug.ProtoLog(17005, message, 2);
        }
        public override bool Update()
        {
            if (message.result == 1)
            {
                TowerInfoModel towerModel = new TowerInfoModel();
                towerModel.setData(message.tower_info[0]);
                MyModelManager.Instance.AddModel(towerModel, false);
            }
            else
            {
                MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetServerNotice((int)message.result));
            }
            return false;
        }
    }
}
