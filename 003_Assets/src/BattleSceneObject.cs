/*
 * Runs one battle scene: it spawns both sides' units, fires their attacks on a fixed beat, turns
 * each skill into projectiles, effects and delayed damage, and steps through a dungeon's stages
 * until one side is wiped out or the timer runs out. Start calls SetAreaUnit, which fills
 * stageStack, loads the first stage through LoadBg, places left and right units and applies halo
 * buffs. Update then paces attacks, depth sorting and the countdown. The public RemoveUnits and
 * IsChangeStage settle each death as a new wave, a win or a loss, and GotoNextStage marches
 * survivors forward before ChangeStage loads the next stage. Left and right unit lists live in
 * MyBattleManager and are shared with this class, while heroList holds every unit in the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using proto;
using Holoville.HOTween;

public class BattleSceneObject : MonoBehaviour {

    /// <summary>
    /// Stage ids still to fight. The top is the next stage, because SetAreaUnit pushes them in
    /// reverse order.
    /// </summary>
    private Stack<int> stageStack;

    /// <summary>
    /// Seconds between attack rounds in HeroAttackHandler.
    /// </summary>
    private readonly float intervalTime = 0.2f;
    /// <summary>
    /// Seconds between depth re-sorts in sortLayerHero.
    /// </summary>
    private readonly float sortTime = 0.3f;
    /// <summary>
    /// Accumulates frame time and is reset to zero each time an attack round fires.
    /// </summary>
    private float intervalTimer;

    private float sortTimer;
    /// <summary>
    /// Counts down from 90, or 60 in guild war round 1, and is reset each time setHeroInit places a
    /// left unit. Reaching zero loses the fight.
    /// </summary>
    private float fightTimer;

    private SpriteRenderer sprite;

    /// <summary>
    /// Every unit currently in the scene, from both groups, clones included. It is the list that is
    /// attacked, sorted, paused and resumed.
    /// </summary>
    private List<Hero> heroList = new List<Hero>();

    /// <summary>
    /// Units spawned at the start that are reported back in tower, arena and guild war results.
    /// Clones are never added, and neither are the left units of tutorial or arena-record battles.
    /// </summary>
    private List<Hero> initHeroList = new List<Hero>();

    private List<Arrows> arrowList = new List<Arrows>();

    private List<DropItemUnit> itemList = new List<DropItemUnit>();
    private List<EffectUnit> effectList = new List<EffectUnit>();

    /// <summary>
    /// Halo skills keyed by skill id, one map per group. AddHaloSkill ignores duplicates, and
    /// SetHaloSkill applies what each map holds.
    /// </summary>
    private Dictionary<int, SkillLvConfigInfo> leftHaloSkillMap = new Dictionary<int, SkillLvConfigInfo>();
    private Dictionary<int, SkillLvConfigInfo> rightHaloSkillMap = new Dictionary<int, SkillLvConfigInfo>();

    /// <summary>
    /// Units whose large skill is currently playing. While any remain, every other living unit
    /// stays paused.
    /// </summary>
    private List<Hero> bigAttackList = new List<Hero>();
    /// <summary>
    /// Left-group units that have been removed from the fight.
    /// </summary>
    private List<Hero> removeHeroList = new List<Hero>();

    public tk2dCamera tkCamera;
    public tk2dCamera uiCamera;

    [HideInInspector]
    public UIBattleMenu UIMenu;

    [HideInInspector]
    public bool isCanGoNext;

    /// <summary>
    /// Per-row placement counters for the left group, indexed by row minus one. They are rebuilt
    /// before every placement pass.
    /// </summary>
    [HideInInspector]
    public int[] leftCounts;

    /// <summary>
    /// Per-row placement counters for the right group, rebuilt the same way.
    /// </summary>
    [HideInInspector]
    public int[] RightCounts;

    /// <summary>
    /// Left unit count right after setup. WaitAndWin compares the survivors against it to pick the
    /// star rating.
    /// </summary>
    private int leftMax;
    /// <summary>
    /// Drop items that have reached the chest so far, shown by the battle UI.
    /// </summary>
    private int dropCount;

    [HideInInspector]
    public int CurrentStage;
    [HideInInspector]
    public bool isUseBig;
    /// <summary>
    /// Zero when no large skill is playing; otherwise the group (1 or 2) of the unit that last
    /// started one.
    /// </summary>
    [HideInInspector]
    public int BigState;
    [HideInInspector]
    public bool isPause;
    [HideInInspector]
    public bool isFightEnd;
    [HideInInspector]
    public bool autoFight;

    /// <summary>
    /// Reset to zero whenever a stage is loaded.
    /// </summary>
    [HideInInspector]
    public int firstAtt;

    public GameObject BgObject;

    public UIBattleHeroList UIHeroList;

    public GameObject DropPrefab;

    public GameObject NextBattle;

    public GameObject Chest;

    public GameObject BigMask;

    public float MaxY = 40;

    public float MinY = -70;

    public float AveY = -110;
    /// <summary>
    /// Reset to false whenever a stage is loaded.
    /// </summary>
    private bool isGoNext;

    // Use this for initialization
    void Awake()
    {
        // The background renderer is cached here because Start, through SetAreaUnit and LoadBg,
        // assigns its sprite.
        sprite = BgObject.GetComponent<SpriteRenderer>();
        stageStack = new Stack<int>();
        NextBattle.SetActive(false);
        BigMask.SetActive(false);
        autoFight = false;
    }
    void Start()
    {
        // Pre-creates five of each pooled battle item and damage text before any unit can attack.
        GameFactory.Instance.CreateBattleItemCache(GameUtility.BattleItem.Arrow, 5);
        GameFactory.Instance.CreateBattleItemCache(GameUtility.BattleItem.Baodian1, 5);
        GameFactory.Instance.CreateGameTextCache(GameText.Damage, 5);
        SetAreaUnit();
        MySoundManager.Instance.AssetBundleDownload("battlebgm", null, SoundType.Bgm,true);
    }

    // Update is called once per frame
    void Update()
    {
        float deltaTime = Time.deltaTime;

        // Once the fight has ended, all per-frame battle logic stops, so the fail and win paths
        // run only once.
        if (!isFightEnd)
        {
            // Attacks are suspended while the wave-cleared prompt is up or survivors are marching
            // to the next stage.
            if (!isCanGoNext)
            {
                HeroAttackHandler(deltaTime);
            }
            // Depth sorting is skipped while a large skill is playing, so the units in the
            // foreground during it keep their z values.
            if (!isUseBig)
            {
                sortLayerHero(deltaTime);
            }

            // The countdown only runs when the game is not paused and the wave is still in
            // progress.
            if (!isPause && !isCanGoNext)
            {
                timerCountHandler(deltaTime);
            }
            
        }
        
    }

    /// <summary>
    /// Every intervalTime seconds, and only while both sides still have units, each unit in
    /// heroList gets one attack step. A left unit in auto mode with its large skill ready fires
    /// that skill instead, but only if the opposing group does not hold BigState 2. It must also be
    /// within x of -450 to 450 or have a non-zero hitCount; otherwise it does nothing that round. A
    /// unit that does not meet the auto-skill condition falls through to AttackExec.
    /// </summary>
    private void HeroAttackHandler(float deltaTime)
    {
        intervalTimer += deltaTime;
        if (intervalTimer > intervalTime && mySingleton<MyBattleManager>.Instance.leftHeros.Count > 0 && mySingleton<MyBattleManager>.Instance.rightHeros.Count > 0)
        {
            for (int i = 0; i < heroList.Count; i++)
            {
                Hero hero = heroList[i];
                if(autoFight && hero.isUseBig && hero.group == 1)
                {
                    if (BigState != 2)
                    {
                        if ((hero.DefaultPosition.x > -450f && hero.DefaultPosition.x < 450f) || hero.hitCount != 0)
                            hero.UseLargeSkill();
                    }
                }
                else
                    hero.AttackExec();
            }
            intervalTimer = 0f;
        }
    }

    /// <summary>
    /// Every sortTime seconds, heroList is sorted by local y, ascending, and each living unit's z
    /// is set to its index. The unit lowest on screen gets z 0, the next z 1, and so on. Dead units
    /// keep their old z but still take up an index.
    /// </summary>
    private void sortLayerHero(float deltaTime)
    {
        sortTimer += deltaTime;
        if (sortTimer > sortTime)
        {
            heroList.Sort(sortHero);
            Hero[] temp = heroList.ToArray();
            for (int i = 0; i < temp.Length; i++)
            {
                if (!temp[i].IsDy)
                {
                    Vector3 pos = temp[i].DefaultPosition;
                    pos.z = i;
                    temp[i].DefaultPosition = pos;
                }
            }

            sortTimer = 0f;
        }
    }

    /// <summary>
    /// Pushes the remaining time to the battle UI every frame. The first (tutorial) battle type
    /// never fails on time; its timer just keeps going negative.
    /// </summary>
    private void timerCountHandler(float deltaTime)
    {
        fightTimer -= deltaTime;
        mySingleton<MyUIManager>.Instance.UI_Battles.SetTimer(fightTimer);

        // fightFail sets isFightEnd, which stops Update from calling this again, so the loss is
        // reported only once.
        if (fightTimer <= 0 && mySingleton<MyBattleManager>.Instance.battleType != BattleType.First)
        {
            fightFail();
        }
    }

    private int sortHero(Hero h1, Hero h2)
    {
        Vector3 p1 = h1.gameObject.transform.localPosition;
        return p1.y.CompareTo(h2.gameObject.transform.localPosition.y);
    }

    /// <summary>
    /// The parameters are swapped relative to their use: for (a, b) this returns b.x compared to
    /// a.x, so sorting with it puts the rightmost unit first.
    /// </summary>
    private int sortHeroByX(Hero h2, Hero h1)
    {
        Vector3 p1 = h1.gameObject.transform.localPosition;
        return p1.x.CompareTo(h2.gameObject.transform.localPosition.x);
    }

    /// <summary>
    /// Ascending by the server-side seq field, so units are placed in their lineup order.
    /// </summary>
    private int sortHeroBySeq(p_hero h1, p_hero h2)
    {
        return h1.seq.CompareTo(h2.seq);
    }

    /// <summary>
    /// Turns one skill use into visuals and damage, chosen by skill type. Types 6, 13 and 10 hand
    /// everything to their effect component and return before target is read, so they work even
    /// with an empty target list. For every other type, target[0] is the primary target. A basic
    /// attack (skill id under 1000 from a unit with a positive attType) and type 1 both fire a
    /// pooled arrow. Type 8 uses an arrow effect, and type 5 a catapult fed the caster's own group.
    /// Everything else schedules damage through showAttack.
    /// </summary>
    public void AttackTargets(Hero hero,ArrayList target,int skillId)
    {
        int attType = hero.heroFightInfo.attType;
        SkillLvConfigInfo skillConfig = mySingleton<MySkillManager>.Instance.GetSkillConfig(skillId);
        if (skillConfig.config.type == 6)
        {
            GameObject go = playEffect(skillConfig.config.icon, Vector3.zero, this.transform,null,1);
            Shockwave wave = go.GetComponent<Shockwave>();
            wave.ShowWave(hero,skillConfig, removeEffectUnit);
            return;
        }
        else if (skillConfig.config.type == 13)
        {
            GameObject go = playEffect(skillConfig.config.icon, Vector3.zero, hero.transform, removeEffectUnit, hero.Dir);
            ClockedEffect clock = go.GetComponentInChildren<ClockedEffect>();            
            clock.ShowClocked(hero, skillConfig,removeEffectUnit);
            return;
        }
        else if (skillConfig.config.type == 10)
        {
            GameObject go = playEffect(skillConfig.config.icon, Vector3.zero, this.transform, null, 1);
            AoEEffect areaEffect = go.GetComponentInChildren<AoEEffect>();            
            return;
        }

        // Every path below this line needs at least one target.
        Hero t = (Hero)target[0];

        // The basic-attack check comes first, so a skill id below 1000 from a ranged unit always
        // fires an arrow whatever its configured type.
        if (skillId < 1000 && attType > 0)
        {
            GameObject arrows = GameFactory.Instance.CreateBattleItem(GameUtility.BattleItem.Arrow);
            arrows.transform.parent = this.transform;
            arrows.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));

            Arrows arrow = arrows.GetComponentInChildren<Arrows>();
            arrow.ShowArrows(hero, t, skillConfig, removeArrow,attType);

            arrowList.Add(arrow);
        }
        else if (skillConfig.config.type == 1)
        {
            GameObject arrows = GameFactory.Instance.CreateBattleItem(GameUtility.BattleItem.Arrow);
            arrows.transform.parent = this.transform;
            arrows.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));

            Arrows arrow = arrows.GetComponentInChildren<Arrows>();
            arrow.ShowArrows(hero, t, skillConfig, removeArrow, skillConfig.config.skill_class);

            arrowList.Add(arrow);
        }
        else if (skillConfig.config.type == 8)
        {
            GameObject go = playEffect(skillConfig.config.icon, Vector3.zero, this.transform, null, 1);
            ArrowsEffect arrow = go.GetComponent<ArrowsEffect>();
            arrow.ShowArrows(hero,t,skillConfig, removeEffectUnit);
        }
        else if (skillConfig.config.type == 5)
        {
            GameObject go = playEffect(skillConfig.config.icon, Vector3.zero, this.transform, null, 1);
            CatapultEffect cat = go.GetComponent<CatapultEffect>();
            // The catapult gets the caster's own group list, not the targets.
            cat.ShowCatapult(hero, mySingleton<MyBattleManager>.Instance.GetHeroListByGroup(hero.group), skillConfig, removeEffectUnit);
        }
        else
        {
            // The config holds milliseconds; for example, 500 becomes a 0.5 second delay.
            float attack_interval = skillConfig.config.attack_interval * 0.001f;
            
            // Types 3 and 4 only add a visual before the damage is scheduled. A special_effects
            // value of 1 attaches it to the caster; otherwise type 3 places it on the ground under
            // the primary target's x at z -10, and type 4 at the scene origin.
            if (skillConfig.config.type == 3)
            {
                if (skillConfig.config.special_effects == 1)
                {
                    playEffect(skillConfig.config.icon, Vector3.zero, hero.transform,removeEffectUnit,hero.Dir);
                }
                else
                {
                    Vector3 groundPos = new Vector3(t.DefaultPosition.x, 0, -10);
                    playEffect(skillConfig.config.icon, groundPos, this.transform,removeEffectUnit,hero.Dir);
                }
            }
            if (skillConfig.config.type == 4)
            {
                if (skillConfig.config.special_effects == 1)
                {
                    playEffect(skillConfig.config.icon, Vector3.zero, hero.transform,removeEffectUnit,hero.Dir);
                }
                else
                {
                    playEffect(skillConfig.config.icon, Vector3.zero, this.transform,removeEffectUnit,hero.Dir);
                }
            }

            

            // effect_sxfs picks how the effects are timed. 1 applies every effect together after
            // one interval. 2 applies each effect with a positive eff_id on its own after interval
            // times (index + 1). 3 repeats the full set att_times times. 4 applies one randomly
            // picked effect.
            if (skillConfig.config.effect_sxfs == 1)
            {
                showAttack(target, hero, skillConfig, skillConfig.effects,attack_interval);
            }
            else if (skillConfig.config.effect_sxfs == 2)
            {
                for (int i = 0; i < skillConfig.effects.Count;i++ )
                {
                    if (skillConfig.effects[i].eff_id > 0)
                    {
                        // The delay follows the effect's index, not how many have fired. With a
                        // 0.2 s interval, effects at indexes 0 and 2 land at 0.2 s and 0.6 s even
                        // if index 1 is skipped.
                        float interval = attack_interval * (i + 1);
                        List<EffectConfigInfo> efflist = new List<EffectConfigInfo>();
                        efflist.Add(skillConfig.effects[i]);
                        showAttack(target, hero, skillConfig, efflist, interval);
                    }
                }
            }
            else if (skillConfig.config.effect_sxfs == 3)
            {
                for (int i = 0; i < skillConfig.config.att_times;i++)
                {
                    // For example, att_times 3 with a 0.3 s interval gives hits at 0.3, 0.6 and
                    // 0.9 seconds.
                    float interval = attack_interval * (i + 1);
                    showAttack(target, hero, skillConfig, skillConfig.effects,interval);
                }
            }
            else if (skillConfig.config.effect_sxfs == 4)
            {
                int index = MyRandom.Range(0,skillConfig.effects.Count-1);
                List<EffectConfigInfo> efflist = new List<EffectConfigInfo>();
                efflist.Add(skillConfig.effects[index]);
                showAttack(target, hero, skillConfig, efflist,attack_interval);
            }
        }
    }

    /// <summary>
    /// Damage for each target is calculated now, at cast time, and only applied after the delay.
    /// Stat changes during the wait therefore do not alter the number already rolled. The out list
    /// from CalculateDamage is passed through unchanged to ReceiveAttack.
    /// </summary>
    private void showAttack(ArrayList target,Hero hero,SkillLvConfigInfo skillConfig, List<EffectConfigInfo> effects, float delay)
    {
        int damage = 0;
        GameUtility.DamageType damageType;
        ArrayList t;
        foreach (Hero current in target)
        {
            damage = mySingleton<MyBattleManager>.Instance.CalculateDamage(hero, current, skillConfig, effects, out damageType,out t);
            StartCoroutine(WaitAndDamage(delay, hero, current, damage, damageType, skillConfig,t)); 
        }
    }

    /// <summary>
    /// WaitForSeconds follows Time.timeScale, so pending hits are held while the game is paused at
    /// scale 0 and land sooner at the 1.5 march speed.
    /// </summary>
    private IEnumerator WaitAndDamage(float waitTime,Hero hero, Hero current, int damage, GameUtility.DamageType damageType, SkillLvConfigInfo skillConfig, ArrayList list)
    {
        yield return new WaitForSeconds(waitTime);
        showDamage(hero,current, damage, damageType, skillConfig, list);
    }

    /// <summary>
    /// Applies one delayed hit, plays the hit effect at the target's position and, if the target
    /// died while the attacker is between attacks, makes the attacker pick a new target.
    /// </summary>
    private void showDamage(Hero hero,Hero current,int damage, GameUtility.DamageType damageType, SkillLvConfigInfo skillConfig,ArrayList list)
    {
        current.ReceiveAttack(damage, hero, damageType, skillConfig,list);


        // The hit effect id is the skill icon with the digits 99 appended, so an icon of 123 plays
        // effect 12399.
        string str = skillConfig.config.icon + "99";
        
        playEffect(int.Parse(str), current.DefaultPosition, this.transform, removeEffectUnit,1);



        if (current.IsDy && !hero.IsAttacking)
        {
            hero.GetNewTarget();
        }
    }

    /// <summary>
    /// Creates an animated unit by id under tran at the given local position and, if it carries an
    /// EffectUnit, starts it and tracks it in effectList. The optional handler is what the
    /// EffectUnit is given to call when it ends. When creation returns null, nothing is tracked and
    /// null is returned.
    /// </summary>
    private GameObject playEffect(int icon, Vector3 postion,Transform tran,EffectUnit.EffectEndHandler removeEffectUnit=null,int dir = 1)
    {
        GameObject effect = UnitFactory.Instance.CreateUnitAnim(icon);
        if (effect != null)
        {
            effect.transform.parent = tran;
            effect.transform.localPosition = postion;
            effect.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
            EffectUnit eu = effect.GetComponent<EffectUnit>();
            if (eu != null)
            {
                eu.Id = icon;
                eu.Dir = dir;
                eu.Play(removeEffectUnit);
                effectList.Add(eu);
            }
        }
        return effect;
    }

    /// <summary>
    /// End callback handed to effects so finished ones leave effectList.
    /// </summary>
    private void removeEffectUnit(EffectUnit unit)
    {
        effectList.Remove(unit);
    }

    /// <summary>
    /// End callback handed to arrows so finished ones leave arrowList.
    /// </summary>
    private void removeArrow(Arrows arrow)
    {
        arrowList.Remove(arrow);
    }



    /// <summary>
    /// Freezes all scaled time and opens the battle menu, whose resume action is GoOn.
    /// </summary>
    public void GlobalPause()
    {
        Time.timeScale = 0;
        isPause = true;
        UIMenu = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_BattleMenu) as UIBattleMenu;
        UIMenu.ResumeHandler = GoOn;

        
    }

    /// <summary>
    /// The same freeze without opening the menu; GoOn undoes it.
    /// </summary>
    public void GlobalPause(bool isUi)
    {
        Time.timeScale = 0;
        isPause = true;
    }

    public void GoOn()
    {
        Time.timeScale = 1;
        isPause = false;
    }

    /// <summary>
    /// Only clears the per-unit and per-arrow pauses set by SetLagerSkillPause. Time.timeScale is
    /// left alone.
    /// </summary>
    private void GlobalResume()
    {
        foreach (Hero hero in heroList)
        {
            hero.Pause = false;
        }
        foreach (Arrows arrow in arrowList)
        {
            arrow.Pause(false);
        }
    }

    /// <summary>
    /// Starts a large skill: it shows the mask, records the caster's group in BigState and adds the
    /// caster to bigAttackList. Every living unit not in that list is paused; casters and dead
    /// units are unpaused. All arrows in flight are frozen. If a second caster arrives, the pause
    /// pass runs again so both casters stay active.
    /// </summary>
    public void SetLagerSkillPause(Hero current)
    {
        BigMask.SetActive(true);
        BigState = current.group;
        isUseBig = true;

        if (!bigAttackList.Contains(current))
        {
            bigAttackList.Add(current);
        }

        foreach (Hero hero in heroList)
        {
            if (!bigAttackList.Contains(hero) && !hero.IsDy)
            {
                hero.Pause = true;
            }
            else
                hero.Pause = false;
        }
        foreach (Arrows arrow in arrowList)
        {
            arrow.Pause(true);
        }
    }

    /// <summary>
    /// Ends one caster's large skill, and lifts the global freeze only when no caster remains in
    /// bigAttackList.
    /// </summary>
    public void SetLagerSkillResume(Hero current)
    {

        // In normal dungeon battles, a right-group caster returns here without leaving
        // bigAttackList.
        if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.Normal)
        {
            if (current.group == 2)
            {
                return;
            }
        }

        if (bigAttackList.Contains(current))
        {
            bigAttackList.Remove(current);
        }

        if (bigAttackList.Count == 0)
        {
            BigMask.SetActive(false);
            BigState = 0;
            isUseBig = false;
            GlobalResume(); 
        }
    }

    /// <summary>
    /// Moves to the next stage: remaining drops fly to the chest, every unit is healed and walks
    /// right at 1.5x speed, and the rightmost unit's arrival triggers ChangeStage. heroList itself
    /// is sorted here, not a copy.
    /// </summary>
    public void GotoNextStage()
    {
        if (isGoNext)
        {
            return;
        }
        NextBattle.SetActive(false);
        List<Hero> arr = heroList;
        arr.Sort(sortHeroByX);
        ushort i = 1;
        float x;
        ushort invoK;

        // Leftover drops are sent to the chest and their pending invokes are cancelled before the
        // list is emptied.
        foreach (DropItemUnit item in itemList)
        {
            GetDropItem(item);
            item.CancelInvoke();            
        }
        itemList.Clear();

        Time.timeScale = 1.5f;
        foreach (Hero hero in arr)
        {
            hero.Recovery();
            // After the descending x sort, the first unit is the rightmost one. It walks to x 512
            // with key 2; every other unit walks 1024 further right with key 1.
            if (i == 1)
            {
                x = 512;
                invoK = 2;
            }
            else
            {
                x = hero.DefaultPosition.x + 1024;
                invoK = 1;
            }
            hero.MoveTo(new Vector3(x, hero.DefaultPosition.y, hero.DefaultPosition.z), nextStageMoveStop, invoK);
            i++;
        }



    }

    /// <summary>
    /// Only the key 2 arrival matters. It stops every unit's movement and loads the next stage; key
    /// 1 arrivals do nothing here.
    /// </summary>
    private void nextStageMoveStop(Hero hero, ushort key)
    {
        if (key == 2)
        {
            foreach (Hero current in heroList)
            {
                current.MoveStop(true);
            }            
            ChangeStage();            
        }
    }

    

    /// <summary>
    /// Restores normal speed after the march, pops and draws the next stage, re-places the
    /// surviving left units and spawns the new stage's monsters.
    /// </summary>
    public void ChangeStage()
    {
        Time.timeScale = 1;

        int id = LoadBg();
        SetNextHeroUnits();
        SetMonsterUnits(mySingleton<MyDungeonManager>.Instance.GetMonList(id));
    }

    /// <summary>
    /// Decides the outcome after a unit is removed. With no stages left and no right units, the
    /// fight is won, and this check comes before the left-side check. Otherwise an empty left side
    /// loses. Otherwise an empty right side clears the wave and prepares the next stage.
    /// isCanGoNext makes repeat calls return at once.
    /// </summary>
    public void IsChangeStage()
    {
        if (isCanGoNext)
        {
            return;
        }

        if (stageStack.Count == 0 && mySingleton<MyBattleManager>.Instance.rightHeros.Count == 0)
        {
            isCanGoNext = true;
            isFightEnd = true;
            GlobalResume();
            BattleEnd();
            MySoundManager.Instance.AssetBundleDownload("victory", null, SoundType.Se, true);
            StartCoroutine(WaitAndWin(2.8f));
        }
        else
        {

            // On a loss, isCanGoNext and isFightEnd are set only after the loss coroutine has
            // started.
            if (mySingleton<MyBattleManager>.Instance.leftHeros.Count == 0)
            {
                GlobalResume();
                BattleEnd();
                if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.First)
                {
                    mySingleton<MyTutorialManager>.Instance.SendEvent(TutorialEventType.BattleEnd, mySingleton<MyBattleManager>.Instance.DungeonId);
                }
                StartCoroutine(WaitAndLose(2.8f));
                isCanGoNext = true;
                isFightEnd = true;
            }
            else
            {
                // Reaching here means the stage stack is not empty, so the LoadBg that runs later
                // has a stage to pop.
                if (mySingleton<MyBattleManager>.Instance.rightHeros.Count == 0)
                {
                    
                    foreach (EffectUnit unit in effectList)
                    {
                        unit.Stop();
                        Destroy(unit.gameObject);
                    }
                    effectList.Clear();

                    // Clones are collected first and removed afterwards, because RemoveUnits
                    // changes heroList and changing a list during its foreach throws
                    // InvalidOperationException.
                    ArrayList removeList = new ArrayList();
                    foreach (Hero current in heroList)
                    {
                        current.SkillEnd();
                        current.isUseBig = false;
                        if (current.uiHero != null)
                        {                            
                            current.uiHero.setUse(false);
                        }
                        // Units with a positive cloneType exist only for the current wave and are
                        // dropped before the next one.
                        if (current.cloneType > 0)
                        {
                            removeList.Add(current);
                        }
                    }

                    foreach (Hero hero in removeList)
                    {
                        RemoveUnits(hero);
                        hero.Clear();
                    }
                    removeList.Clear();

                    
                    NextBattle.SetActive(true);
                    isCanGoNext = true;
                    mySingleton<MyTutorialManager>.Instance.SendEvent(TutorialEventType.NextWave, CurrentStage);

                    // In auto mode the next stage starts at once instead of waiting for the
                    // player.
                    if (autoFight)
                    {
                        GotoNextStage();
                    }
                }                
            }
        }
    }
  

    /// <summary>
    /// After a 2.8 second scaled delay, it reports a loss, with result code 2, to the handler for
    /// the current battle type. The first battle and arena records just load scene 2; dungeon
    /// losses also play the lose sound.
    /// </summary>
    private IEnumerator WaitAndLose(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.Tower)
        {
            mySingleton<MyNetManager>.Instance.towerController.SendBattleResult(initHeroList, 2);
        }
        else if(mySingleton<MyBattleManager>.Instance.battleType == BattleType.First)
        {
            (mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Loading) as UILoading).LoadScene(2);
        }
        else if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.ArenaRecord)
        {
            (mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Loading) as UILoading).LoadScene(2);
        }
        else if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.Robpit)
        {
            mySingleton<MyNetManager>.Instance.robpitController.RobpitChallengeResult(2);
        }
        else if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.ArenaChallenge)
        {
            mySingleton<MyNetManager>.Instance.arenaController.ChallengeResult(2, 0, initHeroList);
        }
        else if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.GuildWarRound1Challenge)
        {
            int hurt = mySingleton<MyBattleManager>.Instance.GetBattleDamage();
            // Because ^ binds more loosely than + and *, this XORs (time + id*13 + hurt*3) with
            // (seed + id*19 + hurt*2).
            int check = mySingleton<MyGuildWarManage>.Instance.time + mySingleton<PlayerInfo>.Instance.id * 13 + hurt * 3 ^ (mySingleton<MyGuildWarManage>.Instance.seed + mySingleton<PlayerInfo>.Instance.id * 19 + hurt * 2);
            mySingleton<MyNetManager>.Instance.guildwarcontroller.GetRound1_Challenge_Result(hurt, check);
        }
        else if(mySingleton<MyBattleManager>.Instance.battleType == BattleType.GuildWarRound2Challenge)
        {
            mySingleton<MyNetManager>.Instance.guildwarcontroller.SetRound2ChallengeResult(initHeroList,2);
        }
        else
        {
            MySoundManager.Instance.AssetBundleDownload("lose", null, SoundType.Se, true);
            mySingleton<MyNetManager>.Instance.dungeonController.FinishDungeon(2,0);
        }
    }

    /// <summary>
    /// After a 2.8 second scaled delay, it reports a win, with result code 1, to the handler for
    /// the current battle type. In dungeon battles it also computes a star rating and destroys
    /// every unit's object.
    /// </summary>
    private IEnumerator WaitAndWin(float waitTime)
    { 
        yield return new WaitForSeconds(waitTime);
        if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.Tower)
        {
            mySingleton<MyNetManager>.Instance.towerController.SendBattleResult(initHeroList, 1);
        }
        else if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.ArenaChallenge)
        {
            mySingleton<MyNetManager>.Instance.arenaController.ChallengeResult(1, mySingleton<MyBattleManager>.Instance.ArenaNum, initHeroList);
        }
        else if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.ArenaRecord)
        {
            (mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Loading) as UILoading).LoadScene(2);
        }
        else if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.Robpit)
        {
            mySingleton<MyNetManager>.Instance.robpitController.RobpitChallengeResult(1);
        }
        else if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.GuildWarRound1Challenge)
        {
            int hurt = mySingleton<MyBattleManager>.Instance.GetBattleDamage();
            int check = mySingleton<MyGuildWarManage>.Instance.time + mySingleton<PlayerInfo>.Instance.id * 13 + hurt * 3 ^ (mySingleton<MyGuildWarManage>.Instance.seed + mySingleton<PlayerInfo>.Instance.id * 19 + hurt * 2);
            mySingleton<MyNetManager>.Instance.guildwarcontroller.GetRound1_Challenge_Result(hurt, check);
        }
        else if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.GuildWarRound2Challenge)
        {
            mySingleton<MyNetManager>.Instance.guildwarcontroller.SetRound2ChallengeResult(initHeroList,1);
        }
        else
        {
            int star;
            // Stars count losses against leftMax. With leftMax 5: 5 survivors give 3 stars, 4 give
            // 2 and 3 or fewer give 1. More survivors than leftMax, as clones can cause, also give
            // 3.
            if (mySingleton<MyBattleManager>.Instance.leftHeros.Count == leftMax - 1)
            {
                star = 2;
            }
            else if (mySingleton<MyBattleManager>.Instance.leftHeros.Count < leftMax - 1)
            {
                star = 1;
            }
            else
            {
                star = 3;
            }

            mySingleton<MyNetManager>.Instance.dungeonController.FinishDungeon(1,star);

            foreach (Hero hero in heroList)
            {
                DestroyObject(hero.gameObject);
            }
        }
    }
    


    /// <summary>
    /// The timeout loss; isFightEnd stops Update from calling it again.
    /// </summary>
    private void fightFail()
    {
        isFightEnd = true;
        GlobalResume();
        BattleEnd();
        StartCoroutine(WaitAndLose(2.8f));
    }

    /// <summary>
    /// Stops the music, clears all large-skill state, heals every unit and plays the "victory"
    /// animation for group 1. It also stores each group 1 unit's total damage in damageMap by id.
    /// </summary>
    private void BattleEnd()
    {
        MySoundManager.Instance.StopMusic();
       
        foreach (Hero hero in heroList)
        {
            bigAttackList.Clear();
            BigMask.SetActive(false);
            isUseBig = false;
            BigState = 0;
            if (hero.uiHero != null)
            {
                hero.uiHero.setUse(false);
            }
            if (hero.group == 1)
            {
                hero.PlayByName("victory");
            }
            hero.Recovery();
            if (hero.group == 1)
            {
                mySingleton<MyBattleManager>.Instance.damageMap[hero.id] = hero.totalDamage;
            }
        }
    }

    /// <summary>
    /// Bound to the hero list panel's item click in SetAreaUnit.
    /// </summary>
    private void autoFightClick()
    {
        autoFight = !autoFight;
    }

    /// <summary>
    /// Builds the whole battle from the current dungeon. It loads the first stage, places the left
    /// side and then the right side by battle type, applies halos once every unit exists, and
    /// records leftMax. Units must already be in the shared lists before SetHaloSkill runs, since
    /// it applies buffs only to units present at that moment.
    /// </summary>
    public void SetAreaUnit()
    {
        DungeonInfo info = mySingleton<MyBattleManager>.Instance.GetCurrentDungeon();
        int length = info.stages.Length;
        // Pushing from last to first leaves the first stage on top of the stack. Stage ids of 0 or
        // less are left out, but the UI maximum below still counts them.
        for (int i = length - 1; i >= 0; i--)
        {
            if (info.stages[i] > 0)
            {
                stageStack.Push(info.stages[i]);
            }
        }

        mySingleton<MyUIManager>.Instance.UI_Battles.max = length;
        int id = LoadBg();

        dropCount = 0;
        
        initHeroList.Clear();
        heroList.Clear();
        UIHeroList = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_BattleHeroList) as UIBattleHeroList;
        UIHeroList.item.OnClick += autoFightClick;
        // The first battle uses fixed unit ids on the left and hides the hero panel. Arena records
        // replay both recorded sides under auto fight and show unit UI only for the side the
        // player was on.
        if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.First)
        {
            UIHeroList.UIMainMode = UIMainMode.None;
            UIHeroList.gameObj.SetActive(false);
            SetLeftMonsterUnits(mySingleton<MyBattleManager>.Instance.firstIds);
        }
        else if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.ArenaRecord)
        {
            autoFight = true;
            UIHeroList.gameObj.SetActive(false);
            bool isShowUi = mySingleton<MyBattleManager>.Instance.AttOrDef == 1;
            SetArenaRecordUnits(1, isShowUi);
        }
        else
        {
            // In normal dungeons the hero panel is shown only if the dungeon already has 3 stars
            // or the player's vip_level is above 0.
            if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.Normal)
            {
                LinkedListNode<DungeonState> state = mySingleton<MyDungeonManager>.Instance.GetDungeonState(mySingleton<MyBattleManager>.Instance.DungeonId);
                DungeonState ds = state.Value;
                if (ds.dungeonState != null && ds.dungeonState.star == 3)
                {
                    UIHeroList.gameObj.SetActive(true);
                }
                else
                {
                    UIHeroList.gameObj.SetActive(false);
                }
				if(mySingleton<PlayerInfo>.Instance.vip_level>0)
				{
					UIHeroList.gameObj.SetActive(true);
				}
				
				
            }
            else if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.ArenaChallenge || mySingleton<MyBattleManager>.Instance.battleType == BattleType.Robpit)
            {
                autoFight = true;
                UIHeroList.gameObj.SetActive(false);
            }
            
            SetHeroUnits();
            
        }

        // Player-versus-team modes fight a stored lineup on the right with the timer UI;
        // everything else fights the current stage's monsters.
        if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.Tower 
            || mySingleton<MyBattleManager>.Instance.battleType == BattleType.ArenaChallenge 
            || mySingleton<MyBattleManager>.Instance.battleType == BattleType.Robpit
            || mySingleton<MyBattleManager>.Instance.battleType == BattleType.GuildWarRound2Challenge)
        {
            UIHeroList.UIMainMode = UIMainMode.Battle_Timer;
            UIHeroList.gameObj.SetActive(false);
            SetRightHeroUnits();
        }
        else if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.ArenaRecord)
        {
            bool isShowUi = mySingleton<MyBattleManager>.Instance.AttOrDef == 2;
            SetArenaRecordUnits(2, isShowUi);
        }
        else
        {
            SetMonsterUnits(mySingleton<MyDungeonManager>.Instance.GetMonList(id));
        }
        SetHaloSkill();

        leftMax = mySingleton<MyBattleManager>.Instance.leftHeros.Count;
        mySingleton<MyTutorialManager>.Instance.SendEvent(TutorialEventType.BattleStart,info.id);
    }

    /// <summary>
    /// Pops the next stage and makes it current, resets the per-stage flags, flips the background
    /// on x when revert is 1, swaps the sprite and returns the stage's id for the monster lookup.
    /// Pop on an empty Stack throws InvalidOperationException, so callers must ensure a stage
    /// remains.
    /// </summary>
    private int LoadBg()
    {
        CurrentStage = stageStack.Pop();
        mySingleton<MyUIManager>.Instance.UI_Battles.SetStageCount(stageStack.Count);
        isCanGoNext = false;
        isGoNext = false;
        firstAtt = 0;
        BattleStage stage = mySingleton<MyDungeonManager>.Instance.GetBattleStage(CurrentStage);
        Vector3 scale = BgObject.transform.localScale;
        if (stage.revert == 1)
        {
            scale.x = -1;
        }
        else
        {
            scale.x = 1;
        }
        BgObject.transform.localScale = scale;
        Sprite bg = UnitFactory.Instance.CreateBattleBg(stage.scene);
        sprite.sprite = bg;
        return stage.id;
    }

    /// <summary>
    /// Applies every stored halo to the units currently on the matching side, using each halo's
    /// first effect. obj 1 aims at the opposing group; any other value aims at the halo owner's
    /// group.
    /// </summary>
    public void SetHaloSkill()
    {
        List<Hero> list;
        foreach (SkillLvConfigInfo info in leftHaloSkillMap.Values)
        {
            if (info.config.obj == 1)//对方
            {
                list = mySingleton<MyBattleManager>.Instance.rightHeros;
            }
            else//我
            {
                list = mySingleton<MyBattleManager>.Instance.leftHeros;
            }
            foreach (Hero hero in list)
            {
                hero.AddHaloBuff(info.id,info.effects[0]);
            }
        }
        foreach (SkillLvConfigInfo info in rightHaloSkillMap.Values)
        {
            if (info.config.obj == 1)//对方
            {
                list =  mySingleton<MyBattleManager>.Instance.leftHeros;
            }
            else//我
            {
                list = mySingleton<MyBattleManager>.Instance.rightHeros;
            }

            foreach (Hero hero in list)
            {
                hero.AddHaloBuff(info.id, info.effects[0]);
            }
        }
    }

    /// <summary>
    /// Removes one halo's buff from whichever side it was applied to, using the same obj and group
    /// rule as SetHaloSkill.
    /// </summary>
    public void RemoveHaloBuff(int id, int group)
    {
        List<Hero> list;
        SkillLvConfigInfo info = mySingleton<MySkillManager>.Instance.GetSkillConfig(id);
        if (group == 1)
        {

            if (info.config.obj == 1)//对方
            {
                list = mySingleton<MyBattleManager>.Instance.rightHeros;
                
            }
            else//我
            {
                list = mySingleton<MyBattleManager>.Instance.leftHeros;
            }
        }
        else
        {
            if (info.config.obj == 1)//对方
            {
                list = mySingleton<MyBattleManager>.Instance.leftHeros;
                
            }
            else//我
            {
                list = mySingleton<MyBattleManager>.Instance.rightHeros;
            }
        }
        foreach (Hero hero in list)
        {
            hero.RemoveHaloBuff(info.id);
        }
    }

    /// <summary>
    /// Builds fight data for one of the player's heroes by id. Its heroData goes through
    /// GameUtility.CloneOf, while the p_hero overload stores the object it is given. The skills
    /// array has five slots, so a hero with more than five skills would overflow it. mpMax is fixed
    /// at 1000.
    /// </summary>
    public HeroFightInfo InitHeroFightInfo(int id)
    {
        HeroInfo hero = mySingleton<MyHeroManager>.Instance.getHeroInfo(id);
        HeroFightInfo info = new HeroFightInfo();
        info.id = id;
        info.heroData = GameUtility.CloneOf(hero.heroData);
        int i = 0;
        info.skills = new int[5];
        foreach (p_hero_skill skill in info.heroData.skills)
        {
            info.skills[i] = skill.skill_id;
            i++;
        }
        HeroConfig config = mySingleton<MyHeroManager>.Instance.HeroConfigMap[hero.heroData.hero_tid];
        // sound_effect is a comma-separated list of sound names.
        info.sounds = config.sound_effect.Split(",".ToCharArray());
        info.icon = config.icon;
        info.row = config.row;
        info.attType = config.att_type;
        info.hpMax = hero.heroData.hp;
        info.mpMax = 1000;
        info.skill_first = config.skill_first;

        return info;
    }

    public HeroFightInfo InitHeroFightInfo(p_hero data)
    {
        HeroFightInfo info = new HeroFightInfo();
        info.id = data.id;
        info.heroData = data;
        int i = 0;
        info.skills = new int[5];
        foreach (p_hero_skill skill in info.heroData.skills)
        {
            info.skills[i] = skill.skill_id;
            i++;
        }
        HeroConfig config = mySingleton<MyHeroManager>.Instance.HeroConfigMap[data.hero_tid];
        info.sounds = config.sound_effect.Split(",".ToCharArray());
        info.row = config.row;
        info.attType = config.att_type;
        info.hpMax = data.hp;
        info.icon = config.icon;
        info.mpMax = 1000;
        info.skill_first = config.skill_first;
        return info;
    }

    /// <summary>
    /// Takes a dead or discarded unit out of the fight. It clears arrows whose id matches the
    /// unit's, removes its halos from the other units and detaches its UI. A group 1 unit's damage
    /// is recorded and it leaves leftHeros. A right unit leaves rightHeros and spawns its stage
    /// drops.
    /// </summary>
    public void RemoveUnits(Hero hero)
    {
        int i;
        for (i = 0; i < arrowList.Count;i++ )
        {
            if(arrowList[i].id == hero.id)
            {
                arrowList[i].clear();
            }
        }

        for (i = 0; i < hero.haloSkills.Count;i++ )
        {
            RemoveHaloBuff(hero.haloSkills[i], hero.group);
        }

        heroList.Remove(hero);
        if (hero.uiHero != null)
        {
            hero.uiHero.setUse(false);

        }
        if (hero.group == 1)
        {
            mySingleton<MyBattleManager>.Instance.damageMap[hero.id] = hero.totalDamage;
            mySingleton<MyBattleManager>.Instance.leftHeros.Remove(hero);
            removeHeroList.Add(hero);

        }
        else
        {
            // The unit is removed before the drops are checked, so the rightHeros count is already
            // zero when the last enemy dies.
            mySingleton<MyBattleManager>.Instance.rightHeros.Remove(hero);
            List<p_dungeon_drops> list = mySingleton<MyBattleManager>.Instance.GetStageDrops(CurrentStage);
            if (list != null && list.Count > 0)
            {
                GameObject item;
                DropItemUnit itemUnit;
                i = 0;
                // Drops tied to this monster's id always spawn. Drops with mon_id 0 spawn only
                // when this was the last right unit. i numbers the items in spawn order, so a
                // monster with two own drops dying last before one shared drop gives indexes 0, 1
                // and 2.
                foreach (p_dungeon_drops drop in list)
                {
                    if (drop.mon_id == hero.id)
                    {
                        item = GameFactory.Instance.CreateBattleItem(GameUtility.BattleItem.DropItem);
                        itemUnit = item.GetComponent<DropItemUnit>();
                        itemUnit.ShowDropItem(hero, i, drop);
                        itemList.Add(itemUnit);
                        i++;
                    }
                    if (drop.mon_id == 0 && mySingleton<MyBattleManager>.Instance.rightHeros.Count == 0)
                    {
                        item = GameFactory.Instance.CreateBattleItem(GameUtility.BattleItem.DropItem);
                        itemUnit = item.GetComponent<DropItemUnit>();
                        itemUnit.ShowDropItem(hero, i, drop);
                        itemList.Add(itemUnit);
                        i++;
                    }
                }
            }

            
        }
    }

    

    /// <summary>
    /// Shows a goods icon for one drop. It rises 70 units while growing from 0.3 to full scale over
    /// 0.2 s, waits 0.3 s and then flies to the chest in 0.4 s while shrinking. DropComplete then
    /// counts it and destroys it.
    /// </summary>
    public void GetDropItem(p_dungeon_drops drop,Vector3 pos)
    {
        GoodsNode goods = new GoodsNode();
        goods.Id = 1;
        goods.TypeId = drop.goods_tid;
        goods.Number = 1;
        goods.Strengthen = 0;
        GameObject go = (GameObject)Instantiate(DropPrefab, new Vector3(0, 0, 0), Quaternion.identity);
        go.transform.parent = this.transform;
        UIGoodsItem item = go.GetComponent<UIGoodsItem>();
        item.transform.localPosition = pos;
        item.SetData(goods);
        go.transform.localScale = new Vector3(0.3f,0.3f,0);
        Sequence s = new Sequence();
        s.Append(HOTween.To(go.transform, 0.2f,
        new TweenParms().Prop("localPosition", new Vector3(go.transform.localPosition.x, go.transform.localPosition.y + 70, 0))
        .Prop("localScale",new Vector3(1,1,1))
        .Ease(EaseType.Linear))
        );
        s.Append(HOTween.To(go.transform, 0.4f,
        new TweenParms().Prop("localPosition", new Vector3(Chest.transform.position.x, Chest.transform.position.y, 0))
        .Prop("localScale",new Vector3(0.2f,0.2f,1))
        .Ease(EaseType.EaseInExpo)
        .OnComplete(DropComplete,go)
        .Delay(0.3f))
        );
        s.Play();
    }

    /// <summary>
    /// Flies an existing drop unit to the chest after 0.1 s. AutoDropComplete counts it and returns
    /// it to the factory.
    /// </summary>
    public void GetDropItem(DropItemUnit dropItem)
    { 
        HOTween.To(dropItem.transform, 0.4f,
        new TweenParms().Prop("localPosition", new Vector3(Chest.transform.position.x, Chest.transform.position.y, 0))
        .Prop("localScale",new Vector3(0.2f,0.2f,1))
        .Ease(EaseType.EaseInExpo)
        .OnComplete(AutoDropComplete,dropItem)
        .Delay(0.1f)
        );
    }

    public void RemoveDropItem(DropItemUnit dropItem)
    {
        if (itemList.Contains(dropItem))
        { 
            itemList.Remove(dropItem); 
        }
    }

    /// <summary>
    /// The DropItemUnit comes back as the first element of the tween's parameter array.
    /// </summary>
    private void AutoDropComplete(TweenEvent e)
    {
        dropCount++;
        mySingleton<MyUIManager>.Instance.UI_Battles.SetDropCount(dropCount);
        DropItemUnit go = ((object[])e.parms)[0] as DropItemUnit;
        GameFactory.Instance.DestroyBattleItem(go.gameObject);
    }

    private void DropComplete(TweenEvent e)
    {
        dropCount++;
        mySingleton<MyUIManager>.Instance.UI_Battles.SetDropCount(dropCount);
        GameObject go = ((object[])e.parms)[0] as GameObject;
        DestroyObject(go);
    }

    /// <summary>
    /// Callback from a unit's battle UI; it fires the large skill of the first left unit with the
    /// same id.
    /// </summary>
    private void useLargeSkill(UIBattleHero uiHero)
    {
        foreach (Hero hero in mySingleton<MyBattleManager>.Instance.leftHeros)
        {
            if (hero.id == uiHero.id)
            {
                hero.UseLargeSkill();
                break;
            }
        }
    }

    /// <summary>
    /// A group 1 halo goes to the left map and any other group to the right map; an id already
    /// present is ignored.
    /// </summary>
    public void AddHaloSkill(SkillLvConfigInfo info,int group)
    {
        if (group == 1)
        {
            if (!leftHaloSkillMap.ContainsKey(info.id))
            {
                leftHaloSkillMap.Add(info.id, info);
            }
        }
        else
        {
            if (!rightHaloSkillMap.ContainsKey(info.id))
            {
                rightHaloSkillMap.Add(info.id, info);
            }
        }
    }


    /// <summary>
    /// Looks for units of the same group and row within 20 on x and takes the smallest y distance
    /// to them. If that is under 20, over is how far apart they need to move: a 12 unit gap gives
    /// over 8. With no such neighbour the distance stays at 1000 and the result is false.
    /// </summary>
    public bool IsOverlap(Hero hero, out float over)
    {
        List<Hero> list;
        if (hero.group == 1)
        {
            list = mySingleton<MyBattleManager>.Instance.leftHeros;
        }
        else
        {
            list = mySingleton<MyBattleManager>.Instance.rightHeros;
        }
        float separation = 1000;
        foreach (Hero current in list)
        {
            if (current != hero)
            {

                float y1 = current.DefaultPosition.y;
                float y2 = hero.DefaultPosition.y;
                float x1 = current.DefaultPosition.x;
                float x2 = hero.DefaultPosition.x;

                if (current.heroFightInfo.row == hero.heroFightInfo.row && Mathf.Abs(x1 - x2) < 20)
                {
                    float temp = Mathf.Abs(y1 - y2);
                    if (temp < separation)
                    {
                        separation = temp;
                    }
                }
            }
        }

        if (separation < 20)
        {
            over = 20 - separation;
            return true;
        }
        else
        {
            over = 0;
            return false;
        }

    }

    /// <summary>
    /// Spawns a copy of a unit on its side for the current wave. The copy starts with the source's
    /// current HP and 0 energy and stands 30 back along its facing and 30 lower. The skills and
    /// sounds arrays are the same array objects as the source's. cloneType 1 makes IsChangeStage
    /// remove it when the wave is cleared, and it is never added to initHeroList.
    /// </summary>
    public void CloneUnit(Hero hero)
    {

        HeroFightInfo info = new HeroFightInfo();
        info.id = hero.id;
        info.heroData = GameUtility.CloneOf(hero.heroFightInfo.heroData);
        info.skills = hero.heroFightInfo.skills;
        info.sounds = hero.heroFightInfo.sounds;
        info.icon = hero.heroFightInfo.icon;
        info.row = hero.heroFightInfo.row;
        info.attType = hero.heroFightInfo.attType;
        info.hpMax = hero.heroFightInfo.hpMax;
        info.mpMax = hero.heroFightInfo.mpMax;
        info.skill_first = hero.heroFightInfo.skill_first;

        GameObject go = UnitFactory.Instance.CreateUnitAnim(info.heroData.avatar);
        go.transform.parent = this.transform;
        Hero current = go.GetComponent<Hero>();
        current.id = hero.id;
        current.heroFightInfo = info;
        current.unitRoot = this;
        current.group = hero.group;
        current.cloneType = 1;
        if (hero.Dir == 1)
        {
            current.DefaultPosition = new Vector3(hero.DefaultPosition.x - 30, hero.DefaultPosition.y - 30, hero.DefaultPosition.z);
        }
        else
        {
            current.DefaultPosition = new Vector3(hero.DefaultPosition.x + 30, hero.DefaultPosition.y - 30, hero.DefaultPosition.z);
        }
        current.SetColor();
        current.SetSkill();
        current.SetHpUnit(hero.Hp, 0);
        heroList.Add(current);
        if (current.group == 1)
        {
            mySingleton<MyBattleManager>.Instance.leftHeros.Add(current);
        }
        else
        {
            mySingleton<MyBattleManager>.Instance.rightHeros.Add(current);
        }
    }


    /// <summary>
    /// Places the first battle's left side from monster ids, with the same slot layout as the
    /// player's heroes and one UI item per unit.
    /// </summary>
    public void SetLeftMonsterUnits(int[] units)
    {
        leftCounts = new int[3];
        for (int i = 0; i < units.Length; i++)
        {
            int unit = units[i];
            HeroFightInfo info = mySingleton<MyHeroManager>.Instance.GetMonsterToHeroFightInfo(unit,2);
            GameObject go = UnitFactory.Instance.CreateUnitAnim(info.heroData.avatar);
            go.transform.parent = this.transform;
            Hero hero = go.GetComponent<Hero>();
            hero.id = unit;

            hero.heroFightInfo = info;
            hero.unitRoot = this;
            heroList.Add(hero);
            mySingleton<MyBattleManager>.Instance.leftHeros.Add(hero);
            setHeroInit(hero, leftCounts, i, true);
            setHeroUi(hero,i);
        }
    }

    /// <summary>
    /// Places the player's formation for this battle type. Empty slots (0) are skipped, but i still
    /// advances, so each hero keeps the slot position of its formation index.
    /// </summary>
    public void SetHeroUnits()
    {
        int[] arr = mySingleton<MyHeroManager>.Instance.GetFormation(mySingleton<MyBattleManager>.Instance.battleType);

        leftCounts = new int[3];
        for (int i = 0; i < arr.Length; i++)
        {
            if (arr[i] > 0)
            {
                HeroInfo info = mySingleton<MyHeroManager>.Instance.getHeroInfo(arr[i]);
                GameObject go = UnitFactory.Instance.CreateUnitAnim(info.heroConfig.icon);
                go.transform.parent = this.transform;
                Hero hero = go.GetComponent<Hero>();
                hero.id = arr[i];
                hero.heroFightInfo = InitHeroFightInfo(hero.id);
                hero.unitRoot = this;
                heroList.Add(hero);
                initHeroList.Add(hero);
                mySingleton<MyBattleManager>.Instance.leftHeros.Add(hero);
                setHeroInit(hero, leftCounts, i, true);
                setHeroUi(hero, i);
            }
        }
        
    }

    /// <summary>
    /// Recreates one side of a recorded arena fight in seq order, loading each unit's recorded
    /// timers and info by id. Group 1 goes to the left and any other group to the right.
    /// </summary>
    public void SetArenaRecordUnits(int group,bool isShowUi)
    {
        List<p_hero> list;
        if (group == 1)
        {
            leftCounts = new int[3];
            list = mySingleton<MyBattleManager>.Instance.ArenaRecordList;
        }
        else
        {
            RightCounts = new int[3];
            list = mySingleton<MyBattleManager>.Instance.ArenaList;
        }
        
        list.Sort(sortHeroBySeq);
        for (int i = 0; i < list.Count; i++)
        {
            GameObject go = UnitFactory.Instance.CreateUnitAnim(list[i].hero_tid);
            go.transform.parent = this.transform;
            Hero hero = go.GetComponent<Hero>();
            hero.id = list[i].id;
            hero.unitRoot = this;
            hero.heroFightInfo = InitHeroFightInfo(list[i]);
            hero.setTimers(mySingleton<MyBattleManager>.Instance.recordTimer[hero.id],mySingleton<MyBattleManager>.Instance.recordInfos[hero.id]);
            heroList.Add(hero);
            if (group == 1)
            {
                mySingleton<MyBattleManager>.Instance.leftHeros.Add(hero);
                setHeroInit(hero, leftCounts, i, true);
            }
            else
            {
                mySingleton<MyBattleManager>.Instance.rightHeros.Add(hero);
                setRightInit(hero, RightCounts, i);
            }
            if (isShowUi)
            {
                setHeroUi(hero, i);
            }
            
        }
    }

    /// <summary>
    /// Creates the unit's battle UI item in slot i and binds its large-skill button to
    /// useLargeSkill.
    /// </summary>
    private void setHeroUi(Hero hero,int i)
    {
        GameObject go = UIFactory.Instance.CreateUI(UIConfig.ui_BattleHeroItem);
        UIHeroList.AddHeroUI(go, i);
        UIBattleHero uiHero = go.GetComponent<UIBattleHero>();
        uiHero.SetData(hero, useLargeSkill);
        hero.uiHero = uiHero;
    }

    /// <summary>
    /// Places the stored enemy lineup for tower, guild war round 2 or arena, in seq order. A unit
    /// whose stored HP is 0 or less is skipped but still uses up its slot index i.
    /// </summary>
    public void SetRightHeroUnits()
    {
        List<p_hero> list;
        if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.Tower)
        {
            TowerStageInfo towerInfo = mySingleton<MyTowerManager>.Instance.GetStageInfoByDungeonID(mySingleton<MyBattleManager>.Instance.DungeonId);
            list = towerInfo.team.hero_list;
        }
        else if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.GuildWarRound2Challenge)
        {
            list = mySingleton<MyGuildWarManage>.Instance.DefendList;
        }
        else
        {
            list = mySingleton<MyBattleManager>.Instance.ArenaList;
        }
        list.Sort(sortHeroBySeq);
        RightCounts = new int[3];
        for(int i=0;i<list.Count;i++)
        {
            p_hero_attr attr= mySingleton<MyHeroManager>.Instance.GetMonsterAttr(mySingleton<MyBattleManager>.Instance.battleType, list[i].id);
            if(attr!=null && attr.hp<=0)
            {
                continue;
            }
            GameObject go = UnitFactory.Instance.CreateUnitAnim(list[i].hero_tid);
            go.transform.parent = this.transform;
            Hero hero = go.GetComponent<Hero>();
            hero.id = list[i].id;
            hero.unitRoot = this;
            hero.heroFightInfo = InitHeroFightInfo(list[i]);            
            heroList.Add(hero);
            initHeroList.Add(hero);
            mySingleton<MyBattleManager>.Instance.rightHeros.Add(hero);
            setRightInit(hero, RightCounts, i);
        }
    }

    /// <summary>
    /// Spawns a stage's monsters from id strings. Ids of 0 or less leave their slot empty, and a
    /// non-numeric string makes int.Parse throw.
    /// </summary>
    public void SetMonsterUnits(string[] str)
    {
        RightCounts = new int[3];
        for (int i = 0; i < str.Length; i++)
        {
            
            int id = int.Parse(str[i]);
            if (id > 0)
            {
                HeroFightInfo info = mySingleton<MyHeroManager>.Instance.GetMonsterToHeroFightInfo(id,1);
                GameObject go = UnitFactory.Instance.CreateUnitAnim(info.heroData.avatar);
                go.transform.parent = this.transform;
                Hero hero = go.GetComponent<Hero>();
                hero.id = id;
                hero.unitRoot = this;
                hero.heroFightInfo = info;
                heroList.Add(hero);
                initHeroList.Add(hero);
                mySingleton<MyBattleManager>.Instance.rightHeros.Add(hero);
                setRightInit(hero, RightCounts, i);
            }
        }
    }

    /// <summary>
    /// Re-places the surviving left units for a new stage with consecutive slot indexes, resetting
    /// them instead of reinitialising skills and HP.
    /// </summary>
    public void SetNextHeroUnits()
    {
        List<Hero> list = mySingleton<MyBattleManager>.Instance.leftHeros;
        leftCounts = new int[3];
        int i = 0;
        foreach (Hero hero in list)
        {
            
            setHeroInit(hero, leftCounts, i,false);
            i++;
        }
    }

    /// <summary>
    /// Sets the fight timer and group 1, loads HP and energy on first placement, and then places
    /// the unit. It starts at slot i (CoordMap[i + 1]), keeping that slot's y, and walks to an x
    /// chosen by row and slot parity. Even slots use keys 1, 3 and 5 for rows 1, 2 and 3; odd slots
    /// use 2, 4 and 6. For example, i 3 in row 2 starts at key 4 and walks to key 4's x. Row must
    /// be 1 to 3 for the counts index.
    /// </summary>
    private void setHeroInit(Hero hero,int[] counts,int i,bool isFirst)
    {
        if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.GuildWarRound1Challenge)
        {
            fightTimer = 60;
        }
        else
        {
            fightTimer = 90;
        }
        hero.group = 1;
        if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.GuildWarRound2Challenge)
        {
            mySingleton<MyGuildWarManage>.Instance.SetGuildWarBuff(hero.heroFightInfo, hero.group);
        }

        if (isFirst)
        {
            hero.SetSkill();   
            // Stored attributes, when present, replace full HP and initial energy.
            p_hero_attr attr= mySingleton<MyHeroManager>.Instance.GetHeroAttr(mySingleton<MyBattleManager>.Instance.battleType, hero.id);
            if (attr != null)
            {
                hero.SetHpUnit(attr.hp, attr.energy);
            }
            else
            {
                hero.SetHpUnit(hero.heroFightInfo.hpMax, hero.heroFightInfo.initMp);            
            }
        }
        else
        {
            hero.ResetHero();
        }
        hero.SetTalentSkill();
        BattleFirstCoord bc = mySingleton<MyBattleManager>.Instance.CoordMap[i + 1];
        BattleFirstCoord coord;
        int row = hero.heroFightInfo.row;
        int z;
        // Even slots sit at z 0; odd slots at z -i.
        if ((i & 1) == 0)
        {
            if (row == 1)
            {
                coord = mySingleton<MyBattleManager>.Instance.CoordMap[row];
            }
            else if (row == 2)
            {
                coord = mySingleton<MyBattleManager>.Instance.CoordMap[row+1];
            }
            else
            {
                coord = mySingleton<MyBattleManager>.Instance.CoordMap[row + 2];
            }
            z = 0;  
        }
        else
        {
            if (row == 1)
            {
                coord = mySingleton<MyBattleManager>.Instance.CoordMap[row+1];
            }
            else if (row == 2)
            {
                coord = mySingleton<MyBattleManager>.Instance.CoordMap[row + 2];
            }
            else
            {
                coord = mySingleton<MyBattleManager>.Instance.CoordMap[row + 3];
            }
            z = -i;
        }
        hero.DefaultPosition = new Vector3(bc.xinit, bc.y, z);
        hero.initY = bc.y;
        // index numbers units within their row, starting at 1.
        hero.index = counts[row - 1]+1;
        counts[row - 1]++;
        hero.MoveTo(new Vector3(coord.x, bc.y, hero.DefaultPosition.z), hero.MoveStop);
    }

    /// <summary>
    /// The right-group version of setHeroInit, with CoordMap keys offset by 6. The start slot is i
    /// + 7; targets are 7, 9 and 11 for even slots and 8, 10 and 12 for odd slots in rows 1 to 3.
    /// It also sets seq to i + 1. The row counters are read from the RightCounts field, which every
    /// caller also passes as counts.
    /// </summary>
    private void setRightInit(Hero hero, int[] counts, int i)
    {
        hero.group = 2;
        if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.GuildWarRound2Challenge)
        {
            mySingleton<MyGuildWarManage>.Instance.SetGuildWarBuff(hero.heroFightInfo, hero.group);
        }
        hero.SetSkill();
        hero.SetTalentSkill();
        p_hero_attr attr = mySingleton<MyHeroManager>.Instance.GetMonsterAttr(mySingleton<MyBattleManager>.Instance.battleType, hero.id);
        if (attr != null)
        {
            hero.SetHpUnit(attr.hp, attr.energy);
        }
        else
        {
            hero.SetHpUnit(hero.heroFightInfo.hpMax, hero.heroFightInfo.initMp);
        
        }
        BattleFirstCoord bc = mySingleton<MyBattleManager>.Instance.CoordMap[i + 7];
        BattleFirstCoord coord;
        int row = hero.heroFightInfo.row;
        int z;
        if ((i & 1) == 0)
        {
            if (row == 1)
            {
                coord = mySingleton<MyBattleManager>.Instance.CoordMap[row+6];
            }
            else if (row == 2)
            {
                coord = mySingleton<MyBattleManager>.Instance.CoordMap[row + 7];
            }
            else
            {
                coord = mySingleton<MyBattleManager>.Instance.CoordMap[row + 8];
            }
            z = 0;
        }
        else
        {
            if (row == 1)
            {
                coord = mySingleton<MyBattleManager>.Instance.CoordMap[row + 7];
            }
            else if (row == 2)
            {
                coord = mySingleton<MyBattleManager>.Instance.CoordMap[row + 8];
            }
            else
            {
                coord = mySingleton<MyBattleManager>.Instance.CoordMap[row + 9];
            }
            z = -i;
        }
        hero.DefaultPosition = new Vector3(bc.xinit, bc.y, z);
        hero.index = RightCounts[row - 1] + 1;
        hero.seq = i + 1;
        RightCounts[row - 1]++;
        hero.MoveTo(new Vector3(coord.x, bc.y, hero.DefaultPosition.z), hero.MoveStop);
    }

    /// <summary>
    /// Empties the local result and skill lists and the manager's shared battle state.
    /// </summary>
    public void clear()
    {
        initHeroList.Clear();
        bigAttackList.Clear();
        removeHeroList.Clear();
        mySingleton<MyBattleManager>.Instance.Clear();
    }

    /// <summary>
    /// Leaving the scene restores normal time, clears the battle type, switches back to the main
    /// music and releases the battle state and unit factory.
    /// </summary>
    void OnDestroy()
    {
        Time.timeScale = 1;
        mySingleton<MyBattleManager>.Instance.battleType = BattleType.Kong;
        MySoundManager.Instance.ClearCache();
        MySoundManager.Instance.StopMusic();
        MySoundManager.Instance.AssetBundleDownload("mainbgm", null, SoundType.Bgm,true);
        this.clear();
        UnitFactory.Instance.Dispose();
    }
}
