using UnityEngine;
using Misc.Core.Loading;

// Script of the transition scene (1): the loading panel runs the tasks Framework.LoadLevelAsync left in LoadingInfo.current,
// then loads the scene it asked for. The first time the main city loads (GameStartSignal), the game's first requests go out.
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
    }
}
