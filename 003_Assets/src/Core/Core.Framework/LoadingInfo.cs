using Misc.Core.Tasks;

namespace Misc.Core.Loading
{
    // What Framework.LoadLevelAsync asked for, read by the transition scene: the scene to load and the tasks to run first.
    public class LoadingInfo
    {
        public static LoadingInfo current;

        public readonly int SceneID;
        public readonly int TransitionSceneID;
        public TaskQueue Tasks;
        public TaskQueue JumpTasks;

        public LoadingInfo(int sceneID, int transitionSceneID)
        {
            SceneID = sceneID;
            TransitionSceneID = transitionSceneID;
        }
    }
}
