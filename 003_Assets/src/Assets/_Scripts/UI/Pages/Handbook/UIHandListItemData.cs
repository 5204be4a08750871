/*
 * Holds a row's goods collection plus the preview node and text cached on it.
 */
using UnityEngine;


public class UIHandListItemData : IGridDataHolder
{
    public GoodsTypeCollection type_collection;
    public GoodsNode node;
    public string property;
    public int property_length;

}
