/*
 * Shows the guild icons listed in the guild config as a grid popup and applies the one the player
 * clicks. If a guild is being created (MyGuildManage.IsCreate), the chosen icon id goes into the
 * pending CreateGuildData; otherwise a change-icon request is sent. Either way the popup then
 * closes. The icon list is built on the first activation and reused until Dispose clears it.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIChangeGuildIcon : UIPopBase
{
    public GridLayout GuildIcon;
    public GameObject GuildTitle;
    readonly List<IGridDataHolder> _list_basic=new List<IGridDataHolder>();
    protected override void _Awake()
    {
        GuildIcon.OnItemClick += OnAvatarItemClick;

    }

    private void OnAvatarItemClick(UIGridItem obj)
    {
        UIGuildIconItem icon = obj as UIGuildIconItem;
        if (mySingleton<MyGuildManage>.Instance.IsCreate)
        {
            mySingleton<MyGuildManage>.Instance.CreateGuildData.icon = icon.Data.avatar_id;
        }
        else
        {
            mySingleton<MyNetManager>.Instance.guildController.changeIcon(icon.Data.avatar_id);
        }
        Close();
    }

    protected override void _OnActived()
    {
        if (_list_basic.Count == 0)
        {
            int[] icons = mySingleton<MyGuildManage>.Instance.GuildConfig.icons;

            foreach (int icon in icons)
            {
                _list_basic.Add(new UIGuildIconItemData {  avatar_id = icon});
            }
        }
        GuildIcon.SetData(_list_basic);
    }


    public override void Dispose()
    {
        base.Dispose();
        // Emptying the cached list makes the next activation rebuild it from GuildConfig.icons.
        _list_basic.Clear();
        GuildIcon.Clear();
    }
}

/// <summary>
/// Grid data holder carrying one icon id for UIGuildIconItem.
/// </summary>
public class UIGuildIconItemData : IGridDataHolder
{

    public int avatar_id;
}
