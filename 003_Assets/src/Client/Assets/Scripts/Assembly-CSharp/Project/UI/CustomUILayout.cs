/*
 * On each enable, sizes the tk2d layout to the adapted UI resolution, then shifts it left by half
 * the width and up by half the height.
 */
using UnityEngine;

class CustomUILayout : MonoBehaviour
{
    public tk2dUILayout UILayout;

    void OnEnable()
    {
        var res = GameUtility.GetUIAdaptResolution(this.gameObject);
        this.UILayout.SetBounds(new Vector3(0, 0), res);
        UILayout.transform.localPosition = new Vector3(-res.x / 2, res.y / 2);
    }
}
