/*
 * Popup for a limited-use action that spends gold for coins, with remaining uses and costs read
 * from MyMidasManager. Each activation refreshes the view from local data, asks the server for
 * fresh info and registers for tutorials; deactivation and Dispose unregister. The use button
 * sends MidasClick while uses remain and the toggle is on. Once uses run out and a higher VIP
 * level exists, it opens the charge screen on tab 1 instead. ShowMidasEffect queues floating text
 * entries and drains them one at a time through the system update signal.
 */
using System;
using System.Collections.Generic;
using Holoville.HOTween;
using UnityEngine;

public class UIMidas : UIPopBase, ITutorialActivator
{
    public tk2dUIItem ButtonUse;
    public tk2dUIItem ButtonClose;
    public tk2dUIToggleButton ButtonUseToggle;
    public GameObject Content_Avail, Content_Unavail;
    public TextMesh Text_Title, Text_Gold, Text_Coin;
    public tk2dSprite Icon;
    public UIMidasTextEffect Prefab_Effect;
    public TextMesh Text_Close;
    public TextMesh Text_Use;
    public TextMesh Text_Desc;
    public TextMesh Text_Usedup;

    private UIEffect uieffect;

    private Queue<EffectObject> _effectQueue;
    /// <summary>
    /// Update ticks left before the next queued entry is spawned. It is shared by all entries, and
    /// each spawn resets it to that entry's Delay.
    /// </summary>
    private int _counter;

    /// <summary>
    /// Colours for the multiplier label, picked by index multiple / 2 and clamped to the last
    /// entry.
    /// </summary>
    private uint[] _heroColors = new uint[]
    {
        0xFFFFFFFF,
        0x199409FF,
        0x0A77A4FF,
        0x990FB2FF,
        0xE9640CFF,
    };

    protected override void _Awake()
    {
        base._Awake();
        ButtonUse.OnClick += OnUseClick;
        ButtonClose.OnClick += OnCloseClick;
        Text_Close.text = MyLanguageManager.Instance.GetSysText("system_close");	
        Text_Desc.text = MyLanguageManager.Instance.GetSysText("midas_desc");	
        Text_Use.text = MyLanguageManager.Instance.GetSysText("midas_use");
        Text_Usedup.text = MyLanguageManager.Instance.GetSysText("midas_useup");
    }

    protected override void _OnActived()
    {
        base._OnActived();
        UpdateMidasInfo();
        MyNetManager.Instance.playerController.GetMidasInfo();
        MyTutorialManager.Instance.RegisterTutorialUI(this);
    }

    protected override void _OnDeactived()
    {
        base._OnDeactived();        
        MyTutorialManager.Instance.UnregisterTutorialUI(this);
    }

    public override void Dispose()
    {
        base.Dispose();
        MyTutorialManager.Instance.UnregisterTutorialUI(this);
    }

    private void OnCloseClick()
    {
        Close();
    }

