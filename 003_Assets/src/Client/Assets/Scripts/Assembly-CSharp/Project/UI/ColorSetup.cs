/*
 * Applies one tint colour to a fixed set of text meshes and tk2d sprites, and applies it lazily.
 * Setting Color only marks it dirty, and the next Update writes the colour to each listed element
 * once.
 */
using UnityEngine;

public class ColorSetup : MonoBehaviour
{
    public TextMesh[] TextMeshes;
    public tk2dBaseSprite[] Sprites;

    private int _CountText;
    private int _CountSprites;

    private Color _Color = new Color(1.0f, 1.0f, 1.0f, 1.0f);

    /// <summary>
    /// Starts true so that the initial white is applied on the first Update.
    /// </summary>
    private bool _Changed = true;

    void Awake()
    {
        // The lengths are read once here, and SetColor loops over these stored counts rather than
        // the arrays' current lengths.
        this._CountText = TextMeshes.Length;
        this._CountSprites = Sprites.Length;
    }

    public Color Color
    {
        get { return _Color; }
        set
        {
            this._Color = value;
            this._Changed = true;
        }
    }


	void Update () 
    {
        if (this._Changed)
        {
            this._Changed = false;
            this.SetColor();
        }
	}

    private void SetColor()
    {
        for (int index = 0; index < this._CountText; index++)
        {
            var item = TextMeshes[index];
            item.color = this._Color;
        }
        for (int index = 0; index < this._CountSprites; index++)
        {
            var item = Sprites[index];
            item.color = this._Color;
        }
    }
}
