/*
 * Sends a wave straight across from the attacker to x 512 or -512 on its facing side, damaging
 * each enemy it passes. damageMap records who was hit, so each hero takes the hit once per wave.
 * When the tween completes, clear ends the wave, reports through the handler and hands removal to
 * EffectUnit.Remove.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;


/// <summary>
/// 冲击波效果 无限制穿透
/// </summary>
public class Shockwave : MonoBehaviour {
	
	public delegate void ShockWaveHandler(EffectUnit effectUnit);
	
	protected Vector3 startMovePos;
	protected int dir;
	protected int moveSpeed = 700;
	protected int damage;
	protected Vector3 defaultPosition = Vector3.zero;
	
	protected Hero _attacker;
	
	protected Dictionary<int, Hero> damageMap = new Dictionary<int, Hero>();
	protected SkillLvConfigInfo skillInfo;
	
	protected ShockWaveHandler finishMove;
	
	void OnTriggerEnter2D(Collider2D other) {
		Hero target = other.gameObject.GetComponent<Hero>();
		// Only heroes of another group are hit, and a hit does not stop the wave, so it passes
		// through any number of them.
		if (target.group != _attacker.group && !damageMap.ContainsKey(target.id)) {
			GameUtility.DamageType dt;
			ArrayList buff;
			damage = mySingleton<MyBattleManager>.Instance.CalculateDamage(_attacker, target, skillInfo, skillInfo.effects, out dt, out buff);
			target.ReceiveAttack(damage,_attacker, dt, skillInfo, buff);
			damageMap.Add(target.id, target);
		}
	}
	
	public void ShowWave(Hero sta, SkillLvConfigInfo skillConfig, ShockWaveHandler m) {
		finishMove = m;
		_attacker = sta;
		skillInfo = skillConfig;
		startMovePos = sta.GetFirPos(0);
		DefaultPosition = startMovePos;
		moveSpeed = skillConfig.config.effect_speed;
		Dir = _attacker.Dir;
		
		float endX;
		if (_attacker.Dir == 1) {
			endX = 512f;
		} else {
			endX = -512f;
		}
		
		// The tween is speed-based, so moveSpeed from effect_speed is units per second; y and z
		// stay fixed.
		HOTween.To(gameObject.transform, moveSpeed, new TweenParms().Prop("localPosition", new Vector3(endX, DefaultPosition.y, DefaultPosition.z)).UpdateType(UpdateType.Update).SpeedBased().OnComplete(new TweenDelegate.TweenCallback(onComplete)));
		
	}
	
	public void Pause(bool isPause){
		if(isPause){
			HOTween.Pause(gameObject.transform);
		}else{
			HOTween.Play(gameObject.transform);
		}
	}
	
	public int Dir {
		get {
			return dir;
		}
		
		set {
			Quaternion vc = gameObject.transform.rotation;
			if (value == 1)
				vc.y = 0f;
			else
				vc.y = 180f;
			gameObject.transform.rotation = vc;
			dir = value;
		}
	}
	
	protected void onComplete() {
		clear();
	}
	
	public void clear() {
		HOTween.Kill(gameObject.transform);
		EffectUnit effectUnit = gameObject.GetComponent<EffectUnit>();
		if (finishMove != null) {
			finishMove(effectUnit);
		}
		// Cleared so the map holds no heroes once the wave ends.
		damageMap.Clear();
		effectUnit.Remove();
	}
	
	public Vector3 DefaultPosition {
		get {
			return defaultPosition;
		}
		// Setting this also moves the object, which ShowWave relies on to place the wave at its
		// start.
		set {
			gameObject.transform.localPosition = value;
			defaultPosition = value;
		}
	}
}
