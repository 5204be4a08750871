/*
 * Drives a hero's floating health bar. SetData sets the bar sprite and stores max HP, and it must
 * run before SetHp, which divides by that value. Each SetHp shows the bar, tweens it to the new
 * fraction and hides it again after a short wait.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

public class HpUnit : MonoBehaviour {
	public tk2dUIProgressBar HpprogressBar;
	public BarTween HpBarTween;
	private int hpMax;
	
	public void SetData(Hero hero, int hp, int mp){
		if (hero.group == 1) {
			HpprogressBar.clippedSpriteBar.SetSprite ("hp_green_small");
		}
		hpMax = hero.heroFightInfo.hpMax;
		// The fill is a fraction of max HP, e.g. hp 250 of hpMax 1000 gives 0.25.
		HpprogressBar.Value = (float)hp/(float)hpMax;
		float mpValue = (float)mp/(float)100;
		HpBarTween.SetW(1);
	}
	
	public void SetHp(int hp){
		// Cancels a pending hide from an earlier call so the wait starts fresh.
		StopAllCoroutines();
		gameObject.SetActive(true);
		float value = (float)hp/(float)hpMax;
		// Stops any running tween on the bar so two tweens don't both drive Value.
		HOTween.Kill(HpprogressBar);
		HOTween.To(HpprogressBar, 0.3f,"Value",value);
		HpBarTween.SetTween(value);
		
		// A dead unit's bar hides once the 0.3 s tween ends; a living one stays up for 1.5 s.
		if (hp <= 0) {
			StartCoroutine(WaitAndDisable (0.3f));
		} else {
			StartCoroutine(WaitAndDisable (1.5f));
		}
	}
	
	IEnumerator WaitAndDisable(float waitTime) {
		yield return new WaitForSeconds(waitTime);
		gameObject.SetActive(false);
	}
	
	public void SetDisappear() {
		gameObject.SetActive(false);
	}
}
