/*
 * Shows or hides the shop buildings by VIP level and shop availability. Instance is set while the
 * component is enabled, so other code can call CheckBuildings again after that state changes.
 */
using UnityEngine;

public class SceneBuildingControl : MonoBehaviour
{
    public static SceneBuildingControl Instance;
    public SceneBuilding ShopVip;
    public SceneBuilding ShopMystery;

    void OnEnable()
    {
        Instance = this;
        CheckBuildings();
    }

    public void CheckBuildings()
    {
        ShopVip.gameObject.SetActive(mySingleton<PlayerInfo>.Instance.vip_level >= 7);
        // The mystery shop appears when it is available or at VIP 9 and above, and the VIP shop
        // appears from VIP 7.
        ShopMystery.gameObject.SetActive(MyShopManager.Instance.ShopAvailable(ShopID.Mystery) || mySingleton<PlayerInfo>.Instance.vip_level >= 9);
    }

    void OnDisable()
    {
        Instance = null;
    }
}
