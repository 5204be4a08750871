using System.Collections.Generic;
using Misc.Core.Tasks;
using UnityEngine;
using Xunit;

// The game loop and the loading queue, driven by the engine stand-in's frames.
[Collection("Player loop")]
public class CoreTests
{
    /// <summary>
    /// Counts its runs. Over two frames the test expects exactly one run, whatever Update's false
    /// return leads to.
    /// </summary>
    class CountingModel : model.Model
    {
        public int Runs;
        public override bool Update() { Runs++; return false; }
    }

    /// <summary>
    /// Finishes after the given number of ticks. Each tick adds 1/(_ticks + 1) to the progress,
    /// with the count already lowered by earlier ticks: a task of 2 ticks adds 1/3 and then 1/2.
    /// </summary>
    class StepTask : TaskBase
    {
        readonly string _name;
        readonly List<string> _log;
        int _ticks;

        public StepTask(string name, int ticks, List<string> log) { _name = name; _ticks = ticks; _log = log; SetDescription(name); }
        /// <summary>
        /// Done exactly when Tick has called Exclude.
        /// </summary>
        public override bool IsDone => Excluded;
        public override void Run() { base.Run(); _log.Add("run " + _name); }
        public override void Tick()
        {
            Token.Progress += 1f / (_ticks + 1);
            // The count must start at 1 or more: from 0 it goes negative and never reaches 0, so
            // the task never finishes.
            if (--_ticks == 0) { _log.Add("done " + _name); Exclude(); }
        }
    }

    // MySystemManager hooks the engine loop itself: a queued model runs through ProcessUpdate -> MyModelManager.Update,
    // also after a scene load, and the level-loaded signal carries the new scene's number.
    [Fact]
    public void QueuedModelRunsOnTheFramesSystemManagerDrives()
    {
        var system = MySystemManager.Instance;
        var first = new CountingModel();
        mySingleton<MyModelManager>.Instance.AddModel(first, true);
        // The non-generic Instance properties and mySingleton<T>.Instance must give the same
        // object.
        Assert.Same(MyModelManager.Instance, mySingleton<MyModelManager>.Instance);
        Assert.Same(MyNetManager.Instance, mySingleton<MyNetManager>.Instance);
        Assert.Equal(0, first.Runs);
        // One frame is not enough to assert on; after two, the model has run exactly once.
        StandIn.Frame();
        StandIn.Frame();
        Assert.Equal(1, first.Runs);

        var levels = new List<int>();
        system.LevelLoadedSignal.Connect(levels.Add);
        // LoadLevel(9) needs a factory for scene 9 to build from.
        StandIn.Scenes[9] = () => new GameObject("scene 9");
        Application.LoadLevel(9);
        // The load and its signal take effect on the next frame, not inside LoadLevel.
        StandIn.Frame();
        Assert.Equal(new[] { 9 }, levels);
        var second = new CountingModel();
        mySingleton<MyModelManager>.Instance.AddModel(second, true);
        StandIn.Frame();
        StandIn.Frame();
        Assert.Equal(1, second.Runs);
        system.LevelLoadedSignal.Disconnect(levels.Add);
        StandIn.Scenes.Remove(9);
    }

    // A TaskQueue runs each task only after the one before is done, ticks the current one each frame, calls its
    // Callback, and ends with AllFinished.
    [Fact]
    public void TaskQueueRunsItsTasksInOrderToTheEnd()
    {
        // Only reading Instance hooks the engine loop, so that frames reach the queue.
        _ = MySystemManager.Instance;
        var log = new List<string>();
        var queue = new TaskQueue();
        foreach (var task in new[] { new StepTask("a", 2, log), new StepTask("b", 1, log), new StepTask("c", 3, log) })
        {
            task.Callback = t => log.Add("callback " + t.Description);
            queue.Add(task);
        }
        Assert.False(queue.AllFinished);
        queue.Run();
        Assert.Equal("a", queue.Current.Description);
        // The tasks need 2 + 1 + 3 = 6 ticks. The cap of 20 ends the loop if the queue never
        // finishes, and the asserts below then fail.
        for (int i = 0; i < 20 && !queue.AllFinished; i++)
        {
            StandIn.Frame();
            if (queue.Current != null) Assert.InRange(queue.CurrentProgress.Progress, 0f, 1f);
        }
        Assert.True(queue.AllFinished);
        Assert.Null(queue.Current);
        // Each Callback comes after its task's last tick, and the next task runs only after that
        // callback.
        Assert.Equal(new[] { "run a", "done a", "callback a", "run b", "done b", "callback b", "run c", "done c", "callback c" }, log);
    }
}
