/*
 * Shows a tutorial speech bubble. Show activates it and slides its Container from x = -500 to the
 * local origin over 0.3 s. Hide slides it back to x = -500 and deactivates the GameObject only
 * when that tween completes. SetDirection mirrors the bubble to the left or right side. SetContent
 * unescapes the text and wraps it before display.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;
using Holoville.HOTween;

public class TutorialBubble : TutorialDisplayBase
{
    public tk2dCameraAnchor Anchor;
    public GameObject Container;
    public TextMesh Content;
	
	protected override void _Awake ()
	{
        // Starts inactive; only Show turns it on.
        gameObject.SetActive(false);
	}

    protected override void _SetShow()
    {
		
        // The anchor camera is looked up on the first show if the inspector left it empty.
        if (Anchor.AnchorCamera == null)
        {
            Anchor.AnchorCamera = tk2dUIManager.Instance.GetUICameraForControl(Anchor.gameObject);
        }
        gameObject.SetActive(true);
        // Stops any running slide so two tweens don't drive localPosition at once.
        HOTween.Kill(Container.transform);
		Vector3 pos = Container.transform.localPosition;
		pos.x = (float)-500f;
		Container.transform.localPosition = pos;
        HOTween.To(Container.transform, 0.3f, new TweenParms().Prop("localPosition", Vector3.zero));
    }

    protected override void _SetHide()
    {
        HOTween.Kill(Container.transform);
		Vector3 pos = Container.transform.localPosition;
		pos.x = (float)-500f;
        // Only x changes on the way out; y and z stay where they are.
        HOTween.To(Container.transform, 0.3f, new TweenParms().Prop("localPosition", pos).OnComplete(()=>
		                                                                                              {
			gameObject.SetActive(false);
		}));
    }
	
	protected override void _OnDisable ()
	{
		// Stops the slide tween when the object is disabled.
		HOTween.Kill(Container.transform);
	}
	
	protected override void _OnDestroy ()
	{
	}

    public enum Direction
    {
        Left,
        Right,
    }

    public void SetDirection(Direction direction)
    {
        switch (direction)
        {
            case Direction.Left:
                Anchor.AnchorPoint = tk2dBaseSprite.Anchor.MiddleLeft;
				Anchor.transform.localRotation = Quaternion.AngleAxis(0f, Vector3.up);
                Content.transform.localRotation = Quaternion.AngleAxis(0f, Vector3.up);
                break;
            case Direction.Right:
                Anchor.AnchorPoint = tk2dBaseSprite.Anchor.MiddleRight;
				// A 180° turn about Y mirrors the anchor horizontally; Content is given the same
				// rotation.
				Anchor.transform.localRotation = Quaternion.AngleAxis(180f, Vector3.up);
                Content.transform.localRotation = Quaternion.AngleAxis(180f, Vector3.up);
                break;
        }
    }

    public void SetContent(string content)
    {
        // Regex.Unescape turns escape sequences in the config text, such as a written \n, into
        // real characters. The text is then split into lines and wrapped by StringUtil.WarpWord
        // with a width argument of 20.
        Content.text = StringUtil.WarpWord(Regex.Unescape(content).Split('\n'),20);
    }
}
