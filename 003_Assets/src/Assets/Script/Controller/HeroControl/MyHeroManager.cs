using System;
using System.Collections.Generic;
using UnityEngine;
using proto;
using model;
using System.Linq;

/// <summary>
/// Holds the hero, growth, star and monster config tables read once by Initialize, plus the
/// player's own heroes and formations, which are updated from server messages.
/// </summary>
public class MyHeroManager : mySingleton<MyHeroManager>
{

    /// <summary>
    /// Max hero's level. And also is person's max level.
    /// </summary>
    public const int	MAX_HERO_LEVEL = 100;

    private bool	   _Initialized;

    /// <summary>
    /// 玩家拥有的英雄数据.
    /// </summary>
    public readonly Dictionary<int, HeroInfo>			HeroMap = new Dictionary<int, HeroInfo>();
    public readonly Dictionary<int, HeroConfig>			HeroConfigMap = new Dictionary<int, HeroConfig>();
    public readonly Dictionary<HeroColor, HeroGrowthConfig[]>		HeroGrowthConfigMap = new Dictionary<HeroColor, HeroGrowthConfig[]>();
    public readonly Dictionary<int, HeroStarUpgradeConfig>  HeroStarConfigMap=new Dictionary<int, HeroStarUpgradeConfig>();
    /// <summary>
    /// Monster Configs.
    /// </summary>
    public readonly Dictionary<int, MonsterConfig>			MonsterConfigMap = new Dictionary<int, MonsterConfig>();
	public readonly Dictionary<int, MonsterConfig>			FirstMonsters = new Dictionary<int, MonsterConfig>();
    /// <summary>
    /// Hero formations include label line , neung formation , campaign .
    /// </summary>
    public readonly Dictionary<int, int[]>					HeroFormations = new Dictionary<int, int[]>();

    private readonly Dictionary<int,HeroInfo>				_HeroList = new Dictionary<int, HeroInfo>();
    
    private bool											_HeroChanged=true;

    public readonly Queue<HeroSkillUnlockData>              SkillUnlockDataList=new Queue<HeroSkillUnlockData>();


    public void Initialize()
    {
        // A second call returns at once, so the config tables are read only on the first call.
        if (_Initialized)
            return;

        HeroConfigCollection collection = mySingleton<MyConfigManager>.Instance.GetCollection<HeroConfigCollection>("heroes");

        InitHeroConig(collection);
        InitMonsterConig(collection);
        InitHeroGrowthConfig(collection);
        InitHeroStarConfig(collection);

        InitFirstMonster(collection);

        _Initialized = true;
    }

	private void InitFirstMonster(HeroConfigCollection collection)
	{
		foreach (MonsterConfig cfg in collection.FirstMonsterList)
		{
			FirstMonsters[cfg.id] = cfg;
		}
	}
	
    /// <summary>
    /// Inits the config of upgrade hero's star-level.
    /// </summary>
    /// <param name='collection'>
    /// Source collection.
    /// </param>
    public void InitHeroStarConfig(HeroConfigCollection collection)
    {
        foreach(HeroStarUpgradeConfig cfg in collection.HeroStarUpgradeConfigList)
        {
            HeroStarConfigMap[cfg.star]=cfg;
        }

    }
    /// <summary>
    /// Inits the growth config of hero.
    /// </summary>
    /// <param name='collection'>
    /// Configs source collection.
    /// </param>
    public void InitHeroGrowthConfig(HeroConfigCollection collection)
    {
        // This default is never used for a lookup, because curArray is null on the first row and
        // forces a color switch.
        HeroColor curColor=HeroColor.Purple;// give a default color!!!
        HeroGrowthConfig[]	curArray=null;
        foreach (HeroGrowthConfig cfg in collection.HeroGrowthConfigList)
        {
            // Each run of rows with the same color reuses one array; a color that shows up again
            // later is found again through TryGetValue.
            if(curArray==null||cfg.color!=curColor)
            {
                curColor=cfg.color;
                if(!HeroGrowthConfigMap.TryGetValue(curColor,out curArray))
                {
                    // The array is indexed by level, 101 slots for lv 0..100. A row with lv above
                    // 100 or below 0 throws IndexOutOfRangeException, and levels with no row stay
                    // null.
                    curArray=new HeroGrowthConfig[MAX_HERO_LEVEL+1];
                    HeroGrowthConfigMap[curColor]=curArray;
                }

            }
            // A later row with the same color and lv overwrites the earlier one.
            curArray[cfg.lv]=cfg;
        }
    }

