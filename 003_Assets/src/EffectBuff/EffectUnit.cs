/*
 * Runs a visual effect built from child particle systems, BoneAnimationUnits or tk2d animated
 * sprites, and Animators, playing, pausing, resuming and stopping them together. Update starts it
 * once after enabling when playAutomatically is set. While autoRemove is on, it calls Stop once no
 * particle system, bone unit or sprite reports playing. Stop then flags removal, and LateUpdate
 * waits until no particle system is alive and the effect is not paused before calling Remove.
 * Remove hands the object to GameFactory or UnitFactory or destroys it, calling the finish
 * callback on the latter two paths.
 */
using UnityEngine;

public class EffectUnit : MonoBehaviour {
	private BoneAnimationUnit[] animUnit;
	/// <summary>
	/// Filled only when no BoneAnimationUnit child exists, so an effect with bone units ignores its
	/// sprites everywhere.
	/// </summary>
	private tk2dAnimatedSprite[] animSprites;
	private Animator[] animtors;
	private ParticleSystem[] particles;
	public bool playAutomatically;
	public AudioClip SE;
	public float SePlayDelayTime;
	private bool autoPlay;
	protected int dir;
	private bool isRemove;
	/// <summary>
	/// Set by Pause when particle systems exist; it holds off removal in LateUpdate and lets Resume
	/// restart particles.
	/// </summary>
	private bool isPasue;
	public bool autoRemove = true;
	/// <summary>
	/// Starts true so Update's auto-stop check stays idle until Play runs.
	/// </summary>
	private bool isStoped = true;
	private int type;
	public FactoryType useFactory; 
	public EffectShowType showType;
	public string ename;
	public int Id;
	public EffectUnit() {
	}

	protected virtual void Awake ()
	{		
		particles = GetComponentsInChildren<ParticleSystem>();
		
		animUnit = GetComponentsInChildren<BoneAnimationUnit>();
		if (animUnit == null || animUnit.Length == 0) {
			animSprites = GetComponentsInChildren<tk2dAnimatedSprite>();
		}
		animtors = GetComponentsInChildren<Animator>();
		if (animtors != null) {
			foreach (Animator animator in animtors) {
				// Animators stay frozen at speed 0 until Play sets them to 1.
				animator.speed = 0f;
			}
		}
	}

	public virtual void Dispose() {
	}
	
	public void Clear() {
		if(particles != null) {
			foreach (var p in particles)
			{
				p.Clear(true);
			}
		}
		
	}
	
	void LateUpdate ()
	{
		if (isRemove) {
			// isEnd turns true while any particle system is alive or the effect is paused, which
			// postpones Remove to a later frame; with no particles, Remove runs on the first
			// LateUpdate after Stop.
			bool isEnd = false;
			if(particles != null) {
				foreach (var p in particles)
				{
					if (p.IsAlive(true) || isPasue)
					{
						isEnd = true;
						break;
					}
				}	
			}
			
			if (!isEnd)
			{
				Remove();
			}
		}
	}

	private void OnEnable ()
	{
		autoPlay = playAutomatically;
	}
	
	public delegate void EffectEndHandler(EffectUnit effectUnit);
	
	private EffectEndHandler finishPlay;
	
	/// <summary>
	/// Replaces any earlier callback. Bone units and sprites already playing are left alone, while
	/// every Animator restarts state 0 at speed 1.
	/// </summary>
	public virtual void Play (EffectEndHandler m = null)
	{
		finishPlay = m;
		if (!gameObject.activeSelf) {
			gameObject.SetActive (true);	
		}
		
		if(particles != null) {
			foreach (var p in particles)
			{
				p.Play(true);
			}
		}
		if (animUnit != null) {
			foreach (var anim in animUnit) {
				if (!anim.Playing) {
					anim.Play ();
				}
			}
		}
		
		if (animSprites != null) {
			foreach (var anim in animSprites) {
				if (!anim.Playing) {
					anim.Play ();
				}
			}
		}
		
		if (animtors != null) {
			foreach (Animator animator in animtors) {
				animator.speed = 1f;
				animator.Play(0);
			}
		}
		
		if (SE != null) {
			// The delay is in seconds; PlaySE does nothing here and is meant for subclasses.
			Invoke("PlaySE", SePlayDelayTime);
		}

		isStoped = false;
	}
	
	protected virtual void PlaySE() {
		
	}
	
	public virtual void Remove ()
	{
		// Cleared first so LateUpdate does not call Remove again. The GameFactory path skips both
		// the callback and Clear.
		isRemove = false;
		
		if (this.useFactory == FactoryType.GameFactory) {
			GameFactory.Instance.DestroyBattleItem(this.gameObject);
		}
		else if (this.useFactory == FactoryType.UnitFactory) {
			if(finishPlay != null) {
 				finishPlay(this);
			}
			Clear();
			UnitFactory.Instance.DestroyUnitAnim(gameObject, Id);
		}
		else {
			if(finishPlay != null) {
 				finishPlay(this);
			}
			Destroy(gameObject);
		}
	}
	
	protected virtual void Start ()
	{	
		autoPlay = playAutomatically;
	}
		
