/*
 * One selectable guild member in the defend position popup, showing avatar, name, level and battle
 * force. Its OK button asks the guild war controller to place this member at the defend id and
 * position carried in its data.
 */
using UnityEngine;

public class UIGuildWarMemberItem : UIGridItem
{
    public tk2dClippedSprite Icon;
    public TextMesh Level;
    public TextMesh Name;
    public TextMesh Power;
    public tk2dUIItem OK_Btn;

    private GuildWarMemberOneData _data;

    private void Awake()
    {
        OK_Btn.OnClick += OK_Btn_OnClick;
    }

    private void OK_Btn_OnClick()
    {
        mySingleton<MyNetManager>.Instance.guildwarcontroller.SetPosDefender(_data.defend_id,_data.pos,_data.data.player_id);
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        base.DoSetData(data);
        _data = data as GuildWarMemberOneData;
        Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _data.data.avatar);
        Name.text = _data.data.nick;
        Level.text = "" + _data.data.level;
        Power.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("rank_text_fight") , _data.data.battle_force);
    }
}
