using System;

namespace Misc.Core.Tasks
{
    // Base of the loading tasks: a task is done when IsDone says so or once it has excluded itself from its queue.
    public abstract class TaskBase : ITask
    {
        private readonly Token _token = new Token();

        public string Description { get; set; }

        public Token Token
        {
            get { return _token; }
        }

        public DateTime StartTime { get; private set; }

        public TaskQueue.Callback Callback { get; set; }

        public bool Excluded { get; private set; }

        public abstract bool IsDone { get; }

        public virtual void Run()
        {
            StartTime = DateTime.Now;
        }

        public virtual void Tick()
        {
        }

        protected void SetDescription(string description)
        {
            Description = description;
        }

        protected void Exclude()
        {
            Excluded = true;
        }
    }
}
