/*
 * VIP information popup that tracks a browsed level, _current_vip_level. On show it starts at the
 * player's level (at least 1), and the arrow buttons step it within 1..MaxVipLevel. Every change
 * goes through Refresh, which restarts the RefreshContent coroutine so only the latest update
 * runs. RefreshContent shows the description for the browsed level, but progress, next-level cost
 * and award button state for the player's actual level. Other buttons request the VIP gift, or
 * close the charge window and open the VIP shop.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using proto;
using UnityEngine;

public class UICharge_Vip : UIPopBase
{
	public tk2dUIProgressBar Progress;
	public tk2dTextMesh ProgressText;

	public tk2dTextMesh VipCurrent;
	public TextMesh VipNextDesc;
	public TextMesh VipNextCount;
	public tk2dTextMesh VipNext;
	public TextMesh VipCurrentTitle;
	public TextMesh VipCurrentDesc;
	public TextMesh VipMaxed;
	public TextMesh ButtonLisbetsText;
	public tk2dUIItem ButtonGetAward;
	public tk2dUIItem ButtonLisbets;

	public GameObject Portrait;

	public GameObject ButtonMask;
	public GameObject Toggle;
	public GameObject ButtonTrackPoint;

	public tk2dUIItem ButtonLeft;
	public tk2dUIItem ButtonRight;
    
	/// <summary>
	/// Layout position of the description, captured in _Awake and restored on every refresh.
	/// </summary>
	private Vector3 _descPosition;
	/// <summary>
	/// Browsed VIP level; kept within 1..MaxVipLevel by the arrow handlers.
	/// </summary>
	private int _current_vip_level;
	protected override void _Awake()
	{
		base._Awake();
		_descPosition = VipCurrentDesc.transform.localPosition;
		ButtonLisbetsText.text = mySingleton<MyLanguageManager>.Instance.GetSysText("charge_gotovipshop");
		VipMaxed.text = mySingleton<MyLanguageManager>.Instance.GetSysText("charge_vip_max");

		ButtonGetAward.OnClick += OnAwardClick;
		ButtonLisbets.OnClick += OnVipShopButtonClick;

		ButtonLeft.OnClick += OnLeftClick;
		ButtonRight.OnClick += OnRightClick;

	    
	}
	private void OnRightClick()
	{
		_current_vip_level++;
		if (_current_vip_level > mySingleton<MyChargeManager>.Instance.MaxVipLevel)
		{
			_current_vip_level = mySingleton<MyChargeManager>.Instance.MaxVipLevel;
		}
		Refresh();
	}
	private void OnLeftClick()
	{
		_current_vip_level--;
		if (_current_vip_level < 1)
		{
			_current_vip_level = 1;
		}
		Refresh();
	}
	private void OnVipShopButtonClick()
	{
        if (UICharge.Instance != null)
        {
            UICharge.Instance.Close();
        }

	    // The VIP shop is opened only if it is not already the bottom UI of the current layer, so
	    // it is not stacked twice.
	    var bottom = mySingleton<MyUIManager>.Instance.UI_Control.CurrentLayer.GetBottom();
	    if (bottom == null || bottom.Name != UIConfig.ui_Shop_Vip)
	    {
            mySingleton<MyUIManager>.Instance.UI_Control.ShowUI(UIConfig.ui_Shop_Vip, 0);
	    }
	}
	private void OnAwardClick()
	{
		mySingleton<MyNetManager>.Instance.playerController.GetVipGift();
	}
	protected override void _SetShow()
	{
		base._SetShow();
		_current_vip_level = Mathf.Max(1, mySingleton<PlayerInfo>.Instance.vip_level);
	}
	protected override void _OnActived()
	{
		base._OnActived();

		// Players at VIP 7 or above get the VIP shop button and the rest see the portrait instead;
		// RefreshContent repeats this check.
		ButtonLisbets.gameObject.SetActive(mySingleton<PlayerInfo>.Instance.vip_level >= 7);
		Portrait.SetActive(mySingleton<PlayerInfo>.Instance.vip_level < 7);

		Refresh();
	}
	protected override void _SetClose()
	{
		base._SetClose();
	}


	/// <summary>
	/// Joins description lines, each followed by a newline, skipping entries equal to the literal
	/// string "null" and unescaping sequences such as \n.
	/// </summary>
	private string GetVipDesc(VipDescConfig config)
	{
		string desc = string.Empty;
		foreach(var des in config.desc)
		{
			if(des != "null")
			{
				desc += Regex.Unescape(des) + "\n";
			}
		}
		return desc;
	}
	public void Refresh()
	{
		// Stopping by name only affects coroutines started by name, which is why both calls use
		// the string form.
		StopCoroutine("RefreshContent");
		StartCoroutine("RefreshContent");
	}
	public IEnumerator RefreshContent()
	{
		yield return new WaitForSeconds(0.01f);

		ButtonLisbets.gameObject.SetActive(mySingleton<PlayerInfo>.Instance.vip_level >= 7);
		Portrait.SetActive(mySingleton<PlayerInfo>.Instance.vip_level < 7);
		ButtonTrackPoint.SetActive(false);
		Toggle.SetActive(false);

		// The arrows hide at the ends of the range, matching the clamps in OnLeftClick and
		// OnRightClick.
		ButtonLeft.gameObject.SetActive(_current_vip_level > 1);
		ButtonRight.gameObject.SetActive(_current_vip_level < mySingleton<MyChargeManager>.Instance.MaxVipLevel);

		if (mySingleton<PlayerInfo>.Instance.vip_level == 0) //如果玩家VIP等级为0则提示充值
		{
			VipCurrent.gameObject.SetActive(false);
			VipNextDesc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("charge_label");
			// For example, with 30 VIP exp and VIP 1 needing 100, this shows 70, the bar is set to
			// 0.3 and the text reads "30/100".
			VipNextCount.text = (mySingleton<MyChargeManager>.Instance.GetVipConfig(1).exp - mySingleton<PlayerInfo>.Instance.vip_exp).ToString();
			VipNext.text = 1.ToString();
			//进度条
			VipConfig config = mySingleton<MyChargeManager>.Instance.GetVipConfig(1);
			Progress.Value = (float)mySingleton<PlayerInfo>.Instance.vip_exp / (float)config.exp;
			ProgressText.text = string.Format("{0}/{1}", mySingleton<PlayerInfo>.Instance.vip_exp, config.exp);
			//控制显示
			ProgressText.gameObject.SetActive(true);
			VipNextDesc.gameObject.SetActive(true);

			ButtonMask.SetActive(true);
			VipMaxed.gameObject.SetActive(false);
			
			//描述显示
			VipCurrentTitle.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("charge_vip1_awards"), 1);
			VipDescConfig descConfig = mySingleton<MyChargeManager>.Instance.GetVipDesc(_current_vip_level);
			VipCurrentDesc.text = GetVipDesc(descConfig);
			VipCurrentDesc.transform.localPosition = _descPosition;

			VipCurrentTitle.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("charge_vip1_awards"), _current_vip_level);
		}
		else //否则已经达到VIP等级
		{
			// When DetectVipGift reports a gift, the track point is shown and the mask and toggle
			// are hidden; otherwise the reverse.
			var tip = mySingleton<MyChargeManager>.Instance.DetectVipGift(0);
			ButtonMask.SetActive(!tip);
			ButtonTrackPoint.SetActive(tip);
			Toggle.SetActive(!tip);

			VipCurrent.gameObject.SetActive(true);
			VipCurrent.text = mySingleton<PlayerInfo>.Instance.vip_level.ToString();

			VipDescConfig descConfig = mySingleton<MyChargeManager>.Instance.GetVipDesc(_current_vip_level);
			VipConfig config = mySingleton<MyChargeManager>.Instance.GetVipConfig(mySingleton<PlayerInfo>.Instance.vip_level);
			VipCurrentDesc.text = GetVipDesc(descConfig);
			VipCurrentDesc.transform.localPosition = _descPosition;
			VipCurrentTitle.text = string.Format(mySingleton<MyLanguageManager>.Instance.GetSysText("charge_vip1_awards"), _current_vip_level);

			if (mySingleton<PlayerInfo>.Instance.vip_level < mySingleton<MyChargeManager>.Instance.MaxVipLevel)
			{
				//进度条
				VipConfig NextConfig = mySingleton<MyChargeManager>.Instance.GetVipConfig(mySingleton<PlayerInfo>.Instance.vip_level + 1);
				
				ProgressText.gameObject.SetActive(true);
				// Progress counts only the exp inside the current band: with level 2 at 100, level
				// 3 at 300 and 180 exp, this gives "80/200", a 0.4 bar and 120 still needed.
				ProgressText.text = string.Format("{0}/{1}", mySingleton<PlayerInfo>.Instance.vip_exp - config.exp, NextConfig.exp - config.exp);
				Progress.Value = (float)(mySingleton<PlayerInfo>.Instance.vip_exp - config.exp) / (float)(NextConfig.exp - config.exp);
				VipNext.text = (mySingleton<PlayerInfo>.Instance.vip_level + 1).ToString();
				VipNextDesc.text = mySingleton<MyLanguageManager>.Instance.GetSysText("charge_label");
				VipNextCount.text = (NextConfig.exp - mySingleton<PlayerInfo>.Instance.vip_exp).ToString();
				VipNextDesc.gameObject.SetActive(true);
				VipMaxed.gameObject.SetActive(false);
			}
			else
			{
				// At the top level there is no next band, so the bar is filled and the maxed label
				// replaces the next-level text.
				ProgressText.gameObject.SetActive(false);
				Progress.Value = 1;
				VipNextDesc.gameObject.SetActive(false);
				VipMaxed.gameObject.SetActive(true);
			}
		}
	}

}
