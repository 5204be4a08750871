/*
 * Draws one row of the arena ranking grid and lets the user challenge the player in it. DoSetData
 * fills name, level, avatar and the optional rank text from an ArenaRankData holder, and decides
 * whether the challenge button shows. A row click is passed on through the base OnClick event. The
 * challenge button checks MyArenaManager, then opens the lineup screen, whose callback flags the
 * arena as challenged and sends the challenge for this row's player id.
 */
using proto;
using UnityEngine;

public class UIArenaRankItem : UIGridItem
{
    public TextMesh TextName;
    public TextMesh TextLevel;
    public tk2dSprite Icon;
    public tk2dTextMesh TextRank;
    public tk2dUIItem UIItem;
    public tk2dUIItem ChallengeUIItem;

    ArenaRankData _data;

    void Awake()
    {
        UIItem.OnClick += OnUIItemClick;
        ChallengeUIItem.OnClick += OnChallengeClick;
    }
    void OnChallengeClick()
    {
        // A blocked challenge only shows a tint. TimesLeft picks the text: above zero gives
        // arena_tint_time, and zero or less gives arena_tint_times.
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
        // The callback runs after the user picks heroes and reads _data at that point, so it
        // targets whatever row data is set then.
        embattle.SetEmbattle(BattleType.ArenaChallenge, delegate(int[] heroes)
        {
            mySingleton<MyArenaManager>.Instance.Challenged = true;
            mySingleton<MyNetManager>.Instance.arenaController.Challenge(_data.data.player_id, heroes);
        });
    }
    void OnUIItemClick()
    {
        if (OnClick != null)
        {
            OnClick(this);
        }
    }
    protected override void DoSetData(IGridDataHolder data)
    {
        _data = data as ArenaRankData;
        // A holder of another type hides the button and leaves the old texts in place.
        if (_data == null)
        {
            ChallengeUIItem.gameObject.SetActive(false);
            return;
        }
        TextName.text = _data.data.nick;
        TextLevel.text = "Lv." + _data.data.level.ToString();
        Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _data.data.avatar);
        if (TextRank != null)
        {
            TextRank.text = _data.data.rank.ToString();
        }
        
        // The button shows only when the local player's rank is 500 or better and the row is
        // another player; at rank 501 every row hides it.
        ChallengeUIItem.gameObject.SetActive(mySingleton<MyArenaManager>.Instance.Rank <= 500 && _data.data.player_id != mySingleton<PlayerInfo>.Instance.id);
    }
    public ArenaRankData RankData { get { return _data; } }
}