    /// <summary>
    /// Inits the hero config.
    /// </summary>
    /// <param name='collection'>
    /// Hero configs collection.
    /// </param>
    public void InitHeroConig(HeroConfigCollection collection)
    {
        foreach (HeroConfig cfg in collection.HeroConfigList)
        {
            HeroConfigMap[cfg.id] = cfg;
        }
    }

    public void InitMonsterConig(HeroConfigCollection collection)
    {
        foreach (MonsterConfig cfg in collection.MonsterConfigList)
        {
            MonsterConfigMap[cfg.id] = cfg;
        }
    }
    public void InitHeros(m_hero_get_hero_list_toc list)
    {
        // The error is only logged; heroes already in the map are updated in place, not cleared.
        if (HeroMap.Count > 0)
        {
            Debug.LogError("error list");
        }
        UpdateHeros(list.hero_list);
    }

    public void UpdateHeros(List<p_hero> heroes)
    {
        foreach (p_hero hero in heroes)
        {
            UpdateHero(hero);
        }
    }

    public HeroInfo UpdateHero(p_hero hero)
    {
        HeroInfo		info;
        if (HeroMap.TryGetValue(hero.id, out info))
        {
			//检查英雄是否解锁新技能	
			if(info.heroData != null && info.heroData.skills.Count == hero.skills.Count)
			{
				int skillCount = info.heroData.skills.Count;
				p_hero_skill oldHeroSkill,newHeroSkill;
				HeroSkillUnlockData unlockData=null;
				// Starts at 1, so a change in skill slot 0 never counts as an unlock.
				for(int i=1;i<skillCount;i++)
				{
					oldHeroSkill=info.heroData.skills[i];
					newHeroSkill = hero.skills[i];

					// A slot counts as unlocked when its old id was 0 and its new id is positive.
					if(oldHeroSkill.skill_id == 0 && newHeroSkill.skill_id > 0)
					{
						// One unlock record per call collects every newly unlocked id, and it is
						// queued only once.
						if(unlockData == null)
						{
							unlockData = new HeroSkillUnlockData();
							unlockData.unlockedSkills = new List<int>();
							unlockData.old_hero=info.heroData;
							SkillUnlockDataList.Enqueue(unlockData);
							if(Application.loadedLevel == (int)SceneDefine.MyHome)
							{
								// In the home scene the popup waits for update ticks, and the
								// first two ticks are skipped. In other scenes it waits for the
								// next level load.
								_updateTimes=2;
								MySystemManager.Instance.UpdateSignal.Connect(ShowSkillUnlock);
							}
							else
							{
								MySystemManager.Instance.LevelLoadedSignal.Connect(ShowSkillUnlock);
							}
						}
						unlockData.heroInfo=info;
						unlockData.unlockedSkills.Add(newHeroSkill.skill_id);
					}
				}
			}
			
            // Replaced only after the comparison above, which needs the old data; old_hero keeps
            // the previous object.
            info.heroData = hero;
            info.SetHeroDirty();
            info.SetEquipDirty();
        }
        else
        {
            info = new HeroInfo();
            info.id = hero.id;
            info.heroData = hero;
            // Throws KeyNotFoundException when hero_tid has no config.
            info.heroConfig = HeroConfigMap[hero.hero_tid];
            HeroMap[info.id] = info;
        }

        // Forces GetHeroList to rebuild on its next call.
        _HeroChanged = true;
        mySingleton<MyTrackPointManager>.Instance.EnqueueType(TrackPointType.Heroes);
        return info;
    }
    /// <summary>
    /// LevelLoadedSignal handler. Once the home scene loads, it moves to the per-update handler;
    /// other scenes keep it waiting.
    /// </summary>
    private void ShowSkillUnlock(int level)
    {
        if(level==(int)SceneDefine.MyHome)
        {
			_updateTimes=2;
            MySystemManager.Instance.LevelLoadedSignal.Disconnect(this.ShowSkillUnlock);
            MySystemManager.Instance.UpdateSignal.Connect(this.ShowSkillUnlock);

        }
    }
	
