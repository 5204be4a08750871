/*
 * Banner notice that drops in from above, scrolls its text left when the text is too wide, stays
 * for the data's duration, then slides back up and destroys itself. Show(data) fills the text,
 * shows the Go button only when a UI or URL link exists, and computes the scroll target. _SetShow
 * tweens the banner in and registers it with MyUIManager. FixedUpdate waits for the drop-in, then
 * the delay, then the scroll, then the duration. On close, the banner unregisters and tweens out;
 * when the tween ends, bulletins are rechecked and the object is destroyed.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville;

public class UISystemNotice : UIBase
{
    public tk2dSprite NoticeType;
    public tk2dSlicedSprite Back;
    public TextMesh Content;
    public tk2dUIItem ButtonGo;
    public tk2dUIItem ButtonClose;

    private SystemNoticeData _data;

    private float _timeLeft = 0;
    private float _delayTime = 0;

    private bool _showCompleted = false;

    private Vector3 _hidePosition = new Vector3();

    protected override void _Awake()
    {
        base._Awake();
        ButtonGo.OnClick += OnGoClick;
        ButtonClose.OnClick += Close;
    }

    public override UILayerMask GetMask()
    {
        return null;
    }

    private void OnGoClick()
    {
        if (_data != null && _data.Link_ui != UIConfig.ui_None)
        {
            // The UI link and the URL link are independent, so when both are set, both are opened.
            ITabbed tabbed = MyUIManager.Instance.UI_Control.ShowUI(_data.Link_ui, 0) as ITabbed;
            if (tabbed != null)
            {
                tabbed.SetTab(_data.Link_ui_tab);
            }
        }
        if (_data != null && !string.IsNullOrEmpty(_data.Link_url))
        {
            Application.OpenURL(_data.Link_url);
        }
    }

    public void Show(SystemNoticeData data)
    {
        _data = data;

        if (_data == null)
            return;

        Content.text = _data.Content;
        bool hasLink = _data.Link_ui != UIConfig.ui_None || !string.IsNullOrEmpty(_data.Link_url);
        ButtonGo.gameObject.SetActive(hasLink);
        _timeLeft = _data.Duration;

        // The text is reset to x = 0 before it is measured. _hidePosition.x becomes the x at which
        // the text's right edge meets the visible width: 365 with a link, 410 without. For
        // example, 500-wide text gives -135 with a 0.8 s delay when there is a link, and -90 with
        // 1.2 s when there is none. 380-wide text without a link does not scroll.
        this._hidePosition = this.Content.transform.localPosition;
        this._hidePosition.x = 0;
        this.Content.transform.localPosition = this._hidePosition;
        Vector3 sizeX = this.Content.renderer.bounds.size;
        this._delayTime = 0;
        if (sizeX.x > 365 && hasLink)
        {
            this._hidePosition.x = 365 - sizeX.x;
            this._delayTime = 0.8f;
        }
        else if (sizeX.x > 410)
        {
            this._hidePosition.x = 410 - sizeX.x;
            this._delayTime = 1.2f;
        }
        
        _showCompleted = false;
        gameObject.SetActive(true);
        Show();
    }

    void FixedUpdate()
    {
        if (!IsShow)
            return;

        if (!this._showCompleted)
            return;

        // Because this runs in FixedUpdate, Time.deltaTime here is the fixed timestep.
        this._delayTime -= Time.deltaTime;
        if (this._delayTime > 0)
            return;

        if (this._hidePosition.x < this.Content.transform.localPosition.x)
        {
            Vector3 p = this.Content.transform.localPosition;
            // Moves 1.5 units per fixed step; at the default 50 steps per second, a 135-unit
            // scroll takes 90 steps, about 1.8 s.
            p.x -= 1.5f;
            this.Content.transform.localPosition = p;
            return;
        }

        // The display duration starts counting down only after the scroll has finished.
        _timeLeft -= Time.deltaTime;

        if (_timeLeft > 0)
            return;

        Close();
    }

    private void OnShowComplete()
    {
        _showCompleted = true;
    }

    protected override void _SetShow()
    {        
        Vector3 fromPos = transform.localPosition;
        fromPos.x = 0;
        // Starts at y 475 and eases out with an overshoot down to y 200 over half a second.
        fromPos.y = 475;        
        transform.localPosition = fromPos;
        HOTween.To(transform, 0.5f, new TweenParms().Prop("localPosition", new Vector3(fromPos.x, 200, fromPos.z)).Ease(EaseType.EaseOutBack).OnComplete(OnShowComplete));
        MyUIManager.Instance.UI_SystemNotice = this;
    }

    protected override void _SetClose()
    {
        Vector3 toPos = transform.localPosition;
        toPos.y = 475;
        HOTween.To(transform, 0.5f, new TweenParms().Prop("localPosition", toPos).OnComplete(OnHideComplete));            
        // Unregisters at the start of the slide-out, not at its end.
        MyUIManager.Instance.UI_SystemNotice = null;
    }

    public override void Dispose()
    {
        base.Dispose();
    }

    protected override void _OnDestroy()
    {
        base._OnDestroy();
        // Clears the manager's reference only if it still points to this notice.
        if (MyUIManager.Instance.UI_SystemNotice == this)
        {
            MyUIManager.Instance.UI_SystemNotice = null;
        }
    }

    private void OnHideComplete()
    {
        // Bulletins are rechecked only after the slide-out finishes, and then the object is
        // destroyed.
        MyChatManager.Instance.CheckBulletin();
        UIFactory.Instance.DestroyUI(gameObject);        
    }
}
