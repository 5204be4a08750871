/*
 * Deals damage at fixed intervals for a set number of ticks. SetBuff reads the tick interval and
 * count and calls SetBleed, SetPoison or SetFiring depending on the effect id. Update counts down
 * and runs calculateDamage on each tick, and Remove clears the icon and the state.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
/// <summary>
///  间歇性Buff
/// </summary>
public class IntervalBuff : IBuff
{
	public float maxTime = 0;
	private EffectConfigInfo effectInfo;
	private Hero target;//等待buff的Hero
	private Hero attack;//施放技能的Hero
	private Action reset;
	private int addValue;
	private GameObject buffObj;
	private int skillICon=0;
	
	private float intervalTime;
	private float intervalTimer;
	private float count;
	
	public void SetBuff(Hero hero, Hero attacker, EffectConfigInfo info,int icon=0) {
		effectInfo = info;
		target = hero;
		attack = attacker;
		intervalTime = (float)info.eff_lasttime * 0.001f;
		intervalTimer = intervalTime;
		// eff_lasttime is one tick's length in ms and eff_params[1] is the tick count, e.g. 1000
		// and 3 give ticks at 1, 2 and 3 s and a maxTime of 3 s.
		maxTime = (float)info.eff_lasttime * 0.001f * (float)info.eff_params[1];
		count = info.eff_params[1];
		skillICon = icon;
		addBuffState(info.eff_id);
	}
	
	private void addBuffState(int id) {
		if (id == 500001) {
			target.SetBleed();
			// The delegate is bound to this hero, so Remove can still reset it after target is set
			// to null.
			reset = target.ReSetState;
		} else if (id == 500002) {
			target.SetPoison();
			reset = target.ReSetState;
		} else if (id == 500003) {
			target.SetFiring();
			reset = target.ReSetState;
		}
	}
	
	private void calculateDamage() {
		// E.g. phy_att 200, eff_params[0] 5000 and eff_params[2] 10 give 200 × 0.5 + 10 = 110.
		float d = (float)attack.heroFightInfo.heroData.phy_att * ((float)effectInfo.eff_params[0]*0.0001f);
		d += effectInfo.eff_params[2];
		target.ReceiveDamage((int)d, attack);
	}
	
	private void removeBuffIcon() {
		target.RemoveBuffIcon(skillICon);
		if (buffObj != null) {
			UnityEngine.Object.Destroy(buffObj);
		}
	}
	
	public void Update(float deltaTime) {
		maxTime -= deltaTime;
		intervalTimer -= deltaTime;
		// Ticks are checked before expiry, so a tick that lands on the final frame still applies.
		if (intervalTimer <= 0 && count > 0) {
			if (target.IsDy) {
				Remove ();
			} else {
				calculateDamage ();
			}
			count--;
			intervalTimer += intervalTime;
		}
		if (maxTime <= 0) {
			Remove ();
		}
	}
	
	public void Remove() {
		// This check lets Remove run a second time, as happens when a dead target triggers it and
		// expiry follows in the same call.
		if (target != null) {
			target.buffList.Remove (this);
			removeBuffIcon();
		}
		target = null;
		if (reset != null) {
			reset();
			reset = null;
		}
	}
}
