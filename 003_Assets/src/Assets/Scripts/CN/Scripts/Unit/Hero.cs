/*
 * Runs one battle unit through a fight. Update drives most of the per-frame work: movement along a
 * lerped path, attack timing, skill cooldowns, buffs, big-skill readiness, trigger skills and
 * overlap correction. All of it stops while the unit is paused or dead. Movement and attack are
 * bit flags in isAnimation. MoveTo sets the move bit and AttackExec sets the attack bit.
 * getUseSkill then picks a skill, finds targets through MySkillManager, and either plays the skill
 * animation or walks into range. Hits come from ReceiveMessage animation triggers, or in arena
 * replays from coroutines timed by queued timestamps; both end in unitRoot.AttackTargets. Incoming
 * hits pass through ReceiveAttack and ReceiveDamage, while buffs call the Set/ReSet pairs.
 * SetSkill must run after heroFightInfo and unitRoot are assigned, because it builds skillCds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using Holoville.HOTween.Core;
using UnityEngine;

public class Hero : MonoBehaviour, IAnimationReceiver
{
	/// <summary>
	/// Callback run when a move started by MoveTo reaches its end; it receives this hero and the
	/// key passed to MoveTo.
	/// </summary>
	public delegate void HeroHandler(Hero u, ushort hkey);

	/// <summary>
	/// Cooldown for one skill. remainTime counts down toward zero and the skill counts as ready at
	/// zero or below. initMaxTime keeps the configured value so SetSkillCd and ResetSkillCd can
	/// scale and restore maxTime. index is the skill's position in heroFightInfo.skills and becomes
	/// the "skill"+index animation name and the sounds slot.
	/// </summary>
	public class SkillCountDown
	{
		public int id;

		public int index;

		public int initMaxTime;

		public float maxTime;

		public float remainTime;

		/// <summary>
		/// Sets only the length; the running countdown is untouched until ResetCd copies maxTime
		/// into remainTime.
		/// </summary>
		public void setCd(float time)
		{
			this.maxTime = time;
		}

		public void ResetCd()
		{
			this.remainTime = this.maxTime;
		}

		/// <summary>
		/// Stops subtracting once at or below zero, so the value can end slightly negative. For
		/// example, 0.1 left and a 0.3 s frame gives -0.2. Callers therefore test for &lt;= 0, not
		/// == 0.
		/// </summary>
		public void UpdateTime(float deltaTime)
		{
			if (this.remainTime > 0f)
			{
				this.remainTime -= deltaTime;
			}
		}
	}

	public GameObject unitSprite;

	protected BoneAnimationUnit unitSpriteAnimation;

	/// <summary>
	/// Bit set of running actions: isAttackAnimation (32) and isMoveAnimation (512). Several checks
	/// compare the whole value with isMoveAnimation, which means moving with no attack bit set.
	/// </summary>
	protected int isAnimation;

	protected readonly int isAttackAnimation = 32;

	private readonly int isMoveAnimation = 512;

	/// <summary>
	/// True while a skill animation is playing. It blocks AttackAnimation and updateOverlap, and is
	/// cleared by AttackEnd, StopAction and death.
	/// </summary>
	private bool attacking;

	private float moveAnimationTimer;

	private float moveAnimationTime;

	/// <summary>
	/// Time since the last attack; a new attack can start once it exceeds attackAnimationTime.
	/// SetSkill starts it at 3, and AttackEnd sets it to the time the animation callback passes.
	/// </summary>
	private float attackAnimationTimer;

	/// <summary>
	/// Seconds between attacks, taken from att_speed scaled by 0.001; for example, 1500 becomes 1.5
	/// s.
	/// </summary>
	[HideInInspector]
	public float attackAnimationTime = 3f;

	/// <summary>
	/// This and the next three timers throttle checks that run about every 0.5 s.
	/// </summary>
	private float updateRowTimer;

	private float updateBigTimer;

	private float updateTriggerTimer;

	private float updateOverlapTimer;

	private Hero.HeroHandler finishMove;

	private ushort handlerKey;

	[HideInInspector]
	public int moveSpeed;

	/// <summary>
	/// Seconds of battle elapsed while alive. It stamps RecordSkill entries and hit times, and
	/// gives the base for replay wait times.
	/// </summary>
	private float fightTimer;

	/// <summary>
	/// Recorded hit times queued by setTimers for ArenaRecord replays; each hit of a replayed skill
	/// dequeues one.
	/// </summary>
	private Queue<float> fightTimers = new Queue<float>();

	/// <summary>
	/// Queued by setTimers, which moves the first entry into currentRecordInfo.
	/// </summary>
	private Queue<RecordInfo> fightSkillTimers = new Queue<RecordInfo>();

	private RecordInfo currentRecordInfo;

	/// <summary>
	/// Hit timestamps collected by ReceiveMessage during ArenaChallenge battles.
	/// </summary>
	[HideInInspector]
	public List<float> timerCounts = new List<float>();

	/// <summary>
	/// Skill id and time pairs added by RecordSkill during ArenaChallenge battles.
	/// </summary>
	[HideInInspector]
	public List<RecordInfo> skillTimers = new List<RecordInfo>();

	private Hero currentTarget;

	/// <summary>
	/// Heroes returned by FindSkillTarget; element 0 is treated as the main target for distance and
	/// facing.
	/// </summary>
	private ArrayList attackTargets = new ArrayList();

	/// <summary>
	/// Cooldowns built by SetSkill, in skill-list order; getUseSkill takes the first ready one, so
	/// the order sets priority. Null until SetSkill runs.
	/// </summary>
	private List<Hero.SkillCountDown> skillCds;

	/// <summary>
	/// Skill ids assigned by SetSkill, with zero meaning none. startSkill is used for the opening
	/// dash, defaultSkill is skills[0], largeSkill is skills[1], triggerSkill is polled,
	/// talentSkill is applied by SetTalentSkill, and dySkill fires on death.
	/// </summary>
	private int startSkill;

	private int defaultSkill;

	private int largeSkill;

	private int currentSkill;

	/// <summary>
	/// Taken from the start skill's cont_skill; when it is zero, AttackEnd looks for a new target.
	/// </summary>
	private int conSkill;

	private int triggerSkill;

	private int talentSkill;

	private int dySkill;

	/// <summary>
	/// Countdown for triggerSkill; assigned only when a type 14 skill exists, otherwise null.
	/// </summary>
	private Hero.SkillCountDown triggerCd;

	/// <summary>
	/// Halo buffs keyed by id; a second AddHaloBuff with the same id is ignored.
	/// </summary>
	private Dictionary<int, HaloBuff> haloBuffs = new Dictionary<int, HaloBuff>();

	private int dir;

	private int row;

	/// <summary>
	/// Logical position. The DefaultPosition setter mirrors it into the transform, and HOTween
	/// animates that property by name.
	/// </summary>
	private Vector3 defaultPosition = Vector3.zero;

	private Vector3 startMovePos;

	private Vector3 endMovePos;

	private int hp;

	private int mp;

	private bool pause;

	private bool isDy;

	private GameObject hitObj;

	private EffectUnit baodian;

	/// <summary>
	/// Child EffectUnits keyed by GameObject name, filled in Awake. Child names must be unique,
	/// because Dictionary.Add throws on a repeated key.
	/// </summary>
	private Dictionary<string, EffectUnit> effectChilds = new Dictionary<string, EffectUnit>();

	/// <summary>
	/// Effects started by playSkillEffect. StopEffect stops and empties this list, and the Pause
	/// setter pauses or resumes its entries.
	/// </summary>
	private List<EffectUnit> playEffects = new List<EffectUnit>();

	private Sequence mySequence;

	private EffectUnit releaseEffect;

	private EffectUnit bossEffectUnit;

	private Dictionary<int, GameObject> buffObjList = new Dictionary<int, GameObject>();

	private HpUnit hpUnit;

	private string currentSound;

	private string currentEffect;

	private SmoothMoves.UserTriggerEvent currentTrigger;

	/// <summary>
	/// Shield points that absorb damage in ReceiveDamage. dummyHpCount counts SetDummyHp calls not
	/// yet matched by ReSetDummyHp.
	/// </summary>
	private int dummyHp;

	private int dummyHpCount;

	/// <summary>
	/// Amount added to phy_att by StealAttPhy, kept so ResetStealAtt can subtract the same number.
	/// </summary>
	private int tempAtt;

	/// <summary>
	/// Number of further damage hits that ReceiveAttack blocks completely.
	/// </summary>
	private int resistCount;

	[HideInInspector]
	public int initY;

	[HideInInspector]
	public BattleSceneObject unitRoot;

	[HideInInspector]
	public List<IBuff> buffList;

	/// <summary>
	/// State ids tested by isUseSkill, isSilence, isBoZhang, getCurrentGroup and the
	/// ReceiveAttack/ReceiveDamage guards.
	/// </summary>
	[HideInInspector]
	public List<int> buffState;

	[HideInInspector]
	public List<Buff> damageBuffList = new List<Buff>();

	[HideInInspector]
	public List<int> haloSkills = new List<int>();

	/// <summary>
	/// Effect ids this hero ignores; ReceiveAttack shows the "God" word instead of creating the
	/// buff.
	/// </summary>
	[HideInInspector]
	public List<int> immuneList;

	[HideInInspector]
	public int id;

	[HideInInspector]
	public ushort group;

	[HideInInspector]
	public int attackCount;

	[HideInInspector]
	public int hitCount;

	[HideInInspector]
	public int index;

	[HideInInspector]
	public int seq;

	[HideInInspector]
	public HeroFightInfo heroFightInfo;

	[HideInInspector]
	public UIBattleHero uiHero;

	[HideInInspector]
	public bool isUseBig;

	[HideInInspector]
	public bool isBigAttack;

	[HideInInspector]
	public float totalDamage;

	[HideInInspector]
	public int CurrentDamage;

	[HideInInspector]
	public int cloneType;

	/// <summary>
	/// Instanced material that LateUpdate re-applies whenever the renderer's shader differs from
	/// it; null turns that off.
	/// </summary>
	[HideInInspector]
	public Material currentMaterial;

	/// <summary>
	/// Caches the BoneAnimationUnit on unitSprite, which must have one, and registers this hero for
	/// its trigger events. It then indexes every child EffectUnit by name, hiding the "fumo" and
	/// "bigattack" ones until they are needed.
	/// </summary>
	private void Awake()
	{
		this.unitSpriteAnimation = this.unitSprite.GetComponent<BoneAnimationUnit>();
		this.unitSpriteAnimation.AttachReceiver(this);
		EffectUnit[] componentsInChildren = base.GetComponentsInChildren<EffectUnit>();
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			if (componentsInChildren[i].transform.gameObject.name == "fumo" || componentsInChildren[i].transform.gameObject.name == "bigattack")
			{
				componentsInChildren[i].gameObject.SetActive(false);
			}
			componentsInChildren[i].ename = componentsInChildren[i].transform.gameObject.name;
			this.effectChilds.Add(componentsInChildren[i].transform.gameObject.name, componentsInChildren[i]);
		}
		// Builds new lists here, replacing damageBuffList's field initializer.
		this.buffList = new List<IBuff>();
		this.buffState = new List<int>();
		this.damageBuffList = new List<Buff>();
		this.immuneList = new List<int>();
	}

	/// <summary>
	/// Loads speed, attack interval and skills from heroFightInfo. skills needs at least two
	/// entries: index 0 becomes defaultSkill and index 1 becomes largeSkill. Every cooldown starts
	/// at 0, so each skill is ready at once. For example, a config cd of 8 gives maxTime 8 after
	/// the first use.
	/// </summary>
	public void SetSkill()
	{
		this.fightTimer = 0f;
		this.currentEffect = "skill1";
		this.moveSpeed = this.heroFightInfo.heroData.speed;
		this.attackAnimationTime = (float)this.heroFightInfo.heroData.att_speed * 0.001f;
		this.attackAnimationTimer = 3f;
		this.skillCds = new List<Hero.SkillCountDown>();
		int[] skills = this.heroFightInfo.skills;
		this.isDy = false;
		this.defaultSkill = skills[0];
		this.largeSkill = skills[1];
		for (int i = 0; i < skills.Length; i++)
		{
			// Ids of 1000 or less, and the default skill, get no countdown and no role below.
			if (skills[i] > 1000 && this.defaultSkill != skills[i])
			{
				Hero.SkillCountDown skillCountDown = new Hero.SkillCountDown();
				skillCountDown.id = skills[i];
				SkillLvConfigInfo skillConfig = mySingleton<MySkillManager>.Instance.GetSkillConfig(skillCountDown.id);
				skillCountDown.initMaxTime = skillConfig.config.cd;
				skillCountDown.setCd((float)skillCountDown.initMaxTime);
				skillCountDown.remainTime = 0f;
				skillCountDown.index = i;
				// Only is_big 2 skills that are not type 9 or 11 join skillCds and can be chosen
				// by getUseSkill. The type checks below run on their own, so one skill can fill
				// more than one role.
				if (skillConfig.config.is_big == 2 && skillConfig.config.type != 9 && skillConfig.config.type != 11)
				{
					this.skillCds.Add(skillCountDown);
				}
				if (skillConfig.config.type == 11)
				{
					this.haloSkills.Add(skillConfig.id);
					this.unitRoot.AddHaloSkill(skillConfig, this.group);
				}
				if (skillConfig.config.type == 12)
				{
					this.startSkill = skillConfig.id;
				}
				if (skillConfig.config.type == 14)
				{
					this.triggerSkill = skillConfig.id;
					this.triggerCd = skillCountDown;
				}
				if (skillConfig.config.type == 16)
				{
					this.talentSkill = skillConfig.id;
				}
				if (skillConfig.config.type == 17)
				{
					this.dySkill = skillConfig.id;
				}
			}
		}
	}

	/// <summary>
	/// Applies the talent skill once to whatever targets it finds; does nothing when there is none
	/// or no target is found.
	/// </summary>
	public void SetTalentSkill()
	{
		if (this.talentSkill > 0)
		{
			ArrayList arrayList = mySingleton<MySkillManager>.Instance.FindSkillTarget(this, this.talentSkill, this.getCurrentGroup(), false);
			if (arrayList.Count > 0)
			{
				this.unitRoot.AttackTargets(this, arrayList, this.talentSkill);
			}
		}
	}

	/// <summary>
	/// Clears attack and hit counts, animation flags and blocks, and marks every cooldown ready.
	/// skillCds must already exist, so SetSkill must have run first.
	/// </summary>
	public void ResetHero()
	{
		this.attackCount = 0;
		this.hitCount = 0;
		this.isAnimation = 0;
		this.resistCount = 0;
		for (int i = 0; i < this.skillCds.Count; i++)
		{
			this.skillCds[i].remainTime = 0f;
		}
	}

	/// <summary>
	/// Clears all states, calls Remove on each buff from the last to the first, empties the list,
	/// then interrupts any move or attack.
	/// </summary>
	public void SkillEnd()
	{
		this.buffState.Clear();
		for (int i = this.buffList.Count - 1; i >= 0; i--)
		{
			this.buffList[i].Remove();
		}
		this.buffList.Clear();
		this.StopAction();
	}

	/// <summary>
	/// Appends the replay data to the queues, then takes the first skill record. rlist must leave
	/// the queue non-empty, because Queue.Dequeue throws when it is empty.
	/// </summary>
	public void setTimers(List<float> list, List<RecordInfo> rlist)
	{
		for (int i = 0; i < list.Count; i++)
		{
			this.fightTimers.Enqueue(list[i]);
		}
		for (int j = 0; j < rlist.Count; j++)
		{
			this.fightSkillTimers.Enqueue(rlist[j]);
		}
		this.currentRecordInfo = this.fightSkillTimers.Dequeue();
	}

	public void AddHaloBuff(int id, EffectConfigInfo info)
	{
		HaloBuff haloBuff = new HaloBuff();
		if (!this.haloBuffs.ContainsKey(id))
		{
			haloBuff.SetBuff(this, null, info, 0);
			this.haloBuffs.Add(id, haloBuff);
		}
	}

	public void RemoveHaloBuff(int id)
	{
		if (this.haloBuffs.ContainsKey(id))
		{
			HaloBuff haloBuff = this.haloBuffs[id];
			haloBuff.Remove();
			this.haloBuffs.Remove(id);
		}
	}

	public bool ContainBuffObj(int id)
	{
		return this.buffObjList.ContainsKey(id);
	}

	/// <summary>
	/// Registers an icon only if the id is new; RemoveBuffIcon forgets it without destroying it,
	/// while RemoveBuffObj destroys it through GameFactory.
	/// </summary>
	public void AddBuffIcon(int id, GameObject gameobj)
	{
		if (!this.buffObjList.ContainsKey(id))
		{
			this.buffObjList.Add(id, gameobj);
		}
	}

	public void RemoveBuffIcon(int id)
	{
		if (this.buffObjList.ContainsKey(id))
		{
			this.buffObjList.Remove(id);
		}
	}

	public void RemoveBuffObj(int id)
	{
		if (this.ContainBuffObj(id))
		{
			GameFactory.Instance.DestroyBattleItem(this.buffObjList[id]);
			this.buffObjList.Remove(id);
		}
	}

	/// <summary>
	/// Stores hp and mp. The first call creates the hidden HP bar as a child at a fixed offset;
	/// later calls only refresh it. Boss type 1 also plays a boss effect and scales the unit to
	/// 1.2.
	/// </summary>
	public void SetHpUnit(int hp, int mp)
	{
		this.hp = hp;
		this.mp = mp;
		if (this.hpUnit != null)
		{
			this.hpUnit.SetData(this, hp, mp);
		}
		else
		{
			GameObject gameObject = GameFactory.Instance.CreateBattleItem(GameUtility.BattleItem.HpBar);
			gameObject.SetActive(false);
			gameObject.transform.parent = base.transform;
			gameObject.transform.localPosition = new Vector3(-58f, 135f, 0f);
			this.hpUnit = gameObject.GetComponent<HpUnit>();
			this.hpUnit.SetData(this, hp, mp);
		}
		if (this.heroFightInfo.boss_type == 1)
		{
			this.bossEffectUnit = this.getReleaseEffect(GameUtility.BattleItem.Boss, 1);
			this.bossEffectUnit.Play(null);
			base.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
		}
	}

	/// <summary>
	/// When two living heroes of different groups touch, both run TriggerHandler, which halts each
	/// one only if it is purely moving.
	/// </summary>
	private void OnTriggerEnter2D(Collider2D other)
	{
		if (other != null && other.gameObject != null)
		{
			Hero component = other.gameObject.GetComponent<Hero>();
			if (component != null && component.group != this.group && !this.isDy && !component.IsDy)
			{
				this.TriggerHandler();
				component.TriggerHandler();
			}
		}
	}

	/// <summary>
	/// Dead heroes ignore the call. On the first engagement of a hero that has a start skill, it
	/// does not walk; it is placed at a fixed edge x and UseOpenFristSkill tweens it inward, while
	/// m and hKey are dropped. Otherwise a linear move starts whose duration is distance divided by
	/// speed; for example, 300 units at speed 150 take 2 s.
	/// </summary>
	public void MoveTo(Vector3 movePos, Hero.HeroHandler m, ushort hKey = 0, int newSpeed = 0)
	{
		if (this.isDy)
		{
			return;
		}
		this.attacking = false;
		if (this.startSkill > 0 && this.attackCount == 0)
		{
			float num;
			float num2;
			if (this.group == 1)
			{
				num = -590f;
				num2 = -430f;
			}
			else
			{
				num = 590f;
				num2 = 430f;
			}
			// Group 1 starts at x -590 and ends at -430; group 2 mirrors this at 590 and 430. The
			// y and z values come from movePos.
			this.DefaultPosition = new Vector3(num, movePos.y, movePos.z);
			this.endMovePos = new Vector3(num2, movePos.y, movePos.z);
			this.updateRow();
			if (this.group == 2)
			{
				this.Dir = -1;
			}
			this.UseOpenFristSkill();
		}
		else
		{
			int num3;
			if (newSpeed > 0)
			{
				num3 = newSpeed;
			}
			else
			{
				num3 = this.moveSpeed;
			}
			this.startMovePos = base.gameObject.transform.localPosition;
			this.endMovePos = movePos;
			this.finishMove = m;
			this.handlerKey = hKey;
			this.moveAnimationTimer = 0f;
			// Adds the move bit without clearing an attack bit that may already be set.
			this.isAnimation |= this.isMoveAnimation;
			this.moveAnimationTime = Vector3.Distance(this.startMovePos, this.endMovePos) / (float)num3;
			this.Dir = GameUtility.GetDir(this.startMovePos, this.endMovePos, this.group);
			// The run animation starts only if it is not already playing, so repeated MoveTo calls
			// do not restart the loop.
			if (this.unitSpriteAnimation.CurrentState == null || this.unitSpriteAnimation.CurrentState.name != "run")
			{
				this.unitSpriteAnimation.Play("run", null, 0f);
			}
		}
	}

	/// <summary>
	/// Restarts the current move from the present position with the current moveSpeed, keeping
	/// target, callback and key. It acts only while the hero is purely moving.
	/// </summary>
	public void ChangeMoveSpeed()
	{
		if (this.isAnimation == this.isMoveAnimation)
		{
			this.MoveTo(this.endMovePos, this.finishMove, this.handlerKey, 0);
		}
	}

	public void TriggerHandler()
	{
		if (this.isAnimation == this.isMoveAnimation)
		{
			this.MoveStop(true);
		}
	}

	/// <summary>
	/// Lerps by elapsed time over total time. At the end it snaps to the target, flips the move bit
	/// off and runs finishMove. Because MoveTo resets the timer, a restarted move begins from where
	/// the hero stands.
	/// </summary>
	private void MoveAnimation(float deltaTime)
	{
		if ((this.isAnimation & this.isMoveAnimation) >= 1)
		{
			this.moveAnimationTimer += deltaTime;
			if (this.moveAnimationTimer < this.moveAnimationTime)
			{
				float t = this.moveAnimationTimer / this.moveAnimationTime;
				Vector3 defaultPosition = Vector3.Lerp(this.startMovePos, this.endMovePos, t);
				this.DefaultPosition = defaultPosition;
			}
			else
			{
				this.DefaultPosition = this.endMovePos;
				this.moveAnimationTimer = 0f;
				this.isAnimation ^= this.isMoveAnimation;
				if (this.finishMove != null)
				{
					this.finishMove(this, this.handlerKey);
				}
			}
		}
	}

	/// <summary>
	/// Before the hero has attacked or been hit, it refuses to arm while still outside x -430
	/// (group 1) or 430 (group 2). After that it always arms.
	/// </summary>
	public void AttackExec()
	{
		if (this.group == 1 && this.defaultPosition.x < -430f && this.attackCount == 0 && this.hitCount == 0)
		{
			return;
		}
		if (this.group == 2 && this.defaultPosition.x > 430f && this.attackCount == 0 && this.hitCount == 0)
		{
			return;
		}
		this.isAnimation |= this.isAttackAnimation;
	}

	/// <summary>
	/// Nothing runs while a skill plays. The timer keeps running even with the attack bit clear, so
	/// the first attack after arming can fire at once if enough time has passed.
	/// </summary>
	private void AttackAnimation(float deltaTime)
	{
		if (this.attacking)
		{
			return;
		}
		this.attackAnimationTimer += deltaTime;
		if ((this.isAnimation & this.isAttackAnimation) >= 1 && this.attackAnimationTimer > this.attackAnimationTime)
		{
			this.getUseSkill(0);
		}
	}

	/// <summary>
	/// On the first attack, skill_first (a 1-based index into skillCds) chooses the skill if it is
	/// valid. Later attacks take the first ready cooldown, skipping types 14, 16 and 17, and
	/// skipping hurt_type 2 while silenced. Otherwise defaultSkill is used. With a target in range
	/// the skill plays; otherwise the hero walks into range. With no target the attack bit is
	/// dropped.
	/// </summary>
	private void getUseSkill(int @record = 0)
	{
		bool flag = this.isUseSkill();
		if (!flag || this.IsBigAttacing())
		{
			return;
		}
		int num = this.defaultSkill;
		Hero.SkillCountDown skillCountDown = null;
		SkillLvConfigInfo skillLvConfigInfo;
		if (this.attackCount == 0)
		{
			if (this.heroFightInfo.skill_first != 0)
			{
				// For example, skill_first 2 selects skillCds[1].
				int num2 = this.heroFightInfo.skill_first - 1;
				if (num2 < this.skillCds.Count)
				{
					Hero.SkillCountDown skillCountDown2 = this.skillCds[num2];
					skillCountDown = skillCountDown2;
					num = skillCountDown2.id;
				}
			}
			// unitRoot.firstAtt goes to 1 after the first attack, so the tutorial StageStart event
			// is sent only while it is still zero.
			if (this.unitRoot.firstAtt == 0)
			{
				mySingleton<MyTutorialManager>.Instance.SendEvent(TutorialEventType.StageStart, this.unitRoot.CurrentStage);
				this.unitRoot.firstAtt++;
			}
		}
		else
		{
			for (int i = 0; i < this.skillCds.Count; i++)
			{
				if (this.skillCds[i].remainTime <= 0f)
				{
					skillLvConfigInfo = mySingleton<MySkillManager>.Instance.GetSkillConfig(this.skillCds[i].id);
					if (skillLvConfigInfo.config.type == 14 || skillLvConfigInfo.config.type == 16 || skillLvConfigInfo.config.type == 17)
					{
						continue;
					}
					if (this.isSilence() && skillLvConfigInfo.config.hurt_type == 2)
					{
						continue;
					}
					num = this.skillCds[i].id;
					skillCountDown = this.skillCds[i];
					break;
				}
			}
		}
		skillLvConfigInfo = mySingleton<MySkillManager>.Instance.GetSkillConfig(num);
		this.attackTargets.Clear();
		this.attackTargets = mySingleton<MySkillManager>.Instance.FindSkillTarget(this, num, this.getCurrentGroup(), false);
		string text = string.Empty;
		if (this.attackTargets != null && this.attackTargets.Count > 0)
		{
			this.currentSkill = num;
			this.RecordSkill(this.currentSkill);
			Hero hero = (Hero)this.attackTargets[0];
			// Signed x difference, own x minus target x; positive means the target stands to the
			// left.
			float distance = this.getDistance(base.gameObject.transform.localPosition, hero.gameObject.transform.localPosition, (int)this.group);
			// Skill types 8 and 6 cast at any distance; every other type needs the target within
			// att_area_region on x.
			if (Mathf.Abs(distance) <= (float)skillLvConfigInfo.config.att_area_region || skillLvConfigInfo.config.type == 8 || skillLvConfigInfo.config.type == 6)
			{
				if (@record == 0)
				{
					this.MoveStop(true);
					this.attackCount++;
					this.attacking = true;
					string text2;
					if (skillCountDown != null)
					{
						text = "skill" + skillCountDown.index;
						this.releaseEffect = this.getReleaseEffect(GameUtility.BattleItem.SkillRelease, 1);
						this.releaseEffect.Play(null);
						// sounds must hold an entry at index - 1 for each cooldown skill, and at
						// index 4 for the default skill.
						text2 = this.heroFightInfo.sounds[skillCountDown.index - 1];
					}
					else
					{
						text = "skill1";
						text2 = this.heroFightInfo.sounds[4];
					}
					this.currentSound = text2;
					this.playSkillEffect(text);
					this.Dir = GameUtility.GetDir(this.defaultPosition, hero.defaultPosition, (int)this.group);
					this.addSkillBuff(skillLvConfigInfo);
					this.unitSpriteAnimation.Play(text, new BoneAnimationUnit.AnimationHandler(this.AttackEnd), 0f);
					// In replays, hits come from recorded times rather than animation triggers.
					// Each of hit_list hits dequeues one time and waits for its difference from
					// now; for example, recorded 12.4 with fightTimer at 12.0 waits 0.4 s.
					if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.ArenaRecord && this.fightTimers.Count > 0)
					{
						for (int j = 0; j < skillLvConfigInfo.config.hit_list; j++)
						{
							float waitTime = this.fightTimers.Dequeue() - this.fightTimer;
							base.StartCoroutine(this.WaitAndAttack(waitTime));
						}
					}
					if (skillCountDown != null)
					{
						skillCountDown.ResetCd();
					}
					return;
				}
			}
			// Distance 250 with range 100 gives 150. Because the target is to the left (distance >
			// 0), the step becomes -150; a distance of -250 gives +150 to the right.
			float num3 = Mathf.Abs(distance) - (float)skillLvConfigInfo.config.att_area_region;
			if (distance > 0f)
			{
				num3 = -num3;
			}
			this.overlapMove(num3, false);
		}
		else
		{
			// Flips off the attack bit, restarts the timer and returns to the default animation
			// unless the hero is in hit, run or idle.
			this.attackAnimationTimer = 0f;
			this.isAnimation ^= this.isAttackAnimation;
			if (this.isAnimation != 0)
			{
				this.isPlayIdle();
			}
		}
	}

	/// <summary>
	/// Only ArenaChallenge battles record skill ids and fightTimer times; other battle types leave
	/// skillTimers alone.
	/// </summary>
	private void RecordSkill(int skillId)
	{
		if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.ArenaChallenge)
		{
			RecordInfo recordInfo = new RecordInfo();
			recordInfo.skillid = skillId;
			recordInfo.timer = this.fightTimer;
			this.skillTimers.Add(recordInfo);
		}
	}

	/// <summary>
	/// Does nothing under a control state. Otherwise it spends 1000 mp (clamped to 0) and halts any
	/// action. It pauses the scene through SetLagerSkillPause: in the five listed battle types only
	/// group 1 does this, and in the others every hero does. The first bigattack hit trigger
	/// resumes the scene in ReceiveMessage.
	/// </summary>
	public void UseLargeSkill()
	{
		bool flag = this.isUseSkill();
		if (flag)
		{
			this.currentSkill = this.largeSkill;
			this.RecordSkill(this.currentSkill);
			SkillLvConfigInfo skillConfig = mySingleton<MySkillManager>.Instance.GetSkillConfig(this.currentSkill);
			if (this.isSilence() && skillConfig.config.hurt_type == 2)
			{
				return;
			}
			this.isBigAttack = false;
			this.isUseBig = false;
			this.AddMp(-1000);
			if (this.isAnimation > 0)
			{
				this.MoveStop(true);
			}
			this.attacking = true;
			if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.Normal || mySingleton<MyBattleManager>.Instance.battleType == BattleType.First || mySingleton<MyBattleManager>.Instance.battleType == BattleType.Tower || mySingleton<MyBattleManager>.Instance.battleType == BattleType.GuildWarRound1Challenge || mySingleton<MyBattleManager>.Instance.battleType == BattleType.GuildWarRound2Challenge)
			{
				if (this.group == 1)
				{
					this.unitRoot.SetLagerSkillPause(this);
				}
			}
			else
			{
				this.unitRoot.SetLagerSkillPause(this);
			}
			// Moves the hero to z -66 for the cast while keeping x and y.
			this.DefaultPosition = new Vector3(this.defaultPosition.x, this.defaultPosition.y, -66f);
			this.currentSound = this.heroFightInfo.sounds[0];
			this.attackTargets = mySingleton<MySkillManager>.Instance.FindSkillTarget(this, this.currentSkill, this.getCurrentGroup(), false);
			string text = "bigattack";
			this.releaseEffect = this.getReleaseEffect(GameUtility.BattleItem.BigRelease, 2);
			this.releaseEffect.Play(null);
			this.playSkillEffect(text);
			this.addSkillBuff(skillConfig);
			EffectUnit effectUnit = this.getEffectByName("fumo");
			if (effectUnit != null)
			{
				effectUnit.gameObject.SetActive(true);
			}
			if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.ArenaRecord && this.fightTimers.Count > 0)
			{
				for (int i = 0; i < skillConfig.config.hit_list; i++)
				{
					float waitTime = this.fightTimers.Dequeue() - this.fightTimer;
					base.StartCoroutine(this.WaitAndAttack(waitTime));
				}
			}
			this.unitSpriteAnimation.Play(text, new BoneAnimationUnit.AnimationHandler(this.AttackEnd), 2f);
		}
	}

	/// <summary>
	/// Opening dash used by MoveTo. It plays "skill2" and tweens DefaultPosition to endMovePos over
	/// 0.6 s. Targets are searched with the plain group, with no charm swap. The start skill's
	/// cooldown is reset only if the skill is in skillCds.
	/// </summary>
	public void UseOpenFristSkill()
	{
		this.attacking = true;
		this.currentSkill = this.startSkill;
		this.RecordSkill(this.currentSkill);
		SkillLvConfigInfo skillConfig = mySingleton<MySkillManager>.Instance.GetSkillConfig(this.currentSkill);
		this.conSkill = skillConfig.config.cont_skill;
		this.attackTargets = mySingleton<MySkillManager>.Instance.FindSkillTarget(this, this.currentSkill, this.group, false);
		this.attackCount++;
		this.playSkillEffect("skill2");
		if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.ArenaRecord)
		{
			for (int i = 0; i < skillConfig.config.hit_list; i++)
			{
				float waitTime = this.fightTimers.Dequeue() - this.fightTimer;
				base.StartCoroutine(this.WaitAndAttack(waitTime));
			}
		}
		this.unitSpriteAnimation.Play("skill2", new BoneAnimationUnit.AnimationHandler(this.AttackEnd), 2.8f);
		this.addSkillBuff(skillConfig);
		HOTween.To(this, 0.6f, new TweenParms().Prop("DefaultPosition", this.endMovePos).UpdateType(UpdateType.Update).Ease(EaseType.Linear));
		Hero.SkillCountDown skillCountDown = this.findCdById(this.currentSkill);
		if (skillCountDown != null)
		{
			skillCountDown.ResetCd();
		}
	}

	/// <summary>
	/// Drops the previous effect pair (name and name+"s") from playEffects without stopping it. It
	/// then restarts and tracks the new pair; for example, "skill2" also plays "skill2s" if that
	/// child exists.
	/// </summary>
	private void playSkillEffect(string sname)
	{
		EffectUnit effectUnit = this.getEffectByName(this.currentEffect);
		if (effectUnit != null && this.playEffects.Contains(effectUnit))
		{
			this.playEffects.Remove(effectUnit);
		}
		EffectUnit effectUnit2 = this.getEffectByName(this.currentEffect + "s");
		if (effectUnit2 != null && this.playEffects.Contains(effectUnit2))
		{
			this.playEffects.Remove(effectUnit2);
		}
		this.currentEffect = sname;
		EffectUnit effectUnit3 = this.getEffectByName(sname);
		if (effectUnit3 != null)
		{
			effectUnit3.Stop();
			effectUnit3.Play(null);
			this.playEffects.Add(effectUnit3);
		}
		EffectUnit effectUnit4 = this.getEffectByName(sname + "s");
		if (effectUnit4 != null)
		{
			effectUnit4.Stop();
			effectUnit4.Play(null);
			this.playEffects.Add(effectUnit4);
		}
	}

	private void playDyTriggerSkill()
	{
	}

	/// <summary>
	/// Creates the skill's own add_state buff with this hero as both holder and source; it does
	/// nothing when eff_id is 0.
	/// </summary>
	private void addSkillBuff(SkillLvConfigInfo skill)
	{
		EffectConfigInfo add_state = skill.add_state;
		if (add_state.eff_id > 0)
		{
			IBuff ibuff = mySingleton<MySkillManager>.Instance.CraeateBuff(add_state.eff_id);
			if (ibuff != null)
			{
				ibuff.SetBuff(this, this, add_state, skill.config.icon);
				this.buffList.Add(ibuff);
			}
		}
	}

	/// <summary>
	/// Group passed to target searches. Under the state tested by IsCharm it swaps 1 and 2, so the
	/// hero aims at the other side; a group other than 1 becomes 1.
	/// </summary>
	private int getCurrentGroup()
	{
		ushort num = this.group;
		if (this.buffState.Contains(300005))
		{
			if (this.group == 1)
			{
				num = 2;
			}
			else
			{
				num = 1;
			}
		}
		return (int)num;
	}

	/// <summary>
	/// True while "bigattack" plays; it blocks getUseSkill and the hit stagger in ReceiveAttack.
	/// </summary>
	public bool IsBigAttacing()
	{
		return this.unitSpriteAnimation.CurrentState != null && this.unitSpriteAnimation.CurrentState.name == "bigattack";
	}

	public bool IsCharm()
	{
		return this.buffState.Contains(300005);
	}

	public bool IsDisappear()
	{
		return this.buffState.Contains(300012);
	}

	/// <summary>
	/// Returns false if any of the five listed states is present, which blocks normal and big
	/// skills.
	/// </summary>
	private bool isUseSkill()
	{
		if (this.buffState.Count > 0)
		{
			if (this.buffState.Contains(300001))
			{
				return false;
			}
			if (this.buffState.Contains(300002))
			{
				return false;
			}
			if (this.buffState.Contains(300003))
			{
				return false;
			}
			if (this.buffState.Contains(300010))
			{
				return false;
			}
			if (this.buffState.Contains(300021))
			{
				return false;
			}
		}
		return true;
	}

	private bool isSilence()
	{
		return this.buffState.Count > 0 && this.buffState.Contains(300004);
	}

	private bool isBoZhang()
	{
		return this.buffState.Count > 0 && this.buffState.Contains(300008);
	}

	/// <summary>
	/// Counts are per row (row is 1-based). The check runs only with more than two heroes in the
	/// row and an index other than 1 or 2, and it discards unitRoot.IsOverlap's out value.
	/// </summary>
	private bool isOverlap()
	{
		int num;
		if (this.group == 1)
		{
			num = (int)this.unitRoot.leftCounts[this.heroFightInfo.row - 1];
		}
		else
		{
			num = (int)this.unitRoot.RightCounts[this.heroFightInfo.row - 1];
		}
		if (num > 2 && this.index != 1 && this.index != 2)
		{
			float num2;
			return this.unitRoot.IsOverlap(this, out num2);
		}
		return false;
	}

	/// <summary>
	/// Clears every animation bit first, so any move or armed attack is dropped before the new
	/// move.
	/// </summary>
	private void overlapMove(float moveDis, bool isOverLap)
	{
		this.isAnimation = 0;
		this.MoveToTarget(moveDis, isOverLap);
	}

	/// <summary>
	/// Returns null for ids not in skillCds, including skills SetSkill left out.
	/// </summary>
	private Hero.SkillCountDown findCdById(int id)
	{
		Hero.SkillCountDown result = null;
		foreach (Hero.SkillCountDown current in this.skillCds)
		{
			if (current.id == id)
			{
				result = current;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Calls Remove on every buff whose Bstate matches; the entries stay in damageBuffList here.
	/// </summary>
	private void removeDamageBuffList(int type)
	{
		for (int i = 0; i < this.damageBuffList.Count; i++)
		{
			if (this.damageBuffList[i].Bstate == type)
			{
				this.damageBuffList[i].Remove();
			}
		}
	}

	/// <summary>
	/// Animation trigger callback, ignored until unitRoot is set. A tag containing "hit" applies
	/// damage, except in ArenaRecord, where WaitAndAttack does that. The first hit of a big attack
	/// resumes the paused scene. A tag containing "sound" plays currentSound unless it is null or
	/// "0".
	/// </summary>
	public void ReceiveMessage(SmoothMoves.UserTriggerEvent trigger)
	{
		if (this.unitRoot != null)
		{
			this.currentTrigger = trigger;
			if (this.currentTrigger != null)
			{
				string tag = this.currentTrigger.tag;
				if (tag.IndexOf("hit") > -1)
				{
					if (mySingleton<MyBattleManager>.Instance.battleType == BattleType.ArenaChallenge)
					{
						this.timerCounts.Add(this.fightTimer);
					}
					if (this.currentTrigger.animationName == "bigattack")
					{
						if (!this.isBigAttack)
						{
							this.unitRoot.SetLagerSkillResume(this);
						}
						this.isBigAttack = true;
					}
					if (mySingleton<MyBattleManager>.Instance.battleType != BattleType.ArenaRecord)
					{
						this.attackTargetsByHit();
					}
				}
				if (tag.IndexOf("sound") > -1 && this.currentSound != "0" && this.currentSound != null)
				{
					MySoundManager.Instance.AssetBundleDownload(this.currentSound, null, SoundType.Fight, true);
				}
			}
			this.currentTrigger = null;
		}
	}

	/// <summary>
	/// Replay hit: waits the given seconds, then deals the current skill's hit.
	/// </summary>
	private IEnumerator WaitAndAttack(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		this.attackTargetsByHit();
		yield break;
	}

	/// <summary>
	/// When target_again_find is 1, targets are searched again with the same charm swap as
	/// getCurrentGroup; otherwise the list found at cast time is reused.
	/// </summary>
	private void attackTargetsByHit()
	{
		SkillLvConfigInfo skillConfig = mySingleton<MySkillManager>.Instance.GetSkillConfig(this.currentSkill);
		if (skillConfig.config.target_again_find == 1)
		{
			ushort num = this.group;
			if (this.buffState.Contains(300005))
			{
				if (this.group == 1)
				{
					num = 2;
				}
				else
				{
					num = 1;
				}
			}
			this.attackTargets = mySingleton<MySkillManager>.Instance.FindSkillTarget(this, this.currentSkill, (int)num, false);
		}
		if (this.attackTargets.Count > 0)
		{
			this.unitRoot.AttackTargets(this, this.attackTargets, this.currentSkill);
		}
	}

	/// <summary>
	/// Chooses the y lane. With more than two heroes in the row, index 1 takes MaxY, index 2 takes
	/// MinY, and others are spaced as MaxY + AveY/(n-1)*(index-2); for example, n=4 and index 3
	/// gives MaxY + AveY/3. Otherwise y stays the same.
	/// </summary>
	private void MoveToTarget(float moveDis, bool isOverLap = false)
	{
		float num = 0f;
		int num2;
		if (this.group == 1)
		{
			num2 = (int)this.unitRoot.leftCounts[this.heroFightInfo.row - 1];
		}
		else
		{
			num2 = (int)this.unitRoot.RightCounts[this.heroFightInfo.row - 1];
		}
		if (num2 > 2)
		{
			if (this.index == 1)
			{
				num = this.unitRoot.MaxY;
			}
			else if (this.index == 2)
			{
				num = this.unitRoot.MinY;
			}
			else
			{
				num = this.unitRoot.MaxY + this.unitRoot.AveY / (float)(num2 - 1) * (float)(this.index - 2);
			}
		}
		else
		{
			num = this.DefaultPosition.y;
		}
		Vector3 movePos = new Vector3(this.DefaultPosition.x + moveDis, num, this.DefaultPosition.z);
		// For overlap fixes beyond x ±512 the hero jumps straight to the spot and retargets
		// instead of walking.
		if (isOverLap && (this.DefaultPosition.x < -512f || this.DefaultPosition.x > 512f))
		{
			this.MoveStop(true);
			this.DefaultPosition = movePos;
			this.GetNewTarget();
		}
		else
		{
			this.MoveTo(movePos, new Hero.HeroHandler(this.MoveStop), 1, 0);
		}
	}

	/// <summary>
	/// Uses x only; group does not affect the result.
	/// </summary>
	private float getDistance(Vector3 t1, Vector3 t2, int group)
	{
		float num = t1.x - t2.x;
		return num;
	}

	/// <summary>
	/// Restarts the default animation (Play with a null name) unless hit, run or idle is playing,
	/// so staggers and walking are not cut short.
	/// </summary>
	private void isPlayIdle()
	{
		if (this.unitSpriteAnimation.CurrentState != null && this.unitSpriteAnimation.CurrentState.name != "hit" && this.unitSpriteAnimation.CurrentState.name != "run" && this.unitSpriteAnimation.CurrentState.name != "idle")
		{
			this.unitSpriteAnimation.Play(null, null, 0f);
		}
	}

	/// <summary>
	/// Searches with defaultSkill and the plain group, then walks toward the first target if it is
	/// out of range. It does not arm an attack.
	/// </summary>
	public void GetNewTarget()
	{
		this.attackTargets = mySingleton<MySkillManager>.Instance.FindSkillTarget(this, this.defaultSkill, (int)this.group, true);
		SkillLvConfigInfo skillConfig = mySingleton<MySkillManager>.Instance.GetSkillConfig(this.defaultSkill);
		if (this.attackTargets != null && this.attackTargets.Count > 0)
		{
			Hero hero = (Hero)this.attackTargets[0];
			float distance = this.getDistance(base.gameObject.transform.localPosition, hero.gameObject.transform.localPosition, (int)this.group);
			if (Mathf.Abs(distance) > (float)skillConfig.config.att_area_region)
			{
				float num = Mathf.Abs(distance) - (float)skillConfig.config.att_area_region;
				if (distance > 0f)
				{
					num = -num;
				}
				this.MoveToTarget(num, false);
			}
		}
	}

	/// <summary>
	/// Uses the world position of the "firing" bone when it exists; otherwise DefaultPosition
	/// raised by up.
	/// </summary>
	public Vector3 GetFirPos(float up = 50f)
	{
		Transform boneTransform = this.unitSpriteAnimation.boneAnim.GetBoneTransform("firing");
		if (boneTransform != null)
		{
			return boneTransform.position;
		}
		Vector3 result = this.DefaultPosition;
		result.y += up;
		return result;
	}

	/// <summary>
	/// Dead heroes ignore hits. The state checks run in order: the dodge state turns hurt_type 1
	/// into Dodge with a 1.5 s blur, then full, hurt_type 1 and hurt_type 2 immunity states return
	/// early. Heal, Dodge and mp changes are handled next; any other type counts as damage. Unless
	/// the hero died, each incoming effect then becomes a buff, or shows "God" when its eff_id is
	/// in immuneList.
	/// </summary>
	public void ReceiveAttack(int dmg, Hero attacker, GameUtility.DamageType dmgType, SkillLvConfigInfo skill, ArrayList effectList)
	{
		if (this.isDy)
		{
			return;
		}
		this.hitCount++;
		if (this.buffState.Contains(300014) && skill.config.hurt_type == 1)
		{
			dmgType = GameUtility.DamageType.Dodge;
			this.SetBlur(1.5f);
		}
		if (this.buffState.Contains(300011))
		{
			this.ShowWord(mySingleton<MyLanguageManager>.Instance.GetSysText("God"), 4);
			return;
		}
		if (skill.config.hurt_type == 1 && this.buffState.Contains(300022))
		{
			this.ShowWord(mySingleton<MyLanguageManager>.Instance.GetSysText("PhyGod"), 4);
			return;
		}
		if (skill.config.hurt_type == 2 && this.buffState.Contains(300023))
		{
			this.ShowWord(mySingleton<MyLanguageManager>.Instance.GetSysText("MagGod"), 4);
			return;
		}
		if (dmgType == GameUtility.DamageType.Heal)
		{
			// Heals are capped at hpMax.
			this.hp += dmg;
			if (this.hp > this.heroFightInfo.hpMax)
			{
				this.hp = this.heroFightInfo.hpMax;
			}
			this.SetHp();
			this.ShowRecovery(dmg, GameText.RecoveryHp, "+");
		}
		else if (dmgType == GameUtility.DamageType.Dodge)
		{
			this.ShowWord("Miss", 4);
		}
		else if (dmgType == GameUtility.DamageType.AddOrSubMp)
		{
			this.AddMp(dmg);
			if (dmg < 0)
			{
				this.ShowRecovery(dmg, GameText.RecoveryMp, "-");
			}
			else
			{
				this.ShowRecovery(dmg, GameText.RecoveryMp, "+");
			}
		}
		else
		{
			// Each blocked hit uses one charge; when the last is gone, the 300020 damage buffs are
			// removed.
			if (this.resistCount > 0)
			{
				this.resistCount--;
				this.ShowWord(mySingleton<MyLanguageManager>.Instance.GetSysText("God"), 4);
				if (this.resistCount < 1)
				{
					this.removeDamageBuffList(300020);
				}
				return;
			}
			// Damage as a fraction of hpMax. For example, 1500 of 5000 is 0.3, giving 30 percent
			// for the skill_break stagger test and 200 mp, since 0.3 falls in the 0.2 to 0.3 band.
			float num = (float)dmg / (float)this.heroFightInfo.hpMax;
			int num2 = (int)(num * 100f);
			if (dmg > 0 && num2 >= skill.config.skill_break && !this.IsBigAttacing())
			{
				this.ReceiveAnimation();
			}
			if (num > 0.1f && num <= 0.2f)
			{
				this.AddMp(100);
			}
			else if (num > 0.2f && num <= 0.3f)
			{
				this.AddMp(200);
			}
			else if (num > 0.3f && num <= 0.4f)
			{
				this.AddMp(250);
			}
			else if (num > 0.4f)
			{
				this.AddMp(300);
			}
			else
			{
				this.AddMp(50);
			}
			// Only one hit marker exists at a time. It shrinks over 0.3 s, then hitShowComplete
			// destroys it and clears hitObj.
			if (dmg > 0 && this.hitObj == null && skill.config.baodian == 1)
			{
				this.hitObj = GameFactory.Instance.CreateBattleItem(GameUtility.BattleItem.HitItem);
				this.hitObj.transform.parent = base.transform;
				this.hitObj.transform.localScale = new Vector3(1f, 1f, 1f);
				this.hitObj.transform.localPosition = new Vector3(0f, 46f, (float)(-3f * this.Dir));
				HOTween.To(this.hitObj.transform, 0.3f, new TweenParms().Prop("localScale", new Vector3(0.4f, 0.4f, 1f)).Ease(EaseType.Linear).UpdateType(UpdateType.Update).OnComplete(new TweenDelegate.TweenCallback(this.hitShowComplete)));
			}
			if (dmg > 0 && this.hitObj == null && skill.config.baodian == 2)
			{
				GameObject gameObject = GameFactory.Instance.CreateBattleItem(GameUtility.BattleItem.Baodian1);
				gameObject.transform.parent = base.transform;
				gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
				this.baodian = gameObject.GetComponent<EffectUnit>();
				this.baodian.Play(null);
			}
			// Attackers gain 50 mp for each hit landed with an is_big 2 skill.
			if (skill.config.is_big == 2)
			{
				attacker.AddMp(50);
			}
			this.ReceiveDamage(dmg, attacker);
			// The reflect state sends the same pre-shield damage back to the attacker through its
			// ReceiveDamage.
			if (this.buffState.Contains(300013))
			{
				attacker.ReceiveDamage(dmg, this);
			}
		}
		if (!this.isDy)
		{
			foreach (EffectConfigInfo effectConfigInfo in effectList)
			{
				if (this.immuneList.Contains(effectConfigInfo.eff_id))
				{
					this.ShowWord(mySingleton<MyLanguageManager>.Instance.GetSysText("God"), 4);
				}
				else
				{
					IBuff ibuff = mySingleton<MySkillManager>.Instance.CraeateBuff(effectConfigInfo.eff_id);
					if (ibuff != null)
					{
						ibuff.SetBuff(this, attacker, effectConfigInfo, skill.config.icon);
						this.buffList.Add(ibuff);
					}
				}
			}
		}
	}

	public void SetHp()
	{
		if (this.uiHero != null)
		{
			this.uiHero.SetHp(this.hp);
		}
		if (this.hpUnit != null)
		{
			this.hpUnit.SetHp(this.hp);
		}
	}

	/// <summary>
	/// The shield absorbs first; for example, dummyHp 300 and 500 damage leaves 200 damage and
	/// dummyHp -200, which removes the 300007 buffs. The isBoZhang state keeps hp at least 1, and
	/// state 300015 turns damage into uncapped healing. On death the hero loses all mp, the killer
	/// gains 300, and states and buffs are cleared. A ready dySkill plays "skill3" instead of death
	/// and returns before RemoveUnits, with isDy left true.
	/// </summary>
	public void ReceiveDamage(int dmg, Hero attacker)
	{
		int num = dmg;
		// Damage below the shield is fully absorbed: 200 against 300 shows "God", deals 0 and
		// leaves dummyHp 100.
		if (dmg - this.dummyHp < 0)
		{
			this.ShowWord(mySingleton<MyLanguageManager>.Instance.GetSysText("God"), 4);
			dmg = 0;
		}
		else
		{
			dmg -= this.dummyHp;
		}
		if (this.dummyHp > 0)
		{
			this.dummyHp -= num;
		}
		if (this.dummyHp <= 0)
		{
			this.removeDamageBuffList(300007);
		}
		if (this.isBoZhang())
		{
			if (this.hp - dmg <= 0)
			{
				this.hp = 1;
			}
			else
			{
				this.hp -= dmg;
			}
		}
		else if (this.buffState.Contains(300015))
		{
			this.hp += dmg;
			this.ShowRecovery(dmg, GameText.RecoveryHp, "+");
			dmg = 0;
		}
		else
		{
			this.hp -= dmg;
		}
		if (dmg > 0)
		{
			this.CurrentDamage = dmg;
			GameObject gameObject = GameFactory.Instance.CreateGameText(GameText.Damage);
			DamageTextUnit component = gameObject.GetComponent<DamageTextUnit>();
			this.SetText(gameObject, new Vector3(0f, 130f, 0f), 0, 0f);
			component.show(dmg, GameUtility.DamageType.Damage, (int)this.group);
		}
		this.SetHp();
		if (this.hp <= 0 && !this.isDy)
		{
			this.AddMp(-1000);
			attacker.AddMp(300);
			if (attacker.group == 1)
			{
				attacker.ShowWord(mySingleton<MyLanguageManager>.Instance.GetSysText("Kill"), 3);
			}
			else
			{
				attacker.ShowWord(mySingleton<MyLanguageManager>.Instance.GetSysText("Kill"), 4);
			}
			this.isDy = true;
			this.attacking = false;
			this.attackAnimationTimer = 0f;
			this.isAnimation = 0;
			this.buffState.Clear();
			for (int i = this.buffList.Count - 1; i >= 0; i--)
			{
				this.buffList[i].Remove();
			}
			this.buffList.Clear();
			this.Pause = false;
			this.unitRoot.SetLagerSkillResume(this);
			if (this.dySkill > 0)
			{
				if (this.uiHero != null)
				{
					this.uiHero.SetEnable();
				}
				SkillLvConfigInfo skillConfig = mySingleton<MySkillManager>.Instance.GetSkillConfig(this.dySkill);
				Hero.SkillCountDown skillCountDown = this.findCdById(this.dySkill);
				if (skillCountDown == null || skillCountDown.remainTime <= 0f)
				{
					this.playSkillEffect("skill3");
					this.unitSpriteAnimation.Play("skill3", new BoneAnimationUnit.AnimationHandler(this.AttackEnd), 2.8f);
					this.addSkillBuff(skillConfig);
					this.currentSound = this.heroFightInfo.sounds[2];
					if (skillCountDown != null)
					{
						skillCountDown.ResetCd();
					}
					return;
				}
			}
			// Leaves the battle roster, then plays death; DyingEnd follows when it ends.
			this.unitRoot.RemoveUnits(this);
			this.unitSpriteAnimation.Play("death", new BoneAnimationUnit.AnimationHandler(this.DyingEnd), 0f);
		}
	}

	/// <summary>
	/// Interrupts any action, clears the flags and plays "hit"; hitEnd then returns to the default
	/// animation.
	/// </summary>
	public void ReceiveAnimation()
	{
		this.StopAction();
		this.isAnimation = 0;
		this.currentSound = this.heroFightInfo.sounds[3];
		this.unitSpriteAnimation.Play("hit", new BoneAnimationUnit.AnimationHandler(this.hitEnd), 0f);
	}

	private void hitEnd(float time)
	{
		this.unitSpriteAnimation.Play(null, null, 0f);
	}

	private void hitShowComplete()
	{
		GameFactory.Instance.DestroyBattleItem(this.hitObj);
		this.hitObj = null;
	}

	/// <summary>
	/// Always spawns the RecoveryHp text prefab; showType and the sign only reach show.
	/// </summary>
	private void ShowRecovery(int count, GameText showType, string addorsSub = "+")
	{
		GameObject gameObject = GameFactory.Instance.CreateGameText(GameText.RecoveryHp);
		RecoveryTextUnit component = gameObject.GetComponent<RecoveryTextUnit>();
		this.SetText(gameObject, new Vector3(0f, 90f, 0f), 0, 0f);
		component.show(count, showType, addorsSub);
	}

	public void ShowWord(string str, int index = 4)
	{
		GameObject gameObject = GameFactory.Instance.CreateGameText(GameText.Word);
		WordTextUnit component = gameObject.GetComponent<WordTextUnit>();
		this.SetText(gameObject, new Vector3(0f, 160f, 0f), 0, 0f);
		string text = str;
		component.show(text, index);
	}

	/// <summary>
	/// Unlike the Heal branch in ReceiveAttack, this adds hp with no hpMax cap.
	/// </summary>
	public void RecoveryHp(int @add)
	{
		this.hp += @add;
		this.SetHp();
		this.ShowRecovery(@add, GameText.RecoveryHp, "+");
	}

	public void Recovery()
	{
		this.hp += this.heroFightInfo.heroData.hp_recover;
		this.AddMp(this.heroFightInfo.heroData.energy_recover);
		this.SetHp();
		this.ShowRecovery(this.heroFightInfo.heroData.hp_recover, GameText.RecoveryHp, "+");
		this.ShowRecovery(this.heroFightInfo.heroData.energy_recover, GameText.RecoveryMp, "+");
	}

	/// <summary>
	/// The push direction is reversed when Dir is 1, and the result is clamped to x ±480. For
	/// example, x 400 with Dir -1 and 150 would give 550, clamped to 480. The slide is a 0.2 s
	/// tween after a hit stagger.
	/// </summary>
	public void SetRepel(float distance)
	{
		if (this.Dir == 1)
		{
			distance = -distance;
		}
		float num = this.defaultPosition.x + distance;
		num = ((num <= 480f) ? num : 480f);
		num = ((num >= -480f) ? num : -480f);
		this.ReceiveAnimation();
		HOTween.To(this, 0.2f, new TweenParms().Prop("DefaultPosition", new Vector3(num, this.defaultPosition.y, this.defaultPosition.z)).UpdateType(UpdateType.Update).Ease(EaseType.Linear));
	}

	/// <summary>
	/// time is in milliseconds, used for each half; 300 gives 0.3 s up and 0.3 s down. Any earlier
	/// sequence is killed first so two arcs do not stack.
	/// </summary>
	public void SetAttFly(float time, float high = 100f)
	{
		time *= 0.001f;
		this.ReceiveAnimation();
		if (this.mySequence != null)
		{
			this.mySequence.Kill();
		}
		this.mySequence = new Sequence();
		this.mySequence.Append(HOTween.To(this.unitSprite.transform, time, new TweenParms().Prop("localPosition", new Vector3(0f, high, 0f)).Ease(EaseType.EaseOutQuad).UpdateType(UpdateType.Update)));
		this.mySequence.Append(HOTween.To(this.unitSprite.transform, time, new TweenParms().Prop("localPosition", new Vector3(0f, 0f, 0f)).Ease(EaseType.EaseInQuad).UpdateType(UpdateType.Update)));
		this.mySequence.Play();
	}

	/// <summary>
	/// Interrupts only a current hurt_type 2 skill. The icon is created once and keyed by the state
	/// id, so repeat calls do not stack icons.
	/// </summary>
	public void SetSilence()
	{
		SkillLvConfigInfo skillConfig = mySingleton<MySkillManager>.Instance.GetSkillConfig(this.currentSkill);
		if (skillConfig.config.hurt_type == 2)
		{
			this.StopAction();
		}
		if (this.ContainBuffObj(300004))
		{
			return;
		}
		GameObject gameObject = GameFactory.Instance.CreateBattleItem(GameUtility.BattleItem.ChenMo);
		this.AddBuffIcon(300004, gameObject);
		gameObject.transform.parent = base.transform;
		gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		gameObject.transform.localPosition = new Vector3(0f, 150f, 0f);
	}

	public void ReSetSilence()
	{
		this.RemoveBuffObj(300004);
	}

	/// <summary>
	/// Always interrupts; the icon is created once, keyed by the state id.
	/// </summary>
	public void SetYun()
	{
		this.StopAction();
		if (this.ContainBuffObj(300001))
		{
			return;
		}
		GameObject gameObject = GameFactory.Instance.CreateBattleItem(GameUtility.BattleItem.Yun);
		this.AddBuffIcon(300001, gameObject);
		gameObject.transform.parent = base.transform;
		gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		gameObject.transform.localPosition = new Vector3(0f, 140f, 0f);
	}

	public void ReSetYun()
	{
		this.RemoveBuffObj(300001);
	}

	/// <summary>
	/// Always interrupts; the icon is created once, keyed by the state id.
	/// </summary>
	public void SetCharm()
	{
		this.StopAction();
		if (this.ContainBuffObj(300005))
		{
			return;
		}
		GameObject gameObject = GameFactory.Instance.CreateBattleItem(GameUtility.BattleItem.Meihuo);
		this.AddBuffIcon(300005, gameObject);
		gameObject.transform.parent = base.transform;
		gameObject.transform.localPosition = new Vector3(0f, 150f, 0f);
	}

	public void ResetCharm()
	{
		this.RemoveBuffObj(300005);
	}

	/// <summary>
	/// Removes earlier shield buffs before setting the new amount. Each call raises the count, and
	/// ReSetDummyHp zeroes the shield only when the count drops to 0 or below.
	/// </summary>
	public void SetDummyHp(int dhp)
	{
		this.removeDamageBuffList(300007);
		this.dummyHp = dhp;
		this.dummyHpCount++;
	}

	public void ReSetDummyHp()
	{
		this.dummyHpCount--;
		if (this.dummyHpCount <= 0)
		{
			this.dummyHp = 0;
		}
	}

	/// <summary>
	/// Replaces any earlier block buffs and sets the number of hits to block.
	/// </summary>
	public void SetResistAtt(int count)
	{
		this.removeDamageBuffList(300020);
		this.resistCount = count;
	}

	public void ReSetResistAtt()
	{
		this.resistCount = 0;
	}

	/// <summary>
	/// Slows the animation and swaps in the freeze shader, then saves an instanced copy so
	/// LateUpdate keeps it applied.
	/// </summary>
	public void SetSubSpeed(float speed)
	{
		this.unitSpriteAnimation.currentSpeed = speed;
		this.unitSpriteAnimation.PlaySpeed(speed);
		Shader shader = Resources.Load<Shader>("cn/shader/FrozenShader");
		this.unitSprite.renderer.material.shader = shader;
		this.currentMaterial = (Material)UnityEngine.Object.Instantiate(this.unitSprite.renderer.material);
	}

	public void SetPoison()
	{
		Shader shader = Resources.Load<Shader>("cn/shader/PoisonShader");
		this.unitSprite.renderer.material.shader = shader;
		this.currentMaterial = (Material)UnityEngine.Object.Instantiate(this.unitSprite.renderer.material);
	}

	public void SetFiring()
	{
		Shader shader = Resources.Load<Shader>("cn/shader/ColorMatrix");
		this.unitSprite.renderer.material.shader = shader;
		this.unitSprite.renderer.material.SetColor("_Offset", new Color(0.6f, 0.2f, 0f, 0f));
		this.currentMaterial = (Material)UnityEngine.Object.Instantiate(this.unitSprite.renderer.material);
	}

	public void SetBleed()
	{
		Shader shader = Resources.Load<Shader>("cn/shader/ColorMatrix");
		this.unitSprite.renderer.material.shader = shader;
		this.unitSprite.renderer.material.SetColor("_Offset", new Color(0.8f, 0f, 0f, 0f));
		this.currentMaterial = (Material)UnityEngine.Object.Instantiate(this.unitSprite.renderer.material);
	}

	/// <summary>
	/// Puts the particle shader back on the shared material and clears currentMaterial, so
	/// LateUpdate stops re-applying state shaders.
	/// </summary>
	public void ReSetState()
	{
		Shader shader = Shader.Find("Mobile/Particles/Alpha Blended");
		this.unitSprite.renderer.sharedMaterial.shader = shader;
		this.currentMaterial = null;
	}

	public void ReSetSubSpeed()
	{
		this.unitSpriteAnimation.currentSpeed = 1f;
		this.unitSpriteAnimation.GoOn();
		this.ReSetState();
	}

	/// <summary>
	/// Freezes the animation at speed 0, applies the stone shader and stops running effects.
	/// </summary>
	public void SetStone()
	{
		this.unitSpriteAnimation.currentSpeed = 0f;
		this.unitSpriteAnimation.PlaySpeed(0f);
		Shader shader = Resources.Load<Shader>("cn/shader/StoneShader");
		this.unitSprite.renderer.material.shader = shader;
		this.currentMaterial = (Material)UnityEngine.Object.Instantiate(this.unitSprite.renderer.material);
		this.StopEffect();
	}

	public void ReSetStone()
	{
		this.ReSetSubSpeed();
		this.StopAction();
	}

	/// <summary>
	/// Hides the HP bar, which requires hpUnit, and disables the collider so OnTriggerEnter2D
	/// contacts stop.
	/// </summary>
	public void SetDisappear()
	{
		this.hpUnit.SetDisappear();
		BoxCollider2D component = base.GetComponent<BoxCollider2D>();
		component.enabled = false;
	}

	public void ReSetDisappear()
	{
		BoxCollider2D component = base.GetComponent<BoxCollider2D>();
		component.enabled = true;
	}

	/// <summary>
	/// Prepares the hero for reuse: destroys the boss effect, detaches the UI, resets counters and
	/// mp, and restores opaque white mesh colour.
	/// </summary>
	public void ResetColor()
	{
		if (this.bossEffectUnit != null)
		{
			GameFactory.Instance.DestroyBattleItem(this.bossEffectUnit.gameObject);
		}
		this.unitSpriteAnimation.Play(null, null, 0f);
		this.uiHero = null;
		this.mp = 0;
		this.resistCount = 0;
		this.attackCount = 0;
		this.hitCount = 0;
		this.currentMaterial = null;
		this.unitSpriteAnimation.boneAnim.mMeshColor = new Color(1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// temp is in units of 1/10000: 2000 adds 20% of phy_att. The change is written into heroData
	/// itself.
	/// </summary>
	public void StealAttPhy(int temp)
	{
		float num = (float)this.heroFightInfo.heroData.phy_att * ((float)temp * 0.0001f);
		this.tempAtt = (int)num;
		this.heroFightInfo.heroData.phy_att += this.tempAtt;
	}

	public void ResetStealAtt()
	{
		this.heroFightInfo.heroData.phy_att -= this.tempAtt;
	}

	/// <summary>
	/// value is a fraction of the base cooldown. For example, initMaxTime 10 with value 0.2 gives
	/// maxTime 8 and also takes 2 s off the running countdown. ResetSkillCd restores only maxTime.
	/// </summary>
	public void SetSkillCd(float value)
	{
		foreach (Hero.SkillCountDown current in this.skillCds)
		{
			float num = (float)current.initMaxTime * value;
			current.maxTime = (float)current.initMaxTime - num;
			current.remainTime -= num;
		}
	}

	public void ResetSkillCd()
	{
		foreach (Hero.SkillCountDown current in this.skillCds)
		{
			current.maxTime = (float)current.initMaxTime;
		}
	}

	/// <summary>
	/// Blurs the shared material and restores the shader after timer seconds through ResetBlur.
	/// </summary>
	public void SetBlur(float timer)
	{
		Shader shader = Resources.Load<Shader>("cn/shader/BlurShader");
		this.unitSprite.renderer.sharedMaterial.shader = shader;
		this.unitSprite.renderer.sharedMaterial.SetFloat("_blurSizeXY", 6f);
		base.StartCoroutine(this.ResetBlur(timer));
	}

	private IEnumerator ResetBlur(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		this.ReSetState();
		yield break;
	}

	public GameObject SetBuffEffect(GameUtility.BattleItem item)
	{
		GameObject gameObject = GameFactory.Instance.CreateBattleItem(item);
		gameObject.transform.parent = base.transform;
		gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
		return gameObject;
	}

	/// <summary>
	/// h and m are fractions; for example, h 0.5 of 5000 gives 2500 hp, and m 0.3 gives 300 mp.
	/// AddMp(0) clamps mp and pushes it to the UI.
	/// </summary>
	public void SetRevive(float h, float m)
	{
		this.hp = (int)((float)this.heroFightInfo.hpMax * h);
		this.mp = (int)(1000f * m);
		this.SetHp();
		this.AddMp(0);
		this.isDy = false;
	}

	/// <summary>
	/// Same direction and ±480 clamp as SetRepel, but without the stagger and over the given tween
	/// time.
	/// </summary>
	public void AttMove(int dis, float time)
	{
		if (this.Dir == 1)
		{
			dis = -dis;
		}
		float num = this.defaultPosition.x + (float)dis;
		num = ((num <= 480f) ? num : 480f);
		num = ((num >= -480f) ? num : -480f);
		HOTween.To(this, time, new TweenParms().Prop("DefaultPosition", new Vector3(num, this.defaultPosition.y, this.defaultPosition.z)).UpdateType(UpdateType.Update).Ease(EaseType.Linear));
	}

	/// <summary>
	/// Clamps mp to 0..1000; 1000 is the level updateUseBigSkill requires for the big skill.
	/// </summary>
	public void AddMp(int @add = 50)
	{
		this.mp += @add;
		this.mp = ((this.mp <= 1000) ? this.mp : 1000);
		this.mp = ((this.mp >= 0) ? this.mp : 0);
		if (this.uiHero != null)
		{
			this.uiHero.setMp(this.mp);
		}
	}

	/// <summary>
	/// Places text at the hero's local position plus the offset, with layer as z; index is not
	/// used.
	/// </summary>
	protected void SetText(GameObject obj, Vector3 addPos, int index, float layer)
	{
		if (obj != null)
		{
			Vector3 localPosition = base.gameObject.transform.localPosition;
			obj.transform.localPosition = new Vector3(localPosition.x + addPos.x, localPosition.y + addPos.y, layer);
		}
	}

	/// <summary>
	/// Asks unitRoot to check for a stage change, then after 1 s fades the mesh alpha to 0 over 0.4
	/// s and returns the unit to UnitFactory.
	/// </summary>
	private void DyingEnd(float time)
	{
		this.unitRoot.IsChangeStage();
		HOTween.To(this.unitSpriteAnimation.boneAnim, 0.4f, new TweenParms().Prop("mMeshColor", new Color(1f, 1f, 1f, 0f)).OnComplete(new TweenDelegate.TweenCallback(this.DyingComplete)).Delay(1f).UpdateType(UpdateType.Update));
	}

	private void DyingComplete()
	{
		this.Clear();
	}

	public void Clear()
	{
		UnitFactory.Instance.DestroyUnitAnim(base.gameObject, this.heroFightInfo.icon);
	}

	/// <summary>
	/// Animation-end callback for skills. It hides "fumo", clears the attack flags and bit, and
	/// uses the given time as a head start for the next attack. Skills with obj 2 turn the hero
	/// back to its side's facing, and conSkill 0 triggers a new target search.
	/// </summary>
	public void AttackEnd(float time = 0f)
	{
		EffectUnit effectUnit = this.getEffectByName("fumo");
		if (effectUnit != null)
		{
			effectUnit.gameObject.SetActive(false);
		}
		this.attacking = false;
		this.isBigAttack = false;
		this.attackAnimationTimer = time;
		this.isAnimation ^= this.isAttackAnimation;
		SkillLvConfigInfo skillConfig = mySingleton<MySkillManager>.Instance.GetSkillConfig(this.currentSkill);
		if (skillConfig.config.obj == 2)
		{
			if (this.group == 1)
			{
				this.Dir = 1;
			}
			else
			{
				this.Dir = -1;
			}
		}
		this.isPlayIdle();
		if (this.conSkill == 0)
		{
			this.GetNewTarget();
		}
	}

	/// <summary>
	/// Always halts movement. Only when a skill was playing does it also resume the scene and stop
	/// its effects.
	/// </summary>
	public void StopAction()
	{
		this.MoveStop(true);
		if (this.attacking)
		{
			this.attacking = false;
			this.unitRoot.SetLagerSkillResume(this);
			this.attackAnimationTimer = 0f;
			this.StopEffect();
		}
	}

	public void StopEffect()
	{
		foreach (EffectUnit current in this.playEffects)
		{
			current.Stop();
			current.Clear();
			current.gameObject.SetActive(false);
		}
		this.playEffects.Clear();
		EffectUnit effectUnit = this.getEffectByName("fumo");
		if (effectUnit != null)
		{
			effectUnit.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Ends any move, clears every flag and sets endMovePos to the current position. isHit forces
	/// the default animation unless idle is playing; otherwise isPlayIdle decides.
	/// </summary>
	public void MoveStop(bool isHit = true)
	{
		this.moveAnimationTime = 0f;
		this.endMovePos = this.DefaultPosition;
		this.isAnimation = 0;
		if (isHit)
		{
			if (this.unitSpriteAnimation.CurrentState == null || this.unitSpriteAnimation.CurrentState.name != "idle")
			{
				this.unitSpriteAnimation.Play(null, null, 0f);
			}
		}
		else
		{
			this.isPlayIdle();
		}
	}

	/// <summary>
	/// Matches HeroHandler so MoveToTarget can use it as a move-finished callback.
	/// </summary>
	public void MoveStop(Hero hero, ushort key)
	{
		this.unitSpriteAnimation.Play(null, null, 0f);
	}

	public void PlayByName(string str)
	{
		this.MoveStop(true);
		this.unitSpriteAnimation.Play(str, null, 0f);
	}

	public string PlayByIndex(int index)
	{
		string result = this.unitSpriteAnimation.Play(index, new BoneAnimationUnit.AnimationHandler(this.hitEnd));
		return result;
	}

	public void SetColor()
	{
		this.unitSpriteAnimation.boneAnim.mMeshColor = new Color(0.5f, 1f, 1f, 1f);
	}

	private EffectUnit getEffectByName(string str)
	{
		EffectUnit result = null;
		if (this.effectChilds.ContainsKey(str))
		{
			return this.effectChilds[str];
		}
		return result;
	}

	/// <summary>
	/// With deth 1 the effect sits at local z 20 for Dir 1 and -20 otherwise; other deth values
	/// reverse this. Because Dir other than 1 rotates the hero 180 degrees about y, each choice
	/// keeps the same world-side z offset in both facings.
	/// </summary>
	private EffectUnit getReleaseEffect(GameUtility.BattleItem item, int deth)
	{
		GameObject gameObject = GameFactory.Instance.CreateBattleItem(item);
		gameObject.transform.parent = base.transform;
		float z = 0f;
		if (deth == 1)
		{
			if (this.Dir == 1)
			{
				z = 20f;
			}
			else
			{
				z = -20f;
			}
		}
		else if (this.Dir == 1)
		{
			z = -20f;
		}
		else
		{
			z = 20f;
		}
		gameObject.transform.localPosition = new Vector3(0f, 0f, z);
		EffectUnit component = gameObject.GetComponent<EffectUnit>();
		return component;
	}

	private void stopBuffObj(bool isStop)
	{
		foreach (GameObject current in this.buffObjList.Values)
		{
			EffectUnit component = current.GetComponent<EffectUnit>();
			if (component != null)
			{
				if (isStop)
				{
					component.Pause();
				}
				else
				{
					component.Resume();
				}
			}
		}
	}

	/// <summary>
	/// triggerSkill &gt; 0 is checked before triggerCd, which is null when no type 14 skill exists.
	/// The cooldown restarts only when targets were actually hit.
	/// </summary>
	private void updateTriggerSkill(float deltaTime)
	{
		this.updateTriggerTimer += deltaTime;
		if (this.updateTriggerTimer > 0.5f && this.triggerSkill > 0 && this.triggerCd.remainTime <= 0f)
		{
			bool flag = mySingleton<MySkillManager>.Instance.FindTriggerTarget(this, this.triggerSkill);
			if (flag)
			{
				ArrayList arrayList = mySingleton<MySkillManager>.Instance.FindSkillTarget(this, this.triggerSkill, this.getCurrentGroup(), false);
				if (arrayList.Count > 0)
				{
					this.unitRoot.AttackTargets(this, arrayList, this.triggerSkill);
					this.triggerCd.ResetCd();
				}
			}
		}
	}

	/// <summary>
	/// Skipped in Trail battles, while a skill plays, or before unitRoot is set.
	/// </summary>
	private void updateOverlap(float deltaTime)
	{
		this.updateOverlapTimer += deltaTime;
		if (this.updateOverlapTimer > 0.5f && !this.attacking && this.unitRoot != null && mySingleton<MyBattleManager>.Instance.battleType != BattleType.Trail)
		{
			bool flag = this.isOverlap();
			if (flag)
			{
				this.overlapMove(0f, true);
			}
		}
	}

	/// <summary>
	/// Refreshes the row every 0.5 s, but only while the hero is purely moving.
	/// </summary>
	private void updatePlayerRow(float deltaTime)
	{
		if (this.isAnimation == this.isMoveAnimation)
		{
			this.updateRowTimer += deltaTime;
			if ((double)this.updateRowTimer > 0.5)
			{
				this.updateRow();
			}
		}
	}

	/// <summary>
	/// Every 0.5 s, with full mp and a big skill, updates the big-skill readiness.
	/// </summary>
	private void updateUseBigSkill(float deltaTime)
	{
		this.updateBigTimer += deltaTime;
		if (this.updateBigTimer > 0.5f)
		{
			if (this.mp >= 1000 && this.largeSkill > 0)
			{
				this.updateUiHero();
			}
			this.updateBigTimer = 0f;
		}
	}

	/// <summary>
	/// The big skill is usable only with a target, alive, while unitRoot.isCanGoNext is false and x
	/// is inside (-500, 500). Group 2 casts on its own unless BigState is 1; for group 1 this only
	/// updates the UI button.
	/// </summary>
	private void updateUiHero()
	{
		Hero hero = null;
		ArrayList arrayList = mySingleton<MySkillManager>.Instance.FindSkillTarget(this, this.largeSkill, (int)this.group, false);
		if (arrayList.Count > 0)
		{
			hero = (Hero)arrayList[0];
		}
		if (hero != null && !this.isDy && !this.unitRoot.isCanGoNext && (double)this.defaultPosition.x > -500.0 && (double)this.defaultPosition.x < 500.0)
		{
			this.isUseBig = true;
			bool flag = this.isUseSkill();
			if (flag)
			{
				if (this.uiHero != null)
				{
					this.uiHero.setUse(true);
				}
				if (this.group == 2 && this.unitRoot.BigState != 1)
				{
					this.UseLargeSkill();
				}
			}
			else
			{
				this.isUseBig = false;
				if (this.uiHero != null)
				{
					this.uiHero.setUse(false);
				}
			}
		}
		else
		{
			this.isUseBig = false;
			if (this.uiHero != null)
			{
				this.uiHero.setUse(false);
			}
		}
	}

	/// <summary>
	/// Maps x onto rows 1 to 6 using five BattleAreas boundaries. x below areas[0] gives 1, between
	/// areas[1] and areas[2] gives 3, and above areas[4] gives 6. An x exactly on a boundary
	/// matches no row and leaves row and the timer unchanged.
	/// </summary>
	private void updateRow()
	{
		float[] battleAreas = mySingleton<MyBattleManager>.Instance.BattleAreas;
		float num = this.defaultPosition.x;
		for (int i = 0; i < 6; i++)
		{
			if (i == 0)
			{
				if (num < battleAreas[i])
				{
					this.row = i + 1;
					this.updateRowTimer = 0f;
					break;
				}
			}
			else if (i == 5)
			{
				if (num > battleAreas[i - 1])
				{
					this.row = i + 1;
					this.updateRowTimer = 0f;
					break;
				}
			}
			else if (num < battleAreas[i] && num > battleAreas[i - 1])
			{
				this.row = i + 1;
				this.updateRowTimer = 0f;
				break;
			}
		}
	}

	private void updateSkillCd(float deltaTime)
	{
		if (this.skillCds != null)
		{
			for (int i = 0; i < this.skillCds.Count; i++)
			{
				this.skillCds[i].UpdateTime(deltaTime);
			}
		}
	}

	private void updateBuff(float deltaTime)
	{
		if (this.buffList.Count > 0)
		{
			for (int i = 0; i < this.buffList.Count; i++)
			{
				this.buffList[i].Update(deltaTime);
			}
		}
	}

	/// <summary>
	/// Runs movement, attack, row, cooldown, buff, big-skill, trigger and overlap steps in that
	/// order while unpaused and alive. fightTimer keeps counting during pause and stops only on
	/// death.
	/// </summary>
	private void Update()
	{
		if (!this.pause && !this.isDy)
		{
			float deltaTime = Time.deltaTime;
			this.MoveAnimation(deltaTime);
			this.AttackAnimation(deltaTime);
			this.updatePlayerRow(deltaTime);
			this.updateSkillCd(deltaTime);
			this.updateBuff(deltaTime);
			this.updateUseBigSkill(deltaTime);
			this.updateTriggerSkill(deltaTime);
			this.updateOverlap(deltaTime);
		}
		if (!this.isDy)
		{
			this.fightTimer += Time.deltaTime;
		}
	}

	/// <summary>
	/// Re-applies the state material whenever the renderer's shader name differs from the saved
	/// one.
	/// </summary>
	private void LateUpdate()
	{
		if (this.currentMaterial != null && (this.unitSprite.renderer.material.shader).name != (this.currentMaterial.shader).name)
		{
			this.unitSprite.renderer.material = this.currentMaterial;
		}
	}

	/// <summary>
	/// HOTween tweens this property by the name "DefaultPosition", so renaming it breaks those
	/// tweens; the setter keeps the transform in step.
	/// </summary>
	public Vector3 DefaultPosition
	{
		get
		{
			return this.defaultPosition;
		}
		set
		{
			base.gameObject.transform.localPosition = value;
			this.defaultPosition = value;
		}
	}

	public bool Pause
	{
		get
		{
			return this.pause;
		}
		// Pausing freezes animation, effects, buff icons and tweens. Resuming runs only if the
		// hero was paused, and it resumes only the active effects named currentEffect or
		// currentEffect+"s".
		set
		{
			if (value)
			{
				this.unitSpriteAnimation.Pause();
				if (this.releaseEffect != null)
				{
					this.releaseEffect.Pause();
				}
				if (this.attacking)
				{
					foreach (EffectUnit current in this.playEffects)
					{
						current.Pause();
					}
				}
				this.stopBuffObj(true);
				HOTween.Pause(base.gameObject);
				if (this.mySequence != null)
				{
					this.mySequence.Pause();
				}
			}
			else if (this.pause)
			{
				this.unitSpriteAnimation.GoOn();
				if (this.releaseEffect != null)
				{
					this.releaseEffect.Resume();
				}
				if (this.attacking)
				{
					foreach (EffectUnit current2 in this.playEffects)
					{
						if (current2.gameObject.activeSelf)
						{
							if (this.currentEffect == current2.ename || this.currentEffect + "s" == current2.ename)
							{
								current2.Resume();
							}
						}
					}
				}
				this.stopBuffObj(false);
				HOTween.Play(base.gameObject);
				if (this.mySequence != null)
				{
					this.mySequence.Play();
				}
			}
			this.pause = value;
		}
	}

	public bool IsAttacking
	{
		get
		{
			return this.attacking;
		}
	}

	public bool IsDy
	{
		get
		{
			return this.isDy;
		}
	}

	public int Row
	{
		get
		{
			return this.row;
		}
	}

	public int Hp
	{
		get
		{
			return this.hp;
		}
	}

	public int Mp
	{
		get
		{
			return this.mp;
		}
	}

	public int Dir
	{
		get
		{
			return this.dir;
		}
		// Dir 1 keeps the default rotation and any other value turns the hero 180 degrees about y.
		// The visible "fumo" gets local z -1 or 1 to match, which is world z -1 in both facings.
		set
		{
			EffectUnit effectUnit = this.getEffectByName("fumo");
			if (effectUnit != null && effectUnit.gameObject.activeInHierarchy)
			{
				Vector3 localPosition = effectUnit.transform.localPosition;
				if (value == 1)
				{
					localPosition.z = -1f;
				}
				else
				{
					localPosition.z = 1f;
				}
				effectUnit.transform.localPosition = localPosition;
			}
			if (value == 1)
			{
				base.transform.localRotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
			}
			else
			{
				base.transform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
			}
			this.dir = value;
		}
	}
}
