namespace Misc.Core.Tasks
{
    // Progress of a task, 0..1.
    public class Token
    {
        public float Progress { get; set; }
    }
}
