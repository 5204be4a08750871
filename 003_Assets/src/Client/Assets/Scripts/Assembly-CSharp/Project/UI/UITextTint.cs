/*
 * Toast text that registers with MyUIManager and starts hidden. Show sets the text, sizes the
 * background to the text plus padding and makes both fully opaque white. After a one-second hold,
 * Update fades the alpha toward zero and deactivates the object once the alpha falls below 0.001.
 */
using UnityEngine;

public class UITextTint : MonoBehaviour 
{
    public tk2dSlicedSprite Back;
    public TextMesh Content;

    private float _delay;

    private Color _color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    private Color _hideColor = new Color(1.0f, 1.0f, 1.0f, 0.0f);

    void Awake()
    {
        gameObject.SetActive(false);
        transform.localPosition = Vector3.zero;        
        MyUIManager.Instance.UI_TextTint = this;        
    }

    void Update()
    {
        // Both colours are written every frame, even during the hold.
        Back.color = _color;
        Content.color = _color;

        if (_delay > 0)
        {
            _delay -= Time.deltaTime;
            return;
        }

        if (_color.a < 0.001f)
        {
            gameObject.SetActive(false);
        }
        
        // Lerping by deltaTime * 3 removes about 5% of the remaining alpha per frame at 60 fps, so
        // the fade slows as it goes.
        _color = Color.Lerp(_color, _hideColor, Time.deltaTime * 3);
    }

    public void Show(string text)
    {
        gameObject.SetActive(true);
        _color = Color.white;
        _delay = 1;
        Content.text = text;
        // Pads the text bounds by 50 units in width and 20 in height.
        Back.dimensions = new Vector2(Content.renderer.bounds.size.x + 50, Content.renderer.bounds.size.y + 20);
    }

    void OnDestroy()
    {
        MyUIManager.Instance.UI_TextTint = null;
    }
}
