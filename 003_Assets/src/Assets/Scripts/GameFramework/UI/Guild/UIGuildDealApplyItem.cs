/*
 * Renders one pending guild join request in a grid row (level, nickname, hero head sprite) and
 * sends the accept or reject decision to the guild controller. DoSetData must run before either
 * button is clicked, because both handlers read the applicant's player id from the stored request.
 */
using UnityEngine;

public class UIGuildDealApplyItem : UIGridItem {
    public tk2dClippedSprite Head;
    public TextMesh Name;
    public tk2dUIItem AgreeBtn;
    public tk2dUIItem RefuseBtn;

    GuildApplyData _data;

    void Awake() {
        AgreeBtn.OnClickUIItem += AgreeBtn_OnClickUIItem;
        RefuseBtn.OnClickUIItem += RefuseBtn_OnClickUIItem;
    }

    void RefuseBtn_OnClickUIItem(tk2dUIItem obj) {
        // 0 同意 1 拒绝
        mySingleton<MyNetManager>.Instance.guildController.dealApply(1, _data._data.player_id);
    }

    void AgreeBtn_OnClickUIItem(tk2dUIItem obj) {
        // 0 同意 1 拒绝
        mySingleton<MyNetManager>.Instance.guildController.dealApply(0, _data._data.player_id);
    }

    protected override void DoSetData(IGridDataHolder data) {
        _data = data as GuildApplyData;
        Name.text = string.Format("Lv.{0}  {1}", _data._data.level, _data._data.nick);
        Head.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _data._data.icon);
    }

}
