/*
 * Panel for the pits of one tree. SetList takes a server pit list, draws each pit's state into the
 * slot object picked by its pit id, caches each state by id, and fills three award-rate labels and
 * a countdown to the list reset. Activation, a successful give-up, a successful occupy and a
 * changed occupant all ask the server for the pit list again using the stored treeId.
 * checkInfoItem handles one pit's info reply. For an empty pit it sends an occupy request with the
 * defend formation, first building that formation from the strongest heroes if it holds none. For
 * a held pit it opens the own-pit info panel or the challenge panel.
 */
using System.Collections.Generic;
using Misc.Core.Signals;
using proto;
using UnityEngine;

public class UIRobpitList : UIPanelBase {

    /// <summary>
    /// Pit slot objects: pit id N is drawn by objs[N - 1], so pit ids run from 1 to objs.Length.
    /// </summary>
    public GameObject[] objs;
    public tk2dSprite tree;
    public UIRobpitInfo info;
    public UIRobpitChallengeInfo challengeInfo;


    public TextMesh lable1;
    public TextMesh lable2;
    public TextMesh lable3;

    public UITimerCounter resultTimeText;
    
    /// <summary>
    /// Latest state per pit id, overwritten by each SetList. checkInfoItem reads it to spot a
    /// changed occupant, so the reported pit must have been listed before, or the indexer throws
    /// KeyNotFoundException.
    /// </summary>
    private Dictionary<int, t_robpit_pit_state> dicList = new Dictionary<int, t_robpit_pit_state>();
    /// <summary>
    /// Tree being shown; it stays 0 until the first SetList, so an activation before that requests
    /// tree 0.
    /// </summary>
    public int treeId = 0;

    private List<t_robpit_pit_state> list;

    public void SetList(m_robpit_pit_list_toc pitlist)
    {
        // The sprite name is built from the id, e.g. tree 3 gives "tree3".
        tree.SetSprite("tree" + pitlist.tree_id);
        list = pitlist.pit_state_list;
        for (int i = 0; i < list.Count; i++)
        {
            // Pit id 1 maps to objs[0]; an id of 0 or above objs.Length throws
            // IndexOutOfRangeException.
            UIRobpitItem item = objs[list[i].pit_id-1].GetComponent<UIRobpitItem>();
            item.SetItem(list[i]);
            dicList[list[i].pit_id] = list[i];
        }

        this.treeId = pitlist.tree_id;

        string str = MyRobpitManager.Instance.getTreeType(treeId);

        // Award rate for config slot 1 of this tree at the player's level: award_num_per_unit
        // times 60, divided by award_time, then floored. For example, 5 per unit with award_time
        // 120 gives floor(300 / 120) = 2. The tree type text fills the second placeholder.
        lable1.text = string.Format(MyLanguageManager.Instance.GetSysText("robpit_award1"),
            System.Math.Floor(MyRobpitManager.Instance.GetAwardContent(
                MyRobpitManager.Instance.AwardsConfig[
                    treeId, 1], PlayerInfo.Instance.level).award_num_per_unit*60d /
                              MyRobpitManager.Instance.RobpitConfig.award_time), str);

        // Same calculation for config slot 2, using the same text key.
        lable2.text = string.Format(MyLanguageManager.Instance.GetSysText("robpit_award1"),
            System.Math.Floor(MyRobpitManager.Instance.GetAwardContent(
                MyRobpitManager.Instance.AwardsConfig[
                    treeId, 2], PlayerInfo.Instance.level).award_num_per_unit*60d /
                              MyRobpitManager.Instance.RobpitConfig.award_time), str);
        // Same calculation for config slot 6, using a different text key.
        lable3.text = string.Format(MyLanguageManager.Instance.GetSysText("robpit_listward1"),
            System.Math.Floor(MyRobpitManager.Instance.GetAwardContent(
                MyRobpitManager.Instance.AwardsConfig[
                    treeId, 6], PlayerInfo.Instance.level).award_num_per_unit*60d /
                              MyRobpitManager.Instance.RobpitConfig.award_time), str);


        resultTimeText.Format = MyLanguageManager.Instance.GetSysText("robpit_timefomat");
        // Counts down the seconds left until reset_time on the server clock.
        resultTimeText.StartCountDown(pitlist.reset_time - ServerTime.Time, 0);
    }



