/*
 * Detail panel for a single endless-mode dungeon, filled by SetDungeonState from a DungeonState.
 * It writes the texts, gathers up to four regular monsters and one boss from the dungeon's battle
 * stages, and finds the chest that belongs to this dungeon alone. That chest's state decides which
 * of the claim, challenge or claimed buttons is visible and what the drops grid holds. The cached
 * state is replayed on each activation. The challenge button leads to the embattle screen, and the
 * hero choice made there triggers the enter-dungeon request.
 */
using UnityEngine;
using System.Collections.Generic;
using proto;
using System;

public class UIEndlessEntry : UIPanelBase
{
    public TextMesh TextTitle;
    public TextMesh TextDescWaves;
    public TextMesh Label_Drops;

    public TextMesh TextDescWaves2;
    public TextMesh TextDesc;

    public TextMesh TextClaim;
    public TextMesh TextChallenge;
    public TextMesh TextClaimed;
    public TextMesh TextCost;

    public tk2dUIItem ButtonClaim;
    public tk2dUIItem ButtonChallenge;
    public tk2dUIItem ButtonClaimed;

    public GameObject Passed; // flag for whether challenged background


    public GridLayout MonsterList;
    public UIDungeonMonsterItem MonsterBoss;

    public GridLayout DropsList;

    /// <summary>
    /// Set by SetDungeonState and cleared by Dispose; both click handlers and _OnActived read it.
    /// </summary>
    private DungeonState _dungeonState;
    /// <summary>
    /// The chest whose dungeon list holds only this dungeon, or null when no chest does;
    /// OnClaimClick reads it.
    /// </summary>
    private DungeonChestState _chestState;

    protected override void _Awake()
    {
        base._Awake();

        Label_Drops.text = mySingleton<MyLanguageManager>.Instance.GetSysText("endlessentry_label_reward");
        TextClaim.text = mySingleton<MyLanguageManager>.Instance.GetSysText("endless_label_claim");
        TextChallenge.text = mySingleton<MyLanguageManager>.Instance.GetSysText("endless_label_challenge");
        TextClaimed.text = mySingleton<MyLanguageManager>.Instance.GetSysText("endless_claimed");

        ButtonClaim.OnClick += OnClaimClick;
        ButtonChallenge.OnClick += OnChallengeClick;
    }



