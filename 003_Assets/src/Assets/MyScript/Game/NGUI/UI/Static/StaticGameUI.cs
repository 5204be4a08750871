/*
 * Keeps a single persistent static UI root. A new instance destroys the one registered before it,
 * survives scene loads, registers itself with MyUIManager and turns its masks on.
 */
using UnityEngine;

public class StaticGameUI : MonoBehaviour
{
    public UIBase[] UIList;
    public GameObject UIMasks;

    private void Awake()
    {
        if (mySingleton<MyUIManager>.Instance.UI_Static != null)
        {
            Destroy(mySingleton<MyUIManager>.Instance.UI_Static.gameObject);
        }
        DontDestroyOnLoad(this.gameObject);
        mySingleton<MyUIManager>.Instance.UI_Static = this;

        UIMasks.SetActive(true);
    }
}
