/*
 * Applies a timed status effect to a Hero, chosen by eff_id in an EffectConfigInfo. SetBuff stores
 * the target and attacker, converts the duration to seconds, and then calls the Hero setter for
 * that effect. It keeps the matching undo in reset and records a nonzero state code in
 * target.buffState. Update counts the time down and calls Remove at zero, which unregisters the
 * buff, drops its icon when no entry with the same code remains, and finally runs the undo.
 */
using UnityEngine;

public class Buff:IBuff
{
	
	private EffectConfigInfo effectInfo;
	private Hero target;
	private Hero attack;
	public float maxTime;
	private System.Action reset;
	public int Bstate;
	private GameObject buffObj;
	public int skillICon;
	
	public void SetBuff (Hero hero, Hero attacker, EffectConfigInfo info, int icon = 0)
	{
		this.effectInfo = info;
		this.target = hero;
		this.attack = attacker;
		// eff_lasttime is in milliseconds: 5000 becomes 5.0 seconds.
		this.maxTime = info.eff_lasttime * 0.001f;
		this.skillICon = icon;
		addBuffState (info.eff_id);
	}
	
	/// <summary>
	/// Several branches (such as 300006, 300009, 300016–300019 and 300024) leave Bstate at 0, so
	/// they add no buffState entry; ids not listed change nothing.
	/// </summary>
	void addBuffState (int id)
	{
        if (id == 300001)
        {
            target.ShowWord(mySingleton<MyLanguageManager>.Instance.GetSysText("Dizziness"), 3);
			target.SetYun ();
			Bstate = 300001;
			reset = target.ReSetYun;
		} else if (id == 300002){			
			Bstate = 300002;
			target.SetAttFly (this.effectInfo.eff_params [1], this.effectInfo.eff_params [2]);
		} else if (id == 300003) {
			Bstate = 300003;
			target.SetRepel (this.effectInfo.eff_params [1]);
		} else if (id == 300004) {
            target.ShowWord(mySingleton<MyLanguageManager>.Instance.GetSysText("Silence"), 3);
			Bstate = 300004;
			target.SetSilence ();
			reset = target.ReSetSilence;
		} else if (id == 300005) {
            target.ShowWord(mySingleton<MyLanguageManager>.Instance.GetSysText("Charm"), 3);
			Bstate = 300005;
			target.SetCharm ();
			reset = target.ResetCharm;
		} else if (id == 300006) {//中毒
			target.ReceiveAnimation();
		} else if (id == 300007) {
			//伤害低于参数值修正为参数值
			target.SetDummyHp (this.effectInfo.eff_params [0]);
			addBuffIcon (this.skillICon);
			Bstate = 300007;
			reset = target.ReSetDummyHp;
			target.damageBuffList.Add(this);
		} else if (id == 300008) {
			addBuffIcon (this.skillICon);
			Bstate = 300008;

		} else if (id == 300009) {
            target.ShowWord(mySingleton<MyLanguageManager>.Instance.GetSysText("SubSpeed"), 3);
			//减速中的减速
			var st = 1 - this.effectInfo.eff_params [0] * 0.0001f;
			target.SetSubSpeed (st);
			
			reset = target.ReSetSubSpeed;
		} else if (id == 300010) {
            target.ShowWord(mySingleton<MyLanguageManager>.Instance.GetSysText("Stone"), 3);
			//石化效果中
			Bstate = 300010;
			target.SetStone ();
			reset = target.ReSetStone;
			
		} else if (id == 300011) {
			//根植效果
			Bstate = 300011;
		} else if (id == 300022) {//物免
            Bstate = 300022;
			buffObj = target.SetBuffEffect (GameUtility.BattleItem.Wumian);

		} else if (id == 300023) {//魔免
            Bstate = 300023;
            buffObj = target.SetBuffEffect(GameUtility.BattleItem.Momian);

		} else if (id == 300012) {
			//消失
			//隐身
			target.SetDisappear ();
			Bstate = 300012;
			reset = target.ReSetDisappear;

		} else if (id == 300013) {
			//被动技能
			Bstate = 300013;

		} else if (id == 300014) {
			//被动技能
			Bstate = 300014;

		} else if (id == 300015) {
			//被动技能
			Bstate = 300015;

		} else if (id == 300016) {
			//吸血物理
			target.StealAttPhy (this.effectInfo.eff_params [0]);
			reset = target.ResetStealAtt;
		} else if (id == 300017) {
			//对宿主回血
			var recHp = (float)target.CurrentDamage * (float)this.effectInfo.eff_params [0] * 0.0001f;
			attack.RecoveryHp((int)recHp);
		} else if (id == 300018) {
			//击退
			target.AttMove (this.effectInfo.eff_params [0], this.effectInfo.eff_params [1]);

		} else if (id == 300019) {
			//技能冷却减少
            addBuffIcon(this.skillICon);
			// Same ten-thousandths scale: 1500 becomes 0.15.
			target.SetSkillCd (this.effectInfo.eff_params [0] * 0.0001f);
            target.ShowWord(mySingleton<MyLanguageManager>.Instance.GetSysText("CdSub"), 4);
			reset = target.ResetSkillCd;
		} else if (id == 300020) {
			//伤害抵挡
			addBuffIcon (this.skillICon);
			Bstate = 300020;
			target.SetResistAtt (this.effectInfo.eff_params [0]);
			reset = target.ReSetResistAtt;
			target.damageBuffList.Add(this);

		} else if (id == 300021) {
          addBuffIcon (this.skillICon);
			//定身
			Bstate = 300021;
			target.StopAction();

		} else if (id == 300024) {
			//复活
			target.SetRevive (this.effectInfo.eff_params [0] * 0.0001f, this.effectInfo.eff_params [1] * 0.0001f);
		}
		// Code 0 means the effect has no entry in buffState.
		if (Bstate > 0) {
			target.buffState.Add (Bstate);
		}
	}
	
