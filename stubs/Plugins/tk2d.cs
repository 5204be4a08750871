// Stand-in for 2D Toolkit (tk2d): UI items raise their events from SimulateClick(), toggles and groups keep real selection; sprites, texts, bars, scroll areas and cameras keep their values as state.
using System;
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour
{
}

public class tk2dSpriteCollectionSize
{
    /// <summary>
    /// Both arguments are ignored here, and the result carries no size, unlike tk2d, which keeps
    /// the given sizes for the collection.
    /// </summary>
    public static tk2dSpriteCollectionSize Explicit(float orthographicSize, float targetHeight) => new tk2dSpriteCollectionSize();
}

public class tk2dSpriteDefinition
{
    public string name;
    /// <summary>
    /// This always gives a zero-size box at the origin, unlike tk2d, which gives the bounds of the
    /// sprite's mesh.
    /// </summary>
    public Bounds GetBounds() => new Bounds(Vector3.zero, Vector3.zero);
}

// Like tk2d's, every sprite comes with its MeshRenderer (code sets its sorting through .renderer).
[RequireComponent(typeof(MeshRenderer))]
public class tk2dBaseSprite : MonoBehaviour
{
    public enum Anchor { LowerLeft, LowerCenter, LowerRight, MiddleLeft, MiddleCenter, MiddleRight, UpperLeft, UpperCenter, UpperRight }

    public Color color { get; set; } = Color.white;
    public Vector3 scale { get; set; } = Vector3.one;
    public int SortingOrder { get; set; }
    public tk2dSpriteCollectionData Collection { get; private set; }
    string _spriteName;
    /// <summary>
    /// Each read builds a new definition that holds only the name, so two reads are never the same
    /// object, unlike tk2d, which returns the collection's own definition.
    /// </summary>
    public tk2dSpriteDefinition CurrentSprite => new tk2dSpriteDefinition { name = _spriteName };

    public bool SetSprite(string spriteName) => SetSprite(Collection, spriteName);

    public bool SetSprite(tk2dSpriteCollectionData newCollection, string spriteName)
    {
        Collection = newCollection;
        _spriteName = spriteName;
        // Any non-null name counts as found here, while tk2d returns false when the collection has
        // no sprite of that name.
        return spriteName != null;
    }
}

public class tk2dSprite : tk2dBaseSprite
{
    /// <summary>
    /// Size, region and anchor are ignored, and each call makes a new empty collection object,
    /// while tk2d builds a collection from the texture.
    /// </summary>
    public static GameObject CreateFromTexture(Texture texture, tk2dSpriteCollectionSize size, Rect region, Vector2 anchor)
    {
        var go = new GameObject("Sprite");
        var sprite = go.AddComponent<tk2dSprite>();
        var data = new GameObject("SpriteCollection").AddComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite(data, texture != null ? texture.name : "texture");
        return go;
    }
}

public class tk2dSlicedSprite : tk2dBaseSprite
{
    public Vector2 dimensions { get; set; } = new Vector2(50, 50);
}

public class tk2dClippedSprite : tk2dBaseSprite
{
}

// Plain: an animation here has no frames, so it is never playing.
public class tk2dAnimatedSprite : tk2dSprite
{
    public bool Playing => false;
    public void Play() { }
    public void Stop() { }
    public void Pause() { }
    public void Resume() { }
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public void Play() { }
    public void Stop() { }
    public void StopAndResetFrame() { }
}

public class tk2dTextMesh : MonoBehaviour
{
    public string text { get; set; } = "";
    public Color color { get; set; } = Color.white;
    public Vector3 scale { get; set; } = Vector3.one;
    public int textureGradient { get; set; }

    /// <summary>
    /// This does nothing here, so text, colour and scale stay plain stored values, while tk2d
    /// rebuilds the mesh on Commit.
    /// </summary>
    public void Commit() { }
}

public class tk2dCamera : MonoBehaviour
{
    public float zoomScale = 1f;

    public Vector2 TargetResolution { get; set; } = new Vector2(960, 640);

    public Camera ScreenCamera => GetComponent<Camera>() ?? gameObject.AddComponent<Camera>();
}

