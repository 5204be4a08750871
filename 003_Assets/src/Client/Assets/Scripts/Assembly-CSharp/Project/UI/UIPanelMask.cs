/*
 * While this mask is enabled, each listed object is deactivated through MyUIManager, and each is
 * reactivated when the mask is disabled.
 */
using UnityEngine;
public class UIPanelMask: UILayerMask
{
    public GameObject[] AffectedObjects;

    void OnEnable()
    {
        foreach (var go in AffectedObjects)
        {
            MyUIManager.Instance.SetActive(go, false);
        }
    }

    void OnDisable()
    {
        foreach (var go in AffectedObjects)
        {
            MyUIManager.Instance.SetActive(go, true);
        }
    }
}
