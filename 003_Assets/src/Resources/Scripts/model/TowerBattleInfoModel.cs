/*
 * Handles a tower battle result. setData builds a TowerInfoModel from the first tower_info entry,
 * and that model's setData pushes the state into MyTowerManager at once; setData then shows the
 * success panel for battle_result 1 or the failure panel otherwise. Update queues the tower model
 * so the tower UI refreshes, and shows the notice text when result is not 1.
 */
using System.IO;
using proto;

namespace model
{
    public class TowerBattleInfoModel : Model
    {
        private m_tower_battle_info_toc message;
        private TowerInfoModel _towerModel;

        public TowerBattleInfoModel()
        {
        }
        public override void setData(MemoryStream stream)
        {
            message = new m_tower_battle_info_toc();
            MyNetManager.Instance.serizlizer.Deserialize(stream, message, message.GetType());
            myDebug.ProtoLog(17003, message, 2);
            if (message.tower_info.Count > 0)
            {
                _towerModel = new TowerInfoModel();
                _towerModel.setData(message.tower_info[0]);
            }

            // The panel choice depends only on battle_result, which is checked separately from
            // result.
            if (message.battle_result == 1)
            {
                UIBattleSucc succPanel = MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_BattleSucc, 0) as UIBattleSucc;
                succPanel.SetHeroes(MyHeroManager.Instance.GetFormation(BattleType.Tower));
                succPanel.SetDropCount( mySingleton<PlayerInfo>.Instance.level , 0 ,  0);
            }
            else
            {
                MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_BattleFailed, 0);
            }
        }
        public override bool Update()
        {
            if (_towerModel != null)
            {
                MyModelManager.Instance.AddModel(_towerModel, false);
            }

            if (message.result != 1)
            {
                MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetServerNotice((int)message.result));
            }
            return false;
        }
    }
}
