/*
 * Wraps the SmoothMoves BoneAnimation on the same GameObject. It plays clips by name or index,
 * queues follow-up clips, and either fires a completion callback or deactivates the object when
 * playback ends. Update drives this each frame in a fixed order: a one-shot auto-play, then
 * advancing the queue when idle, then the callback, then auto-disable. Playing requires both the
 * library's isPlaying and a local flag, which a user trigger tagged "stop" clears, so a clip can
 * count as finished before the library stops it.
 */
using UnityEngine;
using System.Collections;
using SmoothMoves;

[ExecuteInEditMode]
public class BoneAnimationUnit : MonoBehaviour
{
	/// <summary>
	/// Clip names waiting to run; Play and PlayToDisable empty it, and Update starts the next one
	/// whenever Playing is false.
	/// </summary>
	private System.Collections.Queue animQue = new System.Collections.Queue();
	private const string TAG = "BoneAnimationKit";
	
	public int id;
	[HideInInspector]
	public float currentSpeed = 1f;
	
	/// <summary>
	/// Copied from playAutomatically in Awake and OnEnable; Update consumes it once by starting the
	/// default clip.
	/// </summary>
	private bool autoPlay;
	
	/// <summary>
	/// Cleared before being invoked in Update, so a callback that calls Play again can install a
	/// new handler without losing it.
	/// </summary>
	private AnimationHandler finished;
	
	private bool flip;
	private bool isAutoDisable;
	private bool isPlaying;
	/// <summary>
	/// Passed to Play and handed back unchanged to the finished callback.
	/// </summary>
	private float lastTime;
	
	public bool playAutomatically;
	
	private IAnimationReceiver target;
	
	private AnimationStateSM currentState;
	
	
	[HideInInspector]
	public BoneAnimation boneAnim;
	
	
	
	public void AttachReceiver (IAnimationReceiver target)
	{
		this.target = target;
	}
	
	private void Awake ()
	{
		boneAnim = gameObject.GetComponent<BoneAnimation> ();
		autoPlay = playAutomatically;
		// Routes the clip's user trigger events to UserTrigger, which is how a "stop" tag can end
		// Playing early.
		boneAnim.RegisterUserTriggerDelegate (new UserTriggerDelegate (UserTrigger));
	}
	
	private void OnDestroy ()
	{
		target = null;	
	}
	
	private void OnDisable ()
	{
		Stop ();	
	}
	
	private void OnEnable ()
	{
		autoPlay = playAutomatically;
	}
	
	public string Play (int index, AnimationHandler m=null)
	{
		string clipName = boneAnim.GetAnimationClipName (index);
		Play (clipName, m);
		return clipName;
				
	}
	/// <summary>
	/// Drops any queued clips and replaces the previous callback even with null: Play("a", h)
	/// followed by Play("b") before "a" ends means h never fires.
	/// </summary>
	public void Play (string name = null, AnimationHandler m = null, float time = 0)
	{
		lastTime = time;
		finished = m;
		if (animQue.Count > 0) {
			animQue.Clear ();
		}
		PlayExec (name);
			
		
	}
	
	/// <summary>
	/// Reactivates the object first, because Update only runs on active objects, then stops any
	/// running clip before starting the new one.
	/// </summary>
	private void PlayExec (string name = null)
	{
		if (!gameObject.activeSelf) {
			gameObject.SetActive (true);
		}
		if (boneAnim.isPlaying) {
			boneAnim.Stop ();
		}
		isPlaying = true;
		if (string.IsNullOrEmpty (name)) {
			boneAnim.Play ();
			this.currentState = boneAnim [0];
		} else {
			
			boneAnim.Play (name);
			
			this.currentState = boneAnim [name];
			 
		}
	}
	
	/// <summary>
	/// 暂停正在播放的动画
	/// </summary>
	public void Pause ()
	{
		// Freezes by zeroing every state's speed instead of stopping; GoOn restores it.
		for (int i=0; i<boneAnim.mAnimationStates.Length; i++) {
			boneAnim.mAnimationStates [i].speed = 0;
		}
	}
	
