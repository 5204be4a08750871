/*
 * Plays a one-shot glow. On resets the sprite to small and transparent. Each frame after that
 * scales and fades it along half a sine wave over onAnimaitonTime, and the object deactivates at
 * the end.
 */
using UnityEngine;

public class ParticleLight : MonoBehaviour {

	private float animationTimer;
	public float onAnimaitonTime = 0.3f;
	private bool isOnAnimation;
	private tk2dSprite sprite;
	// Use this for initialization
	void Awake () {
		sprite = gameObject.GetComponent<tk2dSprite>();
	}
	
	
	public void On() {
		// Activating first lets Awake cache the sprite on a first activation before the sprite is
		// used.
		if (!gameObject.activeSelf) {
			gameObject.SetActive(true);
		}
		sprite.scale = Vector3.one * 0.2f;
		sprite.color = new Color(1,1,1,0);
		animationTimer = 0f;
		isOnAnimation = true;
	}
	private void OnAnimation(float deltaTime) {
		if (isOnAnimation) {
			this.animationTimer += deltaTime;
			// x runs from 0 to 180 degrees. Halfway through, e.g. 0.15 of 0.3 s, sin is 1, giving
			// full alpha and a scale of 1.2.
			float x = this.animationTimer / this.onAnimaitonTime * 180;
			if (this.animationTimer < this.onAnimaitonTime)
			{
				float c = Mathf.Sin(x*0.01745329f);
				float f = Mathf.Lerp (0, 1, c) + 0.2f;
				sprite.scale = Vector3.one * f;
				sprite.color = new Color(1,1,1,c);
			}
			else
			{
				animationTimer = 0f;
				gameObject.SetActive (false);
			}
		}
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		float dt = Time.deltaTime;
		OnAnimation (dt);
	}
}
