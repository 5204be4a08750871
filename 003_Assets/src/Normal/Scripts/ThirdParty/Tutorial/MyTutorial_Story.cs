/*
 * Runs the story dialogue panel by stepping through the parallel arrays of a StoryTalkConfig:
 * speaker id, text and side. For each line it shows "name: text", puts the name plate on the left
 * or right, and loads the speaker's portrait from an asset bundle. Show slides the panel up from y
 * = -200 over 0.3 s. Hide frees the portrait and slides it down over 0.1 s, then deactivates it.
 * TutorialTrigger_Story calls Next to advance, and Next returns false once the lines run out.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Holoville.HOTween;

public class TutorialStory : TutorialDisplayBase
{
    public tk2dCameraAnchor Anchor;
    public tk2dUILayout Layout;
    public tk2dSlicedSprite Background;
    public tk2dSlicedSprite Background2;
    public GameObject HeroNameBg;
    public TextMesh HeroName;
    public GameObject HeroContainer;
    public TextMesh Content;
    public SpriteRenderer Portrait;
    /// <summary>
    /// The connector is FIFO-queued with one request at a time, so portrait bundles load in the
    /// order they were asked for.
    /// </summary>
    Misc.Networking.Rpc.Multiplicators.BundleLoaderBase _loader = new Misc.Networking.Rpc.Multiplicators.BundleLoaderBase()
                                                                  {
        Connector = new Misc.Networking.Rpc.HttpConnector() {ConcurencyMode=Misc.Networking.Rpc.ConcurencyMode.FifoQueued,MaxConcurrentRequests=1},
    };
    private StoryTalkConfig _config;
    private int _index;
    private HeroConfig _heroConfig;
    private List<Hero> _heroes;
    private int _dir;
    private Hero _heroAvatar;
    private Vector2 _size;
    /// <summary>
    /// Offset of the name plate from the left edge. The right-side position is measured as the
    /// adapted width minus this value.
    /// </summary>
    private float _x;
    /// <summary>
    /// Speaker id used when a line's id is -2; set through SetTriggerHero.
    /// </summary>
    int  _trigger_hero = 0;
    string _path_portrait;
    protected override void _Awake()
    {
        float _layout_y = Layout.transform.localPosition.y;
        _size=GameUtility.GetUIAdaptResolution(this.gameObject);
        // The layout spans the full adapted width, from the screen bottom up to the layout's own
        // y. For 1136×640 with a layout y of 180, the bounds run from (-568, -320) to (568, -140).
        Layout.SetBounds(new Vector3(-_size.x/2, -_size.y/2), new Vector3(_size.x/2, -_size.y/2+_layout_y, 0));
        Anchor.AnchorCamera = tk2dUIManager.Instance.GetUICameraForControl(gameObject);
        _x = 240f;
    }

    protected override void _SetHide()
    {
        HOTween.Kill(transform);
        TweenParms parms = new TweenParms();
        parms.OnComplete(OnTweenComplete);
        parms.Prop("localPosition",new Vector3(0,-200,transform.localPosition.z));
        parms.Ease(EaseType.EaseInQuint);
        HOTween.To(transform,0.1f,parms);
        // The portrait is freed as the slide starts, not after it ends.
        ClearAvatar();
    }

    void OnTweenComplete()
    {
        gameObject.SetActive(false);
    }

    protected override void _SetShow()
    {
        HOTween.Kill(transform);
        gameObject.SetActive(true);
        transform.localPosition=new Vector3(0,-200,transform.localPosition.z);
        HOTween.To(transform,0.3f,new TweenParms().Prop("localPosition",new Vector3(0,0,transform.localPosition.z)).Ease(EaseType.EaseOutQuint));

    }

    public void SetContent(StoryTalkConfig config)
    {
        _config = config;
        _index = -1;

        // The hero list is captured here and used for lines with id -1.
        _heroes = mySingleton<MyBattleManager>.Instance.leftHeros;
        Next();
    }

    public void SetTriggerHero(int hero_id)
    {
        _trigger_hero = hero_id;
    }

    public bool Next()
    {
        _index++;
        // Stops at the end of item_id or at the first 0 id, and content and param are read at the
        // same index. For example, {5, -1, 0, 7} gives two lines.
        if (_index < _config.item_id.Length && _config.item_id[_index]!=0)
        {
            SetTalk(_config.item_id[_index],_config.content[_index],_config.param[_index]);
            return true;
        }
        else
        {
            return false;
        }
    }
    private void SetTalk(int item_id, string content, int param)
    {
        // Id -1 picks the icon of a random left-side hero; Random.Range with ints excludes the
        // upper bound.
        if (item_id == -1)
        {
            item_id = _heroes[UnityEngine.Random.Range(0, _heroes.Count)].heroFightInfo.icon;
        }
        else if (item_id == -2)
        {
            // Id -2 takes the hero set from the trigger's event.
            item_id = _trigger_hero;
        }
        _heroConfig = mySingleton<MyHeroManager>.Instance.GetHeroConfig(item_id);
        content = Regex.Unescape(content);
        // WarpWord is called with a width argument of 50.
        content=StringUtil.WarpWord(content,50);
        // A missing config is only logged, and the text is then shown without a name and without a
        // portrait load.
        if (_heroConfig == null)
            Debug.LogError("heroconfig not found:" + item_id);
        Vector3 _hero_pos=HeroNameBg.transform.localPosition;
        _dir = param;
        // Param 1 puts the name plate at x = 240 with the container unrotated. Any other value
        // uses width minus 240 (896 for 1136) and turns the container 180° about Y.
        if (_dir== 1)
        {
            _hero_pos.x = _x;
            HeroContainer.transform.localRotation = Quaternion.AngleAxis(0,Vector3.up);
        }
        else
        {
            _hero_pos.x = _size.x - _x;
            HeroContainer.transform.localRotation = Quaternion.AngleAxis(180,Vector3.up);
        }
        HeroNameBg.transform.localPosition = _hero_pos;

        // Frees the previous speaker's portrait before requesting the new one.
        ClearAvatar();
        if (_heroConfig != null)
        {
            content = _heroConfig.name + ": " + content;
            _path_portrait = "textures/portrait/" + _heroConfig.icon+".unity3d";
            // Prefixes the relative bundle path with the value from NativePath.GetRealResPath.
            _path_portrait=NativePath.GetRealResPath(_path_portrait)+_path_portrait;
            _loader.Load(_path_portrait, OnBundleLoaded);
        }

        Content.text=content;

    }

    public void ClearAvatar()
    {
        if (Portrait.sprite != null)
        {
            // Releases the sprite asset through Resources.UnloadAsset before clearing the
            // reference.
            Resources.UnloadAsset(Portrait.sprite);
            Portrait.sprite = null;
        }
    }

    private void OnBundleLoaded(object result)
    {
        var task = result as Misc.Networking.Rpc.AsyncToken;
        // The check uses _path_portrait, which is the most recently requested path. The sprite
        // inside is loaded by the hero's icon number as its asset name.
        if (_loader.HasLoaded(_path_portrait))
        {
            ClearAvatar();
            Sprite sprite = (Sprite)_loader.Get(_path_portrait).Load(_heroConfig.icon.ToString(), typeof(Sprite));
            Portrait.sprite = sprite;
        }
        // Runs whether or not the sprite was assigned, passing false to Unload.
        _loader.Unload(_path_portrait, false);
    }

}