	/// <summary>
	/// 继续上次暂停的动画
	/// </summary>
	public void GoOn ()
	{
		// Restores currentSpeed, not a rate set by PlaySpeed, because PlaySpeed leaves
		// currentSpeed unchanged.
		for (int i=0; i<boneAnim.mAnimationStates.Length; i++) {
			boneAnim.mAnimationStates [i].speed = currentSpeed;
		}
	}
	
	public void PlaySpeed (float speed)
	{
		for (int i=0; i<boneAnim.mAnimationStates.Length; i++) {
			boneAnim.mAnimationStates [i].speed = speed;
		}
	}
	
	public void PlayStateSpeed (string name, float speed)
	{
		AnimationStateSM state = boneAnim [name];
		state.speed = speed;
	}
	
	/// <summary>
	/// Unlike Play, this keeps the earlier callback when m is null and leaves lastTime as it was.
	/// </summary>
	public void PlayToDisable (string name = null, AnimationHandler m = null)
	{
		if (m != null) {
			finished = m;
		}
		if (animQue.Count > 0) {
			animQue.Clear ();
		}
		PlayExec (name);
		this.isAutoDisable = true;
	}
	
	public void PushAnim (string name)
	{
		animQue.Enqueue (name);
	}
	
	public void SetAlpha (float alpha)
	{
		if (boneAnim != null) {
			boneAnim.updateColors = true;
			Color color = boneAnim.mMeshColor;
			boneAnim.SetMeshColor (new Color (color.r, color.g, color.b, alpha));	
		}
	}
	
	public void SetColor (Color color)
	{
		if (boneAnim != null) {
			boneAnim.updateColors = true;
			boneAnim.SetMeshColor (color);	
		}
	}
	
	public void Stop ()
	{
		if (Playing) {
			boneAnim.Stop ();
			this.isAutoDisable = false;
		}
	}
	
	/// <summary>
	/// Deactivates even when nothing is playing; OnDisable then calls Stop again.
	/// </summary>
	public void StopToDisable ()
	{
		if (Playing) {
			boneAnim.Stop ();
		}
		if (this.gameObject.activeSelf) {
			gameObject.SetActive (false);	
		}
		this.isAutoDisable = false;
	}
	
	private void Update ()
	{
	
		if (this.autoPlay) {
			PlayExec ();
			autoPlay = false;
		}
		
		// When a queued clip starts here, Playing turns true, so the callback and auto-disable
		// below wait for the whole queue: with ["a","b"], "b" starts as "a" ends.
		if (animQue.Count > 0 && !Playing) {
			string name = (string)animQue.Dequeue ();
			PlayExec (name);
		}
		
		if (finished != null && !Playing && animQue.Count < 1) {
			var tmp = this.finished;
			this.finished = null;
			tmp (this.lastTime);
			
		}
		if (isAutoDisable && !Playing && animQue.Count < 1) {
			gameObject.SetActive (false);
			isAutoDisable = false;
		}
	}
	
	public void UserTrigger (UserTriggerEvent userTriggerEvent)
	{
		
		// Marks the clip finished for Playing while the library may still run; every event,
		// including this one, is still forwarded below.
		if (userTriggerEvent.tag == "stop") {
			this.isPlaying = false;
		}
		
		if (target != null) {
			target.ReceiveMessage (userTriggerEvent);	
		}
	}
	
	public AnimationStateSM CurrentState {
		get {
			return currentState;
		}
	}
	
	
	public bool Flip {
		get {
			return flip;
		}
		set {
			// Mirrors by a 180° yaw on localRotation, and writes the rotation only when the value
			// changes.
			if (flip != value) {
				flip = value;
				
				if (flip) {
					gameObject.transform.localRotation = Quaternion.Euler (new Vector3 (0f, 180f, 0f));
				} else {
					gameObject.transform.localRotation = Quaternion.Euler (new Vector3 (0f, 0f, 0f));
				}
				
			}
		}
			
	}
	
	public int Id {
		get {
			return id;
		}
		set { 
			id = value;	
		}
	}
	
	public bool Playing {
		get { 
            if (boneAnim == null)
                return false;
			return boneAnim.isPlaying && isPlaying;
		}
	}
	
	public delegate void AnimationHandler (float time);
 
}
