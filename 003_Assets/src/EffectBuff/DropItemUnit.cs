/*
 * Shows a tappable drop from a battle. ShowDropItem resets the sprite, places it 50 units above
 * the hero, and tweens it beside the hero, enabling taps only when that tween ends. A 3-second
 * timer collects it if nobody taps it. Both paths unregister it from the enclosing
 * BattleSceneObject and hand over the drop; a tap also shrinks and fades it before the factory
 * destroys it.
 */
using UnityEngine;
using proto;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class DropItemUnit :BattleItemUnit {
	private tk2dSpriteAnimator animate;
	private tk2dUIItem uiItem;
	private tk2dSprite sprite;
	private Vector3 startMovePos;
	private p_dungeon_drops dropVo;

	protected BattleSceneObject unitRoot;

	/// <summary>
	/// The new modifier hides the base class's Awake; components are cached here for reuse on every
	/// show.
	/// </summary>
	private new void Awake () {
		sprite = gameObject.GetComponent<tk2dSprite>();
		animate = gameObject.GetComponent<tk2dSpriteAnimator>();
		uiItem = gameObject.GetComponent<tk2dUIItem>();
	}
	private new void Start () {
		if (unitRoot == null) {
			var tf = this.transform;
			// Walks up the ancestors to the nearest BattleSceneObject; unitRoot stays null if
			// there is none.
			while (tf != null && tf.GetComponent<BattleSceneObject>() == null) {
				tf = tf.parent;
			}
			if (tf != null && tf.GetComponent<BattleSceneObject>() != null) {
				unitRoot = tf.GetComponent<BattleSceneObject>();
			}
		}
	}

	public void ShowDropItem(Hero hero, int count, p_dungeon_drops drop) {
		dropVo = drop;
		animate.StopAndResetFrame();
		this.transform.localScale = new Vector3(1,1,1);
		sprite.color = new Color(1,1,1,1);

		startMovePos = hero.DefaultPosition;
		startMovePos.y += 50;
		gameObject.transform.localPosition = startMovePos;
		// Spreads drops sideways by index: from x 100, count 2 lands at 260; from x 400 the target
		// 560 exceeds 490, so it mirrors left to 240.
		float dstx = hero.DefaultPosition.x + count * 80;
		if (dstx > 490) {
			dstx = hero.DefaultPosition.x - count * 80;
		}
		HOTween.To(transform, 0.4f, new TweenParms().Prop("localPosition", new Vector3(dstx, -70,0)).Ease(Holoville.HOTween.EaseType.EaseInExpo).OnComplete(ShowComplete));
		Invoke("AutoComplete", 3.0f);
	}

	public void DownHandler() {
		// Cancels the pending AutoComplete so the drop is not collected twice.
		CancelInvoke();
		uiItem.OnDown -= DownHandler;
		animate.Play();
		unitRoot.RemoveDropItem(this);
		unitRoot.GetDropItem(dropVo, transform.localPosition);
		HOTween.To(transform, 0.4f, "localScale", new Vector3(0,0,0), true,Holoville.HOTween.EaseType.Linear, 0.3f);
		// Fades alpha after the same 0.3 s delay as the scale tween; only the fade's completion
		// destroys the object.
		HOTween.To(sprite, 0.4f, new TweenParms().Prop("color", new Color(1,1,1,0)).Delay(0.3f).OnComplete(TweenComplete));

	}

	void AutoComplete() {
		CancelInvoke();
		uiItem.OnDown -= DownHandler;
		unitRoot.RemoveDropItem(this);
		// Uses the overload that takes the unit itself, and leaves the object alive.
		unitRoot.GetDropItem(this);
	}
	private void ShowComplete() {
		uiItem.OnDown += DownHandler;
	}
	private void TweenComplete() {
		GameFactory.Instance.DestroyBattleItem(gameObject);
	}
}
