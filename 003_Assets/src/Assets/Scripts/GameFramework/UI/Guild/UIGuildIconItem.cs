/*
 * Shows one guild emblem in a grid and forwards a click to the grid item's OnClick listener,
 * passing itself so the listener can read the chosen Data.
 */
using UnityEngine;

public class UIGuildIconItem : UIGridItem {

    public tk2dUIItem UIItem;
    public tk2dSprite Icon;

    UIGuildIconItemData _data;
	void Awake () {
        UIItem.OnClick += OnItemClick;
	}

    void OnItemClick() {
        if(this.OnClick != null) {
            OnClick.Invoke(this);
        }
    }

    protected override void DoSetData(IGridDataHolder data) {
        _data = data as UIGuildIconItemData;
        if(_data == null) {
            return;
        }
        Icon.SetSprite("guild_icon_" + _data.avatar_id);

    }

    public UIGuildIconItemData Data {
        get { return _data; }
    }

}
