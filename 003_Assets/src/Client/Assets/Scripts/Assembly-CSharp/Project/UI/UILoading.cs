/*
 * Loading-screen popup that does nothing until LoadScene is called. Update then drives two phases:
 * first an optional TaskQueue, whose current task supplies the progress and description, then an
 * asynchronous load of the scene by index. The bar eases up toward the target value, and the
 * percentage label follows it. Showing hides the main menu, and closing removes the view.
 */
using UnityEngine;

using Misc.Core.Signals;
using Misc.Core.Tasks;

public class UILoading : UIPopBase
{
    public tk2dUIProgressBar Progress;
    public TextMesh ProgressText;
    public TextMesh DescText;

    /// <summary>
    /// When null, the task phase is skipped and the scene load starts on the first loading frame.
    /// </summary>
    private TaskQueue _queue;

    private int _sceneId;

    private bool _TaskStarted;

    private bool _LevelLoadStarted;

    private MySystemManager _systemManager;

    private AsyncOperation _asyncOperation;

    private bool _IsLoading = false;

    private float _progress = 0;

    protected override void _Awake()
    {
        ProgressText.text = "0%";
        Progress.Value = 0;
        _systemManager = MySystemManager.Instance;
    }

    protected override void _SetClose()
    {
        RemoveFromView();
    }

    protected override void _SetShow()
    {
        if (MyUIManager.Instance.UI_MainMenu != null)
            MyUIManager.Instance.UI_MainMenu.Show = false;
    }

    protected override void _OnMaskClick()
    {
    }

    private void Update()
    {
        if (!_IsLoading)
            return;

        if (_queue != null)
        {
            if (!_TaskStarted)
            {
                // The queue starts on the first frame, and that frame returns early, so progress
                // is first read on the next frame.
                _queue.Run();
                _TaskStarted = true;
                return;
            }

            if (!_queue.AllFinished)
            {                
                if (_queue.Current != null)
                {
                    _progress = _queue.CurrentProgress.Progress;
                    SetLabel(_queue.Current.Description);
                }

                if (Progress.Value < _progress)
                {
                    // Closes a fraction of the gap each frame, for example 4% when deltaTime is
                    // 0.02. When the target is below the bar, such as a new task starting at 0,
                    // the else branch snaps the bar down instead.
                    Progress.Value = Mathf.Lerp(Progress.Value, _progress, Time.deltaTime * 2);
                }
                else
                {
                    Progress.Value = _progress;
                }
                // A bar value of 0.456 shows as 46%.
                ProgressText.text = Mathf.RoundToInt(Progress.Value * 100) + "%";
                return;
            }
        }

        // The level load is started only once, and the label is chosen by which scene is loading.
        if (!_LevelLoadStarted)
        {
            _LevelLoadStarted = true;
            _asyncOperation = Application.LoadLevelAsync(_sceneId);
            if (_sceneId == (int)SceneDefine.Battle)
            {
                SetLabel(GameUtility.GetBattleLoadingDesc());
            }
            else if (_sceneId == (int)SceneDefine.MyHome)
            {
                SetLabel(MyLanguageManager.Instance.GetRandomText("loaddesc_main"));
            }
            else if (_sceneId == (int)SceneDefine.Login)
            {
                SetLabel(MyLanguageManager.Instance.GetSysText("loading_scene"));
            }
        }
        else if (_asyncOperation != null)
        {
            if (_asyncOperation.isDone)
            {
                // After the operation is dropped, later frames take the final else branch, which
                // sets the target to 0.
                _asyncOperation = null;
            }
            else
            {
                _progress = _asyncOperation.progress;
            }
        }
        else
        {
            _progress = 0;
        }

        if (Progress.Value < _progress)
        {
            Progress.Value = Mathf.Lerp(Progress.Value, _progress, Time.deltaTime * 2);
        }
        else
        {
            Progress.Value = _progress;
        }
        ProgressText.text = Mathf.RoundToInt(Progress.Value * 100) + "%";
    }

    private void SetLabel(string text)
    {
        // Skips the write when the text is unchanged, because during the task phase this is called
        // every frame.
        if (DescText.text != text)
        {
            DescText.text = text;
        }
    }

    /// <summary>
    /// Only records the request; Update does the work. _TaskStarted and _LevelLoadStarted are not
    /// reset here.
    /// </summary>
    public void LoadScene(int sceneId, TaskQueue queue = null)
    {
        _sceneId = sceneId;
        _queue = queue;
        _IsLoading = true;
    }
}
