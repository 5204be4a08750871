using System.Collections.Generic;
using Misc.Core.Managers;

namespace Misc.Core.Tasks
{
    // Runs its tasks one after another, driven by the system manager's update signal: each frame the current task is
    // ticked; when it is done (or excluded) its Callback is called and the next task is run.
    public class TaskQueue
    {
        public delegate void Callback(ITask task);

        private readonly List<ITask> _tasks = new List<ITask>();
        private int _index = -1;

        public void Add(ITask task)
        {
            _tasks.Add(task);
        }

        public ITask Current
        {
            get { return _index >= 0 && _index < _tasks.Count ? _tasks[_index] : null; }
        }

        public Token CurrentProgress
        {
            get { return Current != null ? Current.Token : null; }
        }

        public bool AllFinished
        {
            get { return _index >= _tasks.Count; }
        }

        public void Run()
        {
            if (_index >= 0)
            {
                return;
            }
            _index = 0;
            if (Current != null)
            {
                Current.Run();
                SystemManager.Instance.UpdateSignal.Connect(OnUpdate);
            }
        }

        private void OnUpdate(params object[] parameters)
        {
            ITask task = Current;
            task.Tick();
            if (!task.IsDone && !task.Excluded)
            {
                return;
            }
            if (task.Callback != null)
            {
                task.Callback(task);
            }
            _index++;
            if (Current != null)
            {
                Current.Run();
            }
            else
            {
                SystemManager.Instance.UpdateSignal.Disconnect(OnUpdate);
            }
        }
    }
}
