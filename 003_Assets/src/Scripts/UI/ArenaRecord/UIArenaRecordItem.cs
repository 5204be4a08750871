/*
 * Draws one arena battle record from the local player's side: the opponent's name, level and
 * avatar, a win or lose mark, and how far the rank moved. Both action buttons share OnButtonClick,
 * which tells them apart by the item passed in. Replay asks the arena controller for the record by
 * its id.
 */
using proto;
using Holoville.HOTween;
using UnityEngine;

public class UIArenaRecordItem : UIGridItem
{
    public TextMesh TextName;
    public TextMesh TextLevel;
    public tk2dSprite Icon;
    public TextMesh TextRankChange;
    public GameObject RankUp;
    public GameObject RankDown;
    public GameObject ResultWin;
    public GameObject ResultLose;
    public tk2dUIItem ButtonReplay;
    public tk2dUIItem ButtonShare;
    ArenaRecordData _data;
    void Awake()
    {
        // Both buttons start hidden; the handlers are attached once here.
        ButtonShare.gameObject.SetActive(false);
        ButtonReplay.gameObject.SetActive(false);
        ButtonReplay.OnClickUIItem += OnButtonClick;
        ButtonShare.OnClickUIItem += OnButtonClick;
    }

    void OnButtonClick(tk2dUIItem obj)
    {
        // Clicks before any data is set are ignored.
        if (_data == null)
        {
            return;
        }
        if (obj == ButtonShare)
        {
            
        }
        else if (obj == ButtonReplay)
        {
            mySingleton<MyNetManager>.Instance.arenaController.BattleRecord(_data.data.record_id);
        }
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
        _data = data as ArenaRecordData;
        if (_data == null)
        {
            return;
        }
        // The opponent is whichever side is not the local player. A battle_result of 1 counts as
        // the attacker winning, so the mark flips for a defender: defending with result 1 shows
        // ResultLose.
        bool attacker = _data.data.attacker_id == mySingleton<PlayerInfo>.Instance.id;
        if (attacker)
        {
            TextName.text = _data.data.defender_nick;
            TextLevel.text = "Lv." + _data.data.defender_level.ToString();
            Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _data.data.defender_avatar);
            if (_data.data.battle_result == 1)
            {
                ResultWin.SetActive(true);
                ResultLose.SetActive(false);
            }
            else
            {
                ResultWin.SetActive(false);
                ResultLose.SetActive(true);
            }
        }
        else
        {
            TextName.text = _data.data.attacker_nick;
            TextLevel.text = "Lv." + _data.data.attacker_level.ToString();
            Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _data.data.attacker_avatar);
            if (_data.data.battle_result != 1)
            {
                ResultWin.SetActive(true);
                ResultLose.SetActive(false);
            }
            else
            {
                ResultWin.SetActive(false);
                ResultLose.SetActive(true);
            }
        }
        // A smaller rank number is higher, so the change shows as the absolute gap. For example,
        // old 120 and new 95 show 25 in green with RankUp, while equal ranks hide the number.
        if (_data.data.new_rank == _data.data.old_rank)
        {
            TextRankChange.gameObject.SetActive(false);
        }
        else
        {
            TextRankChange.gameObject.SetActive(true);
            TextRankChange.text = Mathf.Abs(_data.data.old_rank - _data.data.new_rank).ToString();
            if (_data.data.new_rank < _data.data.old_rank)
            {
                RankUp.SetActive(true);
                RankDown.SetActive(false);
                TextRankChange.color = Color.green;
            }
            else if (_data.data.new_rank > _data.data.old_rank)
            {
                RankUp.SetActive(false);
                RankDown.SetActive(true);
                TextRankChange.color = Color.red;
            }
        }
    }
    public ArenaRecordData RankData { get { return _data; } }
}
