/*
 * Grants a timed immunity. SetBuff turns the millisecond duration into seconds and adds the state
 * from eff_params[0] to the target's immune list. Update counts that time down, and Remove takes
 * the state back out and drops the buff from the target.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
/// <summary>
///  免疫
/// </summary>
public class ImmuneBuff : IBuff {
	public float maxTime = 0;
	private EffectConfigInfo effectInfo;
	private Hero target;
	private Hero attack;
	private Action reset;
	public int Bstate = 0;
	private GameObject buffObj;
	public int skillICon=0;
	public void SetBuff(Hero hero, Hero attacker, EffectConfigInfo info,int icon=0) {
		effectInfo = info;
		target = hero;
		attack = attacker;
		maxTime = (float)info.eff_lasttime * 0.001f;
		skillICon = icon;
		addBuffState(info.eff_id);
	}
	
	private void addBuffState(int id) {
		Bstate = effectInfo.eff_params[0];
		// A state of zero or below adds nothing to the list.
		if (Bstate > 0) {
			target.immuneList.Add(Bstate);
		}
	}
	
	public void Update(float deltaTime) {
		maxTime -= deltaTime;
		if (maxTime <= 0) {
			Remove ();
		}
	}
	public void Remove() {
		target.immuneList.Remove (Bstate);
		target.buffList.Remove(this);
		target = null;
		if (reset != null) {
			reset();
			reset = null;
		}
	}
}
