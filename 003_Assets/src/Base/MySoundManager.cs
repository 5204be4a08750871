/*
 * Loads sound asset bundles by name, caches them, and plays music or sound effects from them.
 * Background music loops on the component's own audio source; effects go through a second source
 * added in Start, or play at the world origin for fight sounds. AssetBundleDownload fills the
 * bundle cache, and the Play methods only work for names already in it. Update runs timed
 * fade-outs that end by stopping or pausing the music, and Instance creates the single component
 * on first use.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Assets.Scripts.Misc.Networking.Rpc.Loaders;

public class MySoundManager : MonoBehaviour
{
    /// <summary>
    /// Sets what Update does when a fade finishes: stop, pause, or nothing while no fade runs.
    /// </summary>
    private enum Fadeout { none, stop, pause };
    private static MySoundManager _instance;
    private float fadeoutTime = 0;
    private float volume;
    private float timer;
    private Fadeout fadeout = Fadeout.none;
    private  AudioSource seAudio;
    private int countingSemaphore;
    /// <summary>
    /// Loaded bundles keyed by sound name; the first bundle cached for a name is kept.
    /// </summary>
    private Dictionary<string,AssetBundle> assetBundles=new Dictionary<string,AssetBundle>();
    /// <summary>
    /// Names with a load in progress; a second request for the same name is dropped.
    /// </summary>
    private Dictionary<string, int> loadings = new Dictionary<string, int>();
    /// <summary>
    /// True while PlayMusicExec is loading a clip; PlayMusic ignores calls during that time.
    /// </summary>
    private bool isLoading = false;
    private string currentMusic=null;
    private bool isMuteSound=false;
    private bool isMuteSE=false;
    private float defaultVolume=1f;
    private float musicVolume=1f;
    AssetBundleLoader loader=new AssetBundleLoader();
    /// <summary>
    /// Music volume is set as defaultVolume times musicVolume, so the source's starting volume is
    /// taken as the base.
    /// </summary>
    void Start()
    {
        defaultVolume = audio.volume;
        if (seAudio == null)
        {
            seAudio = gameObject.AddComponent<AudioSource>();
        }
    }
    public bool IsMuteSound
    {
        get { return isMuteSound; }
    }
    public bool IsMuteSE
    {
        get { return isMuteSE; }
    }

    void Update()
    {
        if (fadeout != Fadeout.none)
        {
            timer += Time.deltaTime;
            if (timer < fadeoutTime)
            {
                // Eased fade: with fadeoutTime 2 and timer 1, ease is sin 45° ≈ 0.707, and
                // SmoothStep leaves about 21% of the start volume.
                float ease = Mathf.Sin(90 * timer / fadeoutTime * Mathf.Deg2Rad);
                float _volume = Mathf.SmoothStep(volume, 0, ease);
                audio.volume = _volume;
            }
            else
            {
                // The faded volume is kept after the stop; PlayMusicExec or SetMusicVolume set it
                // again later.
                fadeoutTime = 0;
                if (fadeout == Fadeout.stop)
                {
                    StopMusic();
                }
                else
                {
                    PauseMusic();
                }
                fadeout = Fadeout.none;
            }
        }
    }
    /// <summary>
    /// Unload(true) also frees assets already loaded from each bundle.
    /// </summary>
    public void ClearCache()
    {
        
        foreach (AssetBundle item in assetBundles.Values)
        {
            item.Unload(true);
        }
        loadings.Clear();
        assetBundles.Clear();
    }
    /// <summary>
    /// Looks for "sound/&lt;name&gt;.unity3d" under the native resource path; when isAuto is set,
    /// the type picks music, fight or effect playback once the load finishes.
    /// </summary>
    public void AssetBundleDownload(string name,Action _whenEnd,SoundType type,bool isAuto=false)
    {

        countingSemaphore = 1;
        string wwwUrl = string.Empty;
        string assetBundlePath = string.Empty;
        assetBundlePath =  "sound/" + name + ".unity3d";
        wwwUrl = NativePath.GetRealResPath(assetBundlePath) + assetBundlePath;
        UnitResource resource = new UnitResource();
        resource.name = name;
        resource.type = GameUtility.AssetBundleType.Sound;
        AssetBundleLoadCallBack callback=null;
        if (isAuto)
        {
            if (type == SoundType.Background)
            {
               callback = autoCallback;
            }
            else if (type == SoundType.Fight)
            {
                callback = autoCallbackFight;
            }
            else
            { 
                callback=autoCallbackOne;
            }
            
        }
        AssetBundleLoadCallBack autoCall = callback;
        // Wraps the auto callback so _whenEnd runs after it on every finished load.
        callback = r =>
        {
            if (autoCall != null) autoCall(r);
            if (_whenEnd != null) _whenEnd();
        };
        // A duplicate request returns here, so its _whenEnd is never called.
        if (!loadings.ContainsKey(resource.name))
        {
            loadings.Add(resource.name, 1);
        }
        else
        { return; }
        // Cached bundles skip the loader but still go through AssetBundleLoad, so in-progress
        // marks and callbacks behave the same.
        if (assetBundles.ContainsKey(resource.name))
        {
            resource.assetBundle = assetBundles[resource.name];
            AssetBundleLoad(resource,callback);
        }
        else
        {
            loader.Load(wwwUrl, resource,AssetBundleLoad,callback);
        }


    }


    void AssetBundleLoad(UnitResource resource,AssetBundleLoadCallBack callback=null)
    {
        if (loadings.ContainsKey(resource.name))
        {
            loadings.Remove(resource.name);
        }
        if (!assetBundles.ContainsKey(resource.name))
        {
            assetBundles.Add(resource.name, resource.assetBundle);
        }
        if (callback != null)
        {
            callback(resource);
        }


    }

    private void autoCallback(UnitResource resource)
    {
        PlayMusic(resource.name);
    }
    private void autoCallbackFight(UnitResource resource)
    {
       
        PlayOneShot(resource.name,SoundType.Fight);
    }
    private void autoCallbackOne(UnitResource resource)
    {
        PlayOneShot(resource.name, SoundType.Se);
    }

    public void PlayOneShot(string name, SoundType type)
    {
        StartCoroutine(PlayOneShotExec(name, type));
    }

    /// <summary>
    /// Does nothing if the bundle is not cached; the clip is loaded from the bundle under the same
    /// name as the bundle.
    /// </summary>
    IEnumerator PlayOneShotExec(string name,SoundType type)
    {

        if (!string.IsNullOrEmpty(name)&&assetBundles.ContainsKey(name))
        {
            AssetBundle asset = assetBundles[name];
            AssetBundleRequest request = asset.LoadAsync(name, typeof(AudioClip));
            yield return request;
            AudioClip audio = request.asset as AudioClip;
            // Effect sounds use seAudio; all other types play at the world origin.
            if (type == SoundType.Se)
            {
                PlayOneShot(audio);

            }
            else 
            {
                PlayFightOneShot(audio);
            }



        
        }


    }

    void PlayFightOneShot(AudioClip clip)
    {
        if (!isMuteSE && clip != null)
        {
            AudioSource.PlayClipAtPoint(clip,Vector3.zero, 1.0f);
        }
    }

    public void PlayOneShot(AudioClip clip)
    {
        if (!isMuteSE && clip != null)
        {
            seAudio.PlayOneShot(clip);
        }
    } 

    /// <summary>
    /// Mute is checked when the call is made, not when the delayed clip plays.
    /// </summary>
    public void PlayOneShot(AudioClip clip,float delayTime)
    {
        if (!isMuteSE && clip != null)
        {
            StartCoroutine(AudioPlay(clip, delayTime));
        }
    }

    IEnumerator AudioPlay(AudioClip clip, float delayTime)
    {
        yield return new WaitForSeconds(delayTime);
        seAudio.PlayOneShot(clip);
    }

    public void MuteSE(bool on)
    {
        isMuteSE = on;
    }

    /// <summary>
    /// Unmuting restarts the remembered music, which begins again from the start.
    /// </summary>
    public void MuteSound(bool on)
    {
        isMuteSound = on;
        if (isMuteSound)
        {
            if (audio.isPlaying)
                audio.Stop();
        }
        else
        {
            if (!audio.isPlaying)
                PlayMusic(currentMusic);
        }
    }

    public void SetMusicVolume(float volume)
    {
        musicVolume = volume;
        audio.volume = defaultVolume * volume;
    }

    /// <summary>
    /// Stops the music but keeps currentMusic, so PlayMusic() with no name can restart it.
    /// </summary>
    public void PauseMusic()
    {
        if (audio != null && audio.isPlaying)
        {
            audio.Stop();
        }
    }

    public void PauseMusic(float fadeoutTime)
    {
        if (audio != null && audio.isPlaying)
        {
            this.fadeoutTime = fadeoutTime;
            this.volume = audio.volume;
            this.timer = 0;
            this.fadeout = Fadeout.pause;
        }
    }
    /// <summary>
    /// The name is saved even while muted, so MuteSound(false) can play it later.
    /// </summary>
    public void PlayMusic(string name = null)
    {
        if (!isLoading)
        {
            if (!string.IsNullOrEmpty(name))
            {
                currentMusic = name;
                if(!isMuteSound)
                StartCoroutine("PlayMusicExec", name);
            }
            else
            {
                if (!string.IsNullOrEmpty(currentMusic)&&!isMuteSound)
                    StartCoroutine("PlayMusicExec", currentMusic);

            }
        }

    }

    IEnumerator PlayMusicExec(string name)
    {

        if (!string.IsNullOrEmpty(name) && assetBundles.ContainsKey(name))
        {
            // isLoading stays true across the async load, which blocks new PlayMusic calls until
            // the clip plays.
            isLoading = true;
            AssetBundle asset = assetBundles[name];
            AssetBundleRequest request = asset.LoadAsync(name, typeof(AudioClip));
            yield return request;
            AudioClip audio = request.asset as AudioClip;
            this.audio.clip = audio;
            this.audio.volume = defaultVolume * musicVolume;
            this.audio.loop = true;
            this.audio.Play();
            isLoading = false;
        }
    }

    public void StopSe()
    {
        seAudio.Stop();
    }
    /// <summary>
    /// Clears currentMusic, so unmuting or PlayMusic() will not resume this track.
    /// </summary>
    public void StopMusic()
    {
        if (audio != null && audio.isPlaying)
        {
            currentMusic = null;
            this.audio.Stop();
            this.audio.clip = null;
        }
    }

    /// <summary>
    /// currentMusic is cleared at once, before the fade ends.
    /// </summary>
    public void StopMusic(float fadeoutTime)
    {
        if (audio != null && audio.isPlaying)
        {
            currentMusic = null;
            this.fadeoutTime = fadeoutTime;
            this.volume = audio.volume;
            this.timer = 0;
            this.fadeout = Fadeout.stop;
        }
    }

    /// <summary>
    /// Counts as playing while a music clip is still loading.
    /// </summary>
    public bool isPlaying
    {
        get
        {
            return isLoading || audio.isPlaying;
        }
    }

    /// <summary>
    /// Clears the static instance so Instance does not hand out a destroyed component on quit.
    /// </summary>
    public void OnApplicationQuit()
    {
        _instance = null;
    }

    public static MySoundManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = Misc.Core.Framework.CreateComponent<MySoundManager>(true);
            }
            return _instance;
        }
    }
}
