/*
 * A hero-detail sub-panel that shows a HeroCard. Clicking the card switches it between its resting
 * pose and a full-screen pose in front of the UI camera. The full-screen pose turns the card 90
 * degrees, so each scale axis is matched to the opposite screen axis.
 */
using Holoville.HOTween;
using proto;
using UnityEngine;

public class UIHeroDetails_Card : HeroDetailSubUI
{
	public HeroCard card;
	public Camera camera;
    public tk2dCamera tk2dCamera;
	public tk2dUIItem uiItem;

	Vector2 _screenSize;
	int _sortingOrder;

	bool _showCard;

	private void Awake()
	{
		ShowPosition = transform.localPosition;
		// The hidden position is x 115 with the current depth.
		HidePosition = new Vector3(115, 0, transform.localPosition.z);
		gameObject.SetActive(false);
        uiItem.OnClick += OnCardClick;
        camera = tk2dUIManager.Instance.GetUICameraForControl(this.gameObject);
		_screenSize = GameUtility.GetUIAdaptResolution(this.gameObject);
		_sortingOrder = card.SortingOrder;
		card.OnCardCompleted += OnCardCompleted;
	}

	private void OnCardCompleted(HeroCard obj)
	{
	}

	private void OnCardClick()
	{
		// Stops any tween still running, so fast clicks do not stack animations.
		HOTween.Kill(card.transform);
		if(_showCard)
		{
			_showCard = false;
			HOTween.To(card.transform, 0.5f,
				new TweenParms()
				.Prop("localPosition", Vector3.zero)
				.Prop("localRotation", Quaternion.identity)
				.Prop("localScale", Vector3.one));
		}else
		{
			_showCard = true;
			Vector3 pos = camera.transform.position;

            // Places the card 5 units past the near clip plane, so it sits in front of the UI
            // camera.
            pos.z = camera.nearClipPlane + 5f;
			Vector3 cardSize = card.Size;
			// Once rotated, the card's width lies along the screen height: a 960 × 640 screen and
			// a 320 × 480 card give a scale of 640 / 320 = 2 and 960 / 480 = 2.
			HOTween.To(card.transform, 0.5f,
				new TweenParms()
				.Prop("position", pos)
				.Prop("localRotation", Quaternion.AngleAxis(90, Vector3.forward))
				.Prop("localScale", new Vector3(_screenSize.y / cardSize.x, _screenSize.x / cardSize.y, 1.0f)));
		}
	}

	private void Fulfill()
	{
		
		if(card.CardSprite.sprite == null)
		{
			return;
		}
		Vector3 spriteSize = card.CardSprite.renderer.bounds.size;
	}

	private void Revert()
	{
	}

	public override void SetHero(HeroInfo info)
	{
		card.SetHero(info);
	}

	/// <summary>
	/// Puts the panel back at its shown position, active, and disposes the card's content.
	/// </summary>
	public override void Reset()
	{
		transform.localPosition = ShowPosition;
		gameObject.SetActive(true);
		_isShow = true;
		card.Dispose();
	}
}
