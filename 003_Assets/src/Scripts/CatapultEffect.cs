/*
 * Bounces one projectile from target to target. ShowCatapult flies it on a curved path to the
 * first target. Each arrival in onComplete deals damage, counts the hit, picks the next target
 * with getlive and starts a new flight from the spot just reached. clear ends the effect when hits
 * run out, targets are used up or no living target is left; it kills the tween, reports through
 * the handler and destroys the object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;

/// <summary>
/// 投射器效果 搜索目标并移动到目标的坐标
/// </summary>
public class CatapultEffect : MonoBehaviour {
	
	public delegate void CatapultEffectHandler(EffectUnit effectUnit);
	
	protected Vector3 startMovePos;
	private Vector3 endMovePos;
	protected int moveSpeed = 700;
	protected int damage;
	protected Hero _attacker;
	
	protected Vector3 defaultPosition = Vector3.zero;
	
	private Hero lastTarget;
	private List<Hero> lists;
	protected SkillLvConfigInfo skillInfo;
	
	protected CatapultEffectHandler finishMove;
	/// <summary>
	/// Hits left, starting at the skill's att_times.
	/// </summary>
	private int count=0;
	
	/// <summary>
	/// Index into lists of the current target in sequential mode.
	/// </summary>
	private int current=0;
	
	public void ShowCatapult(Hero attacker, List<Hero> targets, SkillLvConfigInfo skillConfig, CatapultEffectHandler m){
		finishMove = m;
		skillInfo = skillConfig;
		_attacker = attacker;
		count = skillConfig.config.att_times;
		startMovePos = attacker.GetFirPos(50);
		DefaultPosition = startMovePos;
		lists = targets;
		// An empty target list ends the effect at once without a hit.
		if (targets.Count > 0) {
			lastTarget = targets[0];
			current = 0;
			endMovePos = lastTarget.DefaultPosition;
			endMovePos.y += 50;
			Vector3[] vecArr = new Vector3[2];
			vecArr[0] = startMovePos;
			vecArr[1] = endMovePos;
			HOTween.To(gameObject.transform, (float)moveSpeed, new TweenParms().Prop("localPosition", new PlugVector3Path(vecArr,false,PathType.Curved).OrientToPath()).UpdateType(UpdateType.Update).SpeedBased().OnComplete(new TweenDelegate.TweenCallback(onComplete)).OnUpdate(new TweenDelegate.TweenCallback(updateTween)));
		} else {
			clear();
		}
	}
	
	private void updateTween() {
	}
	
	private void onComplete() {
		getDamage(lastTarget);
		current++;
		count--;
		// Mode 3 picks targets at random, so a single target leaves nothing to bounce to. Other
		// modes stop at the list end. E.g. three targets with att_times 5 hit indices 0, 1 and 2
		// and then stop, so the hit count is the smaller of the two numbers.
		if (skillInfo.config.effect_sxfs == 3) {
			if (lists.Count == 1 || count <= 0) {
				clear();
				return;
			}
		} else {
			if (current >= lists.Count || count <= 0) {
				clear();
				return;
			}
		}
		
		// The next flight starts where the last one ended, 50 units above that target.
		startMovePos = endMovePos;
		lastTarget = getlive(skillInfo.config.effect_sxfs);
		if (lastTarget != null) {
			endMovePos = lastTarget.DefaultPosition;
			endMovePos.y += 50;
			Vector3[] vecArr = new Vector3[2];
			vecArr[0] = startMovePos;
			vecArr[1] = endMovePos;
			HOTween.To(gameObject.transform, (float)moveSpeed, new TweenParms().Prop("localPosition", new PlugVector3Path(vecArr,false,PathType.Curved).OrientToPath()).UpdateType(UpdateType.Update).SpeedBased().OnComplete(new TweenDelegate.TweenCallback(onComplete)).OnUpdate(new TweenDelegate.TweenCallback(updateTween)));
		} else {
			clear();
		}
		
		
	}
	
	/// <summary>
	/// Mode 3 returns a random living hero other than the last one hit, so two live targets with
	/// att_times 4 are hit A, B, A, B. Other modes skip dead heroes forward from current and return
	/// null past the end of the list.
	/// </summary>
	private Hero getlive(int type) {
		if (type == 3) {
			ArrayList n = new ArrayList();
			foreach (Hero va in lists) {
				if (!va.IsDy && va != lastTarget) {
					n.Add(va);
				}
			}
			if (n.Count == 1) {
				return (Hero)n[0];
			} else if (n.Count > 1) {
				return mySingleton<MySkillManager>.Instance.GetRandomHero(n);
			} else {
				return null;
			}
		}
		while (current < lists.Count && lists[current].IsDy) {
			current++;
		}
		if (current < lists.Count) {
			return lists[current];
		} else {
			return null;
		}
	}
	
	private void getDamage(Hero tri) {
		GameUtility.DamageType dt;
		ArrayList buff;
		damage = mySingleton<MyBattleManager>.Instance.CalculateDamage(_attacker, tri, skillInfo, skillInfo.effects, out dt, out buff);
		tri.ReceiveAttack(damage,_attacker, dt, skillInfo, buff);
	}
	
	public void clear() {
		HOTween.Kill(gameObject.transform);
		EffectUnit effectUnit = gameObject.GetComponent<EffectUnit>();
		if (finishMove != null) {
			finishMove(effectUnit);
		}
		DestroyObject(gameObject);
	}
	
	/// <summary>
	/// Pauses or resumes every HOTween tween on this transform.
	/// </summary>
	public void Pause(bool isPause){
		if(isPause){
			HOTween.Pause(gameObject.transform);
		}else{
			HOTween.Play(gameObject.transform);
		}
	}
	
	/// <summary>
	/// Setting this also moves the object, which ShowCatapult uses to place the projectile at its
	/// start.
	/// </summary>
	public Vector3 DefaultPosition {
		get {
			return defaultPosition;
		}
		set {
			gameObject.transform.localPosition = value;
			defaultPosition = value;
		}
	}
}
