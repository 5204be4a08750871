/*
 * Shows a floating recovery number that rises and fades before returning to GameFactory. MP text
 * gets its own gradient, a shorter rise and a later fade.
 */
using UnityEngine;
using Holoville.HOTween;

	public class RecoveryTextUnit : GameTextUnit
	{
		
		private tk2dTextMesh textMesh;
		
		void Awake ()
		{
			textMesh = gameObject.GetComponent<tk2dTextMesh>();
		}
		
		public void show(int dmg,GameText type, string addOrSub)
		{
			float delay = 0.1f;
			// Despite its name, this holds the rise distance in units.
			float time = 60;
			if(type==GameText.RecoveryMp){
				textMesh.textureGradient = 0;
				delay = 0.3f;
				time = 40;
			}else{
				textMesh.textureGradient = 2;
			}
			// The sign comes from addOrSub and the value is made positive, e.g. -50 with "+" shows
			// "+50".
			textMesh.text = addOrSub + Mathf.Abs(dmg);
			textMesh.color = Color.white;
			textMesh.scale = Vector2.one;
			
			if(addOrSub == "-"){
				// The scale is relative, so it is added to the current scale.
				HOTween.To(textMesh,0.3f,new TweenParms().Prop("scale",new Vector3(1.2f,1.2f,1.2f),true).UpdateType(UpdateType.Update).Delay(0.6f));
			}
			
			HOTween.To (transform, 0.3f, new TweenParms().Prop ("localPosition",new Vector3(0,time,0),true).UpdateType(UpdateType.Update).Delay(0.1f));
			// The fade starts after delay plus 0.2, so 0.3 s for HP and 0.5 s for MP.
			HOTween.To(textMesh,0.4f,new TweenParms().Prop("color",new Color(1,1,1,0)).Delay(delay+0.2f).OnComplete(new TweenDelegate.TweenCallback(TweenComplete)));
		}
		
		private void TweenComplete() {
			GameFactory.Instance.DestroyGameText(gameObject);
		}
	}
