/*
 * Sign-in treasure chest that shows either a static sprite or an opening effect, depending on its
 * state. SetState stores the state and runs SetLocked, SetAvailable or SetOpened; only
 * SetAvailable creates the effect. Clicking a locked chest whose threshold is unmet previews its
 * rewards in the award panel. Clicking an available chest plays the effect once and then requests
 * the treasure.
 */
using System;
using UnityEngine;

public class UISignChest : MonoBehaviour
{

    public enum State
    {
        Invalid = 0,
        Locked,
        Available,
        Opened
    }

    public int Index;
    public tk2dBaseSprite ChestIcon;
    public tk2dUIItem UIItem;
    public TextMesh Desc;

    private UIEffect _effect = null;
    private State _state;
    private SignTreasureConfig _config;
    /// <summary>
    /// True from the start of the opening effect until its callback runs or the state changes; it
    /// blocks repeated opens.
    /// </summary>
    private bool _opening;

    private void Awake()
    {
        UIItem.OnClick += OnItemClick;
        // The description shows the sign count the treasure needs. It stays unset when Index has
        // no config.
        _config = mySingleton<MySignManager>.Instance.GetSignTreasureConfig(Index);
        if (_config != null)
        {
            Desc.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("sign_treasure_tint2"), _config.times);
        }
    }

    private void OnItemClick()
    {
        if(mySingleton<MySignManager>.Instance.SignInfo == null)
        {
            return;
        }

        if (_state != State.Invalid)
        {
            // With no effect the chest is Locked or Opened; clicks on Opened chests do nothing.
            if (_effect == null)
            {
                if (_state == State.Locked)
                {
                    SignTreasureConfig config = mySingleton<MySignManager>.Instance.GetSignTreasureConfig(Index);
                    if (config != null)
                    {
                        if (config.times > mySingleton<MySignManager>.Instance.SignInfo.sign_times)
                        {
                            UIAwardPanel awardPanel = mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_AwardPanel) as UIAwardPanel;
                            awardPanel.SetTitle(mySingleton<MyLanguageManager>.Instance.GetSysText("sign_treasure_tint"));
                            // The arrays are cloned because SetAwards zeroes converted ids in the
                            // goods_tid array it receives, which would otherwise change the
                            // config.
                            awardPanel.SetAwards(
                                new AwardData{
                            goods_tid = (int[])config.goods_tid.Clone(),
                            goods_num = (int[])config.num.Clone()
                        });
                        }
                    }
                }
            }
            else if(_state == State.Available && !_opening)
            {
                _opening = true;
                // The flag is set before playing, so a second click cannot start another open.
                // SendOpen, passed as the callback, clears the flag and requests the treasure.
                _effect.Play(transform, Vector3.zero, 1, SendOpen);
            }
        }
    }

    private void SendOpen(UIEffect effect)
    {
        _opening = false;
        mySingleton<MyNetManager>.Instance.playerController.GetSignTreasure(Index);
    }

    protected virtual void SetOpened()
    {
        ChestIcon.gameObject.SetActive(true);
        ChestIcon.SetSprite("chest_1_passed");
        if (_effect != null)
        {
            // Leaving the Available state discards the effect and resets _opening.
            _effect.Destroy();
            _effect = null;
            _opening = false;
        }
    }

    protected virtual void SetLocked()
    {
        ChestIcon.gameObject.SetActive(true);
        ChestIcon.SetSprite("chest_1_current");
        if (_effect != null)
        {
            _effect.Destroy();
            _effect = null;
            _opening = false;
        }
    }

    protected virtual void SetAvailable()
    {
        ChestIcon.gameObject.SetActive(false);
        if (_effect == null)
        {
            _effect = UIFactory.Instance.CreateUIEffect(UIEffectType.sign_chest);
        }
        // The effect is created once and reused on later Available states, but its scale and
        // playback are reapplied each time.
        _effect.transform.localScale = new Vector3(0.425f, 0.425f, 1f);
        _effect.Play(transform, Vector3.zero);
    }

    public void SetState(State state)
    {
        _state = state;
        // Invalid has no case, so it only stores the state and leaves the visuals as they were.
        switch (state)
        {
            case State.Locked:
                SetLocked();
                break;
            case State.Available:
                SetAvailable();
                break;
            case State.Opened:
                SetOpened();
                break;
        }
    }
}
