/*
 * Plays a UI effect made of particle systems and an optional bone animation, then hands itself
 * back to UIFactory. Play restarts the particles, sets a deadline of Duration plus 0.1 seconds of
 * real time, and places the object. OnGUI then fires the callback and calls Stop once the deadline
 * passes. Stop, and OnDisable unless DestroyManual is set, lead to Destroy, which waits for the
 * next UpdateSignal before passing the effect to UIFactory.DestroyUIEffect. A later Play clears
 * the flags so the same instance can run again.
 */
using UnityEngine;
using Misc.Core.Signals;


public enum UIEffectType
{
	Base,
	Sprite,
	SpriteEx,
	BoneAnimation,
	BoneAnimationEx,
	chest_open1, chest_open2, chest_open3, dungeon_chest, equip_starup, equip_strengthen, hero_equipon, hero_upgrade, midas_click, sign_chest, skill_upgrade, tower_effect1, tower_effect2,
}

public class UIEffect: MonoBehaviour 
{
	public UIEffectType Type;

	/// <summary>
	/// Seconds of real time before OnGUI ends the effect; zero or less turns the timeout off.
	/// </summary>
	public float Duration;

	public ParticleSystem[] Effects_ParticleSystem;

    public BoneAnimationUnit Effects_BoneAnimation;

	public bool DestroyManual;

	/// <summary>
	/// The effect starts hidden; Play activates it.
	/// </summary>
	void Awake()
	{
		gameObject.SetActive(false);
	}

	void OnDisable()
	{
		if (!DestroyManual)
		{
			Destroy();
		}
	}

	void OnEnable()
	{
	
	}



	

	private System.Action<UIEffect> _callback;


	private float _startTime;
	private float _endTime;
	private bool _isPlaying;
    private bool _destroyed;
    private bool _returnedToPool;
	public void Play(Transform parent, Vector3 localPosition)
	{
		for (int i = 0, count = Effects_ParticleSystem.Length; i < count;i++)
		{
			ParticleSystem ps = Effects_ParticleSystem[i];
			ps.Stop(true);
			ps.Play(true);
		}
        

		 _startTime = Time.realtimeSinceStartup;
		 _endTime = _startTime + Duration + 0.1f;
		gameObject.SetActive(true);
		transform.parent = parent;
		transform.localPosition = localPosition;
		_isPlaying = true;
        _destroyed = false;
        _returnedToPool = false;
	}
    /// <summary>
    /// The bone animation restarts with the given index on every call, but an effect that is
    /// already playing keeps its position and particles. The callback runs when the animation
    /// completes and again when the Duration timeout fires.
    /// </summary>
    public void Play(Transform parent, Vector3 localPosition, int index, System.Action<UIEffect> callback = null)
	{
	    _callback = callback;
		if (Effects_BoneAnimation != null)
		{
            Effects_BoneAnimation.Play(index, OnAnimationComplete);
		}

		if (_isPlaying)
		{
			return;
		}
		
		Play(parent, localPosition);
	}

	void OnAnimationComplete(float time)
	{
		if (_callback != null)
		{
			_callback(this);
		}
	}

	public void Stop()
	{
		if (!_isPlaying)
		{
			return;
		}

		for (int i = 0, count = Effects_ParticleSystem.Length; i < count;i++)
		{
			ParticleSystem ps = Effects_ParticleSystem[i];
			ps.Stop(true);
		}

		_isPlaying = false;

		if (Effects_BoneAnimation != null)
		{
            Effects_BoneAnimation.Stop();
		}

        Destroy();
	}
    void OnGUI()
	{
        if (_destroyed) 
		{
	        return;
        }
		if (Duration > 0  && Time.realtimeSinceStartup >= _endTime)
		{
			if (_callback != null)
			{
				_callback(this);
			}
			Stop();
		}
	}
    /// <summary>
    /// Repeated calls do nothing; _returnedToPool ensures the effect is passed to UIFactory once,
    /// on the next UpdateSignal rather than during this call.
    /// </summary>
    public void Destroy()
    {
        if (_destroyed)
            return;

        _destroyed = true;
        _returnedToPool = false;

        if (Effects_BoneAnimation != null)
        {
            Effects_BoneAnimation.Stop();
        }

        MySystemManager.Instance.UpdateSignal.Connect(OnUpdateSignal);
    }
    public bool Destroyed
    {
        get { return _destroyed; }
    }
    /// <summary>
    /// Skips the pool: it disconnects any pending signal handler and destroys the GameObject.
    /// </summary>
    public void DestroyEffectImmediate()
    {
    _destroyed = true;
    MySystemManager.Instance.UpdateSignal.Disconnect(OnUpdateSignal);
        GameObject.Destroy(gameObject);
    }

    private void OnUpdateSignal(params object[] parameters)
    {
        MySystemManager.Instance.UpdateSignal.Disconnect(OnUpdateSignal);
        if (_destroyed && !_returnedToPool)
        {
            _returnedToPool = true;
            UIFactory.Instance.DestroyUIEffect(this);
        }
    }


}
