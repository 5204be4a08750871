/*
 * Tints the toggle's description text with onColor or offColor to match its state, but only when
 * CustomColor is set at awake.
 */
using UnityEngine;

[AddComponentMenu("2D Toolkit/UI/UIToggleControl")]
public class UIToggleControl : tk2dUIToggleButton
{
    public TextMesh descriptionTextMesh;

    public bool CustomColor = false;

    public Color onColor = new Color(1,1,1,1);

    public Color offColor = new Color(1, 1, 1, 1);

	void Awake()
	{
        if (CustomColor)
        {
            OnToggle += _OnToggle;
            // Applied once right away so the initial state is colored before any toggle event.
            _OnToggle(this);
        }
	}

	
    void _OnToggle(tk2dUIToggleButton button)
    {
   
        if(IsOn)
        {
            descriptionTextMesh.color = onColor;
        }else
        {
            descriptionTextMesh.color = offColor;
        }
    }
	
}