    private void OnUseClick()
    {
        UpdateMidasInfo();
        // If the refresh turned the toggle off, for example because gold is short, the click is
        // ignored while uses remain.
        if(!ButtonUseToggle.IsOn && MyMidasManager.Instance.midas_times < MyMidasManager.Instance.midas_max_times)
        {
            return;
        }
        if(MyMidasManager.Instance.midas_times < MyMidasManager.Instance.midas_max_times)
        {
             MyNetManager.Instance.playerController.MidasClick();
        }
        else if(PlayerInfo.Instance.vip_level < MyChargeManager.Instance.MaxVipLevel)
        {
            VipConfig vipConfig = MyChargeManager.Instance.GetVipConfig(PlayerInfo.Instance.vip_level + 1);
            if(vipConfig != null)
            {
                UICharge charge = MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_Charge, 0) as UICharge;
                charge.SetTab(1);
            }
        }
    }

    public void UpdateMidasInfo()
    {
        // The title shows uses left and the maximum. For example, 2 used of 5 passes 3 and 5 to
        // the format.
        Text_Title.text = string.Format(MyLanguageManager.Instance.GetSysText("midas_title"), MyMidasManager.Instance.midas_max_times - MyMidasManager.Instance.midas_times, MyMidasManager.Instance.midas_max_times);
        if (MyMidasManager.Instance.midas_times < MyMidasManager.Instance.midas_max_times)
        {            
            Content_Avail.gameObject.SetActive(true);
            Content_Unavail.gameObject.SetActive(false);
            // Reads the next use's config, capped at MAX_CONFIG_MIDAS_TIMES. With a cap of 10, use
            // 12 reads config 10.
            MidasConfig midasConfig = MyMidasManager.Instance.GetMidasConfig(MyMidasManager.Instance.midas_times + 1 > MyMidasManager.Instance.MAX_CONFIG_MIDAS_TIMES ? MyMidasManager.Instance.MAX_CONFIG_MIDAS_TIMES : MyMidasManager.Instance.midas_times + 1);
            Text_Gold.text = midasConfig.gold.ToString();
            Text_Coin.text = MyMidasManager.Instance.GetMidasCoin(PlayerInfo.Instance.level).ToString();
            // The toggle doubles as the affordability flag that OnUseClick checks.
            if (midasConfig.gold <= PlayerInfo.Instance.gold)
            {
                Text_Gold.color = new Color(0xfe / 255f, 0xf5 / 255f, 0xb7 / 255f, 1f);
                ButtonUseToggle.IsOn = true;
            }
            else
            {
                Text_Gold.color = Color.red;
                ButtonUseToggle.IsOn = false;
            }
        }
        else
        {
            ButtonUseToggle.IsOn = false;
            Content_Avail.gameObject.SetActive(false);
            Content_Unavail.gameObject.SetActive(true);
        }
    }

    public void ShowMidasEffect(int count, int mutiple)
    {
        if (_effectQueue == null)
        {
            _effectQueue = new Queue<EffectObject>();
        }

        // Example: a multiple of 3 gives idx 1. A multiple of 10 gives idx 5, which is past the
        // table, so the last colour is used.
        int idx = Mathf.Max(0, Mathf.FloorToInt(mutiple / 2f));
        // A multiplier label is queued only for values above 1, and ahead of the coin label so it
        // appears first. Larger multiples give bigger, slower, more tilted text and a longer wait
        // after it.
        if (mutiple > 1)
        {
            _effectQueue.Enqueue(new EffectObject()
            {
                Content = string.Format(MyLanguageManager.Instance.GetSysText("midas_mutiple"), mutiple),
                Color = ColorUtils.FromRGBA(idx < _heroColors.Length ? _heroColors[idx] : _heroColors[_heroColors.Length - 1]),
                Duration = 0.3f + mutiple * 0.05f,
                Duration2 = 0.6f + mutiple * 0.1f,
                Scale = new Vector3(0.85f + mutiple * 0.15f, 0.85f + mutiple * 0.15f, 1f),
                Delay = 20 + mutiple * 7,
                StartRotation = Quaternion.AngleAxis(mutiple * 6f, Vector3.forward),
                Shift = new Vector3(0, 0),
                EaseInType = EaseType.EaseOutBounce
            });
        }
        // The coin label is always queued, and it drifts up 80 units as it fades.
        _effectQueue.Enqueue(new EffectObject()
        {
            Content = string.Format(MyLanguageManager.Instance.GetSysText("midas_coin"), count),
            Color = ColorUtils.FromRGBA(0xFAFD14FF),
            Duration = 0.2f + mutiple * 0.05f,
            Duration2 = 0.45f + mutiple * 0.1f,
            Scale = new Vector3(0.85f, 0.85f, 1f),
            Delay = 20 + mutiple * 4,
            StartRotation = Quaternion.identity,
            Shift = new Vector3(0, 80f),
            EaseInType = EaseType.EaseOutQuint
        });

		// Any previous click effect is destroyed before a new one plays on the icon.
		if (uieffect != null) {
			uieffect.Destroy();
			uieffect = null;
		}
		uieffect = UIFactory.Instance.CreateUIEffect (UIEffectType.midas_click);
		uieffect.Play (Icon.transform, new Vector3(0,0,0));
		
        // Hooks the per-frame draining; OnEffectUpdate disconnects itself once the queue is empty.
        MySystemManager.Instance.UpdateSignal.Connect(OnEffectUpdate);
    }
    
    private void OnEffectUpdate(params object[] parameters)
    {
        if (_effectQueue.Count > 0)
        {            
            // Counts down the previous entry's Delay. When _counter is already 0 or below, the
            // next entry spawns at once.
            if (_counter-- > 0)
            {
                return;
            }
            EffectObject obj = _effectQueue.Dequeue();
            // The following entry waits this many update calls. For example, the multiplier label
            // for a multiple of 3 sets Delay 20 + 3 * 7 = 41.
            _counter = obj.Delay;
            UIMidasTextEffect effect = UnityEngine.Object.Instantiate(Prefab_Effect) as UIMidasTextEffect;
            // Spawned as a sibling of the popup, 50 units up. The label animates on its own and
            // destroys itself when it finishes.
            effect.transform.parent = transform.parent;
            effect.transform.localPosition = new Vector3(0, 50f, 0);
            effect.Show(obj.Content, obj.Color, obj.Duration, obj.Duration2, obj.Scale, obj.Shift, obj.StartRotation, obj.EaseInType);
        }
        else
        {
            MySystemManager.Instance.UpdateSignal.Disconnect(OnEffectUpdate);
        }
    }

    /// <summary>
    /// One queued floating label: text, colour, scale, fade-in and fade-out durations, the tick
    /// delay before the next label, start tilt, drift offset and ease.
    /// </summary>
    private struct EffectObject
    {
        public string Content;
        public Color Color;
        public Vector3 Scale;
        public float Duration;
        public float Duration2;        
        public int Delay;
        public Quaternion StartRotation;
        public Vector3 Shift;
        public EaseType EaseInType;
    }

    #region ITutorialActivator 成员

    public TutorialActivatorID ActivatorID
    {
        get { return TutorialActivatorID.Midas; }
    }

    /// <summary>
    /// Always points the first tutorial item at the use button and reports success.
    /// </summary>
    public bool ActiveTutorialUI(TutorialConfig config, TutorialEvent e)
    {
        TutorialTrigger_UI trigger = MyTutorialManager.Instance.CreateTrigger<TutorialTrigger_UI>(TutorialTriggerType.UI);
        trigger.TriggerConfig = MyTutorialManager.Instance.GetTutorialTriggerConfig(config.items[0]);
        trigger.UIItem = ButtonUse;
        MyTutorialManager.Instance.RegisterTrigger(trigger);
        return true;
    }

    public void DeactiveTutorialUI()
    {
    }

    #endregion
}
