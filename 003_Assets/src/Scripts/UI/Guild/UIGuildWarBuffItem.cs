/*
 * Shows one row of the guild war buff list. DoSetData fills the name, the description, the use
 * count for attack buffs, the price and the button label from a GuildWarBuffData, and hides the
 * button when the defense point already holds the buff. A click sends the matching request through
 * the guild war controller, asking for confirmation first when the buff costs gold.
 */
using System.Collections.Generic;
using Misc.Core.Signals;
using proto;

public class UIGuildWarBuffItem : UIGridItem
{
    public tk2dUIItem OK_Btn;
    public tk2dClippedSprite icon;
    public UnityEngine.TextMesh Name;
    public UnityEngine.TextMesh Desc;
    public UnityEngine.TextMesh Count;
    public UnityEngine.TextMesh Gold;
    public UnityEngine.TextMesh BtnText;
    public tk2dSprite GoldIcon;
    /// <summary>
    /// Row data; defend_type holds the defense point id set by UIGuildWarDefendBuff, not the buff's
    /// own defend type.
    /// </summary>
    private GuildWarBuffData _data;

    private void Awake()
    {
        OK_Btn.OnClick += OK_Btn_OnClick;
    }

    private void OK_Btn_OnClick()
    {
        // use_type 1 is a defense buff: a paid one is bought after the player confirms the price,
        // and a free one is set at once.
        if (_data.use_type == 1)
        {
            if (_data.gold > 0)
            {
                //购买        
                mySingleton<MyUIManager>.Instance.ShowMessageBox(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_buffitem_buy"), mySingleton<MyGuildWarManage>.Instance.buffList[_data.id].gold), UIMessageBoxType.OkCancel, (UIMessageBoxConfirmType type) =>
                {
                    if (type == UIMessageBoxConfirmType.Ok)
                    {
                        mySingleton<MyNetManager>.Instance.guildwarcontroller.SetBuff(_data.defend_type, _data.id);
                    }
                }, 0);
            }
            else
            {
                mySingleton<MyNetManager>.Instance.guildwarcontroller.SetBuff(_data.defend_type, _data.id);
            }
        }
        else if (_data.use_type == 2)
        {
            // An attack buff (use_type 2) is sent only when it has a price; a free attack buff
            // does nothing on click.
            if (_data.gold > 0)
            {
                mySingleton<MyUIManager>.Instance.ShowMessageBox(string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_buffitem_buy"), mySingleton<MyGuildWarManage>.Instance.buffList[_data.id].gold), UIMessageBoxType.OkCancel, (UIMessageBoxConfirmType type) =>
                {
                    if (type == UIMessageBoxConfirmType.Ok)
                    {
                        mySingleton<MyNetManager>.Instance.guildwarcontroller.SetAttackBuffBuy(_data.id);
                    }
                }, 0);
            }
        }
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        base.DoSetData(data);
        // data must be a GuildWarBuffData; any other type leaves _data null and the next line
        // throws.
        _data = data as GuildWarBuffData;

        Name.text = _data.name;
        Desc.text = _data.desc;

        if (_data.use_type == 2)
        {
            Count.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_buffitem_count"), _data.times);
            Count.gameObject.SetActive(true);
        }
        else
            Count.gameObject.SetActive(false);

        // Paid buffs show the gold icon, the price and the buy label; free ones blank the price
        // and use the OK label.
        if (_data.gold > 0)
        {
            GoldIcon.gameObject.SetActive(true);
            Gold.text = _data.gold.ToString();
            BtnText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("guild_war_buffitem_btn");
        }
        else
        {
            Gold.text = string.Empty;
            GoldIcon.gameObject.SetActive(false);
            BtnText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("system_ok");
        }

        icon.SetSprite("buff_icon_" + _data.icon);
        List<int> li = null;
        // Defend_Have_buff is rebuilt by UIGuildWarDefend.SetBasicInfo. A buff already placed on
        // this point hides the button, and a point with no entry keeps it visible.
        if (mySingleton<MyGuildWarManage>.Instance.Defend_Have_buff.TryGetValue(_data.defend_type, out li))
        {
            if (li.Contains(_data.id))
                OK_Btn.gameObject.SetActive(false);
            else
                OK_Btn.gameObject.SetActive(true);
        }
        else
            OK_Btn.gameObject.SetActive(true);
    }
}
