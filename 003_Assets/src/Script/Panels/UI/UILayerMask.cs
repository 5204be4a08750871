/*
 * A click-blocking mask for one UI layer index; it registers itself with the UI manager on Awake,
 * unregisters on destroy, and starts hidden.
 */
using System;
using UnityEngine;

public class UILayerMask : MonoBehaviour
{
    public UILayerIndex Index;
    public tk2dUIItem UIItem;
    public BoxCollider Collider;

    private const float DefaultMaskZAxis = -99.0f;
    private const float OffsetZ = 1.0f;

    void Awake()
    {
        mySingleton<MyUIManager>.Instance.RegisterLayerMask(this);
        if (UIItem == null)
        {
            UIItem = GetComponent<tk2dUIItem>();
        }
        if (Collider == null)
        {
            Collider = GetComponent<BoxCollider>();
        }
        // Masks other than Index_1 sit at z -99 and push the collider back so that its depth lands
        // at Index + 1. An Index with value 3 gives a collider center z of 103 and a combined z of
        // 4.
        if (Index != UILayerIndex.Index_1)
        {
            Vector3 pos = transform.localPosition;
            pos.z = DefaultMaskZAxis;
            transform.localPosition = pos;

            pos = Collider.center;
            pos.z = (int)Index + OffsetZ - DefaultMaskZAxis;
            Collider.center = pos;
        }
        gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        mySingleton<MyUIManager>.Instance.UnregisterLayerMask(Index);
    }
}