    private int _updateTimes=2;
    private void ShowSkillUnlock(params object[] parameters)
    {
		// Post-decrement: starting at 2, the first two calls return (2>0, 1>0) and the third goes
		// on.
		if(_updateTimes-->0)return;
        // Returns while still connected, so the check repeats on the next update.
        if(mySingleton<MyTutorialManager>.Instance.IsTutoring())
            return;

        // 判断是不是有UI正在显示！！如果有UI正显示则不允许显示技能解锁！！
        if (mySingleton<MyUIManager>.Instance.UI_Control != null && mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.NumUI > 0
            && (int)mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetTop().Index < 150)
        {
            // Stays connected and retries next update; a top UI with index 150 or above does not
            // block the popup.
            return;
        }

        // Disconnects before showing, so one connection opens the popup once.
        MySystemManager.Instance.UpdateSignal.Disconnect(this.ShowSkillUnlock);
        mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_HeroSkillUnlock, 0);
    }

    /// <summary>
    /// 英雄阵型
    /// </summary>
    public void InitHeroFormation(m_hero_get_formation_toc list)
    {
        // An empty message leaves the stored formations as they are, and types missing from the
        // message keep their old entry.
        if (list.formation.Count>0)
        {
            foreach (p_hero_formation p in list.formation)
            {
                HeroFormations[p.type]=p.heroid.ToArray();
            }
        }
    }
    public void SetHeroFormation(BattleType type,int[] list)
    {
        // Stores the caller's array itself, so later changes to it show through; a null is turned
        // into an empty formation by GetFormation.
        HeroFormations[(int)type]=list;
    }
    public int[] GetFormation(BattleType type)
    {
        
        // A missing or null formation gives a new all-zero 5-slot array that is not stored, so
        // writes to it are lost.
        int[] formation=(HeroFormations.ContainsKey((int)type))?HeroFormations[(int)type]:new int[5];
        if (formation == null)
            formation = new int[5];
        return formation;
    }


    /// <summary>
    /// Merged view. Every configured hero is listed under its negated config id with null heroData,
    /// and owned heroes replace that entry under their own id. Example: config 7 unowned gives key
    /// -7; owning hero 1001 of config 7 removes -7 and adds 1001. The result is cached until
    /// _HeroChanged is set.
    /// </summary>
    public Dictionary<int, HeroInfo> GetHeroList()
    {
        if (_HeroChanged)
        {
            // Cleared before the rebuild; the returned dictionary is the same instance, cleared
            // and refilled in place.
            _HeroChanged = false;
            _HeroList.Clear(); 
            HeroInfo info;
            foreach (var heroConfig in HeroConfigMap)
            {
                info = new HeroInfo();
                info.id=-heroConfig.Value.id;
                info.heroConfig = heroConfig.Value;
                info.heroData = null;
                _HeroList.Add(info.id, info);
            }
            
            foreach (var heroinfo in HeroMap)
            {
                info = heroinfo.Value;
                if (_HeroList.ContainsKey(-info.heroConfig.id))
                {
                    // A second owned hero of the same config finds the placeholder already gone.
                    _HeroList.Remove(-info.heroConfig.id);
                }
                _HeroList.Add(info.id, info);
            }
        }

        return _HeroList;
    }

    public HeroInfo getHeroInfo(int id)
    {
        HeroInfo info = null;
        HeroMap.TryGetValue(id, out info);
        return info;
    }

    public HeroConfig GetHeroConfig(int id)
    {
        HeroConfig data = null;
        HeroConfigMap.TryGetValue(id, out data);
        return data;
    }

    /// <summary>
    /// Gets the growth config info of hero.
    /// </summary>
    /// <returns>
    /// The growth config.
    /// </returns>
    /// <param name='color'>
    /// The color kind of hero.
    /// </param>
    /// <param name='lv'>
    /// The target level.
    /// </param>
    public HeroGrowthConfig	GetGrowthConfig(HeroColor color, int lv)
    {
        HeroGrowthConfig	result=null;
        HeroGrowthConfig[]  levelList;
        // Returns null for an unknown color, for a level of 101 or more, or for a level with no
        // row; a negative lv throws.
        if(HeroGrowthConfigMap.TryGetValue(color,out levelList)&&lv<levelList.Length)
        {
            result=levelList[lv];
        }
        return result;
    }

    /// <summary>
    /// Gets the hero upgrade config.
    /// </summary>
    /// <returns>
    /// The upgrade config.
    /// </returns>
    /// <param name='star'>
    /// Star level.
    /// </param>
    public HeroStarUpgradeConfig GetUpgradeConfig(int star)
    {
        HeroStarUpgradeConfig result=null;
        HeroStarConfigMap.TryGetValue(star,out result);
        return result;
    }


    /// <summary>
    /// Type 1 reads MonsterConfigMap and any other type reads FirstMonsters; a missing id throws
    /// KeyNotFoundException.
    /// </summary>
    public HeroFightInfo GetMonsterToHeroFightInfo(int id, int type=1)
    {
        MonsterConfig config;
        if(type==1)
        {
            config=MonsterConfigMap[id];
        }
        else
        {
            config=FirstMonsters[id];
        }

        p_hero hero = new p_hero();
        hero.id = id;
        hero.att_speed = config.att_speed;
        hero.avatar = config.icon;
        hero.color = (int)config.color;
        hero.crit = config.crit;
        hero.crit_avoid = config.crit_avoid;
        hero.dodge = config.dodge;
        hero.energy = 0;
        hero.energy_recover = config.energy_recover;
        hero.exp = config.exp;
        hero.exp_max = 10000;
        hero.hero_tid = 0;
        hero.hit = config.hit;
        hero.hp = config.hp;
        hero.hp_recover = config.hp_recover;
        hero.level = config.lv;
        hero.mag_att = config.mag_att;
        hero.mag_break = config.mag_break;
        hero.mag_def = config.mag_def;
        hero.name = config.name;
        hero.phy_att = config.phy_att;
        hero.phy_break = config.phy_break;
        hero.phy_def = config.phy_def;
        hero.row = config.row;
        hero.seq = config.seq;
        hero.speed = config.speed;
        hero.hero_tid = config.icon;
        hero.star = config.star;

        HeroFightInfo info = new HeroFightInfo();
        info.icon = config.icon;
        info.row = config.row;
        info.id = id;
        info.heroData = hero;
        info.attType = config.att_type;
        // Shares the config's array; it is not copied.
        info.skills = config.skills;
        info.hpMax = config.hp;
        info.mpMax = 1000;
        info.initMp = config.energy_init;
        info.boss_type = config.boss_type;
        // A null sound_effect throws; "a,b" gives two entries.
        info.sounds = config.sound_effect.Split(",".ToCharArray());

		info.skill_first = config.skill_first;

        return info;

    }


    #region HeroAttrDelegate

    public delegate p_hero_attr HeroAttrDelegate(int id);
    /// <summary>
    /// Registering again for the same battle type replaces the earlier delegate.
    /// </summary>
    public void RegHeroAttrDelegate(BattleType type, HeroAttrDelegate func)
    {
        _heroAttrDelegates[type] = func;
    }

    public void RegMonsterAttrDelegate(BattleType type, HeroAttrDelegate func)
    {
        _monsterAttrDelegates[type] = func;
    }

    public bool HeroAttDelegateRegistered(BattleType type)
    {
        return _heroAttrDelegates.ContainsKey(type);
    }

    private readonly Dictionary<BattleType, HeroAttrDelegate> _heroAttrDelegates = new Dictionary<BattleType, HeroAttrDelegate>();
    private readonly Dictionary<BattleType, HeroAttrDelegate> _monsterAttrDelegates = new Dictionary<BattleType, HeroAttrDelegate>();

    /// <summary>
    /// Returns null when no delegate is registered for the type.
    /// </summary>
    public p_hero_attr GetHeroAttr(BattleType type, int id)
    {
        HeroAttrDelegate func = null;
        p_hero_attr attr = null;
        if (_heroAttrDelegates.TryGetValue(type, out func))
        {
            attr = func(id);
        }
        return attr;
    }

    public p_hero_attr GetMonsterAttr(BattleType type, int id)
    {
        HeroAttrDelegate func = null;
        p_hero_attr attr = null;
        if (_monsterAttrDelegates.TryGetValue(type, out func))
        {
            attr = func(id);
        }
        return attr;
    }

    #endregion HeroAttrDelegate
    public void InitTrackDetector()
    {
        mySingleton<MyTrackPointManager>.Instance.RegisterDetector(TrackPointType.Heroes, DetectHeroes);
    }
    /// <summary>
    /// Placeholder entries (null heroData) are checked for summon and owned heroes for star-up. One
    /// tutorial event is sent per matching hero, and HeroUpdateModel is queued even when nothing
    /// matched.
    /// </summary>
    public bool DetectHeroes(int param=0)
    {
        bool result=false;
        var heroList=GetHeroList();
        foreach(HeroInfo info in heroList.Values)
        {
            //检查当前可召唤英雄
            if(info.heroData==null)
            {
                if(DetectHeroSummon(info))
                {
                    mySingleton<MyTutorialManager>.Instance.SendEvent(TutorialEventType.HeroCanSummon,info.heroConfig.id);
                    result=true;
                }
            }else
            {
                if(DetectHeroUpgrade(info))
                {
                    mySingleton<MyTutorialManager>.Instance.SendEvent(TutorialEventType.HeroCanStarUP,info.heroConfig.id);
                    result=true;
                }
            }
        }
        
        mySingleton<MyModelManager>.Instance.AddModel(new HeroUpdateModel());
        return result;
    }
    public bool DetectSkillUpgrade(HeroInfo info)
    {
        return false;
    }
    public bool DetectHeroUpgrade(HeroInfo info)
    {
        bool upgradeable=false;
        // A star at or past the material count means there is no further star-up.
        if(info.heroData.star<info.heroConfig.materials.Length)
        {
            upgradeable=info.MaterialCurrent>=info.MaterialNeeded;
        }
        
        return upgradeable;
    }
    public bool DetectHeroSummon(HeroInfo info)
    {
        bool result=false;
        
        result=info.MaterialCurrent>=info.MaterialNeeded;                                                                  

        return result;
    }
}
/// <summary>
/// One record per UpdateHero call that unlocked skills. heroInfo is the updated hero and old_hero
/// is its data from before the update.
/// </summary>
public class HeroSkillUnlockData:IGridDataHolder
{
    public HeroInfo heroInfo;
    public List<int>  unlockedSkills;
    public p_hero	 old_hero;

}