	public int Dir {
		get { 
			return dir;
		}
		set { 
			var ro = gameObject.transform.rotation;
			// Any value other than 1 takes the 180 branch.
			if(value == 1) {
				ro.y = 0;
			} else {
				ro.y = 180;
			}
			gameObject.transform.rotation = ro;
			dir = value;
		}
	}
	
	/// <summary>
	/// Bone units are not stopped here, and removal is flagged only when autoRemove is set.
	/// </summary>
	public virtual void Stop ()
	{
		isStoped = true;
		if(particles != null) {
			foreach (var p in particles)
			{
				if(p != null) {
					p.Stop(true);
				}
			}
		}
		if (animSprites != null) {
			foreach (var anim in animSprites) {
				if (anim.Playing) {
					anim.Stop ();
				}
			}
		}
		
		if (animtors != null) {
			foreach (Animator animator in animtors) {
				animator.speed = 0f;
			}
		}
		if (autoRemove) {
			isRemove = true;
		}
	}
	
	public virtual void Pause() {
		// showType selects one helper component to pause; every other type pauses only the generic
		// children below.
		if (showType == EffectShowType.ShockWave) {
			var sh = gameObject.GetComponent<Shockwave>();
			sh.Pause(true);	
		} else if (showType == EffectShowType.ArrowsEffect) {
			var arr = gameObject.GetComponent<ArrowsEffect>();
			arr.Pause(true);	
		} else if (showType == EffectShowType.ClockedEffect) {
			var ce = gameObject.GetComponent<ClockedEffect>();
			ce.Pause(true);	
		} else if (showType == EffectShowType.CatapultEffect) {
			var ce = gameObject.GetComponent<CatapultEffect>();
			ce.Pause(true);	
		}
		
		if (particles != null) {
			foreach (var p in particles) {
				if (p.isPlaying) {
					p.Pause(true);
				}
				isPasue = true;
			}
		}
		if (animSprites != null) {
			foreach (var anim in animSprites) {
				if (anim.Playing) {
					anim.Pause();
				}
			}
		}
		if (animUnit != null) {
			foreach (var anim in animUnit) {
				if (anim.Playing) {
					anim.Pause ();
				}
			}
		}
		
	}
	
	public virtual void Resume() {
		if (showType == EffectShowType.ShockWave) {
			var sh = gameObject.GetComponent<Shockwave>();
			sh.Pause(false);	
		} else if (showType == EffectShowType.ArrowsEffect) {
			var arr = gameObject.GetComponent<ArrowsEffect>();
			arr.Pause(false);	
		} else if (showType == EffectShowType.ClockedEffect) {
			var ce = gameObject.GetComponent<ClockedEffect>();
			ce.Pause(false);	
		} else if (showType == EffectShowType.CatapultEffect) {
			var ce = gameObject.GetComponent<CatapultEffect>();
			ce.Pause(false);	
		}
		
		if (particles != null) {
			foreach (var p in particles) {
				// Restarts only particle systems that are stopped and were flagged by the previous
				// Pause.
				if (!p.isPlaying && isPasue) {
					p.Play(true);	
				}
			}
			isPasue = false;
		}
		
		if (animUnit != null) {
			foreach (var anim in animUnit) {
				if (anim.Playing) {
					anim.GoOn();
				}
			}
		}
		if (animSprites != null) {
			foreach (var anim in animSprites) {
				// Sprites are resumed only when they report not playing.
				if (!anim.Playing) {
					anim.Resume();
				}
			}
		}
		
	}

	protected virtual void Update ()
	{
		if (autoPlay) {
			Play();
			autoPlay = false;
		}
		
		// Animators do not count here, so an effect made only of Animators stops on the first
		// Update after Play.
		if (autoRemove && !isStoped) {
			bool isPlaying = false;
			if(particles != null) {
				foreach (var p in particles) {
					if (p.isPlaying) {
						isPlaying = true;
					}
				}
			}
		
			
			if (animUnit != null) {
				foreach (var anim in animUnit) {
					if (anim.Playing) {
						isPlaying = true;	
					}
				}
			}
		
			if (animSprites != null) {
				foreach (var anim in animSprites) {
					if (anim.Playing) {
						isPlaying = true;
					}
				}
			}
			if (!isPlaying) {
				Stop ();
			}
			
		}
	}

	public bool IsAlive {
		get { 
			if(particles != null) {
				foreach (var p in particles)
				{
					// Uses IsAlive, which also counts lingering particles, rather than the
					// isPlaying check in Update.
					if (p.IsAlive(true))
					{
						return true;
					}
				}
			}
		
			if (animSprites != null) {
				foreach (var anim in animSprites) {
					if (anim.Playing) {
						return true;
					}
				}	
			}
		
			if (animUnit != null) {
				foreach (var anim in animUnit) {
					if (anim.Playing) {
						return true;
					}
				}	
			}
			return false;
		}
	}

	public int Type {
		get { 
			return type;
		}
		set { 
			type = value;
		}
	}

	public enum FactoryType
	{
		/// <summary>
		/// None, or any other value, falls through to a plain Destroy in Remove.
		/// </summary>
		None = 0,
		GameFactory = 1,
		UnitFactory = 2
	}
}
