/*
 * Shows a star row where only the star at position star-1 is active, and hides the whole row when
 * star is 0.
 */
using UnityEngine;

public class UIDungenMiniStars : MonoBehaviour {
	
	#region Fields
	#endregion

	public GameObject[]	Stars;

	#region Functions
	public void SetStars(int star){
		if(star == 0){
			gameObject.SetActive(false);
		}
		else{
			int count = Stars.Length;
			for(int i=0;i<count;i++){
				Stars[i].SetActive((star - 1) == i);
			}
			gameObject.SetActive(true);
		}
	}

	#endregion
	
}
