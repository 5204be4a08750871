/*
 * Receives an outcome as untyped objects, with success data going to Result and error information
 * going to Fault.
 */
namespace Misc.Networking.Rpc {
	public delegate void ResultHandler(object result);
	public delegate void FaultHandler(object fault);

	public interface IResponder {
		void Result(object data);
		void Fault(object info);
	}
}
