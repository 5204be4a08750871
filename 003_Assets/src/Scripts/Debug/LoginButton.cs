/*
 * Holds a login input and button; OnEnable and OnDisable pair the OnDown subscription so
 * re-enabling does not stack handlers.
 */
using UnityEngine;
using model;

public class LoginButton : MonoBehaviour
{
	public tk2dUIItem uiItem;
    public tk2dUITextInputEx input;

	void Start ()
	{
	}

	void Update ()
	{

	}
		
	void OnEnable ()
	{
        uiItem.OnDown += ButtonDown;
	}

    void ButtonDown()
    {
    }

	void Clicked (tk2dUIItem clickedUIItem)
	{
        // With non-empty input, queues a server connection on port 7788, stores the text as the
        // account id and requests the main background music.
        if (input.Text.Length > 0)
        {
            mySingleton<MyModelManager>.Instance.AddModel(new ConnectServerModel(mySingleton<MyNetManager>.Instance.ip, 7788), false);
            mySingleton<UserInfo>.Instance.accid = input.Text;            
            MySoundManager.Instance.AssetBundleDownload("mainbgm", null, SoundType.Bgm, true);
        }
	}
	
	void OnDisable ()
	{
        uiItem.OnDown -= ButtonDown;
	}

	
}