public class HeroConfigList
{
    /// <summary>
    /// The hero configs .
    /// </summary>
    public List<HeroConfig> heros;
}

public class MonsterConfigList
{
    /// <summary>
    /// The configs of monsters.
    /// </summary>
    public List<MonsterConfig> mons;
}

public class HeroGrowthList
{
    /// <summary>
    /// The hero growth configs.
    /// </summary>
    public List<HeroGrowthConfig>	rules;
}

public class HeroStarUpgradeList
{
    /// <summary>
    /// The configs of upgrade hero's star info.
    /// </summary>
    public List<HeroStarUpgradeConfig> rules;
}

[Serializable]
public class HeroStarUpgradeConfig
{
    /// <summary>
    /// The star-level of upgraded target hero.
    /// </summary>
    public int		star;
    /// <summary>
    /// The type of money consumed for the upgrade.
    /// </summary>
    public MoneyType type;
    /// <summary>
    /// The number of money consumed for the upgrade.
    /// </summary>
    public int		value;
}

[Serializable]
public class HeroGrowthConfig
{
    /// <summary>
    /// The specify target level.
    /// </summary>
    public int			lv;
    /// <summary>
    /// The required exp for reach the specified level.
    /// </summary>
    public int			exp;
    /// <summary>
    /// The hero's color type.
    /// </summary>
    public HeroColor	color;
    /// <summary>
    /// The growing of hero's hp. Did not add by hero's star_goods.
    /// </summary>
    public int			hp;
    /// <summary>
    /// The growing of hero's attack value. Physical / Magic
    /// </summary>
    public int			att;

}

