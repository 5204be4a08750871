/*
 * Drives one guild slot, used either in the bracket view through SetData and SetLabel or in a
 * guessing view through SetGuild. In the guessing view, pressing a slot shows a tip with the
 * guild's details. A short release copies the guild into one of four selection slots on the owning
 * UIGuildWarBingoStep and shows that slot's gem and gold buttons. Clicking either button adds the
 * pair's display number to MyGuildWarManage.UnClickGuild, which blocks further selections from
 * that pair, and sends a guess request.
 */
using UnityEngine;
using System;

public class UIGuildScheduleItem : MonoBehaviour
{
    public tk2dUIItem clickItem;
    public tk2dSprite icon;
    public TextMesh Name;
    public tk2dUIItem GemBtn;
    public tk2dUIItem GoldBtn;
    public UIGuildTips GuildTips;
    [HideInInspector]public proto.t_guild_war_agenda_one _agenda_one;
    /// <summary>
    /// pos is set to 1 by SetData so that SetLabel leaves filled items alone. _display holds the
    /// first position of the guild's pair (1, 3, 5 or 7), set by SetGuild or copied by
    /// SetGuildData.
    /// </summary>
    [HideInInspector]public int pos;
    [HideInInspector]public int _display;
    private UIGuildWarBingoStep BingoStep;
    private DateTime down_time;
    private UIGuildTips _tip;
    private UIGuildScheduleItem SelectItem;
    private bool IsBingoState;

    public void SetData(proto.t_guild_war_agenda_one data)
    {
        _agenda_one = data;
        if (data.icon > 0)
        {
           icon.SetSprite("guild_icon_" + data.icon);
        }
        Name.text = data.guild_name;
        pos = 1;
    }

    public void SetLabel(string str)
    {
        if (pos != 1)
        {
            Name.text = str;
        }
    }

    void Awake()
    {
        // Each item gets its own tip copy, which stays hidden until a press.
        _tip = Instantiate(GuildTips) as UIGuildTips;
        _tip.Hide();
        if (clickItem != null)
        {
            clickItem.OnDown += clickItem_OnDown;
            clickItem.OnUp += clickItem_OnUp;
        }
        if (GemBtn != null && GoldBtn != null)
        {
            GemBtn.OnClickUIItem += _OnClickUIItem;
            GoldBtn.OnClickUIItem += _OnClickUIItem;
        }
    }

    void clickItem_OnUp()
    {

        double downSeconds = (DateTime.Now - down_time).TotalSeconds;
        // A release counts as a tap only within 0.3 seconds of the press, so 0.25 seconds
        // qualifies and 0.5 does not. An item named kuang1 never selects. The tip is hidden on
        // every release.
        if (downSeconds < 0.3 && IsBingoState && !clickItem.name.Equals("kuang1") && CheckUnClick())
        {
            ItemClick();
        }
        _tip.Hide();
    }

    bool CheckUnClick()
    {
        if (mySingleton<MyGuildWarManage>.Instance.UnClickGuild.Count > 0)
        {
            // Returns false only when this item's _display is already listed. After a guess on
            // pair 3-4, for example, both slots of that pair stop responding.
            bool exist = mySingleton<MyGuildWarManage>.Instance.UnClickGuild.Exists(x => x == _display);
            return !exist;
        }
        return true;
    }
    void clickItem_OnDown()
    {
        down_time = DateTime.Now;
        // Tips appear only for slots holding a guild with a nonzero id; the tip is re-parented to
        // this slot and placed 100 units above it.
        if (_agenda_one != null && _agenda_one.guild_id != 0)
        {
            _tip.Show();
            _tip.transform.parent = transform;
            _tip.transform.localPosition = new Vector3(0, 100, 0);
            _tip.SetInfo(_agenda_one);
        }
    }
    void _OnClickUIItem(tk2dUIItem obj)
    {
        // This handler runs on the selection slot, whose _display was copied by SetGuildData, so
        // it blocks the pair the selected guild came from. Gem sends guess type 2 and gold sends
        // type 1.
        SetUnClickGuld();
        if (obj == GemBtn)
        {
            mySingleton<MyNetManager>.Instance.guildwarcontroller.SetGuess(_agenda_one.guild_id, 2);
        }
        else if (obj == GoldBtn)
        {
            mySingleton<MyNetManager>.Instance.guildwarcontroller.SetGuess(_agenda_one.guild_id, 1);
        }
    }

    public void SetUnClickGuld()
    {
        mySingleton<MyGuildWarManage>.Instance.UnClickGuild.Add(_display);
    }

    void ItemClick()
    {
        // If the guild id is not positive, the selection slot keeps its previous contents, and
        // ShowButton still needs a non-null _agenda_one there.
        SetGuildData();
        SelectItem.ShowButton();
        BingoStep.UpdateButtonActive(SelectItem);
    }

    public void SetGuildData()
    {
        if (_agenda_one.guild_id > 0)
        {
            SelectItem._agenda_one = _agenda_one;
            SelectItem._display = _display;
            SelectItem.icon.SetSprite("guild_icon_" + _agenda_one.icon);
            SelectItem.Name.text = _agenda_one.guild_name;
        }

    }

    public void SetGuild(proto.t_guild_war_agenda_one agenda_one, UIGuildWarBingoStep uIGuildWarBingoStep)
    {
        IsBingoState = true;
        if (agenda_one.icon > 0)
        {
            icon.SetSprite("guild_icon_" + agenda_one.icon);
        }
        Name.text = agenda_one.guild_name;
        BingoStep = uIGuildWarBingoStep;
        _agenda_one = agenda_one;
        // Positions pair up: 1-2 share display 1 and seclect1, 3-4 display 3 and seclect2, 5-6
        // display 5 and seclect3, 7-8 display 7 and seclect4. Other positions leave _display and
        // SelectItem unchanged.
        if (_agenda_one.pos == 1 || _agenda_one.pos == 2)
        {
            _display = 1;
            SelectItem = uIGuildWarBingoStep.seclect1;
        }
        else if (_agenda_one.pos == 3 || _agenda_one.pos == 4)
        {
            _display = 3;
            SelectItem = uIGuildWarBingoStep.seclect2;
        }
        else if (_agenda_one.pos == 5 || _agenda_one.pos == 6)
        {
            _display = 5;
            SelectItem = uIGuildWarBingoStep.seclect3;
        }
        else if (_agenda_one.pos == 7 || _agenda_one.pos == 8)
        {
            _display = 7;
            SelectItem = uIGuildWarBingoStep.seclect4;
        }

    }

    public void CloseButton()
    {
        if (GoldBtn != null)
        {
            GoldBtn.gameObject.SetActive(false);
        }
        if (GemBtn != null)
        {
            GemBtn.gameObject.SetActive(false);
        }
    }

    public void ShowButton()
    {
        if (GoldBtn != null && _agenda_one != null)
        {
            GoldBtn.gameObject.SetActive(true);
        }
        if (GemBtn != null && _agenda_one != null)
        {
            GemBtn.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Resets the icon and name, drops the agenda, hides both buttons and leaves the guessing
    /// state, so taps no longer select.
    /// </summary>
    public void _Clear()
    {
        icon.SetSprite("first_guild_bg");
        Name.text = "????";
        _agenda_one = null;
        CloseButton();
        IsBingoState = false;
    }
}