    /// <summary>
    /// Opens the embattle screen for endless battles and hands over OnEnterClick as the callback
    /// that receives the chosen hero ids.
    /// </summary>
    private void OnChallengeClick()
    {

        UIEmbattle embattle = (UIEmbattle)mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Embattle);
        embattle.SetEmbattle(BattleType.Endless, OnEnterClick);
    }

    void OnEnterClick(int[] heroes)
    {
        mySingleton<MyNetManager>.Instance.dungeonController.EnterDungeonRequest(_dungeonState.dungeonConfig.id, BattleType.Endless, heroes);
    }

    /// <summary>
    /// Sends the open request only while the chest is Current, the one state in which
    /// SetDungeonState shows the claim button.
    /// </summary>
    void OnClaimClick()
    {
        if (_chestState != null && _chestState.state == UIDungeonChapterNodeState.Current)
        {
            mySingleton<MyNetManager>.Instance.dungeonController.ChestOpen(_chestState.config.id);
        }
    }


    public override void Dispose()
    {
        base.Dispose();
        _dungeonState = null;
    }

    /// <summary>
    /// Replays the cached state, so texts and button visibility follow any change made while the
    /// panel was hidden.
    /// </summary>
    protected override void _OnActived()
    {
        base._OnActived();
        if (_dungeonState != null)
        {
            SetDungeonState(_dungeonState);
        }
    }

    public void SetDungeonState(DungeonState state)
    {
        _dungeonState = state;
        if (_dungeonState == null)
            return;

        TextDesc.text = StringUtil.WarpWord(_dungeonState.dungeonConfig.desc, 46);
        TextDescWaves.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("endlessentry_intro"), _dungeonState.dungeonConfig.stages.Length);
        TextDescWaves2.text = StringUtil.WarpWord(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("endlessentry_intro2"), _dungeonState.dungeonConfig.stages.Length, _dungeonState.dungeonConfig.team_exp), 22);
        TextTitle.text = _dungeonState.dungeonConfig.name;
        TextCost.text = _dungeonState.dungeonConfig.power.ToString();

        // Monster List
        int stageCount = _dungeonState.dungeonConfig.stages.Length;
        List<int> idList = new List<int>();
        List<IGridDataHolder> monsterList = new List<IGridDataHolder>();
        MonsterConfig bossMonster = null;
        // Stages are scanned from last to first, and monster ids are deduplicated through idList.
        // Zero stage ids, unknown stages, zero monster ids and ids missing from MonsterConfigMap
        // are skipped.
        for (int i = stageCount - 1; i >= 0; i--)
        {
            BattleStage stage = null;
            if (_dungeonState.dungeonConfig.stages[i] == 0 || (stage = mySingleton<MyDungeonManager>.Instance.GetBattleStage(_dungeonState.dungeonConfig.stages[i])) == null)
            {
                continue;
            }
            string[] monIds = stage.mon_list.Split(",".ToCharArray());
            foreach (string strid in monIds)
            {
                int monsterId = int.Parse(strid);
                if (monsterId == 0 || idList.Contains(monsterId))
                {
                    continue;
                }


                if (mySingleton<MyHeroManager>.Instance.MonsterConfigMap.ContainsKey(monsterId))
                {
                    MonsterConfig monsterConfig = mySingleton<MyHeroManager>.Instance.MonsterConfigMap[monsterId];
                    // Boss-type monsters are kept apart from the list, and each later find
                    // overwrites the earlier one, so the boss shown comes from the lowest-indexed
                    // stage that holds one.
                    if (monsterConfig.boss_type == 1)
                    {
                        bossMonster = monsterConfig;
                    }
                    else
                    {
                        idList.Add(monsterId);
                        // The id is recorded before this check and the check runs before the add,
                        // so the grid stops at four. The break ends only this stage's id list, so
                        // earlier stages are still scanned and can still supply the boss.
                        if (monsterList.Count >= 4)
                        {
                            break;
                        }
                        monsterList.Add(monsterConfig);
                    }
                }


            }
        }

        MonsterList.SetData(monsterList);
        MonsterList.ManualUpdate();

        // Monster Boss
        if (bossMonster == null)
        {
            MonsterBoss.gameObject.SetActive(false);
        }
        else
        {
            MonsterBoss.SetData(bossMonster);
            MonsterBoss.gameObject.SetActive(true);

            // Places the boss just right of the monster grid; for example, an area 400 wide with
            // items 100 wide puts it at x = 450.
            MonsterBoss.transform.localPosition = new Vector3(MonsterList.AreaSize.x + MonsterList.ItemSize.x / 2, 9.5f);

        }

        // chest
        _chestState = null;
        // Only a chest that covers exactly this one dungeon counts, and if several match, the last
        // one enumerated wins.
        foreach (DungeonChestState chestState in _dungeonState.Chapter.Value.ChestStates.Values)
        {
            if (chestState.dungeons.Count == 1 && chestState.dungeons.Contains(_dungeonState))
            {
                _chestState = chestState;
            }
        }

        if (_chestState != null)
        {
            // Current shows only the claim button, and Locked shows only the challenge button. Any
            // other state marks the dungeon as passed and shows the claimed button.
            switch (_chestState.state)
            {
                case UIDungeonChapterNodeState.Current:
                    Passed.SetActive(true);
                    ButtonClaimed.gameObject.SetActive(false);
                    ButtonClaim.gameObject.SetActive(true);
                    ButtonChallenge.gameObject.SetActive(false);
                    break;

                case UIDungeonChapterNodeState.Locked:
                    Passed.SetActive(false);
                    ButtonClaimed.gameObject.SetActive(false);
                    ButtonClaim.gameObject.SetActive(false);
                    ButtonChallenge.gameObject.SetActive(true);
                    break;

                default:

                    Passed.SetActive(true);
                    ButtonClaimed.gameObject.SetActive(true);
                    ButtonClaim.gameObject.SetActive(false);
                    ButtonChallenge.gameObject.SetActive(false);
                    break;
            }


            // drops
            List<IGridDataHolder> data = new List<IGridDataHolder>();
            // goods_num is read at the same index as goods_tid. A zero id skips only that slot,
            // and the later slots are still read.
            for (int i = 0; i < _chestState.config.goods_tid.Length; i++)
            {
                int id = _chestState.config.goods_tid[i];
                int num = _chestState.config.goods_num[i];

                if (id == 0)
                {
                    continue;
                }

                GoodsNode node = new GoodsNode().Init(0, id, num, 0, 1, 0, MyGoodsManager.Instance.GetGoodsConfig(id), -1);
                data.Add(node);
            }

            DropsList.SetData(data);
            DropsList.ManualUpdate();

        }
        else
        {
            Passed.SetActive(true);
            ButtonClaimed.gameObject.SetActive(true);
            ButtonClaim.gameObject.SetActive(false);
            ButtonChallenge.gameObject.SetActive(false);
        }
    }
}
