/*
 * Draws one arena opponent row with name, rank, force score and portrait, plus labels that are
 * localized once in Awake. A portrait click is passed on through the base OnClick event. The
 * challenge button follows the same check as the ranking rows: a blocked challenge only shows a
 * tint. Otherwise the lineup screen opens, and its callback flags the arena as challenged and
 * sends the chosen heroes against this row's player id.
 */
using UnityEngine;
using proto;

public class UIArenaTargetItem : UIGridItem
{
    public TextMesh TextName;
    public TextMesh TextRank;
    public TextMesh TextScore;

    public tk2dUIItem ButtonChallenge;

    public tk2dUIItem PortraitUIItem;
    public tk2dSprite Head;

    //---label
    public TextMesh Label_Rank;
    public TextMesh Label_Score;
    public TextMesh Label_Challenge;

    private UIArenaTargetData _data;

    void Awake()
    {
        ButtonChallenge.OnClick += OnChallengeClick;
        PortraitUIItem.OnClick += OnPortraitClick;

        Label_Rank.text = mySingleton<MyLanguageManager>.Instance.GetSysText("arena_target_label_rank");
        Label_Score.text = mySingleton<MyLanguageManager>.Instance.GetSysText("arena_target_label_score");
        Label_Challenge.text = mySingleton<MyLanguageManager>.Instance.GetSysText("arena_label_challenge");
    }

    void OnPortraitClick()
    {
        if(OnClick != null)
        {
            OnClick(this);
        }
    }

    void OnChallengeClick()
    {
        // TimesLeft picks the message: above zero gives arena_tint_time, and zero or less gives
        // arena_tint_times.
        if (!mySingleton<MyArenaManager>.Instance.ChallengeAvailable)
        {
            if (mySingleton<MyArenaManager>.Instance.TimesLeft > 0)
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("arena_tint_time"));
            }
            else if (mySingleton<MyArenaManager>.Instance.TimesLeft <= 0)
            {
                mySingleton<MyUIManager>.Instance.UI_TextTint.Show(mySingleton<MyLanguageManager>.Instance.GetSysText("arena_tint_times"));
            }
            return;
        }
        UIEmbattle embattle = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Embattle) as UIEmbattle;
        embattle.SetEmbattle(BattleType.ArenaChallenge, delegate(int[] heroes)
        {
            mySingleton<MyArenaManager>.Instance.Challenged = true;
            // Runs after hero selection and uses the _data set at that time, not the data set at
            // the click.
            mySingleton<MyNetManager>.Instance.arenaController.Challenge(_data.data.player_id, heroes);
        });
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        _data = data as UIArenaTargetData;
        if (_data == null)
        {
            // A holder of another type leaves the previous texts and portrait in place.
            return;
        }
        TextName.text = _data.data.nick;
        TextRank.text = _data.data.rank.ToString();
        // The score text shows the target's force value.
        TextScore.text = _data.data.force.ToString();
        Head.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(),string.Empty + _data.data.avatar.ToString());
    }

    public UIArenaTargetData Data
    {
        get
        {
            return _data;
        }
    }
}

/// <summary>
/// Grid holder that carries one t_arena_target into a UIArenaTargetItem.
/// </summary>
public class UIArenaTargetData:IGridDataHolder
{
    public t_arena_target data;
}
