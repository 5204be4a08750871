using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// The arrow (or bolt, by attType) of a ranged attack: flies from the attacker to the target, hits it there with the skill,
/// then goes back to GameFactory. id is the attacker's; an arrow is cleared when its attacker dies.
/// </summary>
public class Arrows : MonoBehaviour
{
	public tk2dSprite Sprite;
	public int speed = 800;

	[HideInInspector]
	public int id;

	private Hero _attacker;
	private Hero _target;
	private SkillLvConfigInfo _skill;
	private Action<Arrows> _finish;
	private Vector3 _start;
	private Vector3 _end;
	private float _time;
	private float _timer;
	private bool _pause;

	public void ShowArrows(Hero attacker, Hero target, SkillLvConfigInfo skill, Action<Arrows> finish, int attType)
	{
		id = attacker.id;
		_attacker = attacker;
		_target = target;
		_skill = skill;
		_finish = finish;
		_pause = false;
		_timer = 0;
		_start = attacker.DefaultPosition + new Vector3(0, 50, -1);
		_end = target.DefaultPosition + new Vector3(0, 50, -1);
		_time = Vector3.Distance(_start, _end) / (skill.config.effect_speed > 0 ? skill.config.effect_speed : speed);
		transform.localPosition = _start;
		transform.localRotation = Quaternion.Euler(new Vector3(0, attacker.Dir == 1 ? 0 : 180, 0));
		Sprite.SetSprite("arrow" + attType);
	}

	void Update()
	{
		if (_pause || _attacker == null)
		{
			return;
		}
		_timer += Time.deltaTime;
		if (_timer < _time)
		{
			transform.localPosition = Vector3.Lerp(_start, _end, _timer / _time);
			return;
		}
		if (!_target.IsDy)
		{
			GameUtility.DamageType damageType;
			ArrayList buffs;
			int damage = mySingleton<MyBattleManager>.Instance.CalculateDamage(_attacker, _target, _skill, _skill.effects, out damageType, out buffs);
			_target.ReceiveAttack(damage, _attacker, damageType, _skill, buffs);
		}
		clear();
	}

	public void Pause(bool pause)
	{
		_pause = pause;
	}

	public void clear()
	{
		if (_attacker == null)
		{
			return;
		}
		_attacker = null;
		_target = null;
		if (_finish != null)
		{
			_finish(this);
		}
		GameFactory.Instance.DestroyBattleItem(gameObject);
	}
}