[Serializable]
public class MonsterConfig : IGridDataHolder
{
    //基础信息
    public int id;
    public string name;
	public int icon;
	public int lv;
	public int exp;
	public int seq;
	public HeroColor color;
	public int row;
    //战斗参数
	public int hp;
    public int phy_att;
	public int mag_att;
	public int phy_def;
	public int mag_def;
	public int phy_break;
	public int mag_break;
    //暴击率
    public int crit;
	public int crit_avoid;
	public int dodge;
	public int hit;
	public int hp_recover;
	public int energy_recover;
	public int att_speed;
	public int speed;
	public int boss_type;
    //死亡后掉落的物品
	public int drop_id;
    //主被动技能列表
	public int[] skills;
	//代表职业类型，资源标示的一部份
	public int att_type;
	//星级
	public int star;
	//升星材料
	public int star_goods;
    //角色出手语音
	public int skill_first;
    //出生特效
	public string effect_id;
	//音效
	public string sound_effect;
	//初始怒气
	public int energy_init;

    public string desc;
}

[Serializable]
public class HeroConfig
{
    /// <summary>
    /// Hero's id.
    /// </summary>
    public int			id;
    /// <summary>
    /// Hero's name .
    /// </summary>
    public string		name;
    /// <summary>
    /// The icon id of hero. Which same as the avatar id !
    /// </summary>
    public int			icon;
    /// <summary>
    /// The career type of hero. From 1~4.
    /// </summary>
    public int			career;
    public HeroCareer cicon;
    /// <summary>
    /// Hero's list order.
    /// </summary>
    public int			seq;
    /// <summary>
    /// Hero's color type.
    /// </summary>
    public HeroColor	color;
    /// <summary>
    /// Hero's default layout row.
    /// 0 ： front row。1 : back row。
    /// </summary>
    public int			row;
    /// <summary>
    /// The default hp of hero.
    /// </summary>
    public int			hp;

