using UnityEngine;
using Misc.Core.Loading;

// Script of the transition scene (1): the loading panel runs the tasks Framework.LoadLevelAsync left in LoadingInfo.current,
// then loads the scene it asked for. The first time the main city loads (GameStartSignal), the game's first requests go out
// and the server notice is fetched (ServerNoticeDetector: shown unless a newcomer, when changed or on a new day).
public class LoadingScene : MonoBehaviour
{
    void Start()
    {
        MySystemManager.Instance.GameStartSignal.Connect(OnGameStart);
        LoadingInfo info = LoadingInfo.current;
        (MyUIManager.Instance.UI_Control.ShowUI(UIConfig.ui_Loading) as UILoading).LoadScene(info.SceneID, info.Tasks);
    }

    static void OnGameStart(params object[] parameters)
    {
        MySystemManager.Instance.BaseInitialize();
        MySystemManager.Instance.OtherInitialize();
        Misc.Core.Framework.GetComponent<ServerNoticeDetector>(true).Detect();
    }
}
