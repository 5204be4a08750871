/*
 * Shows one hero as a card with an outline colour, lit stars, skill icons, and card art and name
 * art loaded from two asset bundles over HTTP. Either SetHero overload sets the outline, stars and
 * skills at once, stores the config, then calls Build to start both bundle loads. Both loads
 * report to OnBundleLoaded, and the sprites are assigned only after both have arrived, and then
 * OnCardCompleted is raised. Awake shifts every child renderer onto SortingLayerID and offsets its
 * order by SortingOrder. Dispose clears the two sprites and unloads the bundles.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Part = proto.p_hero_skill;
using Misc.Networking.Rpc.Multiplicators;
using Misc.Networking.Rpc;

public class HeroCard : MonoBehaviour
{
    public SpriteRenderer CardSprite;
    public SpriteRenderer OutlineSprite;
    public SpriteRenderer NameSprite;
    public tk2dSprite[] Skills;
    public tk2dSprite[] Stars;
    public int SortingLayerID;
    public string SortingLayerName;
    public int SortingOrder;

    private Sprite _outlineTexture;

    private string _path_card;
    private string _path_name;
    private HeroConfig _config;
    private HeroInfo _info;

    private BundleLoaderBase _loader = new BundleLoaderBase()
    {
        Connector = new HttpConnector()
    };

    /// <summary>
    /// Holds each renderer's order as it was before the offset, so ResetRendererOrders can add the
    /// current SortingOrder to that value instead of to an already shifted one.
    /// </summary>
    private Dictionary<Renderer, int> _renderToOrder = new Dictionary<Renderer, int>();


    public event Action<HeroCard> OnCardCompleted;

    void Awake()
    {
        SetSorting();
    }

    public void SetSorting()
    {
        Renderer[] renders = gameObject.GetComponentsInChildren<Renderer>();
        for (int i = 0, imax = renders.Length; i < imax; i++)
        {
            Renderer r = renders[i];
            _renderToOrder[r] = r.sortingOrder;

            r.sortingLayerID = SortingLayerID;
            // For example, a child at order 2 with SortingOrder 10 ends at 12.
            r.sortingOrder = r.sortingOrder + SortingOrder;
        }
    }

    public void SetHero(HeroInfo info)
    {
        _info = info;
        // Stars come from the hero's own data, while skills and art come from its config.
        SetOutline(_info.heroConfig.color);
        SetStar(_info.heroData.star);

        SetSkills(_info.heroConfig);

        // _config must be set before Build, because Build and SetImages read _config.icon.
        _config = info.heroConfig;
        Build();
    }

    public void SetHero(HeroConfig config)
    {
        SetOutline(config.color);
        SetStar(config.star);
        
        SetSkills(config);

        _config = config;
        Build();
    }

    void SetSkills(HeroInfo info)
    {
        for (int i = 0, imax = Skills.Length; i < imax; i++)
        {
            // Slot i shows skills[i + 1], so entry 0 is never shown, and skills needs at least
            // Skills.Length + 1 entries. Slots whose id is 0 or less keep their old sprite.
            Part t = info.heroData.skills[i + 1];
            if(t.skill_id > 0)
            {
                SkillLvConfigInfo sci = MySkillManager.Instance.GetSkillConfig(t.skill_id);
                Skills[i].SetSprite(MyResourceManager.Instance.GetSkillAtlas(), "s" + sci.config.icon);
            }
        }
    }

    void SetSkills(HeroConfig config)
    {
        for (int i = 0, imax = Skills.Length; i < imax; i++)
        {
            int t = config.skills[i + 1];
            if (t > 0)
            {
                SkillLvConfigInfo sci = MySkillManager.Instance.GetSkillConfig(t);
                Skills[i].SetSprite(MyResourceManager.Instance.GetSkillAtlas(), "s" + sci.config.icon);
            }
        }
    }

    void SetOutline(HeroColor color)
    {
        if (_outlineTexture != null)
        {
            // Releases the previous outline before loading the next, so repeated SetHero calls
            // hold only one outline asset.
            Resources.UnloadAsset(_outlineTexture);
            _outlineTexture = null;
        }

        // The colour's integer value ends the resource name, so colour 3 loads
        // "card/card_outline3" under the UI path.
        _outlineTexture = Resources.Load<Sprite>(NativePath.Pkg_UIPath + "card/card_outline" + (int)color);
        OutlineSprite.sprite = _outlineTexture;
    }

    void SetStar(int star)
    {
        for (int i = 0, imax = Stars.Length; i < imax; i++)
        {
            // With 5 star objects and star 3, the first three are active and the last two are
            // hidden.
            Stars[i].gameObject.SetActive(i < star);
        }
    }

    void Build()
    {
        //art
        
        string title = "textures/hero_art/" + _config.icon + ".unity3d";
        _path_card = NativePath.GetRealResPath(title) + title;

        //art name
        
        title = "textures/hero_art_name/" + _config.icon + ".unity3d";
        _path_name = NativePath.GetRealResPath(title) + title;

        // Both loads share one callback, so they may finish in either order.
        _loader.Load(_path_card, OnBundleLoaded);
        _loader.Load(_path_name, OnBundleLoaded);
    }

    void OnBundleLoaded(object result)
    {
        // The first completion finds one path still missing and does nothing. The second one
        // builds the images.
        if (_loader.HasLoaded(_path_card) &&
            _loader.HasLoaded(_path_name))
        {
            SetImages();
        }
    }

    void SetImages()
    {
        // Inside each bundle, the sprite is named by the icon number.
        Sprite s = _loader.Get(_path_card).Load(_config.icon.ToString(), typeof(Sprite)) as Sprite;
        CardSprite.sprite = s;

        s = _loader.Get(_path_name).Load(_config.icon.ToString(), typeof(Sprite)) as Sprite;
        NameSprite.sprite = s;

        // Moves the name sprite right by half its own width. For example, a width of 2 gives x =
        // 1.
        NameSprite.transform.localPosition = new Vector3(s.bounds.size.x * 0.5f, 0, 0);

        if(OnCardCompleted != null)
        {
            OnCardCompleted(this);
        }
    }

    void ResetRendererOrders()
    {
        foreach (var kvp in _renderToOrder)
        {
            kvp.Key.sortingLayerID = SortingLayerID;
            kvp.Key.sortingOrder = SortingOrder + kvp.Value;
        }
    }

    public void Dispose()
    {
        CardSprite.sprite = null;
        NameSprite.sprite = null;

        _loader.UnloadAll(true);
    }

    public Vector3 Size
    {
        get
        {
            if (_outlineTexture == null)
                return Vector3.one;

            // For example, bounds of 2×3 with a scale of 0.5 give 1×1.5×1. Before any outline is
            // loaded, the size is Vector3.one.
            return new Vector3(_outlineTexture.bounds.size.x * OutlineSprite.transform.localScale.x, 
                _outlineTexture.bounds.size.y * OutlineSprite.transform.localScale.y, 1);
        }
    }
}