    /// <summary>
    /// The default physics attack value.
    /// </summary>
    public int			phy_att;

    /// <summary>
    /// The default magic attack value.
    /// </summary>
    public int			mag_att;

    /// <summary>
    /// The default physics define value.
    /// </summary>
    public int			phy_def;

    /// <summary>
    /// The default magic define value.
    /// </summary>
    public int			mag_def;

    /// <summary>
    /// The default anlighten value.
    /// </summary>
    /// 
    public int          phy_break;
    /// <summary>
    /// The default dark value.
    /// </summary>
    public int          mag_break;
    /// <summary>
    /// The default crit hurt ratio reward.
    /// </summary>
    public int			crit;

    public int			crit_avoid;

    /// <summary>
    /// The default dodge value.
    /// </summary>
    public int			dodge;

    /// <summary>
    /// The default hit value.
    /// </summary>
    public int			hit;

    /// <summary>
    /// The default hp recover value. each turn.
    /// </summary>
    public int			hp_recover;

    /// <summary>
    /// The energy recover value.each turn. <see cref="ACTION_CONTROLLER.Cmd_Energy_Recover.energy_physics">
    /// </summary>
    public int			energy_recover;

    /// <summary>
    /// The skill physics rate speed.
    /// [Number] expecially skill , 1000 norm , less then 10 invalid.
    /// </summary>
    public int			att_speed;

    public int			speed;
    /// <summary>
    /// The normal , passive skills id.
    /// </summary>
    public int[]		skills;

    /// <summary>
    /// The attacker type which use to choice attack animation.
    /// </summary>
    public int			att_type;
    /// <summary>
    /// The star Level of hero.
    /// </summary>
    public int			star;
    /// <summary>
    /// The star goods id to upgrade this hero.
    /// </summary>
    public int			star_goods;

    /// <summary>
    /// Material for Hero summon.
    /// </summary>
    public int[]		materials;

    public string desc;
    public string desc2;


    public int skill_first;
    public string effect_id;
    public string sound_effect;

    public int is_hide;

    public string desc3;
    /// <summary>
    /// 新手默认范例 1其他
    /// </summary>
    public int ravity;
}