	//增加Buffstate的图标显示
	private void addBuffIcon (int icon)
	{
		//特定BUFF显示图标 
		if (!target.ContainBuffObj (icon)) {
			//技能ICON + 88 = 动画id
			string buffId = icon + "88";
			buffObj = UnitFactory.Instance.CreateUnitAnim (int.Parse (buffId));
			if (buffObj != null) {
				buffObj.transform.parent = target.transform;
				var qua = buffObj.transform.rotation;
				if(target.Dir == 1) {
					qua.y = 0;
				} else {
					qua.y = 180;
				}
				buffObj.transform.rotation = qua;
				
				var pos = buffObj.transform.localPosition;
				var tarPos = target.transform.localPosition;
				// Sits at x 0 under the target, raised by the target's own local y plus the
				// prefab's y, with z -2 for Dir 1 and +2 for Dir -1.
				pos = new Vector3 (0, tarPos.y + pos.y, -2 * target.Dir);
				buffObj.transform.localPosition = pos;
				EffectUnit evector = buffObj.GetComponent<EffectUnit>();
				if(evector != null) {
					evector.Play();	
				}
				// Registering the icon with the hero lets later buffs sharing it skip creation.
				target.AddBuffIcon (icon, buffObj);
				
			}
		}
	}
	
	//去掉bufficon图标
	private void removeBuffIcon ()
	{
		// buffObj may also be the effect object from SetBuffEffect (300022/300023), which is
		// destroyed here as well.
		target.RemoveBuffIcon (skillICon);
		if (buffObj != null) {
			Object.Destroy (buffObj);
		}	
	}
	
	public void Update (float deltaTime)
	{
		maxTime -= deltaTime;
		if (maxTime <= 0) {
			Remove ();
		}
	}

	public void RemoveIcon(){
		removeBuffIcon ();
	}
	/// <summary>
	/// The lists are updated first so the Contains check sees only other buffs. target is used for
	/// the icon step before being cleared, and the reset delegate stays bound to the hero instance,
	/// so it still works afterwards.
	/// </summary>
	public void Remove ()
	{	
		target.buffState.Remove (Bstate);
		target.damageBuffList.Remove(this);
		target.buffList.Remove(this);
		if(!target.buffState.Contains (Bstate) || Bstate == 0) {
			removeBuffIcon ();	
		}		
		target = null;
		if(reset != null) {
			reset();
			reset = null;
		}
	}
}
