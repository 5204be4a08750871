/*
 * Shows a floating damage number that pops, rises 60 units and fades, then returns itself to
 * GameFactory. Crits pop larger and stay longer.
 */
using UnityEngine;
using Holoville.HOTween;


	public class DamageTextUnit : GameTextUnit
	{
		
		private tk2dTextMesh textMesh;
		
		void Awake ()
		{
			textMesh = gameObject.GetComponent<tk2dTextMesh>();
		}
		
		public void show(int dmg,GameUtility.DamageType damageType,int group)
		{
			if(group == 1){
				textMesh.textureGradient = 1;
			}else{
				textMesh.textureGradient = 6;
			}
			textMesh.text = "-" + dmg;
			// Color and scale are reset so each show starts white at scale 1.
			textMesh.color = Color.white;
			textMesh.scale = Vector2.one;
			if(damageType == GameUtility.DamageType.Crit){
				HOTween.To (textMesh, 0.35f, new TweenParms().Prop ("scale",new Vector3(1.6f,1.6f)).Ease(EaseType.EaseInBack).UpdateType(UpdateType.Update).Delay(0.1f));
			}else{
				// Two yoyo loops grow to 1.4 and shrink back, 0.5 s in all.
				HOTween.To (textMesh, 0.25f, new TweenParms().Prop ("scale",new Vector3(1.4f,1.4f)).Ease(EaseType.EaseOutSine).UpdateType(UpdateType.Update).Loops(2,LoopType.Yoyo));
			}
			HOTween.To (transform, 0.3f, new TweenParms().Prop ("localPosition",new Vector3(0,60,0),true).UpdateType(UpdateType.Update).Delay(0.1f));
			// The fade starts at 0.6 s, or 0.9 s for a crit, and lasts 0.4 s, so normal text lives
			// about 1.0 s and crit text about 1.3 s.
			HOTween.To(textMesh,0.4f,new TweenParms().Prop("color",new Color(1,1,1,0)).UpdateType(UpdateType.Update).Delay(damageType==GameUtility.DamageType.Crit?0.9f:0.6f).OnComplete(new TweenDelegate.TweenCallback(TweenComplete)));
		}
		
		private void TweenComplete() {
			HOTween.Kill(transform);
			GameFactory.Instance.DestroyGameText(gameObject);
		}
	}
