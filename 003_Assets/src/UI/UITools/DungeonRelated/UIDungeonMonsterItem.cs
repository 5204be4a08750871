/*
 * Shows one monster in a dungeon grid. It sets a color frame, a head icon and a boss sign, and
 * scales the item by boss type. A monster tip is created in Awake, registered with UIItem, and
 * refilled from the monster config on each DoSetData.
 */
using UnityEngine;

public class UIDungeonMonsterItem : UIGridItem {

    public tk2dUIItem UIItem;

    public tk2dSprite Icon;
	
    public tk2dSprite Color;
	
    public tk2dSprite BossSign;

    public MonsterTips Prefab_Tips;

    private MonsterConfig _monster;
    private MonsterTips _tips;

    private void Awake()
    {
        // This is the usual path for the tip. When DoSetData has already built one from
        // Prefab_Tips, Awake reuses and registers it instead.
        if (this._tips == null)
        {
            this._tips = UIFactory.Instance.CreateTipInstance<MonsterTips>(TipsType.tip_Monster);
            this._tips.transform.parent = this.transform;
			this._tips.transform.localPosition = new Vector3(0,55,0);
        }
        this._tips.Register(this.UIItem);
    }

    protected override void DoSetData(IGridDataHolder data)
	{
        base.DoSetData(data);
        this._monster = data as MonsterConfig;

        // The frame name is the prefix plus the numeric color, for example color 2 gives
        // "hero_icon_frame_2".
        this.Color.SetSprite("hero_icon_frame_" + (ushort)this._monster.color);

        this.Icon.SetSprite(MyResourceManager.Instance.GetHeroHeadAtlas(), string.Empty + this._monster.icon);

        // Covers data set before Awake, using the inspector prefab instead of the factory.
        if(this._tips == null)
		{
			this._tips = (Instantiate(this.Prefab_Tips) as MonsterTips);
			this._tips.transform.parent = this.transform;
			this._tips.transform.localPosition = new Vector3(0,55,0);
		}
        // The tip marks any nonzero boss_type as a boss, while the full scale and boss sign below
        // are only for boss_type 1.
        this._tips.SetData(new MonsterTipData{name = this._monster.name, color = this._monster.color, desc = this._monster.desc,
                                                level = this._monster.lv, icon = this._monster.icon, 
                                                boss = (this._monster.boss_type != 0)});

        
        if (this._monster.boss_type == 1)
        {
            this.Color.scale = this.Icon.scale = new Vector3(1,1);
            this.BossSign.gameObject.SetActive(true);
        }
        else 
        {
            // Non-boss monsters, including any boss_type other than 1, are shown at 0.8 scale
            // without the sign.
            this.Color.scale = this.Icon.scale = new Vector3(0.8f,0.8f);
            this.BossSign.gameObject.SetActive(false);
        }
        
	}


    private void _OnListHeroClick()
    {
    }

    public MonsterConfig MonsterConfig
    {
        get{return this._monster;}
    }



}
