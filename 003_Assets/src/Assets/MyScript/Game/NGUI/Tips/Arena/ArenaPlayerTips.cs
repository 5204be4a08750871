/*
 * Floating tip that shows an arena opponent's profile. _Awake fills the three static captions with
 * localized text once. _SetData copies an ArenaPlayerTipData record into the head sprite, the text
 * fields and the hero grid.
 */
using System.Collections.Generic;
using UnityEngine;

public class ArenaPlayerTips : FloatingTips
{
    public tk2dClippedSprite Head;
    public TextMesh TextLevel;
    public TextMesh TextName;
    public tk2dTextMesh TextRank;
    public TextMesh TextSuccTimes;
    public TextMesh TextScore;
    public GridLayout Heroes;
    public TextMesh TextGuild;
    public TextMesh Label_Score;
    public TextMesh Label_Rank;
    public TextMesh Label_Wins;

    protected override void _Awake()
    {
        base._Awake();
        Label_Score.text = mySingleton<MyLanguageManager>.Instance.GetSysText("arenatip_label_score");
        Label_Rank.text = mySingleton<MyLanguageManager>.Instance.GetSysText("arenatip_label_rank");
        Label_Wins.text = mySingleton<MyLanguageManager>.Instance.GetSysText("arenatip_label_wins");
    }

    protected override void _SetData(ITipData value)
    {
        // Any other ITipData type is ignored, and the values already shown stay in place.
        ArenaPlayerTipData data = value as ArenaPlayerTipData;
        if (data == null)
        {
            return;
        }

        // The avatar number, turned into a string, is the sprite name in the hero head atlas;
        // avatar 12 selects sprite "12".
        Head.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), "" + data.avatar);
        TextLevel.text = data.level.ToString();
        TextName.text = data.nick;
        TextRank.text = data.rank.ToString();
        TextSuccTimes.text = data.succ_times.ToString();
        TextScore.text = data.score.ToString();
        // The grid gets the hero list first and is then updated manually; keep this order when
        // changing it.
        Heroes.SetData(data.heroes);
        Heroes.ManualUpdate();
    }
}

public class ArenaPlayerTipData : ITipData
{
    public int id;
    public string nick;
    public int avatar;
    public int level;
    public int rank;
    public int succ_times;
    public int score;
    public string guild_name;
    public List<IGridDataHolder> heroes;
}
