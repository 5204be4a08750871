/*
 * Endless-mode chapter screen that shows one chapter at a time from the manager's linked list.
 * Each chapter gets its own instantiated stage grid, along with the chapter reward drops, a
 * progress bar of cleared stages and a claim control for the chapter-wide chest. ShowChapter
 * rebuilds a dictionary of chest states keyed by dungeon id, with key 0 for the chest that spans
 * several dungeons, and hands it to the chapter view. The progress, claim and arrow logic all read
 * key 0, and the left and right arrows walk the linked list.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIEndlessChallenge : UIPanelBase
{
    public GridLayout ChapterDrops;

    public GameObject StageContainer;
    public TextMesh ChapterTitle;
    public TextMesh LabelReward;
    public TextMesh LabelProgress;
    public tk2dUIItem ButtonViewRules;
    public EndlessRules_Tips RuleTips;

    public tk2dUIProgressBar Progress;
    public TextMesh ProgressText;

    public tk2dUIToggleButton ClaimToggle;

    public tk2dUIItem ClaimRewardButton;

    public tk2dUIItem ButtonLeft;
    public tk2dUIItem ButtonRight;

    // Prefabs
    public UIEndlessChapter Prefab_ChapterUI;
    /// <summary>
    /// Recreated on every chapter change; the previous instance is hidden, which deactivates and
    /// disposes it.
    /// </summary>
    private UIEndlessChapter _currentChapterUI;

    private LinkedListNode<DungeonChapter> _currentChapter;

    private readonly List<IGridDataHolder> _dataDrops = new List<IGridDataHolder>();
    /// <summary>
    /// Shared by reference with the current UIEndlessChapter, which looks up stage chests in it by
    /// dungeon id.
    /// </summary>
    private readonly Dictionary<int, DungeonChestState> _chestPool = new Dictionary<int, DungeonChestState>();

    protected override void _Awake()
    {
        base._Awake();

        ClaimRewardButton.OnClick += OnClaimClick;

        RuleTips.Register(ButtonViewRules);

        ClaimToggle.IsOn = false;

        ButtonLeft.OnClick += OnLeftClick;
        ButtonRight.OnClick += OnRightClick;
    }

    void OnRightClick()
    {
        if (_currentChapter != null)
        {
            if (_currentChapter.Next != null)
            {
                ShowChapter(_currentChapter.Next);
            }
        }
    }

    void OnLeftClick()
    {
        if (_currentChapter != null)
        {
            if (_currentChapter.Previous != null)
            {
                ShowChapter(_currentChapter.Previous);
            }
        }
    }

    /// <summary>
    /// On the first activation, picks the first chapter that still has any chest not Passed, and
    /// falls back to the last chapter when all are passed. Later activations keep the current
    /// chapter and only refresh it.
    /// </summary>
    protected override void _OnActived()
    {
        LinkedListNode<DungeonChapter> activeChapter = null;

        if (_currentChapter == null)
        {
            LinkedList<DungeonChapter> chapters = mySingleton<MyDungeonManager>.Instance.GetChapterList(DungeonType.Endless);
            LinkedListNode<DungeonChapter> node = chapters.First;

            do
            {
                foreach (var chestState in node.Value.ChestStates.Values)
                {
                    if (chestState.state != UIDungeonChapterNodeState.Passed)
                    {
                        activeChapter = node;
                        break;
                    }
                }

                if (activeChapter != null)
                    break;

                node = node.Next;
            } while (node != null);

            if (activeChapter == null)
                activeChapter = chapters.Last;
        }

        // After the first activation activeChapter stays null, so the stored node is shown again.
        ShowChapter(activeChapter ?? _currentChapter);
    }

    /// <summary>
    /// Only the chapter-wide chest under key 0 is opened here, and only while it is in the Current
    /// state.
    /// </summary>
    void OnClaimClick()
    {
        DungeonChestState state;
        if (_chestPool.TryGetValue(0, out state) && state.state == UIDungeonChapterNodeState.Current)
        {
            mySingleton<MyNetManager>.Instance.dungeonController.ChestOpen(state.config.id);
        }
    }


    private void ShowChapter(LinkedListNode<DungeonChapter> chapter)
    {
        // When the same node comes in again, the existing chapter view is refreshed rather than
        // rebuilt, and the chest pool keeps its contents.
        if (_currentChapter != null && _currentChapter == chapter)
        {
            _currentChapter = chapter;
            _currentChapterUI.Refresh();
        }
        else
        {

            if (_currentChapterUI != null)
            {
                _currentChapterUI.Hide();
                _currentChapterUI = null;
            }

            _currentChapter = chapter;

            if (_currentChapter != null)
            {
                _currentChapterUI = Instantiate(Prefab_ChapterUI) as UIEndlessChapter;
                _currentChapterUI.transform.parent = StageContainer.transform;
                _currentChapterUI.transform.localPosition = Vector3.zero;

                _dataDrops.Clear();

                _chestPool.Clear();
                foreach (var state in _currentChapter.Value.ChestStates.Values)
                {
                    // A chest that lists several dungeons is the chapter reward. Its goods fill
                    // the drops grid, and the first zero id ends that list.
                    if (state.config.dungeons.Length > 1)
                    {
                        _chestPool[0] = state;

                        int num = state.config.goods_tid.Length;
                        for (int i = 0; i < num; i++)
                        {
                            int goodsId = state.config.goods_tid[i];

                            if (goodsId == 0)
                            {
                                break;
                            }

                            GoodsConfig goodsConfig = MyGoodsManager.Instance.GetGoodsConfig(goodsId);

                            _dataDrops.Add(new GoodsNode().Init(0, goodsId, state.config.goods_num[i], 0, 1, 0, goodsConfig, -1));
                        }
                    }
                    else
                    {
                        _chestPool[state.config.dungeons[0]] = state;
                    }
                }

                // Expects one chest per dungeon plus the chapter chest, so five dungeons need six
                // entries. A mismatch is only logged.
                if (_chestPool.Count != _currentChapter.Value.Count + 1)
                {
                    Debug.LogError("关卡宝箱与关卡数量不符");
                }


                ChapterDrops.SetData(_dataDrops);

                _currentChapterUI.SetChapter(_currentChapter.Value, _chestPool);
                _currentChapterUI.Show();


                ChapterTitle.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("endless_stage"), _currentChapter.Value.ChapterID);
                LabelReward.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("endless_stage_reward"), _currentChapter.Value.ChapterID);
            }
        }

        if (_currentChapter != null)
        {
            int count = 0;
            // Counts the dungeons in the chapter chest whose dungeonState is set; 3 of 5 shows
            // "3/5" and a bar at 0.6.
            foreach (DungeonState state in _chestPool[0].dungeons)
            {
                if (state.dungeonState != null)
                    count++;
            }

            ProgressText.text = string.Format("{0}/{1}", count, _chestPool[0].dungeons.Count);
            Progress.Value = (count / (float)_chestPool[0].dungeons.Count);

            UIDungeonChapterNodeState state1 = UIDungeonChapterNodeState.None;
            DungeonChestState chestState;
            if (_chestPool.TryGetValue(0, out chestState))
            {
                state1 = chestState.state;

                ClaimToggle.IsOn = state1 == UIDungeonChapterNodeState.Current;

                // The right arrow appears only when a next chapter exists and this chapter's chest
                // is Passed. The left arrow appears whenever a previous chapter exists.
                ButtonRight.gameObject.SetActive(_currentChapter.Next != null && state1 == UIDungeonChapterNodeState.Passed);
                ButtonLeft.gameObject.SetActive(_currentChapter.Previous != null);
            }
            else
            {
                ClaimToggle.IsOn = false;
                ButtonRight.gameObject.SetActive(false);
                ButtonLeft.gameObject.SetActive(false);
            }


        }
    }
}
