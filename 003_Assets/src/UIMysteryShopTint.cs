/*
 * Popup whose label shows the localized mystery-shop notice text.
 */
using UnityEngine;

public class UIMysteryShopTint : UIPopBase 
{
    public TextMesh Tint;

    public void SetShop(ShopID shop)
    {
        Tint.text = MyLanguageManager.Instance.GetSysText("shop_mystery_tint");
    }
}
