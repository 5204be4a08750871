/*
 * Fires a projectile in a straight line from the attacker toward a chosen target, reusing
 * Shockwave's fields and completion. ShowArrows must be the entry point because ShowWave reads the
 * target it stores. The first living hero of the target's group that the projectile touches takes
 * the skill damage, and the effect ends.
 */
using UnityEngine;
using System.Collections;
using Holoville.HOTween;

/// <summary>
/// 箭雨效果移动和伤害
/// </summary>
public class ArrowsEffect : Shockwave {
	private Hero _target;
	
	void OnTriggerEnter2D(Collider2D other) {
		Hero target = other.gameObject.GetComponent<Hero>();
		if (target != null && !target.IsDy && _target != null && target.group == _target.group) {
			// A charmed attacker never hits itself, even when it shares the target's group.
			if (_attacker.IsCharm() && target == _attacker)
				return;
			GameUtility.DamageType dt;
			ArrayList buff;
			damage = mySingleton<MyBattleManager>.Instance.CalculateDamage(_attacker, target, skillInfo, skillInfo.effects, out dt, out buff);
			target.ReceiveAttack(damage,_attacker, dt, skillInfo, buff);
			clear();
		}
	}
	
	public void ShowWave(Hero sta, SkillLvConfigInfo skillConfig, ShockWaveHandler m) {
		finishMove = m;
		_attacker = sta;
		skillInfo = skillConfig;
		startMovePos = sta.GetFirPos(50);
		DefaultPosition = startMovePos;
		moveSpeed = skillConfig.config.effect_speed;
		Dir = _attacker.Dir;
		
		float endX;
		if (_attacker.Dir == 1) {
			endX = 512f;
		} else {
			endX = -512f;
		}
		
		// The aim point sits 50 units above the target and is passed to GetNewPoint with the side
		// x of 512 or -512, chosen by facing, to get the end point.
		Vector3 end = _target.DefaultPosition;
		end.y += 50;
		end = GameUtility.GetNewPoint(DefaultPosition, end, endX);
		Vector3[] vecArr = new Vector3[2];
		vecArr[0] = startMovePos;
		vecArr[1] = end;
		// The tween is speed-based, so effect_speed is units per second, not a duration.
		HOTween.To(gameObject.transform, (float)moveSpeed, new TweenParms().Prop("localPosition", new PlugVector3Path(vecArr,false,PathType.Linear).OrientToPath()).UpdateType(UpdateType.Update).SpeedBased().OnComplete(new TweenDelegate.TweenCallback(onComplete)).OnUpdate(new TweenDelegate.TweenCallback(updateTween)));
		
	}
	
	private void updateTween() {
		Vector3 targetRotation = Quaternion.ToEulerAngles(transform.localRotation);
		targetRotation.x = 0;
		targetRotation.y += 270;
		transform.Rotate(targetRotation);
	}
	
	public void ShowArrows(Hero sta, Hero target, SkillLvConfigInfo skillConfig, ShockWaveHandler m) {
		_target = target;
		ShowWave(sta, skillConfig, m);
	}
}
