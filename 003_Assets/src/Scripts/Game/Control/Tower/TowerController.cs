/*
 * Handles the tower mode's network traffic: it builds the model that parses each incoming tower
 * packet type and sends the tower requests to the server. Every request goes through
 * MyNetManager.Instance.Send with the packet type cast to ushort. The request bodies come from the
 * method arguments and, for battle results, from MyBattleManager's current tower stage.
 */
using System.Collections.Generic;
using UnityEngine;
using proto;
using mypacket;
using model;

namespace control
{
    public class TowerController : Controller
    {

        /// <summary>
        /// 构建数据模型
        /// </summary>
        public TowerController() : base(true)
        { 
        }

		/// <summary>
		/// 网络消息解析
		/// </summary>
		/// <returns>The paket message handler.</returns>
		/// <param name="eType">E type.</param>
        public override Model PaketMessageHandler(PacketType eType)
        {
            // Packet types not listed below return null.
            Model dt = null;
            switch (eType)
            {
                case PacketType.Tower_TeamInfo: { dt = new TowerTeamInfoModel(); break; }
                case PacketType.Tower_Info: { dt = new TowerInfoModel(); break; }   
                case PacketType.Tower_Battle_Info: { dt = new TowerBattleInfoModel(); break; }
                case PacketType.Tower_Open_Chest: { dt = new TowerChestModel(); break; }
                case PacketType.Tower_Reset: { dt = new TowerResetModel(); break; }
                case PacketType.Tower_Enter: { dt = new TowerEnterModel(); break; }
            }
            return dt;
        }
		
        /// <summary>
        /// 获取爬塔英雄阵容信息
        /// </summary>
        /// <param name="stageid">层数ID</param>
        public void GetTowerTeamInfo(int stageid)
        {
            // Only the stage number is sent; PaketMessageHandler maps this same packet type to
            // TowerTeamInfoModel.
            m_tower_team_tos tRet = new m_tower_team_tos() { stage = stageid };
            MyNetManager.Instance.Send((ushort)PacketType.Tower_TeamInfo, tRet, true);
        }
		
        /// <summary>
        /// 获取爬塔战斗信息
        /// </summary>
        public void GetTowerInfo()
        {
            // Sent with no body, only the packet type.
            MyNetManager.Instance.Send((ushort)PacketType.Tower_Info, true);
        }

        /// <summary>
        /// 发送战斗结果
        /// </summary>
        public void SendBattleResult(List<Hero> heros, int result)
        {
            m_tower_battle_info_tos tRet = new m_tower_battle_info_tos();
            tRet.battle_result = result;
            // The stage is read from MyBattleManager rather than passed as an argument, so it must
            // still hold the stage that was just fought.
            tRet.stage = MyBattleManager.Instance.TowerStage;
            foreach(Hero hero in heros)
            {
                p_hero_attr pHeroAttr = new p_hero_attr();
                pHeroAttr.hero_id = hero.id;
                pHeroAttr.hp = hero.Hp;
                pHeroAttr.energy = hero.Mp;
                // Units in group 1 go into hero_list and every other group into mon_list, each
                // with its current hp and energy.
                if (hero.group == 1)
                {
                    tRet.hero_list.Add(pHeroAttr);
                }
                else
                {
                    tRet.mon_list.Add(pHeroAttr);
                }
            }
            MyNetManager.Instance.Send((ushort)PacketType.Tower_Battle_Info, tRet, true);
        }

        /// <summary>
        /// 爬塔领取宝箱
        /// </summary>
        public void OpenChest()
        {
            MyNetManager.Instance.Send((ushort)PacketType.Tower_Open_Chest, true);
        }

        /// <summary>
        /// 爬塔购买重置
        /// </summary>
        public void TowerReset()
        {
            MyNetManager.Instance.Send((ushort)PacketType.Tower_Reset, true);
        }
		
        /// <summary>
        /// 进入爬塔战斗
        /// </summary>
        public void EnterTowerBattle(int dungeonId, int[] heroes, BattleType battleType)
        {
            m_tower_enter_tos tRet = new m_tower_enter_tos();
            tRet.battle_type = (int)battleType;
            tRet.dungeon_id = dungeonId;
            tRet.formation = new p_dungeon_formation();
            // Hero ids keep their array order in the formation; an empty array sends an empty
            // formation.
            for (int i = 0, imax = heroes.Length; i < imax; i++)
            {
                tRet.formation.heroid.Add(heroes[i]);
            }
            // The battle type is written both on the request and on its formation.
            tRet.formation.type = (int)battleType;
            MyNetManager.Instance.Send((ushort)PacketType.Tower_Enter, tRet, true);
        }
    }
}
