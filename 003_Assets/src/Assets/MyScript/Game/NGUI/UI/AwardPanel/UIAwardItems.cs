/*
 * Lays out one reward row as an icon followed by a count label, starting at the local left edge,
 * and exposes the resulting width and height through Size.
 */
using UnityEngine;

public class UIAwardItems : MonoBehaviour
{
    public AwardItemType type;
    public tk2dSprite Icon;
    public UnityEngine.TextMesh Count;
    public UIGoodsItem GoodsIcon;
    public float Gap = 15;
    public float CharacterSize = 5;

    private Vector2 _size = new Vector2();

    public void Layout()
    {
        gameObject.SetActive(true);
        Vector3 vec;

        Bounds size = Icon.CurrentSprite.GetBounds();
        // Both axes use the x scales, so the row height is the icon height; 20x20 bounds at scale
        // 1 give (20,20).
        _size = size.size * Icon.gameObject.transform.localScale.x * Icon.scale.x;
        vec = Icon.gameObject.transform.localPosition;
        vec.x = _size.x / 2;
        Icon.gameObject.transform.localPosition = vec;
        if (GoodsIcon != null)
        {
            GoodsIcon.transform.localPosition = new Vector3(vec.x, vec.y, GoodsIcon.transform.localPosition.z);
        }
        _size.x += Gap;

        vec = Count.transform.localPosition;
        vec.x = _size.x;
        Count.transform.localPosition = vec;
        // The label width is estimated as character count times CharacterSize. With Gap 15, "x100"
        // puts the label at 35 and makes Size.x 35 + 4*5 = 55.
        _size.x += Count.text.Length * CharacterSize;
    }

    public Vector2 Size
    {
        get
        {
            return _size;
        }
    }
}
