using UnityEngine;
using System.Collections.Generic;




public class UISortingLayerSetup: MonoBehaviour
{

    public bool Once;

    public int SortingLayerID;
    
	public int SortingOrder;

	public string SortingLayerName;

	public bool IgnoreUIMask = true;

    private Dictionary<Renderer, int> _renderToOrder = new Dictionary<Renderer, int>();

    void Start()
    {
        if (Once)
        {
            CheckRenderersInChildren(gameObject);
            Destroy(this);
        }
    }

    void CheckRenderersInChildren(GameObject obj)
	{
		int childCount = obj.transform.childCount;
		for (int i = 0; i < childCount;i++)
		{
			Transform child = obj.transform.GetChild(i);
			CheckRenderersInChildren(child.gameObject);
			if (child.renderer != null)
			{
                if (IgnoreUIMask && child.renderer.materials.Length > 0 && child.renderer.materials[0].name == "DepthMask")
                {
                    continue;
                }
                if (_renderToOrder.ContainsKey(child.renderer))
                {
                    child.renderer.sortingOrder = _renderToOrder[child.renderer] + SortingOrder;
                }
                else
                {
                    _renderToOrder[child.renderer] = child.renderer.sortingOrder;
                    child.renderer.sortingLayerID = SortingLayerID;
                    child.renderer.sortingOrder += SortingOrder;
                }
			}
		}
	}

    public void UpdateLayers()
    {
        CheckRenderersInChildren(gameObject);
    }
}
