/*
 * Avatar picker with two grids: a fixed list of basic avatars from game config, and one avatar per
 * owned hero with at least one star. A click on any item in either grid sends the avatar change
 * and closes the popup. Update places the hero section below the basic grid.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIChangeAvatar : UIPopBase {
    public GridLayout BasicAvatars;
    public GridLayout HeroAvatars;
    public GameObject HeroTitle;

    /// <summary>
    /// Built once, on the first activation, and kept across reopenings.
    /// </summary>
    readonly List<IGridDataHolder> _list_basic = new List<IGridDataHolder>();
    // Use this for initialization
    protected override void _Awake()
    {
        BasicAvatars.OnItemClick += OnAvatarItemClick;
        HeroAvatars.OnItemClick += OnAvatarItemClick;
    }

    void OnAvatarItemClick(UIGridItem obj)
    {
        UIAvatarItem item = obj as UIAvatarItem;

        mySingleton<MyNetManager>.Instance.playerController.ChangeAvatar(item.Data.avatar_id);
        Close();
    }

    void Update()
    {
        if (BasicAvatars.ManualUpdate())
        {
            Vector3 pos = HeroTitle.transform.localPosition;
            // Example: a basic grid 300 tall puts the hero title at y -320 and the hero grid
            // offset at -455.
            pos.y = -BasicAvatars.AreaSize.y - 20;
            HeroTitle.transform.localPosition = pos;

            HeroAvatars.Offset.y = -BasicAvatars.AreaSize.y - 155;
            HeroAvatars.ManualUpdate();
        }
    }

    protected override void _OnActived()
    {
        if (_list_basic.Count == 0)
        {
            string temp = mySingleton<MyConfigManager>.Instance.GetGameConfig("role_create_avatar_list");
            temp = GameUtility.ReplaceJSONArray(temp);
            // After GameUtility.ReplaceJSONArray, the config text must parse as a JSON integer
            // array.
            int[] heros = LitJson.JsonMapper.ToObject<int[]>(temp);

            foreach (int hero in heros)
            {
                _list_basic.Add(new UIAvatarItemData
                {
                    avatar_id = hero
                });
            }
        }
        
        // Rebuilt on each activation, and heroes that share an icon give duplicate entries.
        List<IGridDataHolder> list = new List<IGridDataHolder>();
        Dictionary<int, HeroInfo> dict = mySingleton<MyHeroManager>.Instance.GetHeroList();
        foreach (HeroInfo heroInfo in dict.Values)
        {
            if (heroInfo.id > 0 && heroInfo.heroData != null && heroInfo.heroData.star >= 1)
            {
                list.Add(new UIAvatarItemData
                {
                    avatar_id = heroInfo.heroConfig.icon
                });
            }
        }


        BasicAvatars.SetData(_list_basic, null);
        HeroAvatars.SetData(list, null);
    }
}

public class UIAvatarItemData : IGridDataHolder
{
    public int avatar_id;
}
