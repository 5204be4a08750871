/*
 * Defines a task contract whose only settable members are Description and a TaskQueue.Callback;
 * every other property is read-only.
 */
using System;
namespace Misc.Core.Tasks {

	public interface ITask {
		string Description 		{ get; set; }
		void Run();
		bool IsDone				{ get; }
		Token Token				{ get; }
		void Tick();
		DateTime StartTime		{ get; }
		TaskQueue.Callback Callback	{ get ; set; }
		bool Excluded			{ get ; }
	}



}
