/*
 * One row in the guild war defender details. It shows the defender's avatar, level, name, two hero
 * lineups with their battle force, and buttons to kick the defender or change either lineup.
 * DoSetData fills the row and keeps each lineup's hero ids in herolist1 and herolist2. The change
 * buttons use those arrays to seed the embattle screen and to send the other lineup alongside the
 * edited one. Kicks and lineup changes go to the guild war controller, keyed by defend_id, pos and
 * player id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using proto;
public class UIGuildWarDefendInfoItem : UIGridItem
{
    public GridLayout HeroList1;
    public GridLayout HeroList2;
    public tk2dClippedSprite Icon;
    public TextMesh Name;
    public TextMesh Level;
    public TextMesh HerosPower1;
    public TextMesh HerosPower2;
    public tk2dUIItem KickBtn;
    public tk2dUIItem ChangeHero1;
    public tk2dUIItem ChangeHero2;

    private GuildWarDetailInfoData _data;
    /// <summary>
    /// Hero ids in server order, rebuilt by DoSetData whenever the matching list is non-empty.
    /// </summary>
    private int[] herolist1, herolist2;

    private void Awake()
    {
        KickBtn.OnClickUIItem += _OnClickUIItem;
        ChangeHero1.OnClickUIItem += _OnClickUIItem;
        ChangeHero2.OnClickUIItem += _OnClickUIItem;
    }

    private void _OnClickUIItem(tk2dUIItem obj)
    {
        if(obj == KickBtn)
        {
            // Sends the defend point, the slot position and the player to remove from it.
            mySingleton<MyNetManager>.Instance.guildwarcontroller.SetKick(_data.defend_id, _data.data.pos, _data.data.player_id);
        }
        else if(obj == ChangeHero1)
        {
            // The formation being edited is seeded from its current ids before the embattle screen
            // opens. The other lineup's ids are passed as the array argument after the 10.
            mySingleton<MyHeroManager>.Instance.SetHeroFormation(BattleType.GuildWarDefendHeroList1, herolist1);
            UIEmbattle embattle = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Embattle, 0) as UIEmbattle;
            embattle.SetEmbattle(BattleType.GuildWarDefendHeroList1, (int[] heroes) =>
            {
                herolist1 = heroes;
                // Confirming lineup 1 stores the new ids locally and sends them with null for
                // lineup 2. Confirming lineup 2 sends the stored lineup 1 ids together with the
                // new ones.
                mySingleton<MyNetManager>.Instance.guildwarcontroller.SetDefendChangeHero(_data.defend_id, _data.data.pos, heroes,null);
                embattle.Close();
            }, 10, herolist2, false);
        }
        else if(obj == ChangeHero2)
        {
            mySingleton<MyHeroManager>.Instance.SetHeroFormation(BattleType.GuildWarDefendHeroList2, herolist2);
            UIEmbattle embattle = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Embattle, 0) as UIEmbattle;
            embattle.SetEmbattle(BattleType.GuildWarDefendHeroList2, (int[] heroes) =>
            {
                mySingleton<MyNetManager>.Instance.guildwarcontroller.SetDefendChangeHero(_data.defend_id, _data.data.pos,herolist1, heroes);
                embattle.Close();
            }, 10, herolist1, false);
        }
    }

    protected override void DoSetData(IGridDataHolder data)
    {
        base.DoSetData(data);
        _data = data as GuildWarDetailInfoData;
        // The lineup buttons show only on the local player's own row, and only when master_type is
        // 2. The kick button depends only on the viewer's guild_pos being 1.
        if(_data.data.player_id == mySingleton<PlayerInfo>.Instance.id && _data.master_type == 2)
        {
            ChangeHero1.gameObject.SetActive(true);
            ChangeHero2.gameObject.SetActive(true);
        }
        else
        {
            ChangeHero1.gameObject.SetActive(false);
            ChangeHero2.gameObject.SetActive(false);
        }

        if(mySingleton<MyGuildManage>.Instance.MyGuildInfo.guild_pos == 1)
        {
            KickBtn.gameObject.SetActive(true);
        }
        else
        {
            KickBtn.gameObject.SetActive(false);
        }

        Icon.SetSprite(mySingleton<MyResourceManager>.Instance.GetHeroHeadAtlas(), string.Empty + _data.data.avatar);
        Level.text = "" + _data.data.level;
        Name.text = _data.data.nick;
        HerosPower1.text = string.Format( mySingleton<MyLanguageManager>.Instance.GetSysText("rank_text_fight"), _data.data.battle_force1 );
        HerosPower2.text = string.Format( mySingleton<MyLanguageManager>.Instance.GetSysText("rank_text_fight"), _data.data.battle_force2 );

        // An empty lineup skips this block, leaving its grid and id array as they were set by
        // earlier data.
        if(_data.data.hero_list1.Count > 0)
        {
            List<IGridDataHolder> heroList1 = new List<IGridDataHolder>();
            herolist1 = new int[_data.data.hero_list1.Count];
            int x = 0;
            foreach (proto.p_hero_base baseinfo in _data.data.hero_list1)
            {
                heroList1.Add(new HeroBaseData
                {
                    color = (HeroColor)System.Enum.ToObject(typeof(HeroColor), baseinfo.color),
                    id = baseinfo.hero_id,
                    tid = baseinfo.hero_tid,
                    level = baseinfo.level,
                    star = baseinfo.star,
                    config = mySingleton<MyHeroManager>.Instance.GetHeroConfig(baseinfo.hero_tid)
                });
                // Ids keep server order while the display list is reversed. For example, heroes
                // 11, 12, 13 are stored as [11, 12, 13] and shown as 13, 12, 11.
                herolist1[x] = baseinfo.hero_id;
                ++x;
            }
            heroList1.Reverse();
            HeroList1.SetData(heroList1, null);
        }

        if(_data.data.hero_list2.Count > 0)
        {
            List<IGridDataHolder> heroList2 = new List<IGridDataHolder>();
            herolist2 = new int[_data.data.hero_list2.Count];
            int x = 0;
            foreach (proto.p_hero_base baseinfo in _data.data.hero_list2)
            {
                heroList2.Add(new HeroBaseData
                {
                    color = (HeroColor)System.Enum.ToObject(typeof(HeroColor), baseinfo.color),
                    id = baseinfo.hero_id,
                    tid = baseinfo.hero_tid,
                    level = baseinfo.level,
                    star = baseinfo.star,
                    config = mySingleton<MyHeroManager>.Instance.GetHeroConfig(baseinfo.hero_tid)
                });
                herolist2[x] = baseinfo.hero_id;
                ++x;
            }
            heroList2.Reverse();
            HeroList2.SetData(heroList2, null);
        }
    }
}
