/*
 * Runs one-time client startup and then removes itself. If the system manager already reports
 * Launched, Awake returns at once and leaves this GameObject in place; otherwise it configures
 * frame rate, storage, language, tweening, screen sleep, sound and UI, then destroys its own
 * GameObject.
 */
using UnityEngine;
using Holoville.HOTween;

public class MyLauncher : MonoBehaviour
{
    void Awake()
    {
        if (MySystemManager.Instance.Launched)
        {
            return;
        }
        GameUtility.LastVersion();

        Application.targetFrameRate = 60;
        GameUtility.InitPersistentFolder();

		MySystemManager.Instance.LogGameStart ();

        NativePath.Language = "cn";

        //使用TimeScale等于0暂停时有些Tween不会暂定
        HOTween.defUpdateType = Holoville.HOTween.UpdateType.TimeScaleIndependentUpdate;
        mySingleton<MyLanguageManager>.Instance.InitSysText();
        
        //设置屏幕休眠时间为永不休眠
        Screen.sleepTimeout = -1;
        
        //设置声音
		bool bIsMute =PlayerPrefs.GetInt("mute_sound") != 0;
		MySoundManager.Instance.MuteSE ( bIsMute );
		MySoundManager.Instance.MuteSound ( bIsMute );

        mySingleton<MyUIManager>.Instance.Init();
        Destroy(this.gameObject);

    }
}
