/*
 * Applies a skill as repeated timed hits. ShowAoe loads the attacker, hit count and interval.
 * Update then fires one hit per interval on the first target the skill manager finds. clear
 * reports through the handler and destroys the object once the hits run out or the attacker dies.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// AoE效果范围内发射子弹,并命中
/// </summary>
public class AoEEffect : MonoBehaviour {
	
	public delegate void AoeEffectHandler(EffectUnit effectUnit);
	
	private bool pause = false;
	private int count = 0;
	private Hero attack;
	private SkillLvConfigInfo skillInfo;
	private ArrayList attackTargets;
	private float attackAnimationTimer; 
	private float attackTime;
	
	protected AoeEffectHandler finishMove;
	
	public void ShowAoe(Hero attacker, SkillLvConfigInfo skill, AoeEffectHandler m) {
		finishMove = m;
		pause = false;
		attackAnimationTimer = 0;
		attack = attacker;
		skillInfo = skill;
		count = skill.config.att_times;
		// The interval is set in milliseconds, e.g. 500 gives 0.5 s between hits.
		attackTime = (float)skill.config.attack_interval/1000;
	}
	
	void Update () {
		if (!pause) {
			if (attack != null && attack.IsDy) {
				clear();
				return;
			}
			float dt = Time.deltaTime;
			updateDamage(dt);
		}
	}
	
	private void updateDamage(float deltaTime) {
		attackAnimationTimer += deltaTime;
		// Before ShowAoe runs, count is 0, so nothing fires.
		if (attackAnimationTimer > attackTime && count > 0) {
			attackTargets = mySingleton<MySkillManager>.Instance.FindSkillTarget(attack, skillInfo.id, attack.group, false);
			if (attackTargets.Count > 0) {
				Hero target = (Hero)attackTargets[0];
				GameUtility.DamageType dt;
				ArrayList buff;
				int damage = mySingleton<MyBattleManager>.Instance.CalculateDamage(attack, target, skillInfo, skillInfo.effects, out dt, out buff);
				target.ReceiveAttack(damage, attack, dt, skillInfo, buff);
				
			}
			// The timer restarts at zero instead of carrying the overshoot, and a tick that finds
			// no target still uses up one hit.
			attackAnimationTimer = 0;
			count--;
			if (count <= 0) {
				clear();
			}
		}
	}
	
	/// <summary>
	/// finishMove is called without a null check, so ShowAoe must be given a handler.
	/// </summary>
	public void clear() {
		pause = true;
		EffectUnit effectUnit = gameObject.GetComponent<EffectUnit>();
		finishMove(effectUnit);
		DestroyObject(gameObject);
	}
}
