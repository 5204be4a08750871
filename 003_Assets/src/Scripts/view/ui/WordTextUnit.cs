/*
 * Shows a floating word in a chosen gradient. "Miss" drifts up 30 units while other words pop from
 * zero to full size. After one second a 0.6 s fade runs, and then the object returns to
 * GameFactory.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Holoville.HOTween;

	public class WordTextUnit : GameTextUnit
	{
		
		private tk2dTextMesh textMesh;
		
		void Awake ()
		{
			textMesh = gameObject.GetComponent<tk2dTextMesh>();
		}
		
		public void show(string str,int index)
		{
			textMesh.textureGradient = index;
			textMesh.text = str;
			textMesh.color = Color.white;
			textMesh.scale = Vector2.one;
			// Commit pushes the new text and settings to the mesh.
			textMesh.Commit ();
			if(str == "Miss"){
				HOTween.To (transform, 0.3f, new TweenParms().Prop ("localPosition",new Vector3(0,30,0),true).UpdateType(UpdateType.Update).Delay(0.2f));
			}else{
				textMesh.scale = Vector2.zero;
				HOTween.To (textMesh, 0.3f, new TweenParms().Prop ("scale",new Vector3(1f,1f)).UpdateType(UpdateType.Update));
			}
			// The coroutine needs the object to be active when show is called.
			StartCoroutine (SetTween (1f));
		}
		
		IEnumerator SetTween(float waitTime) {
			yield return new WaitForSeconds(waitTime);
			HOTween.To(textMesh,0.6f,new TweenParms().Prop("color",new Color(1,1,1,0)).OnComplete(new TweenDelegate.TweenCallback(TweenComplete)).UpdateType(UpdateType.Update));
		}
		
		private void TweenComplete() {
			GameFactory.Instance.DestroyGameText(gameObject);
		}
	}