public class tk2dCameraAnchor : MonoBehaviour
{
    public tk2dBaseSprite.Anchor AnchorPoint { get; set; }
    public Camera AnchorCamera { get; set; }
}

public struct tk2dUITouch
{
    public Vector2 position { get; set; }
}

// The UI input manager: one per run, on a hidden object; owns the UI camera and raises OnInputUpdate every frame.
public class tk2dUIManager : MonoBehaviour
{
    static tk2dUIManager instance;
    Camera uiCamera;

    public event Action OnAnyPress;
    public event Action OnInputUpdate;

    public tk2dUIItem PressedUIItem { get; private set; }

    public static tk2dUIManager Instance
    {
        get
        {
            if (instance == null)
            {
                var go = new GameObject("tk2dUIManager");
                DontDestroyOnLoad(go);
                instance = go.AddComponent<tk2dUIManager>();
            }
            return instance;
        }
    }

    public static tk2dUIManager Instance__NoCreate => instance == null ? null : instance;

    public Camera GetUICameraForControl(GameObject control)
    {
        if (uiCamera == null)
        {
            var go = new GameObject("tk2dUICamera");
            go.transform.parent = transform;
            uiCamera = go.AddComponent<tk2dCamera>().ScreenCamera;
        }
        return uiCamera;
    }

    internal void Press(tk2dUIItem item)
    {
        PressedUIItem = item;
        OnAnyPress?.Invoke();
    }

    internal void Release() => PressedUIItem = null;

    void Update() => OnInputUpdate?.Invoke();
}

public class tk2dUIItem : MonoBehaviour
{
    public string SendMessageOnClickMethodName = "";

    public event Action OnDown, OnUp, OnClick, OnRelease;
    public event Action<tk2dUIItem> OnDownUIItem, OnClickUIItem;

    public GameObject sendMessageTarget { get; set; }
    public tk2dUITouch Touch { get; set; }

    public void UpdateParent() { }
    public void RemoveParent() { }

    // A touch on this item as the input manager reports it: down, up, click, release; only while active and enabled.
    public void SimulateClick()
    {
        if (SimulatePress()) SimulateRelease();
    }

    // The touch's first half (down), held until SimulateRelease (up, click, release).
    public bool SimulatePress()
    {
        if (!isActiveAndEnabled) return false;
        tk2dUIManager.Instance.Press(this);
        try
        {
            OnDown?.Invoke();
            OnDownUIItem?.Invoke(this);
        }
        catch { tk2dUIManager.Instance.Release(); throw; }
        return true;
    }

    public void SimulateRelease()
    {
        try
        {
            OnUp?.Invoke();
            OnClick?.Invoke();
            OnClickUIItem?.Invoke(this);
            if (sendMessageTarget != null && !string.IsNullOrEmpty(SendMessageOnClickMethodName))
                sendMessageTarget.SendMessage(SendMessageOnClickMethodName, this, SendMessageOptions.RequireReceiver);
            OnRelease?.Invoke();
        }
        finally
        {
            tk2dUIManager.Instance.Release();
        }
    }

    // A touch finds an item by its collider: each item has one (a BoxCollider unless its prefab gives another).
    void Awake()
    {
        if (GetComponent<Collider>() == null) gameObject.AddComponent<BoxCollider>();
    }

    void OnEnable() => _ = tk2dUIManager.Instance;
}

public class tk2dUIBaseItemControl : MonoBehaviour
{
    tk2dUIItem _uiItem;

    // The item on this object (added if the object has none).
    public tk2dUIItem uiItem
    {
        get
        {
            if (_uiItem == null) _uiItem = GetComponent<tk2dUIItem>() ?? gameObject.AddComponent<tk2dUIItem>();
            return _uiItem;
        }
    }

    public static void ChangeGameObjectActiveState(GameObject go, bool isActive) => go.SetActive(isActive);

    public static void ChangeGameObjectActiveStateWithNullCheck(GameObject go, bool isActive)
    {
        if (go != null) go.SetActive(isActive);
    }
}

public class tk2dUITweenItem : tk2dUIBaseItemControl
{
}

public class tk2dUIToggleButton : tk2dUIBaseItemControl
{
    [SerializeField] bool isOn;
    internal tk2dUIToggleButtonGroup group;

