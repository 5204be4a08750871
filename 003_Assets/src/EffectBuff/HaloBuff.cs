/*
 * Applies a stat bonus to a Hero while it is attached. SetBuff picks one field of
 * heroFightInfo.heroData by eff_id, adds an amount, and stores the matching subtraction in reset.
 * Update does nothing, so the bonus lasts until Remove undoes it once. The attacker and icon
 * arguments are ignored.
 */
using UnityEngine;

public class HaloBuff : IBuff {
	private EffectConfigInfo effectInfo;
	private Hero target;
	private System.Action reset;
	private int addValue;

	public void SetBuff(Hero hero, Hero attacker, EffectConfigInfo info, int icon = 0) {
		this.effectInfo = info;
		this.target = hero;		
		addBuffState (info.eff_id);		
	}

	void addBuffState (int id)
	{
		// A flat bonus from eff_params[0] for every stat except physical attack, which overwrites
		// it.
		addValue = effectInfo.eff_params [0];
		if (id == 400001) { //物防
			addArmor();
			reset = removeArmor;
		} else if (id == 400007) {//闪避
			addDodge();
			reset = removeDodge;
		} else if (id == 400003) {//暴击
			addCrit();
			reset = removeCrit;
		} else if (id == 400008) {//命中
			addHit();
			reset = removeHit;
		} else if (id == 400005) {
			addMagBreak();
			reset = removeMagBreak;
		} else if (id == 400002) {
			addMagDef();
			reset = removeMagDef;
		} else if (id == 400004) {
			addPhyatt();
			reset = removePhyatt;
		} else if (id == 400006) {
			addPhyBreak();
			reset = removePhyBreak;
		} 
	}

	void addArmor() {
		target.heroFightInfo.heroData.phy_def += addValue;
	}

	void addDodge() {
		target.heroFightInfo.heroData.dodge += addValue;
	}

	void addCrit() {
		target.heroFightInfo.heroData.crit += addValue;
	}

	void addHit() {
		target.heroFightInfo.heroData.hit += addValue;
	}

	void addMagBreak() {
		target.heroFightInfo.heroData.mag_break += addValue;
	}

	void addMagDef() {
		target.heroFightInfo.heroData.mag_def += addValue;
	}

	void addPhyatt() {
		// Percentage plus flat: phy_att 1000, params[0] 1500 and params[1] 50 give 150 + 50 = 200.
		// Storing that amount lets removal subtract the same 200 even if phy_att has changed
		// since.
		var value = target.heroFightInfo.heroData.phy_att * (this.effectInfo.eff_params[0] * 0.0001f);
		addValue = (int)value + this.effectInfo.eff_params[1];
		target.heroFightInfo.heroData.phy_att += addValue;
	}

	void addPhyBreak() {
		target.heroFightInfo.heroData.phy_break += addValue;
	}
	void removeArmor() {
		target.heroFightInfo.heroData.phy_def -= addValue;
	}
	void removeDodge() {
		target.heroFightInfo.heroData.dodge -= addValue;
	}
	void removeCrit() {
		target.heroFightInfo.heroData.crit -= addValue;
	}
	void removeHit() {
		target.heroFightInfo.heroData.hit -= addValue;
	}
	void removeMagBreak() {
		target.heroFightInfo.heroData.mag_break -= addValue;
	}
	void removeMagDef() {
		target.heroFightInfo.heroData.mag_def -= addValue;
	}
	void removePhyatt() {
		target.heroFightInfo.heroData.phy_att -= addValue;
	}
	void removePhyBreak() {
		target.heroFightInfo.heroData.phy_break -= addValue;
	}

	public void Update (float deltaTime)
	{
	
	}
	/// <summary>
	/// reset is nulled after its first call, so a repeated Remove does nothing; unknown ids leave
	/// reset null from the start.
	/// </summary>
	public void Remove () {
		if(reset != null) {
			reset();
			reset = null;
		}
	}
}