    /// <summary>
    /// Type 1 opens the own-pit info panel; any other value opens the challenge panel. Neither
    /// branch hides the other panel.
    /// </summary>
    public void  SetInfo(t_robpit_pit_state state, int type) {
        if (type == 1)  {
            info.gameObject.SetActive(true);
            info.SetData(state);
        }  else {
            challengeInfo.gameObject.SetActive(true);
            challengeInfo.SetData(state);
        }
    }

    protected override void _OnActived()
    {
        base._OnActived();
        // Each activation refreshes the pit list for the current tree.
        MyNetManager.Instance.robpitController.GetPitList(treeId);
    }

    override public void Dispose() {
        base.Dispose();
        // list is the same object as the server message's pit_state_list, so this empties that
        // message's list as well.
        list.Clear();
    }


    /// <summary>
    /// Only param1 == 1 refreshes the list and hides the own-pit info panel; any other value does
    /// nothing.
    /// </summary>
    public  void SetGiveUP(int param1) {
        if (param1 == 1) {
            MyNetManager.Instance.robpitController.GetPitList(treeId);
            info.gameObject.SetActive(false);
        }
    }



    public void  UpdateList(m_robpit_occupy_toc pitlist) {
        // Result 1 refreshes the list; any other result shows the server notice text for that
        // code.
        if (pitlist.result == 1) {
            MyNetManager.Instance.robpitController.GetPitList(treeId);
        }  else {
            MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetServerNotice(pitlist.result));
        }

    }

    /// <summary>
    /// Only the first entry of pit_state_list is read.
    /// </summary>
    public  void checkInfoItem(m_robpit_info_toc message) {
        if (message.result == 1) {
            // A different occupant from the cached one triggers a list refresh, but the rest of
            // this method still works from the message's state.
            if (dicList[message.pit_state_list[0].pit_id].player_id != message.pit_state_list[0].player_id) {
                MyNetManager.Instance.robpitController.GetPitList(treeId);
            }

            int isHave = 0;
            // An avatar above 0 sends control to the own-pit or challenge panel branch; 0 sends an
            // occupy request.
            if (message.pit_state_list[0].avatar > 0) {
                isHave = 1;
            }
            if (isHave == 0) {
                // Set true as soon as the defend formation holds any hero id above 0.
                bool isFormationEmpty = false;
                var formationData = MyHeroManager.Instance.GetFormation(BattleType.RobpitDefend);
                foreach (var item in formationData) {
                    if (item > 0) {
                        isFormationEmpty = true;
                        break;
                    }
                }

                if (!isFormationEmpty)
                {
                    // Heroes without heroData are left out, so the ordering below never reads a
                    // null.
                    var heroList = new List<HeroInfo>();
                    foreach (var item in MyHeroManager.Instance.GetHeroList().Values) {
                        if (item.heroData != null) {
                            heroList.Add(item);
                        }
                    }

                    // Takes up to five heroes: 7 eligible heroes give 5 ids, 3 give 3.
                    var heros = new int[Mathf.Min(5, heroList.Count)];
                    // hy minus hx sorts by battle_force from highest to lowest.
                    heroList.Sort((hx, hy) => hy.heroData.battle_force - hx.heroData.battle_force);

                    for (int i = 0; i < heros.Length; i++) {
                        heros[i] = heroList[i].heroData.id;
                    }

                    // The auto-built formation is stored locally before it is sent with the occupy
                    // request.
                    MyHeroManager.Instance.SetHeroFormation(BattleType.RobpitDefend, heros);

                    MyNetManager.Instance.robpitController
                        .RobpitOccupy(message.pit_state_list[0].pit_id, treeId, heros);
                } else {
                    // The existing defend formation is sent unchanged.
                    MyNetManager.Instance.robpitController
                        .RobpitOccupy(message.pit_state_list[0].pit_id, treeId,
                            MyHeroManager.Instance.GetFormation(BattleType.RobpitDefend));
                }
            }  else {
                // A pit held by this player opens the own-pit info panel (type 1); any other
                // holder opens the challenge panel (type 2).
                if (message.pit_state_list[0].player_id == PlayerInfo.Instance.id) {
                    SetInfo(message.pit_state_list[0], 1);
                } else {
                    SetInfo(message.pit_state_list[0], 2);
                }
            }
        }  else {
            MyUIManager.Instance.UI_TextTint.Show(MyLanguageManager.Instance.GetServerNotice(message.result));
        }
    }
}