    public event Action<tk2dUIToggleButton> OnToggle;

    public bool IsOn
    {
        get => isOn;
        set
        {
            if (isOn == value) return;
            isOn = value;
            OnToggle?.Invoke(this);
            if (group != null) group.ButtonToggled(this);
        }
    }

    // In a group a click only switches a button on.
    void Clicked()
    {
        if (group == null || !isOn) IsOn = !isOn;
    }

    void OnEnable() => uiItem.OnClick += Clicked;
    void OnDisable() => uiItem.OnClick -= Clicked;
}

public class tk2dUIToggleButtonGroup : MonoBehaviour
{
    [SerializeField] tk2dUIToggleButton[] toggleBtns;
    [SerializeField] int selectedIndex;
    bool changing;

    public event Action<tk2dUIToggleButtonGroup> OnChange;

    // The buttons (the serialized ones, else the toggle buttons below this object), each linked to this group.
    public tk2dUIToggleButton[] ToggleBtns
    {
        get
        {
            if (toggleBtns == null || toggleBtns.Length == 0) toggleBtns = GetComponentsInChildren<tk2dUIToggleButton>(true);
            bool linked = true;
            foreach (var b in toggleBtns) linked &= b == null || b.group == this;
            if (!linked)
            {
                changing = true;
                for (int i = 0; i < toggleBtns.Length; i++)
                    if (toggleBtns[i] != null) { toggleBtns[i].group = this; toggleBtns[i].IsOn = i == selectedIndex; }
                changing = false;
            }
            return toggleBtns;
        }
    }

    public int SelectedIndex
    {
        get { _ = ToggleBtns; return selectedIndex; }
        set
        {
            var btns = ToggleBtns;
            int index = value >= 0 && value < btns.Length ? value : -1;
            if (index == selectedIndex) return;
            changing = true;
            selectedIndex = index;
            for (int i = 0; i < btns.Length; i++)
                if (btns[i] != null) btns[i].IsOn = i == index;
            changing = false;
            OnChange?.Invoke(this);
        }
    }

    public tk2dUIToggleButton SelectedToggleButton => SelectedIndex >= 0 ? toggleBtns[selectedIndex] : null;

    internal void ButtonToggled(tk2dUIToggleButton button)
    {
        if (!changing && button.IsOn) SelectedIndex = Array.IndexOf(ToggleBtns, button);
    }

    // As tk2d's Setup: the selected button switches on and OnChange tells those already listening.
    void Awake()
    {
        if (SelectedIndex >= 0) OnChange?.Invoke(this);
    }
}

public class tk2dUIProgressBar : MonoBehaviour
{
    [SerializeField] float percent;
    public tk2dClippedSprite clippedSpriteBar;

    /// <summary>
    /// This only stores the clamped value and leaves the clipped bar sprite as it is, unlike tk2d,
    /// which resizes the bar to the new value.
    /// </summary>
    public float Value { get => percent; set => percent = Mathf.Clamp01(value); }
}

public class tk2dUIScrollableArea : MonoBehaviour
{
    public enum Axes { XAxis, YAxis }

    [SerializeField] float percent;
    public bool allowSwipeScrolling = true;

    public event Action<tk2dUIScrollableArea> OnScroll;

    public float ContentLength { get; set; }
    public float VisibleAreaLength { get; set; } = 1f;

    public float Value
    {
        get => percent;
        set
        {
            value = Mathf.Clamp01(value);
            if (value == percent) return;
            percent = value;
            OnScroll?.Invoke(this);
        }
    }

    public void SetScrollPercentWithoutEvent(float newScrollPercent) => percent = Mathf.Clamp01(newScrollPercent);
}

public class tk2dUILayout : MonoBehaviour
{
    [SerializeField] Vector3 boundsMin, boundsMax;

    public event Action<Vector3, Vector3> OnReshape;

    public void SetBounds(Vector3 pMin, Vector3 pMax)
    {
        Vector3 dMin = pMin - boundsMin, dMax = pMax - boundsMax;
        boundsMin = pMin;
        boundsMax = pMax;
        OnReshape?.Invoke(dMin, dMax);
    }
}
